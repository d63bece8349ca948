// Stand-in for the missing rest of the control library: the sizes of the parts of the explorer bar.
using System;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The sizes of the parts of the bar.</summary>
	internal class UltraExplorerBarMetrics
	{
		internal UltraExplorerBarMetrics(UltraExplorerBar bar) { this.NavigationPane = new NavigationPaneMetrics(bar); }

		/// <summary>The sizes of the parts of the navigation pane style.</summary>
		internal NavigationPaneMetrics NavigationPane { get; private set; }

		/// <summary>
		/// The sizes of the navigation pane: the current group on top, a splitter bar, the headers of the
		/// groups and a row of overflow buttons at the bottom.
		/// </summary>
		internal class NavigationPaneMetrics
		{
			private readonly UltraExplorerBar bar;

			internal NavigationPaneMetrics(UltraExplorerBar bar) { this.bar = bar; }

			/// <summary>The height of the splitter bar.</summary>
			internal int SplitterHeight { get { return 7; } }

			/// <summary>The height of the overflow button row.</summary>
			internal int NavigationOverflowButtonAreaHeight { get { return this.bar.HeaderHeight; } }

			/// <summary>The height of the headers of the shown groups.</summary>
			internal int NavigationGroupHeaderAreaHeight { get { return this.bar.VisibleGroups.Count * this.bar.HeaderHeight; } }

			/// <summary>The height left for the current group.</summary>
			internal int CurrentGroupAreaHeight
			{
				get
				{
					int height = this.bar.ClientSize.Height - this.bar.MarginsResolved.Top - this.bar.MarginsResolved.Bottom;
					return Math.Max(0, height - this.SplitterHeight - this.NavigationGroupHeaderAreaHeight - this.NavigationOverflowButtonAreaHeight);
				}
			}
		}
	}
}
