/*
 * Looks up localized strings and objects through a lazily created single SR instance that holds
 * one ResourceManager per resource base name. The static GetString, GetUncustomizedString and
 * GetObject overloads all funnel into it. String lookups first ask the resource customizer, unless
 * the uncustomized variants are used, then try the managers in order, then fall back to an empty
 * string, and apply string.Format when arguments are given. The attribute classes below use the
 * uncustomized lookup to translate design-time text.
 */
using System;
using System.Resources;
using System.Globalization;

namespace Infragistics.Shared
{
	internal sealed class SR 
	{

		#region Member Variables

		private static  SR loader = null;
		private ResourceManager[] resources;

		#endregion Member Variables

		#region Constructor

		private	 SR()
		{
			// The semicolon-separated list allows several base names. Both loops skip empty
			// entries, so the array length always equals the number of filled slots.
			String[] names = "Infragistics.Win.UltraWinTree.strings".Split(';');
			
			int count = 0;

			foreach(string str in names)
				if(str != null && str.Length > 0)
					count++;

			this.resources = new ResourceManager[count];

			System.Reflection.Assembly currentAssembly = this.GetType().Assembly;

			int i = 0;

			foreach(string str in names)
				if(str != null && str.Length > 0)
					this.resources[i++] = new ResourceManager(str, currentAssembly);
		}

		#endregion Constructor

		#region GetLoader

		private static SR GetLoader()
		{
			// The unlocked test avoids locking once the loader exists. The second test under the
			// lock keeps two threads that both saw null from each creating an instance.
			if (loader == null) 
			{
				Type srType = typeof( SR );
				System.Threading.Monitor.Enter( srType );
				try 
				{
					if (loader == null)
						loader = new SR();
				} 
				finally 
				{
					System.Threading.Monitor.Exit( srType );
				}
			}

			return loader;
		}

		#endregion GetLoader

		#region GetString

		public static string GetString(string name)
		{					
			string rv = GetString((CultureInfo)null, name);
			return rv;
		}

		public static string GetString(string name, params object[] args)
		{								
			string rv = GetString((CultureInfo)null, name, args);
			return rv;
		}

		public static string GetString(CultureInfo culture , string name)
		{
			return GetString(culture, name, null);
		}

		public static string GetString(CultureInfo culture , string name, params object[] args)
		{
			return GetStringHelper( true, culture, name, args );
		}

		// Gets strings with or without the customizer.
		private static string GetStringHelper( bool allowCustomizedStrings, CultureInfo culture , string name, params object[] args)
		{
			string retval = null;

			// Only the GetString overloads pass true. A customized value skips the resource
			// managers entirely but is still formatted below.
			if ( allowCustomizedStrings )
				retval = global::ResourceCustomizerLocator.Customizer.GetCustomizedString( name );

			if ( retval == null )
			{
				SR sr = GetLoader();
				if (sr == null) return string.Empty;
				retval = sr.GetString(name, culture);

				// A key found in no manager yields an empty string, never null, so the Format step
				// and callers can use the result directly.
				if (retval == null) 
					retval = string.Empty;
			}

			// if we have no args, then don't go through this expensive operation.
			if (args != null && args.Length != 0 && 2 < retval.Length)
			{
				// A string of two or fewer characters cannot hold a placeholder such as {0}, so
				// formatting is skipped for it. If the pattern is malformed or there are too few
				// arguments, Format throws, and the catch returns the unformatted text.
				try
				{
					retval = string.Format(null, retval, args);

				}
				catch
				{
					// Don't throw but just return string since SR is used
					// within an exception constructor in some cases
				}
			}
			return retval;
		}

		private string GetString(string name, CultureInfo culture)
		{
			// Managers are tried in array order and the first non-null match wins. Null means no
			// manager has the key.
			foreach (ResourceManager rm in resources)
			{
				string s = null;
				s = rm.GetString(name, culture);

				if (s != null) 
					return s;
			}

			return null;
		}

		#endregion GetString

		#region GetUncustomizedString

		public static string GetUncustomizedString(string name)
		{
			return GetUncustomizedString((CultureInfo)null, name);
		}

		public static string GetUncustomizedString(string name, params object[] args)
		{
			return GetUncustomizedString((CultureInfo)null, name, args);
		}

		public static string GetUncustomizedString(CultureInfo culture , string name)
		{
			return GetUncustomizedString(culture, name, null);
		}

		public static string GetUncustomizedString(CultureInfo culture , string name, params object[] args)
		{
			return GetStringHelper( false, culture, name, args );
		}

		#endregion GetUncustomizedString

        #region GetObject

        public static object GetObject(string name)
        {
            return GetObject((CultureInfo)null, name);
        }

        public static object GetObject(CultureInfo culture , string name)
        {
            SR sr = GetLoader();
            if (sr == null) return null;
            return sr.GetObject(name, culture);
        }

        private object GetObject(string name, CultureInfo culture)
        {
			// Uses the same first-match search as the string lookup, but a missing key yields null
			// rather than an empty string.
			foreach (ResourceManager rm in this.resources)
			{
				object obj = null;
				obj = rm.GetObject(name, culture);
				if (obj != null)
					return obj;
			}

            return null;
        }

        #endregion GetObject

	}

	#region LocalizedCategoryAttribute

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true) ]
	internal sealed class LocalizedCategoryAttribute : 
		System.ComponentModel.CategoryAttribute 
	{
		#region Constructor

		public LocalizedCategoryAttribute(string category) : base(category)
		{
		}

		#endregion Constructor

		#region Protected

		protected override string GetLocalizedString(string value)
		{
			// The category text itself is the resource key, and the customizer is bypassed.
			return SR.GetUncustomizedString((CultureInfo)null, value);
		}

		#endregion Protected

	}

	#endregion LocalizedCategoryAttribute

	#region LocalizedDescriptionAttribute

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true) ]
	internal sealed class LocalizedDescriptionAttribute : 
		System.ComponentModel.DescriptionAttribute 
	{
		#region Member Variables

		private bool loaded = false;

		#endregion Member Variables

		#region Constructor

		public LocalizedDescriptionAttribute(string description) : base(description)
		{
		}

		#endregion Constructor

		#region Public

		public override string Description
		{
			get
			{
				if (!this.loaded)
				{
					// The flag is set before the lookup, so each instance looks up at most once.
					// Later reads return the replaced DescriptionValue.
					this.loaded = true;
					DescriptionValue = SR.GetUncustomizedString((CultureInfo)null, base.Description);
				}
				return base.Description;
			}
		}

		#endregion Public

	}
	
	#endregion LocalizedDescriptionAttribute

    #region LocalizedUltraPropertyPageAttribute

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true) ]
    internal sealed class LocalizedUltraPropertyPageAttribute : 
        Infragistics.Shared.UltraPropertyPageAttribute
    {
        #region Constructor

        public LocalizedUltraPropertyPageAttribute(string tabCaption, System.Type ultraPropControlType) : base(tabCaption,ultraPropControlType )
        {
        }

        public LocalizedUltraPropertyPageAttribute(string tabCaption, string ultraPropControlType) : base(tabCaption,ultraPropControlType )
        {
        }

        #endregion Constructor

        #region Public
        public override string TabCaption
        {
            get
            {
                // Nothing is cached here, so every read of TabCaption repeats the lookup.
                return SR.GetUncustomizedString((CultureInfo)null, base.TabCaption);
            }
        }

        #endregion Public

    }

    #endregion LocalizedUltraPropertyPageAttribute
}
