# Selmezo appearance theme "SelmeZoDarkOrange" (stand-in format: Name=colour, one a line).
BackColor=#5A3414
ForeColor=#FFF3E6
BorderColor=#8A5020
HeaderBackColor=#C8641E
HeaderForeColor=#FFFFFF
