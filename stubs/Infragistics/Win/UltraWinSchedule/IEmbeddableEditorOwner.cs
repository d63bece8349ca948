// Stand-in for the missing rest of the control library: what a schedule view offers the editor that edits an activity's text in place.
using System.Windows.Forms;
using Infragistics.Win.UltraWinSpellChecker;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What a schedule view offers the in-place editor of an activity's text.</summary>
	public interface IEmbeddableEditorOwner
	{
		/// <summary>The text to edit.</summary>
		string GetActivityText(IEditableActivity activity);
		/// <summary>The appearance of the editor.</summary>
		void ResolveEditAppearance(IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps);
		/// <summary>Leaves edit mode; false if it could not.</summary>
		bool ExitEditMode(bool forceExit, bool applyChanges);
		/// <summary>Starts editing an activity in its element.</summary>
		void EnterEditModeOnActivity(IEditableActivity activity, EmbeddableUIElementBase embeddableElement);
		/// <summary>Whether the activity's text spans lines.</summary>
		bool IsActivityMultiline(IEditableActivity activity);
		/// <summary>The editor of the activity.</summary>
		EmbeddableEditorBase GetEditor(IEditableActivity activity);
		/// <summary>Whether an activity is being edited.</summary>
		bool IsInEditMode { get; }
		/// <summary>Whether a key has an action of the view.</summary>
		bool IsKeyMapped(Keys keyData);
		/// <summary>Whether this activity is being edited.</summary>
		bool IsActivityInEditMode(IEditableActivity activity);
		/// <summary>Called before the editor starts; false cancels.</summary>
		bool OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, IEditableActivity activity);
		/// <summary>Called when the edited activity is double-clicked.</summary>
		void OnActivityDoubleClick(IEditableActivity activity);
		/// <summary>Whether the activity's text wraps.</summary>
		bool WrapActivityText(IEditableActivity activity);
		/// <summary>The spell checker of the editor.</summary>
		IUltraSpellChecker GetSpellChecker(IEditableActivity activity);
		/// <summary>The activity being edited.</summary>
		IEditableActivity ActivityInEditMode { get; }
	}
}
