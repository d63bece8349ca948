# Selmezo appearance theme "SelmeZoDarkGreen" (stand-in format: Name=colour, one a line).
BackColor=#1E3A18
ForeColor=#EDF7E8
BorderColor=#34602A
HeaderBackColor=#2E6B24
HeaderForeColor=#FFFFFF
