// Stand-in for the missing rest of the control library: a mouse message handed to a selection strategy.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A mouse message handed to a selection strategy.</summary>
	public struct MouseMessageInfo
	{
		private MouseButtons buttons;
		private MouseMessageType type;
		private int x;
		private int y;

		/// <summary>Creates the message.</summary>
		public MouseMessageInfo(MouseButtons buttons, MouseMessageType type, int x, int y)
		{
			this.buttons = buttons;
			this.type = type;
			this.x = x;
			this.y = y;
		}

		/// <summary>The buttons down.</summary>
		public MouseButtons Buttons { get { return this.buttons; } }

		/// <summary>The kind of message.</summary>
		public MouseMessageType MouseMessageType { get { return this.type; } }

		/// <summary>X in control coordinates.</summary>
		public int X { get { return this.x; } }

		/// <summary>Y in control coordinates.</summary>
		public int Y { get { return this.y; } }
	}
}
