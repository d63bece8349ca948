// Stand-in for the missing rest of the control library: the base of the buttons shown beside an editor's text.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A button shown at the side of an editor (<see cref="UltraTextEditor.ButtonsRight"/>).
	/// </summary>
	public abstract class EditorButtonBase
	{
		private bool enabled = true;
		private bool visible = true;
		private AppearanceBase appearance;

		/// <summary>Creates a button without a key.</summary>
		protected EditorButtonBase() : this(string.Empty) { }

		/// <summary>Creates a button with a key.</summary>
		protected EditorButtonBase(string key) { this.Key = key; }

		/// <summary>Gets or sets the key that identifies the button in its collection.</summary>
		public string Key { get; set; }

		/// <summary>Gets or sets custom data.</summary>
		public object Tag { get; set; }

		/// <summary>Gets or sets the width; 0 means the default width.</summary>
		public int Width { get; set; }

		/// <summary>Gets or sets the appearance; its image is shown on the button.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; this.NotifyChanged(); }
		}

		/// <summary>Gets or sets whether the button can be clicked.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; this.NotifyChanged(); }
		}

		/// <summary>Gets or sets whether the button is shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; this.NotifyChanged(); }
		}

		/// <summary>Gets the editor control the button is on.</summary>
		public Control Owner { get; internal set; }

		/// <summary>Raised when a property shown by the button changes.</summary>
		internal event EventHandler Changed;

		internal void NotifyChanged()
		{
			if (this.Changed != null)
				this.Changed(this, EventArgs.Empty);
		}
	}
}
