# Selmezo appearance theme "UnderTheSea" (stand-in format: Name=colour, one a line).
BackColor=#4E7AA3
ForeColor=White
BorderColor=#2E5A83
HeaderBackColor=#3A6690
HeaderForeColor=White
