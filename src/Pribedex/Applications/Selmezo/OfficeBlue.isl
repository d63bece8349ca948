# Selmezo appearance theme "OfficeBlue" (stand-in format: Name=colour, one a line).
BackColor=#B0CFF7
ForeColor=#15325A
BorderColor=#6F9ED8
HeaderBackColor=#8FB7EC
HeaderForeColor=#15325A
