using System;
namespace Infragistics.Win.Misc
{
	using System.ComponentModel;
	/// <summary>
	/// Defines the root location of the <see cref="UltraNavigationBar"/>.
	/// </summary>
	/// <remarks>
	/// <para class="body">The root tree of all locations a user can navigate is represented by 
	/// the UltraNavigationBarRootLocation instance available through the <see cref="UltraNavigationBar.RootLocation"/> 
	/// property.</para>
	/// <seealso cref="UltraNavigationBar.RootLocation"/>
	/// </remarks>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class UltraNavigationBarRootLocation : UltraNavigationBarLocation
	{
		#region public UltraNavigationBarRootLocation()

		/// <summary>
		/// Held here rather than derived from a parent, because the root has no parent location to
		/// reach the bar through; GetNavigationBar returns this field.
		/// </summary>
		UltraNavigationBar navigationBar;
		/// <summary>
		/// Creates an instance of <see cref="UltraNavigationBarRootLocation" />
		/// </summary>
		/// <param name="navigationBar"> - The navigationbar associated with the root location</param>
		internal UltraNavigationBarRootLocation(UltraNavigationBar navigationBar)
		{
			this.InitNavigationBar(navigationBar);
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Separate from the constructor so the owning bar can be assigned again after
		/// construction, for example when the root is rebuilt or reattached.
		/// </summary>
		internal void InitNavigationBar(UltraNavigationBar navigationBar)
		{
			this.navigationBar = navigationBar;
		}

		internal override bool IsRootLocation 
		{ 
			// Code that walks up the location tree stops at the location that reports true here.
			get { return true;}
		}

		#endregion // Internal Methods

		#region Public Properties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		/// <summary>
		/// Determines whether the <see cref="UltraNavigationBarLocation"/> is selected.
		/// </summary>
		public override bool IsSelected
		{
			// The root is always part of the selected path, so it reports selected whatever else
			// is chosen.
			get { return true; }
		}

		/// <summary>
		/// Property not available in <see cref="UltraNavigationBarRootLocation"/>
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Visible
		{
			// The root is always shown; setting true is accepted and ignored, while setting false
			// throws.
			get { return true; }
			set 
			{
				if (!value)
					throw new Exception(SR.GetString("UltraNavigationBarLocation_Exception_CannotHideRootLocation"));
			}
		}

		/// <summary>
		/// Property not available in <see cref="UltraNavigationBarRootLocation"/>.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override string Key 
		{
			// Overridden only to hide the property from the designer and from IntelliSense; the
			// value is still stored by the base class.
			get { return base.Key; }
			set { base.Key = value; }
		}

		#endregion // Public Properties

		#region Base Class Overrides

		internal override UltraNavigationBar GetNavigationBar()
		{
			return this.navigationBar;
		}

		#endregion // Base Class Overrides
	}
}
