# Selmezo appearance theme "SelmeZoDarkTeal" (stand-in format: Name=colour, one a line).
BackColor=#163C3C
ForeColor=#E6F5F5
BorderColor=#2A6262
HeaderBackColor=#1E7272
HeaderForeColor=#FFFFFF
