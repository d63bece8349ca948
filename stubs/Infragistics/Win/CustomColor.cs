// Stand-in for the missing rest of the control library: a user-defined color of a custom color box.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>A user-defined color of a custom color box.</summary>
	[Serializable]
	public class CustomColor
	{
		/// <summary>Creates an empty custom color.</summary>
		public CustomColor() { }

		/// <summary>Creates a custom color.</summary>
		public CustomColor(Color color) { this.Color = color; }

		/// <summary>The color.</summary>
		public Color Color { get; set; }
	}
}
