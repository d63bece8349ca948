# Selmezo appearance theme "SelmeZoLightPurple" (stand-in format: Name=colour, one a line).
BackColor=#F3ECF8
ForeColor=#2E1F3A
BorderColor=#CDB4E0
HeaderBackColor=#E3D4EF
HeaderForeColor=#2E1F3A
