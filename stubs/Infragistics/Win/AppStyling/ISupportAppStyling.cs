// Stand-in for the missing rest of the control library: a component with an application-style role.
namespace Infragistics.Win.AppStyling
{
	/// <summary>A component with an application-style role.</summary>
	public interface ISupportAppStyling
	{
		/// <summary>The role of the component.</summary>
		ComponentRole ComponentRole { get; }
	}
}
