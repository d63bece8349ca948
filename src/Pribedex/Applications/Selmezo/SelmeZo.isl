# Selmezo appearance theme "SelmeZo" (stand-in format: Name=colour, one a line).
BackColor=#F3F3F3
ForeColor=#303030
BorderColor=#C8C8C8
HeaderBackColor=#E1E1E1
HeaderForeColor=#303030
