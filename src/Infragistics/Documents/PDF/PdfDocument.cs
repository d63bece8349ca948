/*
 * Assembles a PDF file in memory and writes it out. Pages, graphics states, images, patterns, link
 * actions and the catalog objects are registered through Add, which gives each one an Id equal to
 * its position in a single ordered object list. The Get methods cache these objects by key, so
 * repeated requests share one object. Generate then embeds font data and adds optional embedded
 * files and a signature form. It writes the header, then each object in list order while recording
 * its byte offset, then the cross-reference table and the trailer. After Generate the document's
 * state is released, so building must be finished before it is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using Infragistics.Documents.PDF.Atoms;
using Infragistics.Documents.Utils;
using ShadingPattern = Infragistics.Documents.PDF.Atoms.Patterns.ShadingPattern;
using TilingPattern = Infragistics.Documents.PDF.Atoms.Patterns.TilingPattern;
using ShadingBrush = Infragistics.Documents.Graphics.Brush;
using ShadingFont = Infragistics.Documents.Graphics.Font;
using ShadingImage = Infragistics.Documents.Graphics.Image;
using ShadingMatrix = Infragistics.Documents.Graphics.Matrix;
using MatrixOrder = Infragistics.Documents.Graphics.MatrixOrder;
using ShadingPoint = Infragistics.Documents.Graphics.Point;
using ShadingRectangle = Infragistics.Documents.Graphics.Rectangle;
using LinearGradientDirectBrush = Infragistics.Documents.Graphics.LinearGradientDirectBrush;
using RadialGradientDirectBrush = Infragistics.Documents.Graphics.RadialGradientDirectBrush;
using TextureDirectBrush = Infragistics.Documents.Graphics.TextureDirectBrush;
using HatchBrush = Infragistics.Documents.Graphics.HatchBrush;
using BrushType = Infragistics.Documents.Graphics.BrushType;
using ShadingImageCompressors = Infragistics.Documents.Graphics.ImageCompressors;

namespace Infragistics.Documents.PDF
{
	//
	// Document
	//
	public class PdfDocument : IPdfPageCollection
	{
        /// <summary>
        /// Walks the page collection by index. It starts before the first page, MoveNext advances
        /// one step and reports whether the index is still below the count, Reset returns to the
        /// start, and Dispose drops the collection reference.
        /// </summary>
        private class PageEnumerator : IEnumerator<IPdfPage>
        {
            private PdfPageCollection _pages;
            private int _index;

            public PageEnumerator(PdfPageCollection pages)
            {
                _pages = pages;
                _index = -1;
            }

            #region IEnumerator Members

            IPdfPage IEnumerator<IPdfPage>.Current
            {
                get
                {
                    return _pages[_index];
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return _pages[_index];
                }
            }

            public void Dispose()
            {
                _pages = null;
            }

            public void Reset()
            {
                _index = -1;
            }

            public bool MoveNext()
            {
                _index = _index + 1;
                if (_index < _pages.Count)
                {
                    return true;
                }

                return false;
            }

            #endregion
        }

		private DisplayMode _displayMode;
        private Permissions _permissions;
        private string _owner;
        private string _user;

        /// <summary>
        /// Every indirect object of the file, in the order it was added. Generate writes the
        /// objects in this order and builds its xref entries in the same order.
        /// </summary>
        private ObjectCollection _content;
        /// <summary>
        /// Per-kind resource counters, pre-incremented so that each kind numbers from 1: slot 0 is
        /// fonts, 1 images, 2 extended graphics states, 3 patterns and 4 attachments. They are
        /// separate from the object Id that Add assigns.
        /// </summary>
        private int[] _indexes;
        private List<Font> _fonts;
        /// <summary>
        /// Caches that make repeated requests for the same font, image, opacity pair, brush or link
        /// return one shared PDF object instead of adding duplicates.
        /// </summary>
        private Dictionary<Infragistics.Documents.Graphics.ShortFontHashKey, Font> _fontHash;
        private Dictionary<Infragistics.Documents.Graphics.Image, Image> _imageHash;
        private Dictionary<ExtGState.HashKey, ExtGState> _egStateHash;
        private Dictionary<Infragistics.Documents.Graphics.Brush, Pattern> _patternHash;
        private Dictionary<string, URIAction> _uriHash;

        private PdfInfo _info;
        private PdfPageCollection _pages;
        private Bookmark _bookmarks;
        private AttachmentCollection _attachments;
        private ViewerPreferences _vp;
        private Catalog _catalog;
        private Signature _signature;
        private FlateCompressor _compressor;

        private FileBuffer _fb;
        private CipherType _cipher;

		public PdfDocument()
		{
            _displayMode = DisplayMode.Default;
            _permissions = new Permissions();
            _content = new ObjectCollection();
            _indexes = new int[5];
            _fonts = new List<Font>(25);
            _fontHash = new Dictionary<Infragistics.Documents.Graphics.ShortFontHashKey, Font>(100);
            _imageHash = new Dictionary<Infragistics.Documents.Graphics.Image, Image>(100);
            _egStateHash = new Dictionary<ExtGState.HashKey, ExtGState>(100);
            _patternHash = new Dictionary<Infragistics.Documents.Graphics.Brush, Pattern>(100);
            _uriHash = new Dictionary<string, URIAction>(100);
            _cipher = CipherType.Default;

            // Add the mandatory elements

            _info = new PdfInfo();
            _pages = new PdfPageCollection();
            _bookmarks = new Bookmark();
            _attachments = new AttachmentCollection();
            _vp = new ViewerPreferences();
            _catalog = new Catalog(_pages, _bookmarks, _vp);
            // The five mandatory objects get Ids 1 to 5 in this order: catalog 1, info 2, pages 3,
            // bookmarks 4, viewer preferences 5. Pages and other objects added later therefore
            // start at Id 6. The attachment collection isn't added here; Generate wraps it in an
            // EmbeddedFiles object only when it holds something.
            this.Add(_catalog);
            this.Add(_info);
            this.Add(_pages);
            this.Add(_bookmarks);
            this.Add(_vp);

        }

        public CipherType Cipher
        {
            get
            {
                return _cipher;
            }
            set
            {
                _cipher = value;
            }
        }

        public DisplayMode DisplayMode
        {
            get
            {
                return _displayMode;
            }
            set
            {
                _displayMode = value;
            }
        }

        public FileBuffer FileBuffer
        {
            get
            {
                return _fb;
            }
            set
            {
                _fb = value;
            }
        }

        public IPdfInfo Info
        {
            get
            {
                return _info;
            }
        }

        public string Owner
        { 
            get
            {
                return _owner;
            }
            set
            {
                _owner = value;
            }
        }

        public IPermissions Permissions
        {
            get
            {
                return _permissions;
            }
        }

        public string User
        { 
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }
        
        public IViewerPreferences ViewerPreferences
        {
            get
            {
                return _vp;
            }
        }

        /// <summary>
        /// Created on first use and kept, so all callers share one compressor until Generate
        /// releases it.
        /// </summary>
        internal FlateCompressor Compressor
        {
            get
            {
                if (_compressor == null)
                {
                    _compressor = new FlateCompressor();
                }
                return _compressor;
            }
        }

        internal PdfPageCollection Pages
        {
            get
            {
                return _pages;
            }
        }

        int IPdfPageCollection.Count
        {
            get
            {
                return _pages.Count;
            }
        }

        IPdfPage IPdfPageCollection.this[int index]
        {
            get
            {
                return _pages[index];
            }
        }

        IEnumerator<IPdfPage> IEnumerable<IPdfPage>.GetEnumerator()
        {
            return new PageEnumerator(_pages);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new PageEnumerator(_pages);
        }

        /// <summary>
        /// Checks the title and passes everything else to the bookmark tree unchanged.
        /// </summary>
        public IBookmark AddBookmark(int pageIndex, float x, float y, string title, bool opened)
        {
            if (title == null)
            {
                throw new ArgumentNullException("title");
            }
            return _bookmarks.AddBookmark(pageIndex, x, y, title, opened);
        }

        public IPdfPage AddPage()
        {
            // 612 by 792 points is 8.5 by 11 inches at 72 points per inch.
            return this.AddPage(612.0f, 792.0f);       // Letter size by default
        }

        public IPdfPage AddPage(float width, float height)
        {
            // Zero and negative sizes are rejected; the range text in the exception describes an
            // interval that is open at zero.
            if (width <= 0.0f)
            {
                throw new ArgumentOutOfRangeException("width", "(0.0, ...]");
            }
            if (height <= 0.0f)
            {
                throw new ArgumentOutOfRangeException("height", "(0.0, ...]");
            }
            // The page goes both into the page tree, which orders the pages, and into the object
            // list, which gives it its Id.
            PdfPage page = new PdfPage(_pages, width, height);
            _pages.Add(page);
            this.Add(page);
            return page;
        }

        public void AttachFile(string fileName, string name, string mimeType, string description)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            // The whole file is read into memory and closed before the attachment is built, so the
            // attachment holds a MemoryStream rather than an open file. The int cast limits the
            // length it can take.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            int length = (int) fs.Length;
            byte[] data = new byte[length];
            
            fs.Read(data, 0, length);
            fs.Close();

            _attachments.Add(new Attachment(++(_indexes[4]), name, mimeType, description, new MemoryStream(data)));
        }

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
            // Unlike the file overload, this one hands the stream to the attachment exactly as
            // passed in.
            _attachments.Add(new Attachment(++(_indexes[4]), name, mimeType, description, stream));
        }

        /// <summary>
        /// The returned stream's position is left at its end after writing, so a reader must seek
        /// back to zero first.
        /// </summary>
        public MemoryStream Generate()
        {
            MemoryStream ms = new MemoryStream();
            this.Generate(ms);
            return ms;
        }

        public void Generate(string fileName)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }
            VerifyEncryptionRights();
            // FileMode.Create replaces any existing file of that name.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            this.Generate(fs);
            fs.Close();
        }

        public void Generate(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            VerifyEncryptionRights();
            Writer writer;
            string version = "1.4";
            Encrypt encrypt = null;
            Encryptor encryptor = null;
            List<XRef> xrefTable = new List<XRef>();
            Version pdfVersion = null;

            // Font data is embedded before writing starts, because the objects are then written in
            // a single pass over the object list.
            foreach (Font font in _fonts)
            {
                if (font.Embed)
                {
                    font.EmbedData();
                }
            }

            // All embedded files have already been added

            if (_attachments.Count > 0)
            {
                // The EmbeddedFiles object is added at the end of the object list, so it gets the
                // next Id after everything added so far, and the header version becomes 1.6.
                EmbeddedFiles embed = new EmbeddedFiles(_attachments);
                this.Add(embed);
                _catalog.EmbeddedFiles = embed;
                version = "1.6";
            }

            if (_signature != null)
            {
                AcroForm af = new AcroForm(_signature);
                this.Add(af);
                _catalog.AcroForm = af;
                // With a signature, the whole file is built in a memory stream first. The
                // signature is applied to the finished bytes before they are copied to the
                // caller's stream.
                writer = new Writer(new MemoryStream());
                version = "1.6";
            }
            else
            {
                writer = new Writer(stream);
            }

            // Any owner or user password, or a restricted permission set, stops generation here
            // with NotSupportedException. This happens after the check in VerifyEncryptionRights
            // has already run.
            if (_owner != null || _user != null || _permissions.IsRestricted)
            {
                throw new NotSupportedException("Encryption has been requested for the document being published but encryption is not supported in this release.");
            }

            // Entry 0 is the head of the free-object list with generation 65535, as the PDF format
            // requires. This puts object n's entry at index n.
            xrefTable.Add(new XRef(0, 65535));
            writer.Write("%PDF-" + version);
            writer.Write((byte)'\n');
            writer.Write("%");
            // A comment line of four bytes above 127 follows the PDF convention that marks the
            // file as containing binary data.
            writer.Write((byte)0xe2);
            writer.Write((byte)0xe3);
            writer.Write((byte)0xcf);
            writer.Write((byte)0xd3);
            writer.Write((byte)'\n');
            try
            {
                // The assembly version is read under an asserted file permission. Any failure is
                // swallowed, and the banner below is then written without a version number.
                new FileIOPermission(PermissionState.Unrestricted).Assert();
                pdfVersion = Assembly.GetExecutingAssembly().GetName().Version;
                CodeAccessPermission.RevertAssert();
            }
            catch
            {
            }
            writer.Write("%--------------------------------------------");
            writer.Write((byte)'\n');
            writer.Write("%");
            writer.Write(" Created with Infragistics Report Writer ");
            if (pdfVersion != null)
            {
                writer.Write(pdfVersion.Major);
                writer.Write(".");
                writer.Write(pdfVersion.Minor);
                writer.Write(".");
                writer.Write(pdfVersion.Build);
            }
            writer.Write((byte)'\n');
            writer.Write("%--------------------------------------------");
            writer.Write((byte)'\n');

            // offset holds the writer position at which the next object starts, and each object's
            // entry records that start. After the loop it is the position of the xref keyword,
            // which is the value written after startxref. Example: if the header ends at 120 and
            // the first object is 80 bytes long, the first two entries read 120 and 200.
            int offset = writer.Counter;
            foreach (IObject obj in _content)
            {
                if (encryptor != null)
                {
                    encryptor.UpdateKey(obj.Id);
                }
                xrefTable.Add(new XRef(offset, 0));      // forced to 0 since state is not changed
                obj.Write(writer);
                offset = writer.Counter;
            }
            writer.Write("xref");
            writer.Write((byte)'\n');
            writer.Write("0 ");
            // The subsection starts at object 0 and covers every entry, including the free one;
            // with the five mandatory objects and one page, the count is 7.
            writer.Write(xrefTable.Count);
            writer.Write((byte)'\n');
            foreach (XRef refer in xrefTable)
            {
                writer.Write(refer.ResourceName());
                writer.Write((byte)'\n');
            }
            writer.Write("trailer");
            writer.Write((byte)'\n');
            writer.Write("<<");
            writer.Write((byte)'\n');
            writer.Write("/Size ");
            // /Size equals the entry count, which is one more than the number of objects written.
            writer.Write(xrefTable.Count);
            writer.Write((byte)'\n');
            writer.Write("/Root ");
            // The trailer points at the catalog and the info object through their Ids, which Add
            // assigned.
            new Reference(_catalog).Write(writer);
            writer.Write((byte)'\n');
            writer.Write("/Info ");
            new Reference(_info).Write(writer);
            writer.Write((byte)'\n');

            if (encrypt != null)
            {
                writer.Write("/Encrypt ");
                new Reference(encrypt).Write(writer);
                writer.Write((byte)'\n');
            }

            writer.Write(">>");
            writer.Write((byte)'\n');
            writer.Write("startxref");
            writer.Write((byte)'\n');
            writer.Write(offset);
            writer.Write((byte)'\n');
            writer.Write("%%EOF");

            if ( _signature != null )
            {
                // The signature is applied to the complete buffered file, and only then are the
                // bytes copied to the target stream. Without a signature, the output went straight
                // to the stream.
                _signature.Apply(writer);
                byte[] bytes = ((MemoryStream)writer.Stream).ToArray();
                stream.Write(bytes, 0, bytes.Length);
            }

            // All state is released after writing, so a document serves one Generate call. Later
            // calls that touch pages, fonts or caches find null fields.
            _content = null;
            _fonts = null;
            _fontHash = null;
            _imageHash = null;
            _egStateHash = null;
            _patternHash = null;
            _uriHash = null;
            _catalog = null;
            _info = null;
            _pages = null;
            _bookmarks = null;
            _attachments = null;
            _vp = null;
            _compressor = null;
            _signature = null;
        }

        public void Sign(X509Certificate2 certificate, string reason, string location, string contactInfo )
        {
            if (certificate == null)
            {
                throw new ArgumentNullException("certificate");
            }
            // Only the first certificate is kept; later Sign calls are ignored.
            if ( _signature == null )
            {
                _signature = new Signature(certificate, reason, location, contactInfo);
            }
        }

        internal void Add(IObject obj)
        {
            // The Id is the object's position in the list plus one, which keeps Ids equal to xref
            // indexes: the object with Id 3 is written third and gets entry 3.
            obj.Id = _content.Count + 1;        // allways > 0 (1..n)
            obj.Document = this;
            _content.Add(obj);
            // AddNotify runs only after the object is in the list with its Id and document set.
            obj.AddNotify();                    // See Image for details
        }

        internal ExtGState GetExtGState(float strokeOpacity, float fillOpacity)
        {
            // Graphics states are shared per pair of stroke and fill opacity, so two requests for
            // 0.5 and 1.0 return the same object.
            ExtGState.HashKey key = new ExtGState.HashKey(strokeOpacity, fillOpacity);

            if (_egStateHash.ContainsKey(key))
            {
                return _egStateHash[key];
            }
            else
            {
                ExtGState egState = new ExtGState(++(_indexes[2]), strokeOpacity, fillOpacity);

                _egStateHash.Add(key, egState);
                this.Add(egState);
                return egState;
            }
        }

        internal Font GetFont(ShadingFont font, bool embed, bool subset)
        {
            // Two lookups find an existing font: first by the font's short hash key, then by the
            // internal name read from the font stream.
            Infragistics.Documents.Graphics.ShortFontHashKey hashKey = font.GetShortHashKey();
            if (_fontHash.ContainsKey(hashKey))
            {
                Font fontReference = _fontHash[hashKey];

                // Embed and Subset only ever switch on here. If any request asks for embedding or
                // subsetting, the shared font keeps that setting.
                if (embed)
                {
                    fontReference.Embed = true;
                }

                if ( subset)
                {
                    fontReference.Subset = true;
                }
                return fontReference;
            }

            // The counter advances even when this Font is discarded in favour of a name match
            // below, so font numbers can skip values.
            Font pdfFont = new Font(++(_indexes[0]), font.ToStream());

            pdfFont.Document = this;

            // Don't want to read the stream again
            string name = pdfFont.InternalName;

            // This could use a hash table, but creating a short string upon each font install
            // seems superfluous to me since the set of font instances at a time in a page
            // is relatively small

            foreach (Font f in _fonts)
            {
                // A name match returns the existing font but doesn't add the new hash key to
                // _fontHash. The next request with that key therefore builds a font and scans the
                // list again.
                if (name == f.InternalName)
                {
                    if (embed)
                    {
                        f.Embed = true;
                    }
                    if (subset)
                    {
                        f.Subset = true;
                    }
                    return f;
                }
            }

            if (embed)
            {
                pdfFont.Embed = true;
            }
            if (subset)
            {
                pdfFont.Subset = true;
            }

            // New fonts go into the font list and the hash only; unlike images and patterns, they
            // aren't passed to Add here.
            _fonts.Add(pdfFont);
            _fontHash.Add(hashKey, pdfFont);

            return pdfFont;
        }

        internal Image GetImage(ShadingImage image)
        {
            // Keyed on the graphics image object, so one image drawn several times becomes one PDF
            // image object.
            if (_imageHash.ContainsKey(image))
            {
                return _imageHash[image];
            }
            else
            {
                Image img = new Image(++(_indexes[1]), image);

                _imageHash.Add(image, img);
                this.Add(img);
                return img;
            }
        }

        internal Pattern GetPattern(ShadingBrush brush, PdfPage page)
        {
            // A cached pattern is returned as built, including the page transformation captured
            // when it was first created.
            if (_patternHash.ContainsKey(brush))
            {
                return _patternHash[brush];
            }

            Pattern pattern = null;
            BrushType type = brush.Type;

            switch (type)
            {
                case BrushType.LinearGradientDirect:
                    {
                        LinearGradientDirectBrush gBrush = (LinearGradientDirectBrush) brush;
                        // The axial shading runs horizontally from the rectangle's left edge
                        // across its width at y 0. The brush transform and then the page
                        // transformation, appended in that order, place it on the page.
                        AxialShading shading = new AxialShading(new ShadingRectangle(gBrush.Rectangle.X, 0.0f, gBrush.Rectangle.Width, 0.0f), gBrush.Blend.Complete());
                        ShadingMatrix matrix = new ShadingMatrix();

                        matrix.Multiply(((LinearGradientDirectBrush)brush).Transform, MatrixOrder.Append);
                        matrix.Multiply(page.Graphics.Transformation, MatrixOrder.Append);

                        pattern = new ShadingPattern(++(_indexes[3]), shading);
                        pattern.Matrix = matrix;
                        break;
                    }

                case BrushType.RadialGradientDirect:
                    {
                        RadialGradientDirectBrush gBrush = (RadialGradientDirectBrush) brush;
                        // The shading is built as a circle of the larger radius and then squeezed
                        // into the ellipse by scaling. Example: RadiusX 50 and RadiusY 25 give r
                        // 50, sx 1 and sy 0.5; a focus 10 above the center is moved to 20 above
                        // it, and the 0.5 vertical scale brings it back to 10.
                        float r = Math.Max(gBrush.RadiusX, gBrush.RadiusY);                 // outer rectangle
                        float sx = gBrush.RadiusX/r;
                        float sy = gBrush.RadiusY/r;
                        ShadingPoint c = gBrush.Focus.Clone();

                        c.X = gBrush.Center.X + (c.X - gBrush.Center.X)/sx; // the center   
                        c.Y = gBrush.Center.Y + (c.Y - gBrush.Center.Y)/sy; // merely represents the focus
                                                                            // since inner rectangle is cero

                        RadialShading shading = new RadialShading(gBrush.Center, r, c, gBrush.Blend.Complete());
                        ShadingMatrix matrix = new ShadingMatrix();

                        // Scales about the center: move the center to the origin, scale by sx and
                        // sy, move it back, then apply the brush transform and the page
                        // transformation.
                        matrix.Multiply(new ShadingMatrix(1.0f, 0.0f, 0.0f, 1.0f, -gBrush.Center.X, -gBrush.Center.Y), MatrixOrder.Append);
                        matrix.Multiply(new ShadingMatrix(sx, 0.0f, 0.0f, sy, 0.0f, 0.0f), MatrixOrder.Append);
                        matrix.Multiply(new ShadingMatrix(1.0f, 0.0f, 0.0f, 1.0f, gBrush.Center.X, gBrush.Center.Y), MatrixOrder.Append);
                        matrix.Multiply(gBrush.Transform, MatrixOrder.Append);
                        matrix.Multiply(page.Graphics.Transformation, MatrixOrder.Append);

                        pattern = new ShadingPattern(++(_indexes[3]), shading);
                        pattern.Matrix = matrix;
                        break;
                    }

                case BrushType.TextureDirect:
                    {
                        TextureDirectBrush tBrush = (TextureDirectBrush) brush;
                        ShadingMatrix matrix = new ShadingMatrix();

                        matrix.Multiply(tBrush.Transform, MatrixOrder.Append);
                        matrix.Multiply(page.Graphics.Transformation, MatrixOrder.Append);

                        // The texture image becomes the tile, placed by the brush transform
                        // followed by the page transformation.
                        pattern = new TilingPattern(++(_indexes[3]), tBrush.Image);
                        pattern.Matrix = matrix;
                        break;
                    }

                case BrushType.Hatch:
                    {
                        HatchBrush hBrush = (HatchBrush) brush;
                        Infragistics.Documents.Graphics.Color backColor = hBrush.BackColor;
                        Infragistics.Documents.Graphics.Color foreColor = hBrush.ForeColor;
                        // Each byte of the style is one row of an 8-pixel-wide tile, read from the
                        // top bit down, and a set bit paints the fore color. Example: a row byte
                        // of binary 10000001 paints columns 0 and 7 in the fore color and columns
                        // 1 to 6 in the back color.
                        byte[] style = hBrush.GetStylePattern();
                        int length = style.Length;
                        ShadingImage tileImage = new ShadingImage(8, length);

                        tileImage.Preferences.Compressor = ShadingImageCompressors.Flate;
                        for (int i = 0; i < length; i++)
                        {
                            byte line = style[i];

                            for (int j = 0; j < 8; j++)
                            {
                                if ((line & 0x80) == 0)
                                {
                                    tileImage.SetPixel(j, i, backColor);
                                }
                                else
                                {
                                    tileImage.SetPixel(j, i, foreColor);
                                }
                                // Shifting left brings the next bit into the top position that the
                                // test above checks.
                                line = (byte) (line << 1);
                            }
                        }

                        // No matrix is set for hatch tiles, unlike the other brush kinds.
                        pattern = new TilingPattern(++(_indexes[3]), tileImage);
                        break;
                    }

                default:
                    break;
            }

            _patternHash.Add(brush, pattern);    // Includes null
            this.Add(pattern);

            return pattern;
        }

        internal URIAction GetURI(string reference)
        {
            // One action is kept per distinct link string; a null string makes the dictionary
            // lookup throw ArgumentNullException.
            if (_uriHash.ContainsKey(reference))
            {
                return _uriHash[reference];
            }
            URIAction uri = new URIAction(reference);

            _uriHash.Add(reference, uri);
            this.Add(uri);

            return uri;
        }

        private void VerifyEncryptionRights()
        {
            // The check runs only when permissions are restricted. It asserts unmanaged code
            // permission where Utilities.CanAssert allows, and then demands it.
            if (_permissions.IsRestricted)
            {
                SecurityPermission perm = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);

                if (Utilities.CanAssert)
                {
                    perm.Assert();
                }
                VerifyEncryptionRightsHelper(perm);
            }
        }

        /// <summary>
        /// Kept as a separate frame that the JIT cannot inline, so the Demand is made from a frame
        /// below the one that holds the Assert.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void VerifyEncryptionRightsHelper(SecurityPermission perm)
        {
            perm.Demand();
        }
	}
}
