using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Internal class for managing auto grow and max width information for edit operations.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// This class is for internal use and is not meant to be used directly in user code. It is
	/// used by the grid behind the scenes to implement auto size in place editing.
	/// </para>
	/// </remarks>
	internal class AutoSizeEditInfo
	{
		#region Private Members

		private bool			autoSize;
		private Size			startSize;
		private	Size			maxSize;

		private	EmbeddableTextBox control;

		private	bool			processingAutoEdit;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Initializes an instance of <see cref="AutoSizeEditInfo"/> class.
		/// </summary>
		/// <param name="control">The embedded editor control with which to initialize this AutoSizeEditInfo instance.</param>
		public AutoSizeEditInfo( EmbeddableTextBox control )
		{
			this.control = control;
			this.startSize = System.Drawing.Size.Empty;
			this.maxSize = System.Drawing.Size.Empty;
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Returns if this object has been initialized for auto size edits.
		/// </summary>
		public bool AutoSize
		{
			get { return this.autoSize; }
		}


		/// <summary>
		/// Returns the size to be used as the start as for the auto edit opreation.
		/// </summary>
		public Size StartSize
		{
			get { return this.startSize; }
		}

		/// <summary>
		/// Returns the size to be used as the maximum area for the auto edit opreation.
		/// </summary>
		public Size MaxSize
		{
			get { return this.maxSize; }
		}

		/// <summary>
		/// Returns if the maximum size has been initialized.
		/// </summary>
		public bool HasMaxSize
		{
			get
			{
				// An empty size is treated as "not set", so a size passed in as 0x0 is the same as
				// no size at all.
				return this.maxSize != System.Drawing.Size.Empty;
			}
		}

		/// <summary>
		/// Returns if the start size has been initialized.
		/// </summary>
		public bool HasStartSize
		{
			get
			{
				return this.startSize != System.Drawing.Size.Empty;
			}
		}

		/// <summary>
		/// Used internally to determine if the control should auto size when it sizes itself.
		/// </summary>
		public bool ProcessingAutoEdit
		{
			get { return this.processingAutoEdit; }
			set { this.processingAutoEdit = value; }
		}

		#endregion // Public Properties

		#region Methods

		/// <summary>
		/// Initializes the <see cref="AutoSizeEditInfo"/> for auto sizing operations.
		/// </summary>
		/// <param name="startSize"></param>
		/// <param name="maxSize"></param>
		public void Initialize( Size startSize, Size maxSize )
		{
			// Without an owning element the box has no bounds to measure against, so AutoSize
			// stays false.
			if ( null == this.control.OwningElement )
				return;

			this.autoSize	= true;
			this.startSize	= startSize;
			this.maxSize	= maxSize;
			
			// The start size is clamped to the maximum in each direction separately, e.g. a start
			// of 300x50 with a maximum of 200x100 becomes 200x50.
			if ( this.HasStartSize && this.HasMaxSize )
			{
				this.startSize.Width  = Math.Min( this.StartSize.Width, this.MaxSize.Width );
				this.startSize.Height = Math.Min( this.StartSize.Height, this.MaxSize.Height );
			}

			if ( this.HasStartSize )
				this.control.SetBounds( this.control.Left, this.control.Top, this.StartSize.Width, this.StartSize.Height );

			Rectangle element = this.control.OwningElement.Rect;

			int availableWidth = element.Right - this.control.Left;                        
			int availableHeight = element.Bottom - this.control.Top;

			// Once the start size goes past the owning element's right or bottom edge, a single
			// border is shown so the box stands out from the cells it overlaps.
			if ( this.StartSize.Width > availableWidth || this.StartSize.Height > availableHeight )
			{
				this.control.SetBorderStyle( BorderStyle.FixedSingle );
			}
		}
        
		/// <summary>
		/// Resets the private members.
		/// </summary>
		public void Reset()
		{
			autoSize = false;
			startSize = System.Drawing.Size.Empty;
			maxSize = System.Drawing.Size.Empty;

			processingAutoEdit = false;

			// Resetting during or after disposal leaves the border alone and only clears the
			// stored state.
			if ( this.control != null && !this.control.IsDisposed && !this.control.Disposing )
				this.control.SetBorderStyle( BorderStyle.None );
		}

		#endregion // Methods
	}    	
}
