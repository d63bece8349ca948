// Stand-in for the missing rest of the control library: how an image floats in formatted text.
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>How an image floats in formatted text.</summary>
	public enum FloatType
	{
		/// <summary>Decided by the text.</summary>
		Auto,
		/// <summary>Inline with the text.</summary>
		Inline,
		/// <summary>At the left, text flowing around it.</summary>
		Left,
		/// <summary>At the right, text flowing around it.</summary>
		Right,
	}
}
