# Selmezo appearance theme "SelmeZoLightGreen" (stand-in format: Name=colour, one a line).
BackColor=#EDF7E8
ForeColor=#22361A
BorderColor=#B0D89C
HeaderBackColor=#D3EBC6
HeaderForeColor=#22361A
