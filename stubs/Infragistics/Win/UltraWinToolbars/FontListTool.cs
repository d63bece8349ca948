// Stand-in for the missing rest of the control library: a tool that picks a font name.
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A combo tool filled with the installed font names.</summary>
	public class FontListTool : ComboBoxTool
	{
		/// <summary>Creates a font list tool with a key.</summary>
		public FontListTool(string key) : base(key)
		{
			try
			{
				foreach (FontFamily family in FontFamily.Families)
					this.ValueList.ValueListItems.Add(family.Name, family.Name);
			}
			catch (System.Exception)
			{
			}
		}
	}
}
