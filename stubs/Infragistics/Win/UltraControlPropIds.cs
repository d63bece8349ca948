// Stand-in for the missing rest of the control library: the ids of the properties of the library's controls in change notifications.
namespace Infragistics.Win
{
	/// <summary>Ids of the properties of the library's controls, as change notifications name them.</summary>
	public enum UltraControlPropIds
	{
		/// <summary>AlwaysInEditMode</summary>
		AlwaysInEditMode,
		/// <summary>AutoApplyChanges</summary>
		AutoApplyChanges,
		/// <summary>CoreControlRoleWrapper</summary>
		CoreControlRoleWrapper,
		/// <summary>Font</summary>
		Font,
		/// <summary>ForceSerialization</summary>
		ForceSerialization,
	}
}
