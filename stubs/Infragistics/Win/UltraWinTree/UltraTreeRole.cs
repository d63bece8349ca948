// Stand-in for the missing rest of the control library: the application styling role of the tree.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The application styling role of the tree; with no style loaded it sets no property.</summary>
	public class UltraTreeRole : ComponentRole
	{
		/// <summary>Creates the role of a tree.</summary>
		public UltraTreeRole(UltraTree tree) : base(tree) { }

		/// <summary>The role of a part of the tree, by index.</summary>
		public UIRole GetRole(int index)
		{
			return this.GetRole(((UltraTreeApplicationStylingRole)index).ToString());
		}

		/// <summary>The value the loaded style gives a property, or null when it gives none.</summary>
		internal object GetPropertyValue(UltraTreeApplicationStylingCustomProperty property, object currentValue)
		{
			return null;
		}
	}
}
