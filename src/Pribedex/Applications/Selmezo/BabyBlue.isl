# Selmezo appearance theme "BabyBlue" (stand-in format: Name=colour, one a line).
BackColor=Gainsboro
ForeColor=#1F2F40
BorderColor=#A9C8EA
HeaderBackColor=#BFD9F2
HeaderForeColor=#1F2F40
