# Selmezo appearance theme "DeepPurple" (stand-in format: Name=colour, one a line).
BackColor=#3B2651
ForeColor=#F0E8F8
BorderColor=#5C3E7C
HeaderBackColor=#4E3270
HeaderForeColor=#FFFFFF
