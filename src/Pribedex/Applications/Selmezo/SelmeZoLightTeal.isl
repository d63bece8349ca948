# Selmezo appearance theme "SelmeZoLightTeal" (stand-in format: Name=colour, one a line).
BackColor=#E6F5F5
ForeColor=#1A3636
BorderColor=#9CD3D3
HeaderBackColor=#C6E8E8
HeaderForeColor=#1A3636
