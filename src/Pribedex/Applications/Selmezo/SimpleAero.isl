# Selmezo appearance theme "SimpleAero" (stand-in format: Name=colour, one a line).
BackColor=#D5DFE5
ForeColor=#1E2A32
BorderColor=#9FB3C0
HeaderBackColor=#BCCDD8
HeaderForeColor=#1E2A32
