# Selmezo appearance theme "Midnight" (stand-in format: Name=colour, one a line).
BackColor=Black
ForeColor=White
BorderColor=#404040
HeaderBackColor=#202020
HeaderForeColor=White
