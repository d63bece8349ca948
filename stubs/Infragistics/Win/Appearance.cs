// Stand-in for the missing rest of the control library: an appearance, a keyed set of drawing settings.
using System;

namespace Infragistics.Win
{
	/// <summary>An appearance: a keyed set of drawing settings (colors, gradient, font, image, alignment).</summary>
	[Serializable]
	public class Appearance : AppearanceBase
	{
		/// <summary>Creates an empty appearance.</summary>
		public Appearance()
		{
		}

		/// <summary>Creates an empty appearance with a key.</summary>
		public Appearance(string key) : base(key)
		{
		}
	}
}
