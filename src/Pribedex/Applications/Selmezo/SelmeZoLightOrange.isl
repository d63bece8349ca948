# Selmezo appearance theme "SelmeZoLightOrange" (stand-in format: Name=colour, one a line).
BackColor=#FFF3E6
ForeColor=#3A2A1A
BorderColor=#F5C08A
HeaderBackColor=#FBD9B5
HeaderForeColor=#3A2A1A
