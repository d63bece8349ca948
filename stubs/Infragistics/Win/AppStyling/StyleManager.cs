// Stand-in for the missing rest of the control library: loads application style libraries (themes) by name.
using System;
using System.Collections.Generic;
using System.IO;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// Loads application style libraries (theme files) and keeps them by library name. The library's contents are not
	/// read here, so its roles add no settings; loading records the library and raises <see cref="StyleChanged"/>.
	/// </summary>
	public static class StyleManager
	{
		private static readonly Dictionary<string, StyleSetLibrary> libraries = new Dictionary<string, StyleSetLibrary>(StringComparer.OrdinalIgnoreCase);
		private const string DefaultLibraryName = "";

		/// <summary>Raised after a library is loaded or reset.</summary>
		public static event EventHandler StyleChanged;

		/// <summary>The library with the name, or null.</summary>
		public static StyleSetLibrary GetLibrary(string libraryName)
		{
			StyleSetLibrary library;
			return libraries.TryGetValue(libraryName ?? DefaultLibraryName, out library) ? library : null;
		}

		/// <summary>Loads a style file as the default library.</summary>
		public static void Load(string fileName)
		{
			Load(fileName, true, DefaultLibraryName);
		}

		/// <summary>Loads a style file under a library name.</summary>
		public static void Load(string fileName, bool resetExistingLibraries, string libraryName)
		{
			if (!File.Exists(fileName))
				throw new FileNotFoundException("Style library not found.", fileName);
			Register(libraryName, fileName);
		}

		/// <summary>Loads a style library from a stream.</summary>
		public static void Load(Stream stream)
		{
			Load(stream, true, DefaultLibraryName);
		}

		/// <summary>Loads a style library from a stream under a library name.</summary>
		public static void Load(Stream stream, bool resetExistingLibraries, string libraryName)
		{
			if (stream == null)
				throw new ArgumentNullException("stream");
			Register(libraryName, null);
		}

		/// <summary>Removes the loaded libraries.</summary>
		public static void Reset()
		{
			libraries.Clear();
			OnStyleChanged();
		}

		private static void Register(string libraryName, string fileName)
		{
			StyleSetLibrary library;
			string key = libraryName ?? DefaultLibraryName;
			if (!libraries.TryGetValue(key, out library))
				libraries[key] = library = new StyleSetLibrary(key);
			library.Load(fileName);
			OnStyleChanged();
		}

		private static void OnStyleChanged()
		{
			EventHandler handler = StyleChanged;
			if (handler != null)
				handler(null, EventArgs.Empty);
		}

		/// <summary>A loaded style library.</summary>
		public class StyleSetLibrary
		{
			private int version;

			internal StyleSetLibrary(string name)
			{
				this.Name = name;
				this.LibraryInfo = new StyleLibraryInfo();
			}

			/// <summary>The library name.</summary>
			public string Name { get; private set; }

			/// <summary>The file it was loaded from, or null.</summary>
			public string FileName { get; private set; }

			/// <summary>Grows each time the library is loaded.</summary>
			public int Version { get { return this.version; } }

			/// <summary>Grows each time the library's styles change.</summary>
			public int StyleVersion { get { return this.version; } }

			/// <summary>The library's resources.</summary>
			public StyleLibraryInfo LibraryInfo { get; private set; }

			internal void Load(string fileName)
			{
				this.FileName = fileName;
				this.version++;
			}
		}

		/// <summary>The named appearance resources of a style library.</summary>
		public class StyleLibraryInfo
		{
			private readonly Dictionary<string, AppearanceInfo> resources = new Dictionary<string, AppearanceInfo>(StringComparer.OrdinalIgnoreCase);

			/// <summary>The resource with the name, or null.</summary>
			public AppearanceInfo GetResource(string name)
			{
				AppearanceInfo info;
				return name != null && this.resources.TryGetValue(name, out info) ? info : null;
			}
		}
	}
}
