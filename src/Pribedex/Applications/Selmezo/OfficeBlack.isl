# Selmezo appearance theme "OfficeBlack" (stand-in format: Name=colour, one a line).
BackColor=DimGray
ForeColor=White
BorderColor=#404040
HeaderBackColor=#505050
HeaderForeColor=White
