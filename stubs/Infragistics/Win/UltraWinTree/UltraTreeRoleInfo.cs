// Stand-in for the missing rest of the control library: maps the tree's styling roles to role indexes.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Maps the tree's styling roles to the indexes its component role uses.</summary>
	internal static class UltraTreeRoleInfo
	{
		/// <summary>The index of a role.</summary>
		public static int ToInteger(UltraTreeApplicationStylingRole role)
		{
			return (int)role;
		}
	}
}
