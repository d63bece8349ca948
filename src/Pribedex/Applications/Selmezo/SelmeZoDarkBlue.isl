# Selmezo appearance theme "SelmeZoDarkBlue" (stand-in format: Name=colour, one a line).
BackColor=#1F3550
ForeColor=#EAF3FC
BorderColor=#34557D
HeaderBackColor=#2B5797
HeaderForeColor=#FFFFFF
