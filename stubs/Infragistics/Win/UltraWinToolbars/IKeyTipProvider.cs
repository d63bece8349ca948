// Stand-in for the missing rest of the control library: an item that shows a key tip (the letters that reach it from the keyboard).
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>An item that shows a key tip: the letters typed to reach it from the keyboard.</summary>
	internal interface IKeyTipProvider
	{
		/// <summary>Does what a click on the item does; true when it did.</summary>
		bool Activate();

		/// <summary>Whether a provider stands for the same item.</summary>
		bool Equals(IKeyTipProvider provider);

		/// <summary>How the key tip sits against its location.</summary>
		ContentAlignment Alignment { get; }

		/// <summary>The start of a key tip made up for the item, or null.</summary>
		string AutoGeneratePrefix { get; }

		/// <summary>The caption of the item.</summary>
		string Caption { get; }

		/// <summary>Whether activating the item closes the key tips of the containers around it.</summary>
		bool DeactivateParentContainersOnActivate { get; }

		/// <summary>The container whose key tips show after the item was activated, or null.</summary>
		IKeyTipContainer GetContainer();

		/// <summary>Whether the item is enabled.</summary>
		bool IsEnabled { get; }

		/// <summary>Whether the item and its key tip show.</summary>
		bool IsVisible { get; }

		/// <summary>The key tip set for the item, or null.</summary>
		string KeyTipValue { get; }

		/// <summary>Where the key tip shows, in screen coordinates.</summary>
		Point Location { get; }

		/// <summary>The mnemonic letter of the caption, or '\0'.</summary>
		char Mnemonic { get; }
	}
}
