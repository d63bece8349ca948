# Selmezo appearance theme "LavenderPlum" (stand-in format: Name=colour, one a line).
BackColor=LavenderBlush
ForeColor=#3A2040
BorderColor=#C8A0C8
HeaderBackColor=#D8B8E0
HeaderForeColor=#3A2040
