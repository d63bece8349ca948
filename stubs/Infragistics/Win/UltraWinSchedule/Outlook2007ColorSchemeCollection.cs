// Stand-in for the missing rest of the control library: the Office 2007 colour schemes of a calendar look (the default one and one per owner colour).
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The Office 2007 colour schemes of a calendar look, by base colour; the default is blue.</summary>
	public class Outlook2007ColorSchemeCollection
	{
		private readonly Dictionary<int, Outlook2007ColorScheme> schemes = new Dictionary<int, Outlook2007ColorScheme>();
		private readonly Outlook2007ColorScheme defaultScheme = new Outlook2007ColorScheme(Color.FromArgb(101, 147, 207));

		/// <summary>The default (blue) scheme.</summary>
		public Outlook2007ColorScheme DefaultScheme { get { return this.defaultScheme; } }

		/// <summary>The scheme of a base colour (made on first use).</summary>
		public Outlook2007ColorScheme this[Color baseColor]
		{
			get
			{
				if (baseColor.IsEmpty)
					return this.defaultScheme;
				Outlook2007ColorScheme scheme;
				if (!this.schemes.TryGetValue(baseColor.ToArgb(), out scheme))
				{
					scheme = new Outlook2007ColorScheme(baseColor);
					this.schemes[baseColor.ToArgb()] = scheme;
				}
				return scheme;
			}
		}
	}
}
