// Stand-in for the missing rest of the control library: the state of the toolbars manager's form subclasser (the library's own code in src/Infragistics/Win/UltraWinToolbars/UltraToolbarsManager.cs holds its message handling).
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbarsManager
	{
		/// <summary>The window of the manager's form, watched for its frame messages: its state.</summary>
		private partial class FormSubClasser
		{
			private readonly UltraToolbarsManager toolbarsManager;
			private readonly Form form;
			private bool active;
			private bool assignHandleNeeded;
			private bool inWMCreate;
			private bool areStyleBitsBeingRemoved;
			private bool areStyleBitsBeingReAdded;
			private bool isCaptionBitStrippedFromStyle;
			private bool correctFormSizeInWindowPosChanging;
			private int correctFormSizeInWindowPosChangingCount;
			private int performAutoScaleBaseSizeCheckCount;
			private bool needsLayoutWhenRestored;
			private bool nextSizeChangeIndicatesFormRestoringWindowBounds;
			private bool processingWM_WINDOWPOSCHANGED;
			private bool restoringFromMinimizedState;
			private int windowHeightCorrectionAfterRestore;
			private FormWindowState lastWindowStateInWM_WINDOWPOSCHANGING;

			/// <summary>Whether the form has a main menu (a menu bar in its frame).</summary>
			private bool FormHasMenu { get { return this.form.Menu != null; } }

			/// <summary>Whether the designer is still loading the form.</summary>
			private bool IsDesignerLoading
			{
				get
				{
					IDesignerHost host = this.DesignerHost;
					return host != null && host.Loading;
				}
			}

			/// <summary>Whether the manager comes from a base form of the designed form (never at run time).</summary>
			private bool IsManagerDefinedOnBaseForm { get { return false; } }

			/// <summary>
			/// Whether the size should be corrected again on the next WM_WINDOWPOSCHANGING: while
			/// queued corrections remain (each call uses one).
			/// </summary>
			private bool ShouldFixSizeOnNextWindowPosChanging
			{
				get
				{
					if (this.correctFormSizeInWindowPosChangingCount <= 0)
						return false;
					this.correctFormSizeInWindowPosChangingCount--;
					return true;
				}
			}
		}
	}
}
