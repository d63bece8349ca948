# Selmezo appearance theme "SelmeZoDarkPurple" (stand-in format: Name=colour, one a line).
BackColor=#33204A
ForeColor=#F3ECF8
BorderColor=#553A78
HeaderBackColor=#5C3B8A
HeaderForeColor=#FFFFFF
