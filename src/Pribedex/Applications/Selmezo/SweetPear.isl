# Selmezo appearance theme "SweetPear" (stand-in format: Name=colour, one a line).
BackColor=#D5DFE5
ForeColor=#2A3A1A
BorderColor=#A8C080
HeaderBackColor=#C8DCA0
HeaderForeColor=#2A3A1A
