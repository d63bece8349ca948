// Stand-in for the missing rest of the control library: loads application style libraries (themes) by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// Loads application style libraries (theme files) and keeps them by library name. A theme file of this stand-in is
	/// plain text, one <c>Name=colour</c> a line (colours as <c>#RRGGBB</c> or a colour name; lines starting with # or ;
	/// are comments): BackColor, ForeColor, BorderColor, HeaderBackColor and HeaderForeColor. The roles of the controls
	/// that use the library give these colours to the values the control leaves unset. Loading raises
	/// <see cref="StyleChanged"/> and redraws the open windows.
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
			using (StreamReader reader = new StreamReader(fileName))
				Register(libraryName, fileName, reader);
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
			Register(libraryName, null, new StreamReader(stream));
		}

		/// <summary>Removes the loaded libraries.</summary>
		public static void Reset()
		{
			libraries.Clear();
			OnStyleChanged();
			RefreshOpenForms();
		}

		private static void Register(string libraryName, string fileName, TextReader reader)
		{
			StyleSetLibrary library;
			string key = libraryName ?? DefaultLibraryName;
			if (!libraries.TryGetValue(key, out library))
				libraries[key] = library = new StyleSetLibrary(key);
			library.Load(fileName, reader);
			OnStyleChanged();
			RefreshOpenForms();
		}

		/// <summary>Makes the styled controls of the open windows forget what they resolved and draw again.</summary>
		private static void RefreshOpenForms()
		{
			foreach (System.Windows.Forms.Form form in new List<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()))
			{
				RefreshControl(form);
				form.Invalidate(true);
			}
		}

		private static void RefreshControl(System.Windows.Forms.Control control)
		{
			ISupportAppStyling styled = control as ISupportAppStyling;
			if (styled != null && styled.ComponentRole != null)
				styled.ComponentRole.ClearCachedPropertyValues();
			Infragistics.Win.UltraWinSchedule.UltraScheduleControlBase schedule = control as Infragistics.Win.UltraWinSchedule.UltraScheduleControlBase;
			if (schedule != null)
				schedule.OnApplicationStyleChanged();
			foreach (System.Windows.Forms.Control child in control.Controls)
				RefreshControl(child);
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

			private readonly Dictionary<string, System.Drawing.Color> colors = new Dictionary<string, System.Drawing.Color>(StringComparer.OrdinalIgnoreCase);

			/// <summary>The colour the library gives to a name (e.g. BackColor), or Color.Empty.</summary>
			public System.Drawing.Color GetColor(string name)
			{
				System.Drawing.Color color;
				return name != null && this.colors.TryGetValue(name, out color) ? color : System.Drawing.Color.Empty;
			}

			internal void Load(string fileName, TextReader reader)
			{
				this.FileName = fileName;
				this.colors.Clear();
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					line = line.Trim();
					int equals = line.IndexOf('=');
					if (line.Length == 0 || line[0] == '#' || line[0] == ';' || equals <= 0)
						continue;
					try
					{
						this.colors[line.Substring(0, equals).Trim()] = System.Drawing.ColorTranslator.FromHtml(line.Substring(equals + 1).Trim());
					}
					catch (Exception)
					{
						// A line that names no colour is skipped.
					}
				}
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
