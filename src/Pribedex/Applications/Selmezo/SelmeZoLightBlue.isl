# Selmezo appearance theme "SelmeZoLightBlue" (stand-in format: Name=colour, one a line).
BackColor=#EAF3FC
ForeColor=#1F2F40
BorderColor=#A9C8EA
HeaderBackColor=#CFE2F7
HeaderForeColor=#1F2F40
