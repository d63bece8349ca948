// Stand-in for the missing rest of the control library: the component properties an application style may set.
namespace Infragistics.Win.AppStyling.Definitions
{
	/// <summary>The component properties an application style may set.</summary>
	[System.Flags]
	public enum SupportedComponentProperties
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>The image background style.</summary>
		ImageBackStyle = 1,
		/// <summary>The style.</summary>
		Style = 2,
		/// <summary>The border color.</summary>
		BorderColor = 4,
		/// <summary>The border width.</summary>
		BorderWidth = 8
	}
}
