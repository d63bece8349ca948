using System;
using System.Threading;

using System.Runtime.Serialization.Formatters;

using Infragistics.Shared;
using Infragistics.Win;
using System.Drawing;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// Represents a resource within a library.
	/// </summary>
	internal class StyleResource : DisposableObject
	{
		private string resourceName = null;
		private string libraryName = null;

		// Cache Members
		//
		private StyleManager.StyleSetLibrary library = null;
		private int libraryVersion = 0;
		private AppearanceInfo info = null;

		private readonly object SyncObject = new object();

		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="StyleResource"/>.
		/// </summary>
		public StyleResource()
		{
		}

		#endregion // Constructors

		#region Properties


		/// <summary>
		/// Gets / sets the name of the resource (appearance) referenced.
		/// </summary>
		public string ResourceName
		{
			get
			{
				return this.resourceName; 
			}

			set
			{
				// Clearing only on a real change keeps repeated assignments from forcing a lookup.
				if (value != this.resourceName)
				{
					this.resourceName = value;

					this.ClearCache();
				}
			}
		}

		/// <summary>
		/// Gets / sets the name of the library.
		/// </summary>
		public string LibraryName
		{
			get
			{
				return this.libraryName;
			}

			set
			{
				// Null is stored as empty so that both mean "no library" and a null-to-empty
				// change does not clear the cache.
				if (value == null)
					value = string.Empty;

				if (value != this.libraryName)
				{
					this.libraryName = value;

					this.ClearCache();
				}
			}
		}
		#endregion // Properties

		#region Methods

		#region Public

		/// <summary>
		/// Clones the current instance.
		/// </summary>
		/// <returns>A copy of the current instance.</returns>
		public StyleResource Clone()
		{
			// Only the names are copied; the copy builds its own cache on first use.
			StyleResource copy = new StyleResource();
			copy.resourceName = this.resourceName;
			copy.libraryName = this.libraryName;

			return copy;
		}

		#endregion // Public

		#region Private

		/// <summary>
		/// Only library and info are cleared; the stale version no longer matters because a null
		/// library forces a new lookup.
		/// </summary>
		private void ClearCache()
		{
			this.library = null;
			this.info = null;
		}

		#endregion // Private

		#region Internal

		internal Font CreateFont(Font baseFont, float scalingFactor, Appearance appearance)
		{
			this.VerifyCache();

			FontData fontData = null;

			// Fonts set in the style resource win: its font values form the base and the
			// appearance's own font settings are merged over them; with no style font data, the
			// appearance's font data is used alone.
			if (this.info != null && 
				(this.info.AppearanceFlags & AppearancePropFlags.FontData) != 0)
				fontData = this.CreateFontData(appearance);
			else if (appearance != null && 
				(appearance.NonDefaultSettings & AppearancePropFlags.FontData) != 0)
				fontData = appearance.FontData;

			// Null means neither source sets font data, so the caller keeps its own font.
			if (fontData == null)
				return null;

			return fontData.CreateFont(baseFont, scalingFactor);
		}

		/// <summary>
		/// Assumes info is non-null; the caller checks this first.
		/// </summary>
		private FontData CreateFontData(AppearanceBase appearance)
		{
			FontData fontData = new FontData();

			fontData.Bold =
				(DefaultableBoolean)this.info.GetProperty(AppearancePropFlags.FontBold, true);
			fontData.Italic =
				(DefaultableBoolean)this.info.GetProperty(AppearancePropFlags.FontItalic, true);
			fontData.Name =
				(string)this.info.GetProperty(AppearancePropFlags.FontName, true);
			// The cast assumes FontSize is always stored as a float.
			fontData.SizeInPoints =
				(float)this.info.GetProperty(AppearancePropFlags.FontSize, true);
			fontData.Strikeout =
				(DefaultableBoolean)this.info.GetProperty(AppearancePropFlags.FontStrikeout, true);
			fontData.Underline =
				(DefaultableBoolean)this.info.GetProperty(AppearancePropFlags.FontUnderline, true);

			if (appearance != null &&
				(appearance.NonDefaultSettings & AppearancePropFlags.FontData) != 0)
				fontData.Merge(appearance.FontData);

			return fontData;
		}

		/// <summary>
		/// Returns the given fallback only when no resource resolved; otherwise the resource's
		/// value is returned even if that property is unset.
		/// </summary>
		internal object GetPropertyValue(AppearancePropFlags property, object value)
		{
			this.VerifyCache();

			if (this.info == null)
				return value;

			return this.info.GetProperty(property, true);
		}

		/// <summary>
		/// Returns true if any of the specified properties have been set.
		/// </summary>
		public bool HavePropertiesBeenSet(AppearancePropFlags propertiesToCheck)
		{
			this.VerifyCache();

			if (null == this.info)
				return false;

			return (AppearancePropFlags.None != (this.info.AppearanceFlags & propertiesToCheck));
		}

		/// <summary>
		/// Unlike the other queries this always re-reads the cache before merging, whatever the
		/// library version.
		/// </summary>
		public void MergeAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The verifycache method prevents multiple threads to modify the singleton cached data.
			this.VerifyCacheImpl();

			if (this.info != null)
				this.info.MergeData(ref appearance, ref requestedProps);
		}

		public bool ShouldSerialize()
		{
			return this.ShouldSerializeLibraryName() || this.ShouldSerializeResourceName();
		}

		#region ShouldSerialize

		internal bool ShouldSerializeResourceName()
		{ 
			return null != this.resourceName && this.resourceName.Length > 0;
		}

		internal bool ShouldSerializeLibraryName()
		{ 
			return null != this.libraryName && this.libraryName.Length > 0;
		}

		#endregion // ShouldSerialize

		/// <summary>
		/// Nothing is looked up while LibraryName is null or empty, so info stays null and the
		/// queries fall back to their defaults.
		/// </summary>
		private void VerifyCache()
		{
			// Only try to find library if LibraryName is set.
			//
			if (this.libraryName != null && this.libraryName.Length > 0)
			{
				// Either re-find the library (if null), or if it exists, check if it's out-of-date
				//
				if (this.library == null || this.libraryVersion != this.library.StyleVersion)
				{
					// The verifycache method prevents multiple threads to modify the singleton cached data.
					this.VerifyCacheImpl();
				}
			}
		}

		#endregion // Internal

		/// <summary>
		/// Re-reads the library, its recorded version and the named resource under the lock, so a
		/// thread never sees a library paired with another library's resource; a missing library or
		/// LibraryInfo leaves info null.
		/// </summary>
		private void VerifyCacheImpl()
		{
			Monitor.Enter(this.SyncObject);

			try
			{
				this.library = StyleManager.GetLibrary( this.libraryName );
				this.libraryVersion = this.library != null ? this.library.StyleVersion : 0;

				this.info = this.library == null ? null : this.library.LibraryInfo != null ? 
					this.library.LibraryInfo.GetResource(this.resourceName) : null;
			}
			finally
			{
				Monitor.Exit(this.SyncObject);
			}
		}

		#endregion // Methods

		#region Base Class Overrides

		#region OnDispose

		protected override void OnDispose()
		{
			this.ClearCache();
		}

		#endregion
		#endregion // Base Class Overrides
	}
}
