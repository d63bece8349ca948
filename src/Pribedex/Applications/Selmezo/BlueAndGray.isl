# Selmezo appearance theme "BlueAndGray" (stand-in format: Name=colour, one a line).
BackColor=#DEE6EF
ForeColor=#202830
BorderColor=#9AA8B8
HeaderBackColor=#B8C6D6
HeaderForeColor=#202830
