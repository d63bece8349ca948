# Selmezo appearance theme "SelmeZoDarkGray" (stand-in format: Name=colour, one a line).
BackColor=#3C3C3C
ForeColor=#F0F0F0
BorderColor=#5A5A5A
HeaderBackColor=#2A2A2A
HeaderForeColor=#FFFFFF
