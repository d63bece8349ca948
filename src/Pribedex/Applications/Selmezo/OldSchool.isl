# Selmezo appearance theme "OldSchool" (stand-in format: Name=colour, one a line).
BackColor=Control
ForeColor=ControlText
BorderColor=ControlDark
HeaderBackColor=ControlLight
HeaderForeColor=ControlText
