/*
 * Holds a report's model (sections, document info, preferences, attachments, bookmarks, and an
 * optional table of contents and index) and turns it into pages or files. Measure builds a
 * projection once and caches it. It walks the report with a heading collector, builds bookmarks,
 * TOC and index entries, then measures each section in order, carrying page and line numbers from
 * one section to the next. Generate, Print and Publish all go through Measure, so they reuse the
 * same projection until Reset clears it. Load and Save wrap the input or output in XmlTextReader
 * or XmlTextWriter objects and hand them to the XML Reader and Writer classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.PDF;
using Infragistics.Documents.Report.Bookmarks;
using Infragistics.Documents.Report.Collectors;
using Infragistics.Documents.Report.Headings;
using Infragistics.Documents.Report.IO.PlainText;
using Infragistics.Documents.Report.IO.XML;
using Infragistics.Documents.Report.Preferences;
using Infragistics.Documents.Report.Projection;
using Infragistics.Documents.Report.Attachments;
using Infragistics.Documents.Report.Section;
using Infragistics.Documents.Report.Targets;
using Infragistics.Documents.Report.Text;
using Infragistics.Documents.Report.TOC;
using Infragistics.Documents.Report.Index;
using Infragistics.Documents.TTF;
using Infragistics.Documents.Utils;
using Infragistics.Documents.XPS;

namespace Infragistics.Documents.Report
{
	/// <summary>
	/// Document root. Public members build, load, save and output the report; internal members
	/// expose its shared tables and helpers to other code in the assembly.
	/// </summary>
	public class Report
	{
		#region Private fields

		private IInfo						_info;
		private ICallback					_callback;
		private FileBuffer                  _fb;
		private IFontMapper					_fontMapper;
		private IImageLoader				_imageLoader;
		private IMetafileLoader				_metafileLoader;
		private IFontLoader					_fontLoader;
		private IPathResolver				_pathResolver;
		private IPreferences				_preferences;
		private Bookmarks.Bookmarks         _bookmarks;
		private AttachmentCollection		_attachments;
		private TOC.TOC						_toc;
		private Index.Index					_index;
		private SectionCollection			_sections;
		/// <summary>
		/// Maps a target name to the targets registered under it; AddTarget keeps each list free of
		/// repeats, and BuildIndex reads every list to make index entries.
		/// </summary>
		private Dictionary<string, List<ReportTarget>> _targets;
		/// <summary>
		/// Cached layout; null until Measure runs and set back to null by Reset, which forces the
		/// next Measure to rebuild everything.
		/// </summary>
		private Projection.Projection		_projection;
		/// <summary>
		/// TrueType fonts keyed by FontHashKey, handed to every VirtualGraphics that Measure
		/// creates, so all sections share one font cache.
		/// </summary>
		private Dictionary<FontHashKey, TTF.Font> _ttFonts;
		/// <summary>
		/// Each graphics and text object kind has a dictionary to an int here and a list further
		/// down; this class only creates them and exposes them through internal properties.
		/// </summary>
		private Dictionary<Graphics.Font, int> _fontIndexes;
		private Dictionary<Graphics.Brush, int> _brushIndexes;
		private Dictionary<Graphics.Pen, int> _penIndexes;
		private Dictionary<Graphics.Image, int> _imageIndexes;
		private Dictionary<Infragistics.Documents.Report.Text.Style, int> _styleIndexes;
		private Dictionary<Infragistics.Documents.Report.Text.Hyperlink, int> _hyperlinkIndexes;
		private List<Graphics.Font>			_fonts;
		private List<Graphics.Brush>		_brushes;
		private List<Graphics.Pen>			_pens;
		private List<Graphics.Image>		_images;
		private List<Infragistics.Documents.Report.Text.Style> _styles;
		private List<Infragistics.Documents.Report.Text.Hyperlink> _hyperlinks;

		#endregion

		#region Construction/Destruction

		/// <summary>
		/// The 100 passed to each dictionary is only an initial capacity, not a limit. The
		/// callback, loaders, mapper, resolver, file buffer, TOC, index and projection all stay
		/// null until they are set.
		/// </summary>
		public Report()
		{
			_info			= new Info();
			_preferences	= new Preferences.Preferences();
			_bookmarks      = new Bookmarks.Bookmarks();
			_attachments	= new AttachmentCollection();
			_sections		= new SectionCollection();
			_targets		= new Dictionary<string, List<ReportTarget>>(100);
			_ttFonts		= new Dictionary<FontHashKey, TTF.Font>(100);
			_fontIndexes	= new Dictionary<Graphics.Font, int>(100);
			_brushIndexes	= new Dictionary<Graphics.Brush, int>(100);
			_penIndexes     = new Dictionary<Graphics.Pen, int>(100);
			_imageIndexes	= new Dictionary<Graphics.Image, int>(100);
			_styleIndexes	= new Dictionary<Infragistics.Documents.Report.Text.Style, int>(100);
			_hyperlinkIndexes = new Dictionary<Infragistics.Documents.Report.Text.Hyperlink, int>(100);
			_fonts			= new List<Graphics.Font>();
			_brushes		= new List<Graphics.Brush>();
			_pens			= new List<Graphics.Pen>();
			_images			= new List<Graphics.Image>();
			_styles			= new List<Infragistics.Documents.Report.Text.Style>();
			_hyperlinks		= new List<Infragistics.Documents.Report.Text.Hyperlink>();
		}

		#endregion

		#region Public properties

		public Infragistics.Documents.Report.Bookmarks.IBookmarks Bookmarks
		{
			get
			{
				return _bookmarks;
			}
		}

		public ICallback Callback
		{
			get { return _callback; }
			set { _callback = value; }
		}

		public FileBuffer FileBuffer
		{
			get { return _fb; }
			set { _fb = value; }
		}

		public IFontLoader FontLoader
		{
			get { return _fontLoader; }
			set { _fontLoader = value; }
		}

		public IFontMapper FontMapper
		{
			get { return _fontMapper; }
			set { _fontMapper = value; }
		}

		public IImageLoader ImageLoader
		{
			get { return _imageLoader; }
			set { _imageLoader = value; }
		}

		public IInfo Info
		{
			get { return _info; }
		}

		public IMetafileLoader MetafileLoader
		{
			get { return _metafileLoader; }
			set { _metafileLoader = value; }
		}

		public IPathResolver PathResolver
		{
			get { return _pathResolver; }
			set { _pathResolver = value; }
		}

		public IPreferences Preferences
		{
			get { return _preferences; }
		}
	
		#endregion

		#region Internal proprties

		internal AttachmentCollection Attachments
		{
			get { return _attachments; }
		}

		internal List<Graphics.Brush> Brushes
		{
			get { return _brushes; }
		}

		internal Dictionary<Graphics.Brush, int> BrushIndexes
		{
			get { return _brushIndexes; }
		}

		internal Dictionary<Graphics.Font, int> FontIndexes
		{
			get { return _fontIndexes; }
		}

		internal List<Graphics.Font> Fonts
		{
			get { return _fonts; }
		}

		internal Dictionary<Infragistics.Documents.Report.Text.Hyperlink, int> HyperlinkIndexes
		{
			get { return _hyperlinkIndexes; }
		}

		internal List<Infragistics.Documents.Report.Text.Hyperlink> Hyperlinks
		{
			get { return _hyperlinks; }
		}

		internal Dictionary<Graphics.Image, int> ImageIndexes
		{
			get { return _imageIndexes; }
		}

		internal List<Graphics.Image> Images
		{
			get { return _images; }
		}

		internal Index.Index Index
		{
			get { return _index; }
			set { _index = value; }
		}

		internal Dictionary<Graphics.Pen, int> PenIndexes
		{
			get { return _penIndexes; }
		}

		internal List<Graphics.Pen> Pens
		{
			get { return _pens; }
		}

		internal SectionCollection Sections
		{
			get { return _sections; }
		}

		internal Dictionary<Infragistics.Documents.Report.Text.Style, int> StyleIndexes
		{
			get { return _styleIndexes; }
		}

		internal List<Infragistics.Documents.Report.Text.Style> Styles
		{
			get { return _styles; }
		}

		internal TOC.TOC TOC
		{
			get { return _toc; }
			set { _toc = value; }
		}

		internal Dictionary<FontHashKey, TTF.Font> TTFonts
		{
			get { return _ttFonts; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Sections are measured, processed and numbered in the order they are added here; the
		/// section gets this report as its owner.
		/// </summary>
		public ISection AddSection()
		{
			Section.Section section;

			section = new Section.Section(this);
			_sections.Add(section);

			return section;
		}

		/// <summary>
		/// Reads the whole file into a byte array, closes the file, then attaches an in-memory
		/// stream, so the file is not needed after this call. mimeType and description are not
		/// checked and may be null.
		/// </summary>
		public void AttachFile(string fileName, string name, string mimeType, string description)
		{
			FileStream fs;
			MemoryStream ms;
			int size;
			byte[] buffer;

			if (fileName == null)
			{
				throw new ArgumentNullException("fileName");
			}

			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
		
			// FileShare.Read lets other readers keep the file open while it is copied.
			fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			size = (int)fs.Length;
			buffer = new byte[size];
			fs.Read(buffer, 0, size);
			fs.Close();

			ms = new MemoryStream(buffer);
			_attachments.Add(new Infragistics.Documents.Report.Attachments.Attachment(name, mimeType, description, ms));
		}

		/// <summary>
		/// No buffer is made here; the given stream passes straight to the attachment, and Publish
		/// later reads its Content.
		/// </summary>
		public void AttachFile(Stream stream, string name, string mimeType, string description)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}

			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			_attachments.Add(new Infragistics.Documents.Report.Attachments.Attachment(name, mimeType, description, stream));
		}

		/// <summary>
		/// Returns the cached projection's pages; repeated calls do no new layout until Reset is
		/// called.
		/// </summary>
		public IProjectionPageCollection Generate()
		{
			Measure();

			return _projection.Pages;
		}
    
		public void Load(string fileName)
		{
			XmlTextReader reader;

			if (fileName == null)
			{
				throw new ArgumentNullException("fileName");
			}

			reader = new XmlTextReader(fileName);
			// A null XmlResolver stops the reader from fetching external DTDs or entities named in
			// the document.
			reader.XmlResolver = null;
			Load(reader);
			reader.Close();
		}

		/// <summary>
		/// The caller keeps ownership of the stream; this overload does not close it.
		/// </summary>
		public void Load(Stream stream)
		{
			XmlTextReader reader;

			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			
			reader = new XmlTextReader(stream);
			reader.XmlResolver = null;
			Load(reader);
		}

		public void Load(TextReader reader)
		{
			XmlTextReader xml;

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			xml = new XmlTextReader(reader);
			xml.XmlResolver = null;
			Load(xml);
		}

		/// <summary>
		/// All the Load overloads end here; the XML Reader fills this report from the document.
		/// </summary>
		public void Load(XmlTextReader reader)
		{
			Infragistics.Documents.Report.IO.XML.Reader loader;

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			loader = new Infragistics.Documents.Report.IO.XML.Reader(this);
			loader.Read(reader);
		}

		/// <summary>
		/// Shows the print status dialog by default.
		/// </summary>
		public void Print(string printerName)
		{
			Print(printerName, true);
		}

		public void Print(string printerName, bool showPrintStatusDialog)
		{
			PrintManager pm;

			// Layout must exist before the print manager gets the pages.
			Measure();

			pm = new PrintManager(this, printerName);
			pm.Print(_projection.Pages, showPrintStatusDialog);
		}
		
		/// <summary>
		/// Clears derived state only: the projection, per-section layout, the bookmark tree, and
		/// the TOC and index contents. Sections, info, preferences and attachments stay. The next
		/// Measure rebuilds the bookmark root, which Publish depends on.
		/// </summary>
		public void Reset()
		{
			_projection = null;

			foreach (Section.Section section in _sections)
			{
				section.Reset();
			}

			_bookmarks.Root = null;

			if (_toc != null)
			{
				_toc.Reset();
			}

			if (_index != null)
			{
				_index.Reset();
			}
		}
		
		/// <summary>
		/// FileMode.Create overwrites an existing file; the finally block closes the file even when
		/// publishing throws.
		/// </summary>
		public void Publish(string fileName, FileFormat format)
		{
			FileStream fs;

			if (fileName == null)
			{
				throw new ArgumentNullException("fileName");
			}

			fs = null;

			try
			{
				fs = new FileStream(fileName, FileMode.Create);
				Publish(fs, format);
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
		}

		/// <summary>
		/// The caller keeps ownership of the stream. A format that matches no case writes nothing.
		/// </summary>
		public void Publish(Stream stream, FileFormat format)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			} 

			switch (format)
			{
				case FileFormat.PDF:

					Infragistics.Documents.PDF.PdfDocument pdfDocument;

					pdfDocument = new Infragistics.Documents.PDF.PdfDocument();

					pdfDocument.Info.Title = _info.Title;
					pdfDocument.Info.Subject = _info.Subject;
					pdfDocument.Info.Keywords = _info.Keywords;

					// Picks which info field becomes the PDF author; a value matching no case
					// leaves Author unset.
					switch (_preferences.PDF.Info.AuthorType)
					{
						case Infragistics.Documents.Report.Preferences.PDF.AuthorType.Author:
							pdfDocument.Info.Author = _info.Author;
							break;
						case Infragistics.Documents.Report.Preferences.PDF.AuthorType.Company:
							pdfDocument.Info.Author = _info.Company;
							break;
						case Infragistics.Documents.Report.Preferences.PDF.AuthorType.Manager:
							pdfDocument.Info.Author = _info.Manager;
							break;
					}

					if (_preferences.PDF.Info.ShowCreator == true)
					{
						pdfDocument.Info.Creator = _info.Creator;
					}
				
					pdfDocument.Info.Created = _info.Created;
					pdfDocument.Info.Modified = _info.Modified;

					// The cast holds because _info is always the Info created in the constructor
					// and has no setter.
					foreach (KeyValuePair<string,string> kvp in ((Info)_info).Properties)
					{
						pdfDocument.Info.AddProperty(kvp.Key, kvp.Value);
					}

					// Only Default and AES are mapped; any other value leaves the PDF document's
					// own cipher setting.
					switch (_preferences.PDF.Encryptor.Cipher)
					{
						case Infragistics.Documents.PDF.CipherType.Default:
							pdfDocument.Cipher = CipherType.Default;
							break;
						case Infragistics.Documents.PDF.CipherType.AES:
							pdfDocument.Cipher = CipherType.AES;
							break;
					}

					pdfDocument.Owner = _preferences.PDF.Encryptor.Password.Owner;
					pdfDocument.User = _preferences.PDF.Encryptor.Password.User;
					pdfDocument.Permissions.Add = _preferences.PDF.Encryptor.Permissions.Add;
					pdfDocument.Permissions.Copy = _preferences.PDF.Encryptor.Permissions.Copy;
					pdfDocument.Permissions.Modify = _preferences.PDF.Encryptor.Permissions.Modify;
					pdfDocument.Permissions.Print = _preferences.PDF.Encryptor.Permissions.Print;
					pdfDocument.ViewerPreferences.HideToolbar = _preferences.PDF.Viewer.HideToolbar;
					pdfDocument.ViewerPreferences.HideMenubar = _preferences.PDF.Viewer.HideMenubar;
					pdfDocument.ViewerPreferences.HideWindowUI = _preferences.PDF.Viewer.HideWindowUI;
					pdfDocument.ViewerPreferences.FitWindow = _preferences.PDF.Viewer.FitWindow;
					pdfDocument.ViewerPreferences.CenterWindow = _preferences.PDF.Viewer.CenterWindow;

					foreach (Infragistics.Documents.Report.Attachments.Attachment attachment in _attachments)
					{
						pdfDocument.AttachFile(attachment.Content, attachment.Name, attachment.MimeType, attachment.Description);
					}

					if (_fb != null)
					{
						pdfDocument.FileBuffer = _fb;
					}
    
					// Measure must run before the pages are read and before the bookmark root is
					// used, since it rebuilds both after a Reset.
					Measure();

					int pageIndex;
				
					// Every page is created and numbered before any is drawn, so each page's
					// AbsoluteIndex matches its position in pdfDocument.Pages when drawing and
					// bookmarks look it up.
					pageIndex = 0;

					foreach (ProjectionPage page in _projection.Pages)
					{
						pdfDocument.AddPage(page.Width, page.Height);
						page.AbsoluteIndex = pageIndex;
						++pageIndex;
					}

					foreach (ProjectionPage page in _projection.Pages)
					{
						Infragistics.Documents.PDF.IPdfPage pdfPage = pdfDocument.Pages[page.AbsoluteIndex];
						// Each page is drawn into its matching PDF page, and its graphics are
						// flushed before moving on.
						page.Draw(pdfPage.Graphics);
						pdfPage.Graphics.Flush();
					}

					// The viewer opens with the bookmark pane only when there is at least one
					// top-level bookmark.
					if (_bookmarks.Root.Content.Count > 0)
					{
						pdfDocument.DisplayMode = Infragistics.Documents.PDF.DisplayMode.Bookmarks;

						foreach (Bookmark bookmark in _bookmarks.Root.Content)
						{
							Infragistics.Documents.Report.Projection.Destination destination = bookmark.Text.GetDestination();
							// Destination pages resolve through the AbsoluteIndex values set
							// above; children are added recursively under this bookmark.
							Infragistics.Documents.PDF.IBookmark pdfBookmark = 	pdfDocument.AddBookmark(destination.Page.AbsoluteIndex, destination.X, destination.Y, bookmark.GetTitle(), bookmark.Level.Opened);
							BuildPDFBookmarks(bookmark.Content, pdfBookmark);
						}
					}

					// The document is signed only when a certificate is set; reason, location and
					// contact info are passed as they are.
					if (_preferences.PDF.Signature.Certificate != null)
					{
						pdfDocument.Sign(_preferences.PDF.Signature.Certificate, _preferences.PDF.Signature.Reason, _preferences.PDF.Signature.Location, _preferences.PDF.Signature.ContactInfo);
					}
						
					pdfDocument.Generate(stream);
					break;

				case FileFormat.XPS:

					Infragistics.Documents.XPS.XpsDocument xpsDocument = new Infragistics.Documents.XPS.XpsDocument();

					xpsDocument.Info.Category = _info.Category;
					xpsDocument.Info.Title = _info.Title;
					xpsDocument.Info.Subject = _info.Subject;
					xpsDocument.Info.Keywords = _info.Keywords;

					// Picks which info field becomes the XPS creator; a value matching no case
					// leaves Creator unset.
					switch (_preferences.XPS.Info.CreatorType)
					{
						case Infragistics.Documents.Report.Preferences.XPS.CreatorType.Creator:
							xpsDocument.Info.Creator = _info.Creator;
							break;
						case Infragistics.Documents.Report.Preferences.XPS.CreatorType.Author:
							xpsDocument.Info.Creator = _info.Author;
							break;
						case Infragistics.Documents.Report.Preferences.XPS.CreatorType.Company:
							xpsDocument.Info.Creator = _info.Company;
							break;
						case Infragistics.Documents.Report.Preferences.XPS.CreatorType.Manager:
							xpsDocument.Info.Creator = _info.Manager;
							break;
					}

					xpsDocument.Info.Created = _info.Created;
					xpsDocument.Info.Modified = _info.Modified;

					foreach (KeyValuePair<string, string> kvp in ((Info)_info).Properties)
					{
						xpsDocument.Info.AddProperty(kvp.Key, kvp.Value);
					}

					foreach (Infragistics.Documents.Report.Attachments.Attachment attachment in _attachments)
					{
						// The XPS call takes no description, so the attachment's description is
						// dropped here.
						xpsDocument.AttachFile(attachment.Content, attachment.Name, attachment.MimeType);
					}
					
					if (_fb != null)
					{
						xpsDocument.FileBuffer = _fb;
					}

					Measure();

					int pageIndex0;
				
					// Pages are numbered as they are added, in projection order, starting at 0.
					pageIndex0 = 0;

					foreach (ProjectionPage page in _projection.Pages)
					{
						xpsDocument.AddPage(page.Width, page.Height);
						page.AbsoluteIndex = pageIndex0;
						++pageIndex0;
					}

					// Unlike the PDF branch, bookmarks are added before drawing; this works
					// because the page indexes are already set.
					if (_bookmarks.Root.Content.Count > 0)
					{
						foreach (Bookmark bookmark in _bookmarks.Root.Content)
						{
							Infragistics.Documents.Report.Projection.Destination destination = bookmark.Text.GetDestination();
							Infragistics.Documents.XPS.IBookmark xpsBookmark = 	xpsDocument.AddBookmark(destination.Page.AbsoluteIndex, destination.X, destination.Y, bookmark.GetTitle());
							BuildXPSBookmarks(bookmark.Content, xpsBookmark);
						}
					}

					foreach (ProjectionPage page in _projection.Pages)
					{
						Infragistics.Documents.XPS.IXpsPage xpsPage = xpsDocument.Pages[page.AbsoluteIndex];
						page.Draw(xpsPage.Graphics);
						xpsPage.Graphics.Flush();
					}
						
					xpsDocument.Generate(stream);
					break;

				case FileFormat.PlainText:

					// Plain text output is left entirely to the plain text Writer, which receives
					// the whole report.
					Infragistics.Documents.Report.IO.PlainText.Writer saver = new Infragistics.Documents.Report.IO.PlainText.Writer(this);
					saver.Write(stream);
					break;
			}
		}
	
		public void Save(string fileName)
		{
			XmlTextWriter writer;

			if (fileName == null)
			{
				throw new ArgumentNullException("fileName");
			}

			// A null encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute out
			// of the XML declaration.
			writer = new XmlTextWriter(fileName, null);
			Save(writer);
			writer.Close();
		}
    
		/// <summary>
		/// The caller keeps ownership of the stream; this overload does not close the writer.
		/// </summary>
		public void Save(Stream stream)
		{
			XmlTextWriter writer;

			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
	
			writer = new XmlTextWriter(stream, null);
			Save(writer);
		}

		public void Save(TextWriter writer)
		{
			XmlTextWriter xml;

			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			xml = new XmlTextWriter(writer);
			Save(xml);
		}
		
		/// <summary>
		/// All the Save overloads end here; the XML Writer serialises this report.
		/// </summary>
		public void Save(XmlTextWriter writer)
		{
			Infragistics.Documents.Report.IO.XML.Writer saver;

			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			saver = new Infragistics.Documents.Report.IO.XML.Writer(this);
			saver.Write(writer);
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// The first target under a name creates its list. Later targets are added only if the list
		/// does not already contain them: AddTarget("a", t1) twice leaves ["a"] = [t1]. A null name
		/// throws from the dictionary.
		/// </summary>
		internal void AddTarget(string name, Infragistics.Documents.Report.Targets.ReportTarget target)
		{
			List<ReportTarget> targets;

			if (_targets.ContainsKey(name) == false)
			{
				targets = new List<ReportTarget>();
				targets.Add(target);
				_targets.Add(name, targets);
				return;
			}

			targets = _targets[name];
			
			if (targets.Contains(target) == false)
			{
				_targets[name].Add(target);
			}
		}

		/// <summary>
		/// Returns the live list, not a copy, or null (not an empty list) for an unknown name.
		/// </summary>
		internal List<ReportTarget> GetTarget(string name)
		{
			if (_targets.ContainsKey(name) == true)
			{
				return _targets[name];
			}

			return null;
		}

		/// <summary>
		/// Builds the layout only when no projection is cached. Headings are collected first, then
		/// bookmarks, TOC and index are built from them and the targets, all before any section is
		/// measured.
		/// </summary>
		internal Projection.Projection Measure()
		{
			if (_projection == null)
			{
				HeadingCollector headingCollector = new HeadingCollector();

				Process(headingCollector);
				BuildBookmarks(headingCollector.Headings);

				if (_toc != null)
				{
					BuildTOC(headingCollector.Headings);
				}

				if (_index != null)
				{
					BuildIndex();
				}

				_projection = new Projection.Projection();

				int firstPageNumber = 0;
				int firstLineNumber = 0;
				bool first = true;

				// Example: section 1 has no numbering, so it starts at page 1; if it ends on page
				// 5, section 2 with Continue starts at 6, or at PageNumbering.First when Continue
				// is false; a section with no numbering always continues. Line numbers follow the
				// same rules.
				foreach (Section.Section section in _sections)
				{
					if (first == true)
					{
						// First section.
						if (section.PageNumbering != null)
						{
							firstPageNumber = section.PageNumbering.First;
						}
						else
						{
							firstPageNumber = 1;
						}
				
						section.FirstPageNumber = firstPageNumber;

						if (section.LineNumbering != null)
						{
							firstLineNumber = section.LineNumbering.First;
						}
						else
						{
							firstLineNumber = 1;
						}
					
						section.FirstLineNumber = firstLineNumber;

						first = false;
					}
					else
					{
						if (section.PageNumbering != null)
						{
							if (section.PageNumbering.Continue == true)
							{
								section.FirstPageNumber = firstPageNumber;
							}
							else
							{
								section.FirstPageNumber = section.PageNumbering.First;
							}
						}
						else
						{
							section.FirstPageNumber = firstPageNumber;
						}

						if (section.LineNumbering != null)
						{
							if (section.LineNumbering.Continue == true)
							{
								section.FirstLineNumber = firstLineNumber;
							}
							else
							{
								section.FirstLineNumber = section.LineNumbering.First;
							}
						}
						else
						{
							section.FirstLineNumber = firstLineNumber;
						}
					}

					// Each section gets a new VirtualGraphics that shares the report's font cache;
					// its LastPageNumber and LastLineNumber then seed the next section.
					section.Measure(_projection, new VirtualGraphics(_ttFonts));

                    firstPageNumber = section.LastPageNumber + 1;
                    firstLineNumber = section.LastLineNumber + 1;
				}
			}

			// Runs on every call, even when the projection was cached and nothing was rebuilt.
			if (_index != null)
			{
				_index.RemoveDuplicateTargets();
			}

			return _projection;
		}
		
		/// <summary>
		/// Visits the report itself, then each section in order, and signals the end with Exit;
		/// Measure relies on this order to collect headings as they appear.
		/// </summary>
		internal void Process(Visitor visitor)
		{
			visitor.Process(this);

			foreach (Section.Section section in _sections)
			{
				section.Process(visitor);
			}

			visitor.Exit(this);
		}
		
		#endregion

		#region Private methods

		/// <summary>
		/// Headings are 1-based by level; levels above the number of bookmark levels are skipped.
		/// depth is the level of the current parent, and the bookmark that AddBookmark returns
		/// becomes the new parent.
		/// </summary>
		private void BuildBookmarks(HeadingCollection headings)
		{
			_bookmarks.Root = new Bookmark();
			Bookmark parent = _bookmarks.Root;
			int depth = 0;

			foreach (Heading heading in headings)
			{
				if (heading.Level <= _bookmarks.Levels.Count)
				{
					// Example for levels 1,2,2,1: A goes under the root, B under A, then depth 2 >
					// 1 climbs to A before C is added, and the last heading climbs to the root. A
					// level 3 right after a level 1 nests directly under the level 1.
					while (heading.Level - 1 < depth)
					{
						parent = parent.Parent;
						--depth;
					}

					parent = parent.AddBookmark(_bookmarks.Levels[heading.Level - 1], heading.Text);
					++depth;
				}
			}
		}
		
		/// <summary>
		/// Splits each target caption on ':' into a hierarchy and creates one Entry per distinct
		/// prefix. Only the full caption gets the target, and targets from any caption with the
		/// same text collect on one entry.
		/// </summary>
		private void BuildIndex()
		{
			Dictionary<string, Entry> dict;
			List<Entry> entries;
			char lastPrefix;
		   
			dict = new Dictionary<string, Entry>(100);

			foreach (KeyValuePair<string, List<ReportTarget>> kv1 in _targets)
			{
				foreach (ReportTarget target in kv1.Value)
				{
					if (String.IsNullOrEmpty(target.Caption) == false)
					{
						CharBuffer cb;
						CharBuffer path;

						cb = new CharBuffer();
                        path = new CharBuffer();

						string text;
						int level = 1;

                        // Example: "Fruit:Apple" adds Entry("Fruit", "Fruit", 1), then
                        // Entry("Fruit:Apple", "Apple", 2) with the target. A colon with nothing
                        // before it since the last one is dropped, so ":A" and "A" are the same
                        // key.
                        foreach (char ch in target.Caption)
                        {
                            if (ch == ':')
                            {
                                if (path.Count > 0)
                                {
                                    text = cb.ToString();

                                    if (!dict.ContainsKey(text))
                                    {
                                        dict.Add(text, new Entry(text, path.ToString(), level));
                                    }

                                    cb.Add(ch);
                                    path.Clear();
                                    ++level;
                                }
                            }
                            else
                            {
                                cb.Add(ch);
                                path.Add(ch);
                            }
                        }
 
                        // A caption ending in ':' leaves path empty here, so its parent entries
                        // exist but the target is attached to none of them.
                        if (path.Count > 0)
						{
							text = cb.ToString();

							if (dict.ContainsKey(text) == false)
							{
								dict.Add(text, new Entry(text, path.ToString(), level));
							}

                            dict[text].Targets.Add(target);
						}
					}
				}
			}

			entries = new List<Entry>();

			foreach (KeyValuePair<string, Entry> kv2 in dict)
			{
				entries.Add(kv2.Value);
			}

			entries.Sort(new EntryComparer());

			// The prefix is always an upper-case letter or '#', never a space, so the first entry
			// kept always emits a marker.
			lastPrefix = ' ';

			foreach (Entry entry in entries)
			{
				if (entry.Level <= _index.Levels.Count)
				{
					char prefix;

					// Markers are computed from the last segment, not the full caption; a first
					// character outside A to Z (after upper-casing) goes under '#'.
					prefix = char.ToUpper(entry.Path[0]);

					if (prefix < 'A' || prefix > 'Z')
					{
						prefix = '#';
					}

					if (lastPrefix != prefix)
					{
						lastPrefix = prefix;
						_index.AddMarker(lastPrefix);
					}

					// Entries deeper than the index's levels are skipped, and they emit no marker
					// either.
					_index.AddItem(_index.Levels[entry.Level - 1], entry.Caption, entry.Targets);
				}
			}
		}

        /// <summary>
        /// Depth first: each bookmark is added under the PDF bookmark of its parent, with its
        /// level's Opened flag, and its children are added under it recursively.
        /// </summary>
        private void BuildPDFBookmarks(BookmarkCollection content, Infragistics.Documents.PDF.IBookmark pdfBookmark)
		{
			foreach (Bookmark bookmark in content)
			{
				Infragistics.Documents.Report.Projection.Destination destination = bookmark.Text.GetDestination();
				Infragistics.Documents.PDF.IBookmark tmp = pdfBookmark.AddBookmark(destination.Page.AbsoluteIndex, destination.X, destination.Y, bookmark.GetTitle(), bookmark.Level.Opened);
				BuildPDFBookmarks(bookmark.Content, tmp);
			}
		}

		/// <summary>
		/// Each heading within range becomes a flat TOC item tagged with its level's style; unlike
		/// bookmarks, there is no parent tracking.
		/// </summary>
		private void BuildTOC(HeadingCollection headings)
		{
			foreach (Heading heading in headings)
			{
				if (heading.Level <= _toc.Levels.Count)
				{
					_toc.AddItem(_toc.Levels[heading.Level - 1], heading.Text);
				}
			}
		}

		/// <summary>
		/// Same recursion as the PDF version, but XPS bookmarks take no Opened flag.
		/// </summary>
		private void BuildXPSBookmarks(BookmarkCollection content, Infragistics.Documents.XPS.IBookmark xpsBookmark)
		{
			foreach (Bookmark bookmark in content)
			{
				Infragistics.Documents.Report.Projection.Destination destination = bookmark.Text.GetDestination();
				Infragistics.Documents.XPS.IBookmark tmp = xpsBookmark.AddBookmark(destination.Page.AbsoluteIndex, destination.X, destination.Y, bookmark.GetTitle());
				BuildXPSBookmarks(bookmark.Content, tmp);
			}
		}

		#endregion
	}
}
