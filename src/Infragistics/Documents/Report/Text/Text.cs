using System;

using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Text.Atoms;
using Infragistics.Documents.Report.Text.Blocks;
using Infragistics.Documents.Utils;


namespace Infragistics.Documents.Report.Text
{
    /// <summary>
    /// Represents a text element in a report.
    /// </summary>
    /// <remarks>
    /// <p class="body">The <b>Text</b> class is a block-level element
    /// that is used as a container of a section of text. It supports
    /// advanced text formatting such as paragraph settings, tabulators,
    /// different fonts and styles, embedded images.</p>
    /// <p class="body">See <see cref="Report.SectionCollection" /> class
    /// for more information on working with element collections.</p>
    /// <p class="body">You should use a text element when you need 
    /// to add formatted text to a report.</p>
    /// <p class="body"><b>Text</b> class implements the <see cref="IText"/> interface.</p>
    /// </remarks>
    /// <seealso cref="IText"/>
    /// <seealso cref="Report.SectionCollection" />
    internal class Text : DecoratedBlock, IText
    {
        #region class variables
        private static Style _defaultStyle = new Style(new Font("Arial", 12f), new SolidColorBrush(Colors.Black));

        // Serializator of HTML fragments.
        private static HTMLReader _htmlReader = new HTMLReader();
        private static Indents DefaultIndents = new Indents();
        private static Tabs DefaultTabs = new Tabs();
        private static TextAlignment DefaultAlignment = new TextAlignment();

        #endregion //class variables

        #region instance variables

        private Style _style;

        // Contains the heading type.
        private TextHeading _heading;

        private TextAlignment _alignment;

        private float _interval;

        private Indents _indents;

        private Tabs _tabs;

        private TextLineNumbering _lineNumbering;

        private int _firstLineNumber;

        private int _lastLineNumber;

        private FirstLetter _firstLetter;

        private bool _keepSolid;

        private TextPattern _pattern;

        // Atom collection containing all contents of the document.
        private AtomCollection _atoms;

        // Unit collection containing all elements and items used to measure the layout of the document.
        private UnitCollection _units;

        // Frame collection containing collected frames
        private FrameCollection _frames;

        // First body
        private Projection.Text.TextComposition _firstBody;

        // marker variable.
        private Marker _marker;

        private string _caption = null;

        private object parent;

        #endregion //instance variables

        /// <summary>
        /// Creates a new Text instance. For internal use only.
        /// </summary>
        /// <param name="report"></param>
        public Text(Report report)
            : base(report)
        {
            _heading = TextHeading.Normal;
            _atoms = new AtomCollection();
            _frames = new FrameCollection();
            _marker = new Marker();
        }

        #region Properties
        /// <summary>
        /// Gets the default style of the new text element.
        /// </summary>
        /// <value>
        /// <p class="body">
        /// The default <see cref="Style"/> object of the text element.
        /// The <see cref="Style.Font"/> property is set to an instance
        /// of <see cref="Font"/> class, whose constructor is called with the
        /// family parameter set to "Arial", the size
        /// parameter set to 12. The <see cref="Style.Brush"/>
        /// property is set to an instance of <see cref="SolidColorBrush"/> type,
        /// whose constructor is called with the color parameter set to
        /// the Color.Black.
        /// </p>
        /// </value>
        public static Style DefaultStyle
        {
            get { return _defaultStyle; }
        }

        /// <summary>
        /// Gets or sets the alignment of content within the text element.
        /// </summary>
        /// <value>
        /// <p class="body">The <see cref="TextAlignment"/> object that describes alignment of the content.
        /// By default, the <b>Horizontal</b> and <b>Vertical</b> properties are
        /// set to Alignment.Left and Alignment.Top, respectively.
        /// </p>
        /// </value>
        /// <remarks>
        /// <p class="note"><b>Note:</b> The specified alignment may not be achieved in
        /// multi-column layout. Content that does not fit type block is relocated
        /// to the next column or page.</p>
        /// </remarks>
        public TextAlignment Alignment
        {
            get
            {
                if (_alignment == null)
                {
                    _alignment = new TextAlignment();
                }
                return _alignment;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                _alignment = value;
            }
        }

        internal TextAlignment AlignmentResolved
        {
            get
            {
                if (_alignment == null)
                {
                    return DefaultAlignment;
                }
                return _alignment;
            }
        }

        /// <summary>
        /// Gets an <see cref="Report.Text.Atoms.AtomCollection" /> containing the text contents of the current instance.
        /// </summary>
        /// <value>
        /// <p class="body">An <see cref="Report.Text.Atoms.AtomCollection" /> instance containing the text representing the
        /// contents of the current element.</p>
        /// </value>
        public AtomCollection Atoms
        {
            get { return _atoms; }
        }

        /// <summary>
        /// Gets or sets a string descibing this text element.
        /// </summary>
        /// <value>
        /// <p class="body">A string value describing this element.</p>
        /// </value>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Gets or sets the initial capital letter after which all the other letters
        /// shall wrap within its bounding box.
        /// </summary>
        /// <value>
        /// <p class="body">A value of type <see cref="FirstLetter"/> that represents
        /// the initial capital letter container.</p>
        /// <p class="body">A null reference (Nothing in VB) indicates that no first
        /// letter container is specified.</p>
        /// </value>
        public FirstLetter FirstLetter
        {
            get { return _firstLetter; }
            set { _firstLetter = value; }
        }

        /// <summary>
        /// Gets or sets the heading type of the text element. 
        /// </summary>
        /// <value><p class="body">A value of type <see cref="TextHeading"/> that specifies
        /// the heading level of the text element.</p>
        /// </value>
        public TextHeading Heading
        {
            get { return _heading; }
            set { _heading = value; }
        }

        /// <summary>
        /// Gets or sets the indentation properties of text column in this text element.
        /// </summary>
        /// <value>
        /// <p class="body">The <see cref="Indents"/> object that describes
        /// indentation of this text element.
        /// A null reference (Nothing in VB) indicates that no
        /// indent values apply for this element.
        /// </p>
        /// </value>
        public Indents Indents
        {
            get
            {
                if (_indents == null)
                {
                    _indents = new Indents();
                }
                return _indents;
            }
            set
            {
                _indents = value;
            }
        }

        internal Indents IndentsResolved
        {
            get
            {
                if (_indents == null)
                {
                    return DefaultIndents;
                }
                return _indents;
            }
        }

        /// <summary>
        /// Gets or sets the line spacing of the text in this text element.
        /// </summary>
        /// <value>
        /// <p class="body">A float value describing the line spacing,
        /// in points.</p>
        /// </value>
        public float Interval
        {
            get { return _interval; }
            set { _interval = value; }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether the text in this element 
        /// should remain in one piece.
        /// </summary>
        /// <value>
        /// <p class="body">A boolean value. True if the text element should
        /// remain in one piece, false otherwise.</p>
        /// </value>
        public bool KeepSolid
        {
            get { return _keepSolid; }
            set { _keepSolid = value; }
        }

        /// <summary>
        /// Gets the value of the number on the last line of the block's text.
        /// </summary>
        /// <value>An integer value representing the number on the last line of the element's text.</value>
        public int LastLineNumber
        {
            get { return _lastLineNumber; }
        }

        /// <summary>
        /// Gets or sets the value, which determines whether to show the number on each line of the text element.
        /// </summary>
        /// <value>A <see cref="TextLineNumbering"/> value that determines
        /// whether to show the number on each line of the text.</value>
        public TextLineNumbering LineNumbering
        {
            get { return _lineNumbering; }
            set { _lineNumbering = value; }
        }

        /// <summary>
        /// Gets the parent element of type <see cref="IText"/> of the current element,
        /// defined as the paragraph in which the text resides.
        /// </summary>
        public object Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// Gets the paragraph text pattern.
        /// </summary>
        public TextPattern Pattern
        {
            get { return _pattern; }
        }

        /// <summary>
        /// Gets or sets a style for the new text elements.
        /// </summary>
        /// <value>
        /// <p class="body">A <see cref="Style"/> object of the text element.
        /// </p>
        /// </value>
        public Style Style
        {
            get
            {
                if (_style == null)
                {
                    _style = _defaultStyle.Clone();
                }
                return _style;
            }
            set
            {
                _style = value;
            }
        }

        /// <summary>
        /// Gets a style of the text in terms of the parent element, if it is not already set for the child element.
        /// </summary>
        /// <value>
        /// <p class="body">A <see cref="Style"/> object of the text.
        /// </p>
        /// <p class="note"><b>Note:</b> If no style has been set this property returns
        /// the default one.</p>
        /// </value>
        public Style StyleResolved
        {
            get
            {
                return _style ?? _defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets arrangement of tabs in the text (horizontal paragraph positions).
        /// </summary>
        /// <value>
        /// <p class="body">The <see cref="Tabs"/> object that describes arrangement of tabs.
        /// </p>
        /// </value>
        public Tabs Tabs
        {
            get
            {
                if (_tabs == null)
                {
                    _tabs = new Tabs();
                }
                return _tabs;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                _tabs = value;
            }
        }

        internal Tabs TabsResolved
        {
            get
            {
                if (_tabs == null)
                {
                    return DefaultTabs;
                }
                return _tabs;
            }
        }

        #endregion //Properties

        #region Methods
        /// <summary>
        /// Appends a content to the text element.
        /// </summary>
        /// <param name="ch">The character to add to the text element.</param>
        public void AddContent(char ch)
        {
            AddContent(ch, StyleResolved, null);
        }

        /// <summary>
        /// Appends a content to the text element using specified style.
        /// </summary>
        /// <param name="ch">The character to add to the text element.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        public void AddContent(char ch, Style style)
        {
            AddContent(ch, style, null);
        }

        /// <summary>
        /// Appends a content to the text element as a hyperlink.
        /// </summary>
        /// <param name="ch">The character to add to the text element.</param>
        /// <param name="hyperlink">The hyperlink to apply to the appended element.</param>
        public void AddContent(char ch, Hyperlink hyperlink)
        {
            AddContent(ch, StyleResolved, hyperlink);
        }

        /// <summary>
        /// Appends a content to the text element as a hyperlink using specified style.
        /// </summary>
        /// <param name="ch">The character to add to the text element.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        /// <param name="hyperlink">The hyperlink to apply to the appended element.</param>
        public void AddContent(char ch, Style style, Hyperlink hyperlink)
        {
            if (style == null)
            {
                style = StyleResolved;
            }
            this._atoms.Add(new Atoms.Char(ch, style, hyperlink));
        }

        /// <summary>
        /// Appends a content to the text element.
        /// </summary>
        /// <param name="text">Array of characters to add to the text element.</param>
        public void AddContent(char[] text)
        {
            AddContent(new String(text), StyleResolved, null);
        }

        /// <summary>
        /// Appends a content to the text element using the specified style.
        /// </summary>
        /// <param name="text">Array of characters to add to the text element.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        public void AddContent(char[] text, Style style)
        {
            AddContent(new String(text), style, null);
        }

        /// <summary>
        /// Appends a content to the text element as a hyperlink.
        /// </summary>
        /// <param name="text">Array of characters to add to the text element.</param>
        /// <param name="hyperlink">The hyperlink to apply to the appended element.</param>
        public void AddContent(char[] text, Hyperlink hyperlink)
        {
            AddContent(new String(text), StyleResolved, hyperlink);
        }

        /// <summary>
        /// Appends a content to the text element as a hyperlink using the specified style.
        /// </summary>
        /// <param name="text">Array of characters to add to the text element.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        /// <param name="hyperlink">The hyperlink to apply to the appended element.</param>
        public void AddContent(char[] text, Style style, Hyperlink hyperlink)
        {
            AddContent(new String(text), style, hyperlink);
        }

        /// <summary>
        /// Appends a content to the text element.
        /// </summary>
        /// <param name="text">Text to add to the text element.</param>
        public void AddContent(String text)
        {
            AddContent(text, StyleResolved, null);
        }

        /// <summary>
        /// Appends a content to the text element using specified style.
        /// </summary>
        /// <param name="text">Text to add to the text element.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        public void AddContent(String text, Style style)
        {
            AddContent(text, style, null);
        }

        /// <summary>
        /// Appends a content to the text element as a hyperlink.
        /// </summary>
        /// <param name="text">Text to add to the text element.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddContent(String text, Hyperlink hyperlink)
        {
            AddContent(text, StyleResolved, hyperlink);
        }

        /// <summary>
        /// Appends a content to the text element as a hyperlink using the specified style.
        /// </summary>
        /// <param name="text">Text to add to the text element.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddContent(String text, Style style, Hyperlink hyperlink)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }
            if (style == null)
            {
                style = StyleResolved;
            }

            text = text.Replace("\r\n", "\r");

            foreach (char ch in Utilities.GetUnicodeSafeCharArray(text))
                this._atoms.Add(new Atoms.Char(ch, style, hyperlink));

        }

        /// <summary>
        /// Appends an image to the text element.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image)
        {
            AddContent(image, null, null, ImageAlignment.Bottom, null);
        }

        /// <summary>
        /// Appends an image to the text element using the specified size.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        /// <param name="size">The <see cref="Size"/> object that specifies the dimensions of the
        /// embedded image.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image, Size size)
        {
            AddContent(image, size, null, ImageAlignment.Bottom, null);
        }

        /// <summary>
        /// Appends an image to the text element using the specified indentation.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        /// <param name="indents">The <see cref="Indents"/> object that defines indentation of
        /// the embedded image in the text element.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image, Indents indents)
        {
            AddContent(image, null, indents, ImageAlignment.Bottom, null);
        }

        /// <summary>
        /// Appends an image to the text element using the specified alignment.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        /// <param name="alignment">The <see cref="ImageAlignment"/> value specifying image vertical alignment
        /// inline with a line of text.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image, ImageAlignment alignment)
        {
            AddContent(image, null, null, alignment, null);
        }

        /// <summary>
        /// Appends an image to the text element using the specified indentation and vertical alignment
        /// inline with a line of text.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        /// <param name="indents">The <see cref="Indents"/> object that defines indentation of
        /// the embedded image in the text.</param>
        /// <param name="alignment">The <see cref="ImageAlignment"/> value specifying image vertical alignment
        /// inline with a line of text.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image, Indents indents, ImageAlignment alignment)
        {
            AddContent(image, null, indents, alignment, null);
        }

        /// <summary>
        /// Appends an image to the text element using the specified size and vertical alignment
        /// inline with a line of text.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        /// <param name="size">The <see cref="Size"/> object that specifies the dimensions of the
        /// embedded image.</param>
        /// <param name="alignment">The <see cref="ImageAlignment"/> value specifying image vertical alignment
        /// inline with a line of text.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image, Size size, ImageAlignment alignment)
        {
            AddContent(image, size, null, alignment, null);
        }

        /// <summary>
        /// Appends an image to the text element using the specified size, indentation and vertical
        /// alignment inline with a line of text.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        /// <param name="size">The <see cref="Size"/> object that specifies the dimensions of the
        /// embedded image.</param>
        /// <param name="indents">The <see cref="Indents"/> object that defines indentation of
        /// the embedded image in the text.</param>
        /// <param name="alignment">The <see cref="ImageAlignment"/> value specifying image vertical alignment
        /// inline with a line of text.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image, Size size, Indents indents, ImageAlignment alignment)
        {
            AddContent(image, size, indents, alignment, null);
        }

        /// <summary>
        /// Appends an image to the text element as a hyperlink using the specified size, vertical alignment
        /// inline with a line of text.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        /// <param name="size">The <see cref="Size"/> object that specifies the dimensions of the
        /// embedded image.</param>
        /// <param name="alignment">The <see cref="ImageAlignment"/> value specifying image vertical alignment
        /// inline with a line of text.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended image.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image, Size size, ImageAlignment alignment, Hyperlink hyperlink)
        {
            AddContent(image, size, null, alignment, hyperlink);
        }

        /// <summary>
        /// Appends an image to the text element as a hyperlink using the specified size, indentation
        /// and vertical alignment inline with a line of text.
        /// </summary>
        /// <param name="image">The image object to add to the text element.</param>
        /// <param name="size">The <see cref="Size"/> object that specifies the dimensions of the
        /// embedded image.</param>
        /// <param name="indents">The <see cref="Indents"/> object that defines indentation of
        /// the embedded image in the text.</param>
        /// <param name="alignment">The <see cref="ImageAlignment"/> value specifying image vertical alignment
        /// inline with a line of text.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended image.</param>
        public void AddContent(Infragistics.Documents.Graphics.Image image, Size size, Indents indents, ImageAlignment alignment, Hyperlink hyperlink)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }
            if (size == null)
            {
                size = new Size(Converter.PixelsToPoints(image.Width), Converter.PixelsToPoints(image.Height));
            }
            if (indents == null)
            {
                indents = new Indents();
            }
            this._atoms.Add(new Atoms.Image(image, size, indents, alignment, hyperlink));
        }

        /// <summary>
        /// Appends the current date or time to the text element.
        /// </summary>
        /// <param name="format">The format of the date/time value.
        /// <ul>
        /// <li><b>d</b> displays the day of month;</li>
        /// <li><b>M</b> displays the month of year;</li>
        /// <li><b>Y</b> displays the year;</li>
        /// <li><b>h</b> displays the hour of day (12 hour format);</li>
        /// <li><b>H</b> displays the hour of day (24 hour format);</li>
        /// <li><b>m</b> displays the minutes;</li>
        /// <li><b>s</b> displays the seconds;</li>
        /// </ul>
        /// </param>
        /// <example>
        /// <p class="body">
        /// <list type="table">
        /// <listheader>
        /// <term>Pattern</term>
        /// <description>Result</description>
        /// </listheader>
        /// <item>
        /// <term><b><i>HH:mm:ss</i></b>;</term>
        /// <description>18:08:15</description>
        /// </item>
        /// <item>
        /// <term><b><i>h:mm:ss tt</i></b>;</term>
        /// <description>6:08:15 PM</description>
        /// </item>
        /// <item>
        /// <term><b><i>dd.MM.yy</i></b>;</term>
        /// <description>17.01.02</description>
        /// </item>
        /// <item>
        /// <term><b><i>dd.MM.yyyy</i></b>;</term>
        /// <description>17.01.2002</description>
        /// </item>
        /// <item>
        /// <term><b><i>dd MMMM yyyy</i></b>;</term>
        /// <description>17 January 2002</description>
        /// </item>
        /// </list>
        /// </p>
        /// </example>
        public void AddDateTime(String format)
        {
            AddDateTime(format, StyleResolved, null);
        }

        /// <summary>
        /// Appends the current date or time to the text element using the specified style.
        /// </summary>
        /// <param name="format">The format of the date/time value.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        public void AddDateTime(String format, Style style)
        {
            AddDateTime(format, style, null);
        }

        /// <summary>
        /// Appends the current date or time to the text element as a hyperlink.
        /// </summary>
        /// <param name="format">The format of the date/time value.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddDateTime(String format, Hyperlink hyperlink)
        {
            AddDateTime(format, StyleResolved, hyperlink);
        }

        /// <summary>
        /// Appends the current date or time to the text element as a hyperlink using the specified
        /// style.
        /// </summary>
        /// <param name="format">The format of the date/time value.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddDateTime(String format, Style style, Hyperlink hyperlink)
        {
            if (style == null)
            {
                style = StyleResolved;
            }
            this._atoms.Add(new Atoms.DateTime(format, style, hyperlink));
        }

        /// <summary>
        /// Appends a leader to the text element.
        /// </summary>
        /// <param name="format">The <see cref=" LeaderFormat"/> value specifying the format of the leader.</param>
        public void AddLeader(LeaderFormat format)
        {
            AddLeader(format, StyleResolved, null);
        }

        /// <summary>
        /// Appends a leader to the text element using the specified style.
        /// </summary>
        /// <param name="format">The <see cref=" LeaderFormat"/> value specifying the format of the leader.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        public void AddLeader(LeaderFormat format, Style style)
        {
            AddLeader(format, style, null);
        }

        /// <summary>
        /// Appends a leader to the text element as a hyperlink.
        /// </summary>
        /// <param name="format">The <see cref=" LeaderFormat"/> value specifying the format of the leader.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddLeader(LeaderFormat format, Hyperlink hyperlink)
        {
            AddLeader(format, StyleResolved, hyperlink);
        }

        /// <summary>
        /// Appends a leader to the text element as a hyperlink using the specified style.
        /// </summary>
        /// <param name="format">The <see cref=" LeaderFormat"/> value specifying the format of the leader.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddLeader(LeaderFormat format, Style style, Hyperlink hyperlink)
        {
            if (style == null)
            {
                style = StyleResolved;
            }
            this._atoms.Add(new Atoms.Leader(format, style, hyperlink));
        }

        /// <summary>
        /// Inserts a line break in the text.
        /// </summary>
        public void AddLineBreak()
        {
            this._atoms.Add(new Atoms.Char('\r', StyleResolved, null));
        }

        /// <summary>
        /// Appends a mail merge tag to the text element.
        /// </summary>
        /// <param name="name">The name of the mail merge tag.</param>
        public void AddMergeCode(string name)
        {
            AddMergeCode(name, StyleResolved, null);
        }

        /// <summary>
        /// Appends a mail merge tag to the text element using the specified style.
        /// </summary>
        /// <param name="name">The name of the mail merge tag.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        public void AddMergeCode(string name, Style style)
        {
            AddMergeCode(name, style, null);
        }

        /// <summary>
        /// Appends a mail merge tag to the text element as a hyperlink.
        /// </summary>
        /// <param name="name">The name of the mail merge tag.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddMergeCode(string name, Hyperlink hyperlink)
        {
            AddMergeCode(name, StyleResolved, hyperlink);
        }

        /// <summary>
        /// Appends a mail merge tag to the text element as a hyperlink using the specified style.
        /// </summary>
        /// <param name="name">The name of the mail merge tag.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddMergeCode(string name, Style style, Hyperlink hyperlink)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            if (style == null)
            {
                style = StyleResolved;
            }
            this._atoms.Add(new MergeCode(name, style, hyperlink));
        }

        /// <summary>
        /// Appends an automatic page number to the text element.
        /// </summary>
        /// <param name="format">The <see cref="PageNumberFormat"/> value specifying the format of
        /// the page number.</param>
        /// <example>
        /// <p class="body">Suppose we have a report of four pages. The page numbers are:
        /// "1" for <b>Decimal</b> and "1/4" for <b>NumberOfPages</b> formats.</p>
        /// </example>
        public void AddPageNumber(PageNumberFormat format)
        {
            AddPageNumber(format, StyleResolved, null);
        }

        /// <summary>
        /// Appends an automatic page number to the text element using the specified style.
        /// </summary>
        /// <param name="format">The <see cref="PageNumberFormat"/> value specifying the format of
        /// the page number.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        public void AddPageNumber(PageNumberFormat format, Style style)
        {
            AddPageNumber(format, style, null);
        }

        /// <summary>
        /// Appends an automatic page number to the text element as a hyperlink.
        /// </summary>
        /// <param name="format">The <see cref="PageNumberFormat"/> value specifying the format of
        /// the page number.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddPageNumber(PageNumberFormat format, Hyperlink hyperlink)
        {
            AddPageNumber(format, StyleResolved, hyperlink);
        }

        /// <summary>
        /// Appends an automatic page number to the text element as a hyperlink using the specified style.
        /// </summary>
        /// <param name="format">The <see cref="PageNumberFormat"/> value specifying the format of
        /// the page number.</param>
        /// <param name="style">The style to apply to the appended element.</param>
        /// <param name="hyperlink">Hyperlink to apply to the appended element.</param>
        public void AddPageNumber(PageNumberFormat format, Style style, Hyperlink hyperlink)
        {
            if (style == null)
            {
                style = StyleResolved;
            }
            this._atoms.Add(new PageNumber(format, style, hyperlink));
        }

        /// <summary>
        /// Appends a content to the text element, parsing the string as HTML and
        /// converting it to text element atoms.
        /// </summary>
        /// <param name="text">The string in HTML format to be converted and
        /// added to the text element.</param>
        public void AddRichContent(char[] text)
        {
            AddRichContent(new String(text), false);
        }

        /// <summary>
        /// Appends a content to the text element, parsing the string as HTML and
        /// converting it to text element atoms.
        /// </summary>
        /// <param name="text">The string in HTML format to be converted and
        /// added to the text element.</param>
        public void AddRichContent(String text)
        {
            AddRichContent(text, false);
        }

        /// <summary>
        /// Reads the specified string as HTML content and
        /// converts it to text element atoms.
        /// </summary>
        /// <param name="text">The string in HTML format to be converted and
        /// added to the text element.</param>
        /// <param name="normalize">Determines whether the string may be improved:
        /// supports only one-level lists.</param>
        public void AddRichContent(char[] text, bool normalize)
        {
            AddRichContent(new String(text), normalize);
        }

        /// <summary>
        /// Reads the specified string as HTML content and
        /// converts it to text element atoms.
        /// </summary>
        /// <param name="text">The string in HTML format to be converted and
        /// added to the text element.</param>
        /// <param name="normalize">Determines whether the string may be improved:
        /// supports only one-level lists.</param>
        public void AddRichContent(String text, bool normalize)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }
            _htmlReader.Read(this, text, normalize);
        }

        /// <summary>
        /// Appends a <see cref="Report.Targets.ReportTarget"/> element to the text element.
        /// </summary>
        /// <param name="name">The specified name of the <see cref="Report.Targets.ReportTarget"/> in document;
        /// Must be unique.</param>
        /// <remarks>
        /// <p class="note"><b>Note:</b> A <see cref="Report.Targets.ReportTarget"/> is an invisible element.
        /// It acts as a named bookmark to which you may direct hyperlinks.
        /// The hyperlink targets are available in vertical only
        /// layouts and do not work if your report is projected on the 
        /// horizontal layout.</p>
        /// </remarks>
        public void AddTarget(String name)
        {
            AddTarget(name, null);
        }

        /// <summary>
        /// Appends a <see cref="Report.Targets.ReportTarget"/> element to the text element.
        /// </summary>
        /// <param name="name">The specified name of the <see cref="Report.Targets.ReportTarget"/> in document;
        /// Must be unique.</param>
        /// <param name="caption">The specified caption of the <see cref="Report.Targets.ReportTarget"/> in document;
        /// Must be unique.</param>
        /// <remarks>
        /// <p class="note"><b>Note:</b> A <see cref="Report.Targets.ReportTarget"/> is an invisible element.
        /// It acts as a named bookmark to which you may direct hyperlinks.
        /// The hyperlink targets are available in vertical only
        /// layouts and do not work if your report is projected on the 
        /// horizontal layout.</p>
        /// </remarks>
        public void AddTarget(String name, String caption)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            Targets.ReportTarget target = new Targets.ReportTarget(name, caption);
            this._atoms.Add(new Atoms.Target(target));

            _report.AddTarget(name, target);
        }

        /// <summary>
        /// Applyes the specified paragraph pattern to the text element.
        /// </summary>
        /// <param name="pattern">Paragraph pattern.</param>
        public void ApplyPattern(TextPattern pattern)
        {
            _pattern = pattern;
            if (_pattern != null)
            {
                _pattern.Apply(this);
            }
        }

        /// <summary>
        /// Resets the text element. Usefull for optimization, when we
        /// need to repeat changing of the same unique paragraph.
        /// </summary>
        public void Clear()
        {
            _atoms.Clear();
            if (_state == MeasureState.End)
            {
                Reset();
            }
        }

        /// <summary>
        /// Initializes the parent element of type <see cref="IText"/> of the current element,
        /// defined as the paragraph in which the text resides. For internal use only.
        /// </summary>
        public void InitializeParent(object parent)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            this.parent = parent;
        }

        /// <summary>
        /// Gets an instance of <see cref="Projection.Destination"/> type that represents the position
        /// of the first atom of the text element.
        /// </summary>
        /// <returns>An instance of <see cref="Projection.Destination"/> type.</returns>
        public Projection.Destination GetDestination()
        {
            return new Projection.Destination(_firstBody.Page, 0f,
                _firstBody.ClientToView(0f, 0f).Y + _firstBody.Scene.Top);
        }

        #endregion //Methods

        #region virtual public methods

        /// <summary>
        /// Gets an indication of how much space the composition will occupy.
        /// </summary>
        /// <param name="composition">For internal use only.</param>
        /// <param name="graphics">For internal use only.</param>
        /// <returns>A <see cref="Graphics.Bounds"/> that represents space occupied by content of the composition.</returns>
        public override Bounds GetBounds(Projection.Composition composition, IGraphics graphics)
        {
            // helpers
            float fitWidth = 0.0f;
            float maxWidth = 0.0f;

            // Margins are outside the content width but count toward the bounds. They are added
            // back in the returned Fit and Max values.
            float fixedWidth = (_margins != null) ? (_margins.Left + _margins.Right) : 0.0f;

            WidthType widthType = _width.Type;
            switch (widthType)
            {
                case WidthType.Fixed:

                    fitWidth = ((FixedWidth)_width).Value;
                    maxWidth = fitWidth;

                    break;

                case WidthType.Relative:

                    RelativeWidth widthRel = (RelativeWidth)_width;

                    // The percentage applies to the scene width after margins. For example, a
                    // scene of 500, margins of 50 and 40% give 180.
                    maxWidth = composition.Scene.Width - fixedWidth;
                    maxWidth *= widthRel.Value / 100.0f;

                    // Apply constraint to 'fit width' and 'adjusted width'
                    // This needs to be done here in GetBounds because Measure() calls GetBounds() also.
                    if (widthRel.Constraint != null)
                    {
                        // fitWidth is still zero at this point, so the constraint's Apply gives
                        // the constrained minimum used as the fit width.
                        fitWidth = widthRel.Constraint.Apply(fitWidth);
                        maxWidth = widthRel.Constraint.Apply(maxWidth);
                    }
                    break;

                case WidthType.Max:

                    maxWidth = composition.Scene.Width - fixedWidth;

                    break;

                // For the Auto width, fitWidth is the widest single unit, which is the narrowest
                // width that avoids splitting words. maxWidth is the widest unwrapped line.
                case WidthType.Auto:

                    // These units are kept in the cache and later reused by Measure's Start state.
                    if (_units == null)
                    {
                        _units = ComposeUnits(this, composition, graphics);
                    }


                    // helpers
                    float rowWidth = 0;
                    float colWidth = 0;
                    foreach (Unit unit in _units)
                    {
                        // Each EOL closes a row. For example, units of 20 and 30 followed by EOL,
                        // then 50, give fit = 50 and max = 50.
                        if (unit.Type == UnitType.Separator &&
                            ((ISeparator)unit).Type == SeparatorType.EOL)
                        {
                            if (fitWidth < rowWidth)
                            {
                                fitWidth = rowWidth;
                            }
                            if (maxWidth < colWidth)
                            {
                                maxWidth = colWidth;
                            }
                            rowWidth = 0;
                            colWidth = 0;
                        } else
                        {
                            float unitWidth = unit.Width;
                            if (rowWidth < unitWidth)
                            {
                                rowWidth = unitWidth;
                            }
                            colWidth += unitWidth;
                        }
                    }

                    // The last row may not end with an EOL, so it is folded in after the loop.
                    if (fitWidth < rowWidth)
                    {
                        fitWidth = rowWidth;
                    }

                    if (maxWidth < colWidth)
                    {
                        maxWidth = colWidth;
                    }

                    // Paddings and half of each border pen are added only in the Auto case. The
                    // other width types already include them.
                    if (_paddings != null)
                    {
                        fixedWidth += _paddings.Left + _paddings.Right;
                    }

                    if (BordersResolved.HasLeft && BordersResolved.Left.Pen != null)
                    {
                        fixedWidth += BordersResolved.Left.Pen.Width / 2;
                    }

                    if (BordersResolved.HasRight && BordersResolved.Right.Pen != null)
                    {
                        fixedWidth += BordersResolved.Right.Pen.Width / 2;
                    }

		    // The unwrapped width is capped so it never exceeds the scene width left after margins
		    // and decorations.
		    if (maxWidth > composition.Scene.Width - fixedWidth)
                    {
                        maxWidth = composition.Scene.Width - fixedWidth;
                    }

                    break;
            }

            // Both values are rounded up to whole units, so rounding never loses a fraction of the
            // width.
            return new Bounds(
                (float)Math.Ceiling(fitWidth + fixedWidth),
                (float)Math.Ceiling(maxWidth + fixedWidth));
        }

        /// <summary>
        /// Measures the element.
        /// </summary>
        /// <param name="composition">For internal use only.</param>
        /// <param name="graphics">For internal use only.</param>
        /// <param name="mode">For internal use only.</param>
        /// <returns>The result of the measure operation. For internal use only.</returns>
        public override MeasureResult Measure(Projection.Composition composition, IGraphics graphics, MeasureMode mode)
        {
            Projection.Text.TextComposition body = null;
            float width = 0.0f;
            // This default height applies only when the height is Auto and the mode is
            // MasterFlush. That case skips the residual-height limit below, so the body is given a
            // very large fixed space instead.
            float height = 65535.0f;

            // resolve width type
            WidthType widthType = _width.Type;
            switch (widthType)
            {
                case WidthType.Fixed:

                    width = ((FixedWidth)_width).Value;

                    break;

                case WidthType.Relative:

                    RelativeWidth widthRel = (RelativeWidth)_width;
                    width = composition.Scene.Width;
                    if (_margins != null)
                    {
                        width -= _margins.Left + _margins.Right;
                    }
                    width *= widthRel.Value / 100.0f;

                    if (widthRel.Constraint != null)
                    {
                        width = widthRel.Constraint.Apply(width);
                    }

                    break;

                case WidthType.Max:

                    width = composition.Scene.Width;
                    if (_margins != null)
                    {
                        width -= _margins.Left + _margins.Right;
                    }

                    break;

                case WidthType.Auto:

                    width = GetBounds(composition, graphics).Fit(composition.Scene.Width);
                    if (_margins != null)
                    {
                        width -= _margins.Left + _margins.Right;
                    }

                    break;
            }
            // Margins wider than the scene would give a negative width. The value is clamped to
            // zero.
            if (width < 0.0f)
            {
                width = 0.0f;
            }

            // resolve height type
            HeightType heightType = _height.Type;
            switch (heightType)
            {
                case HeightType.Fixed:

                    height = ((FixedHeight)_height).Value;

                    break;

                case HeightType.Relative:

                    RelativeHeight heightRel = (RelativeHeight)_height;
                    height = composition.ResidualHeight;
                    if (_margins != null)
                    {
                        height -= _margins.Top + _margins.Bottom;
                    }
                    height *= heightRel.Value / 100.0f;

                    if (heightRel.Constraint != null)
                    {
                        height = heightRel.Constraint.Apply(height);
                    }

                    break;

                case HeightType.Max:

                    height = composition.ResidualHeight;
                    if (_margins != null)
                    {
                        height -= _margins.Top + _margins.Bottom;
                    }

                    break;

                case HeightType.Auto:

                    // In MasterFlush mode the Auto height keeps the large default. This lets the
                    // body take all remaining content regardless of how much space is left.
                    if (mode != MeasureMode.MasterFlush)
                    {
                        height = composition.ResidualHeight;
                        if (_margins != null)
                        {
                            height -= _margins.Top + _margins.Bottom;
                        }
                    }

                    break;
            }
            // Margins larger than the residual height would give a negative height. The value is
            // clamped to zero so the body cannot get a negative size.
            if (height < 0.0f)
            {
                height = 0.0f;
            }


            // Measure is a resumable state machine: each call continues from _state, so one text
            // element can be split over several pages or columns. Returning BreakBefore or
            // ContentBreak leaves _state at FreshBreak, and the next call resumes from _marker on
            // a new composition.
            while (true)
            {
                switch (_state)
                {
                    // End is reached only after the last body is placed. The unit cache is dropped
                    // here, so a later GetBounds or Measure composes units again from the atoms.
                    case MeasureState.End:
                        if (_lineNumbering != null)
                        {
                            _firstLineNumber = _lineNumbering.First;
                            // _marker.LineIndex counts every line produced so far. For example,
                            // with First = 10 and 3 lines, the last number is 10 + 3 - 1 = 12.
                            _lastLineNumber = _firstLineNumber + _marker.LineIndex - 1;
                        }
                        _units = null;
                        return MeasureResult.Ok;

                    case MeasureState.Start:
                        // A fresh start is not yet a retry on a new page. _freshBreak stays false
                        // so the first attempt may still ask for a break before.
                        _freshBreak = false;

                        switch (mode)
                        {
                            case MeasureMode.Normal:
                                _state = MeasureState.CheckOffset;
                                break;

                            case MeasureMode.Flush:
                                if (composition.ResidualHeight > 0f)
                                {
                                    _state = MeasureState.Create;
                                }
                                else
                                {
                                    _state = MeasureState.End;
                                }
                                break;

                            case MeasureMode.MasterFlush:
                                _state = MeasureState.Create;
                                break;
                        }
                        // A Flush with no room left ends at once. Units are not composed for a
                        // body that will never be created.
                        if (_state == MeasureState.End)
                        {
                            break;
                        }

                        if (_units == null)
                        {
                            _units = ComposeUnits(this, composition, graphics);
                        }

                        break;

                    case MeasureState.FreshBreak:
                        // _freshBreak records that the previous attempt already broke. The next
                        // attempt must accept content instead of breaking again, or the loop would
                        // never end.
                        _freshBreak = true;

                        switch (mode)
                        {
                            case MeasureMode.Normal:
                                _state = MeasureState.CheckOffset;
                                break;

                            case MeasureMode.Flush:
                                if (composition.ResidualHeight > 0f)
                                {
                                    _state = MeasureState.Create;
                                }
                                else
                                {
                                    _state = MeasureState.End;
                                }
                                break;

                            case MeasureMode.MasterFlush:
                                _state = MeasureState.Create;
                                break;
                        }
                        break;

                    case MeasureState.CheckOffset:

                        float offset = (_margins != null) ? _margins.Top + _margins.Bottom : 0f;

                        // For a non-Auto height the whole fixed height must fit beside the
                        // margins. For an Auto height, only the margins must fit here, and the
                        // layout decides the rest.
                        if (_height.Type != HeightType.Auto)
                        {
                            offset += height;
                        }
                        if (!_freshBreak && composition.ResidualHeight < offset)
                        {
                            _state = MeasureState.FreshBreak;
                            return MeasureResult.BreakBefore;
                        }

                        _state = MeasureState.Create;

                        break;

                    case MeasureState.Create:
                        body = new Projection.Text.TextComposition(this);

                        body.Parent = composition;
                        body.Left = composition.Scene.Left;
                        body.Top = composition.Scene.Top;
                        body.Width = width;
                        body.Height = height;

                        body.Margins = _margins;
                        body.Borders = BordersResolved;
                        body.Paddings = _paddings;
                        body.Background = _background;

                        body.FirstLineIndex = _marker.LineIndex;

                        // An element placed in a panel is positioned by the panel's attached
                        // properties. Only an element in normal flow stacks below
                        // composition.ActiveHeight.
                        if (_panel == null)
                        {
                            if (_margins != null)
                            {
                                body.Left += _margins.Left;
                                body.Top += composition.ActiveHeight + _margins.Top;
                            }
                            else
                            {
                                body.Top += composition.ActiveHeight;
                            }
                        } else
                        {
                            PropertyCollection properties = _panel.AttachedProperties[this];
                            body.Left += properties.GetValue("Left", 0.0f);
                            body.Top += properties.GetValue("Top", 0.0f);
                            body.RotationAngle = properties.GetValue("Angle", 0.0f);
                        }

                        body.ResetScene();

                        // Only a Normal measure of an Auto-height body can split across pages.
                        // Fixed heights and flush modes always lay out everything with flush =
                        // true.
                        if (mode == MeasureMode.Normal && _height.Type == HeightType.Auto)
                        {
                            _state = MeasureState.Layout;
                        }
                        else
                        {
                            _state = MeasureState.Flush;
                        }
                        break;

                    case MeasureState.Layout:
                        {
                            // helpers
                            bool breakAfter = false;
                            // The layout works on a copy of the marker. _marker only advances
                            // after the body is accepted, so a BreakBefore leaves the resume point
                            // unchanged.
                            Marker marker = new Marker(_marker.UnitIndex, _marker.LineIndex);

                            // KeepSolid text must not be split. A content break on a first attempt
                            // becomes a BreakBefore, which moves the whole element to fresh space.
                            // Only on a retry (_freshBreak) is a split accepted.
                            if (_keepSolid)
                            {
                                MeasureResult result = ComposeBody(body, graphics, _units, _frames,
                                    IndentsResolved, TabsResolved, _interval, marker, false);
                                if (result == MeasureResult.BreakBefore)
                                {
                                    _state = MeasureState.FreshBreak;
                                    return MeasureResult.BreakBefore;
                                } else
                                if (result == MeasureResult.ContentBreak)
                                {
                                    if (!_freshBreak)
                                    {
                                        _state = MeasureState.FreshBreak;
                                        return MeasureResult.BreakBefore;
                                    } else
                                    {
                                        breakAfter = true;
                                    }
                                }

                            } else
                            {
                                MeasureResult result = ComposeBody(body, graphics, _units, _frames,
                                    IndentsResolved, TabsResolved, _interval, marker, false);

                                if (result != MeasureResult.Ok)
                                {
                                    // A BreakBefore on a retry means the content does not fit even
                                    // on fresh space. The body is laid out again in flush mode so
                                    // that some progress is always made.
                                    if (_freshBreak && result == MeasureResult.BreakBefore)
                                    {
                                        // The failed pass may have left partial lines in the body,
                                        // so they are cleared before the flush pass rebuilds them.
                                        body.Lines.Clear();
                                        ComposeBody(body, graphics, _units, _frames,
                                            IndentsResolved, TabsResolved, _interval, marker, true);
                                    }
                                    else if (result == MeasureResult.BreakBefore)
                                    {
                                        _state = MeasureState.FreshBreak;
                                        return MeasureResult.BreakBefore;
                                    }
                                    else
                                    {
                                        breakAfter = true;
                                    }
                                }
                            }

                            composition.Content.Add(body);
                            if (_firstBody == null)
                            {
                                _firstBody = body;
                            }

                            body.FirstLineIndex = marker.LineIndex;
                            marker.LineIndex += body.Lines.Count;
                            // An Auto-height body shrinks to the space its lines actually used.
                            if (body.ResidualHeight > 0.0f)
                            {
                                body.Height -= body.ResidualHeight;
                            }
                            body.ResetScene();

                            // adjust body alignment
                            bool first = (_marker.UnitIndex == 0);
                            bool last = (marker.UnitIndex == _units.Count);
                            Align(body, IndentsResolved, _interval, AlignmentResolved, first, last);

                            // Adjust composion's active height.
                            if (_panel == null)
                            {
                                // The body height plus the margins advances the parent's flow, so
                                // the next sibling is placed below this body.
                                composition.ActiveHeight += body.Height;

                                if (_margins != null)
                                {
                                    composition.ActiveHeight += _margins.Top + _margins.Bottom;
                                }
                            }

                            // calling serialization if available
                            if (_report.FileBuffer != null)
                            {
                                body.Attach(_report.FileBuffer);
                            }

                            // The resume point is committed only after the body has been added to
                            // the composition.
                            _marker = marker;


                            // A content break is reported after the partial body has been added.
                            // The caller starts a new page, and FreshBreak continues from _marker.
                            if (breakAfter)
                            {
                                _state = MeasureState.FreshBreak;
                                return MeasureResult.ContentBreak;
                            }
                            _state = MeasureState.End;
                        }
                        break;

                    case MeasureState.Flush:
                        {
                            // helpers
                            Marker marker = new Marker(_marker.UnitIndex, _marker.LineIndex);

                            ComposeBody(body, graphics, _units, _frames,
                                IndentsResolved, TabsResolved, _interval, marker, true);

                            composition.Content.Add(body);
                            if (_firstBody == null)
                            {
                                _firstBody = body;
                            }

                            body.FirstLineIndex = marker.LineIndex;
                            marker.LineIndex += body.Lines.Count;
                            // In Flush mode only an Auto height shrinks to its content. A Fixed or
                            // Relative height keeps its declared size.
                            if (_height.Type == HeightType.Auto && body.ResidualHeight > 0.0f)
                            {
                                body.Height -= body.ResidualHeight;
                            }
                            body.ResetScene();

                            // adjust body alignment
                            bool first = (_marker.UnitIndex == 0);
                            bool last = (marker.UnitIndex == _units.Count);
                            Align(body, IndentsResolved, _interval, AlignmentResolved, first, last);

                            // Adjust composion's active height.
                            if (_panel == null)
                            {
                                composition.ActiveHeight += body.Height;

                                if (_margins != null)
                                {
                                    composition.ActiveHeight += _margins.Top + _margins.Bottom;
                                }
                            }


                            _marker = marker;

                            // calling serialization if available
                            if (_report.FileBuffer != null)
                            {
                                body.Attach(_report.FileBuffer);
                            }

                            _state = MeasureState.End;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Processes the element by the specified visitor.
        /// </summary>
        /// <param name="visitor">For internal use only.</param>
        public override void Process(Visitor visitor)
        {
            visitor.Process(this);
            visitor.Exit(this);
        }

        /// <summary>
        /// Resets the state of the element in the case of use in several 
        /// print jobs. Usually is called in the end of measurement.
        /// </summary>
        public override void Reset()
        {
            _units = null;
            _frames.Clear();
            _firstBody = null;

            _marker.Reset();

            base.Reset();
        }

        /// <summary>
        /// Gets the type of this document element. For internal use only.
        /// </summary>
        public override ElementType Type
        {
            get { return ElementType.Text; }
        }

        #endregion //virtual public methods

        #region helper methods
        #region Adjust line
        /// <summary>
        /// AdjustLine grows a finished line so its inline images fit, sets each image's vertical
        /// offset from its alignment, and then empties the image list for the next line.
        /// </summary>
        private static void AdjustLine(Line line, ImageCollection images)
        {
            if (images.Count == 0)
            {
                return;
            }

            // helpers
            float maxHeight = 0f;
            float ascent = 0f;

            // computing the line size
            foreach (Blocks.Image image in images)
            {
                if (maxHeight < image.Height)
                {
                    maxHeight = image.Height;
                }
            }
            // If the text ascent is taller than every image, the images sit within the text
            // ascent, and the line ascent becomes that value.
            if (maxHeight < line.Ascent)
            {
                maxHeight = line.Ascent;
                ascent = line.Ascent;
            }
            else
            {
                foreach (Blocks.Image image in images)
                {
                    float y = 0f;

                    switch (image.Alignment)
                    {
                        case ImageAlignment.Middle:
                            // A middle image centres on the text ascent. For example, an image
                            // height of 40 and a text ascent of 10 give a baseline at (40 + 10) /
                            // 2 = 25.
                            y = (maxHeight + line.Ascent) / 2f;
                            break;

                        case ImageAlignment.Bottom:
                            y = maxHeight;
                            break;
                    }

                    if (ascent < y)
                    {
                        ascent = y;
                    }
                }
            }

            // adjusting the line size
            float descent = line.Height - line.Ascent;
            if (line.Ascent < ascent)
            {
                line.Ascent = ascent;
            }
            if (line.Height < maxHeight)
            {
                line.Height = maxHeight;
            }
            // If the raised ascent plus the original descent is more than the height, the line is
            // made taller so the descenders are not clipped.
            if (line.Ascent + descent > line.Height)
            {
                line.Height = line.Ascent + descent;
            }

            // reset images offsets 
            foreach (Blocks.Image image in images)
            {
                switch (image.Alignment)
                {
                    case ImageAlignment.Top:
                        image.Ascent = 0f;
                        break;

                    case ImageAlignment.Middle:
                        image.Ascent = (maxHeight - image.Height) / 2f;
                        break;

                    case ImageAlignment.Bottom:
                        image.Ascent = maxHeight - image.Height;
                        break;
                }
                // The image offset is clamped so an image is never placed above the top of the
                // line.
                if (image.Ascent < 0f)
                {
                    image.Ascent = 0f;
                }
            }

            // clear images
            images.Clear();
        }
        #endregion Adjust line

        #region Align
        /// <summary>
        /// Align sets each line's horizontal indent, the justify extra width and the target
        /// destinations, and then shifts the body vertically by its unused height.
        /// </summary>
        private static void Align(Projection.Text.TextComposition body, Indents indents,
            float interval, TextAlignment alignment, bool first, bool last)
        {

            // helpers
            if (body.Frames.Count > 0 && ((IFrame)body.Frames[0]).Type == FrameType.Drop)
            {
                first = false;
            }
            float bodyWidth;
            float y;
            Projection.ProjectionPage page;
            float offset;

            // clear unit's extra width
            foreach (Line line in body.Lines)
            {
                foreach (Unit unit in line.Units)
                {
                    unit.ExtraWidth = 0f;
                }
            }

            // adjust text offset
            bodyWidth = body.Scene.Width - indents.Left - indents.Right;



            switch (alignment.Horizontal)
            {
                case Infragistics.Documents.Report.Alignment.Left:

                    foreach (Line line in body.Lines)
                    {
                        line.Indent = indents.Left;
                        if (first)
                        {
                            line.Indent += indents.First;
                            first = false;
                        }
                    }

                    break;

                case Infragistics.Documents.Report.Alignment.Center:

                    foreach (Line line in body.Lines)
                    {

                        // For example, a body width of 200 and a line active width of 150 with a
                        // left indent of 10 give an indent of 35.
                        line.Indent = (bodyWidth - line.ActiveWidth) / 2 + indents.Left;
                        if (first)
                        {
                            line.Indent += indents.First;
                            first = false;
                        }
                    }

                    break;

                case Infragistics.Documents.Report.Alignment.Right:

                    foreach (Line line in body.Lines)
                    {
                        line.Indent = bodyWidth - line.ActiveWidth + indents.Left;
                        if (first)
                        {
                            line.Indent += indents.First;
                            first = false;
                        }
                    }

                    break;

                case Infragistics.Documents.Report.Alignment.Justify:

                    {
                        // helpers
                        int c = body.Lines.Count;

                        foreach (Line line in body.Lines)
                        {
                            c--;
                            // Lines ended by an EOL (Wrapped) and the last line of the paragraph
                            // keep natural spacing. Only soft-wrapped lines are stretched.
                            if (!line.Wrapped)
                            {
                                if (!last || c != 0)
                                {
                                    UnitCollection units = line.Units;

                                    // After a tab, only the units after the last tab are
                                    // stretched, so tab stop positions do not move.
                                    if (line.LastTabIndex != -1)
                                    {
                                        int x = line.LastTabIndex + 1;
                                        // ActiveCount - 1 excludes the last active unit. The extra
                                        // space goes only between units, not after the last one.
                                        int count = line.ActiveCount - 1;

                                        if (count - x > 0)
                                        {
                                            // For example, 40 points of slack over 4 gaps adds 10
                                            // to each unit.
                                            float extra = (bodyWidth - line.ActiveWidth) / (count - x);

                                            for (; x < count; x++)
                                            {
                                                units[x].ExtraWidth = extra;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        int count = line.ActiveCount - 1;

                                        if (count > 0)
                                        {
                                            float extra = (bodyWidth - line.ActiveWidth) / count;

                                            for (int x = 0; x < count; x++)
                                            {
                                                units[x].ExtraWidth = extra;
                                            }
                                        }
                                    }
                                }
                            }

                            line.Indent = indents.Left;
                            if (first)
                            {
                                line.Indent += indents.First;
                                first = false;
                            }
                        }
                    }

                    break;
            }

            // calculate text offset
            y = body.ClientToView(0f, 0f).Y + body.Scene.Top;
            page = body.Page;

            offset = 0f;
            // Each line is pushed right past any left frame that overlaps its top. Targets also
            // get the page and Y position of the line they start.
            foreach (Line line in body.Lines)
            {
                line.Indent += GetLeftIndent(body.Frames, offset);

                foreach (Blocks.Target target in line.Targets)
                {
                    target.Destination.Page = page;
                    target.Destination.Y = y + offset;
                }

                // offset follows the same line-plus-interval step used during composition, so the
                // frame lookup matches the line positions.
                offset += line.Height + interval;
            }

            // adjust body alignment
            switch (alignment.Vertical)
            {
                case Infragistics.Documents.Report.Alignment.Middle:
                    // ResidualHeight is the space left in the body after the lines. Half of it
                    // centres the content, and all of it puts the content at the bottom.
                    body.OffsetY = body.ResidualHeight / 2f;
                    break;

                case Infragistics.Documents.Report.Alignment.Top:
                    break;

                case Infragistics.Documents.Report.Alignment.Bottom:
                    body.OffsetY = body.ResidualHeight;
                    break;
            }
        }
        #endregion Align

        #region Compose body
        /// <summary>
        /// ComposeBody wraps units into lines from marker.UnitIndex until the body is full. It
        /// places floating frames on the left and right and updates marker to the first unit not
        /// placed. It returns BreakBefore when nothing could be placed (noFrames) and ContentBreak
        /// when part of the content was placed. With flush set, the height checks are skipped and
        /// everything is placed.
        /// </summary>
        private static MeasureResult ComposeBody(
            Projection.Text.TextComposition body,
            IGraphics graphics, UnitCollection units, FrameCollection frames,
            Indents indents, Tabs tabs, float interval, Marker marker, bool flush)
        {
            // helpers
            float bodyWidth = body.Scene.Width - indents.Left - indents.Right;
            Line line = new Line();
            ImageCollection images = new ImageCollection();
            FrameCollection rightFrames = new FrameCollection();
            int lineCount = 0;
            int activeIndex = 0;
            bool isFirst = true;
            bool noFrames = true;

            // The First indent is only reserved for the paragraph's real first line, not for a
            // line that continues after a break.
            if (marker.UnitIndex == 0)
            {
                line.Width += indents.First;
            }
            else
            {
                isFirst = false;
            }
            line.ActiveWidth = line.Width;

            float leftFrameHeight = 0;
            float rightFrameHeight = 0;

            // process a drop frame
            if (frames.Count > 0)
            {
                Frame frame = frames[0];

                if (flush || frame.Height <= body.ResidualHeight)
                {
                    if (frame.Alignment == FrameAlignment.Left)
                    {
                        frame.Y = leftFrameHeight;
                        leftFrameHeight += frame.Height;
                    }
                    else
                    {
                        frame.Y = rightFrameHeight;
                        rightFrameHeight += frame.Height;
                    }

                    body.Frames.Add(frame);
                    noFrames = false;
                    frames.RemoveAt(0);

                    line.Width += frame.Width;
                    line.ActiveWidth = line.Width;
                }
            }

            // process units
            int unitIndex = marker.UnitIndex;
            int unitCount = units.Count;

            while (unitIndex < unitCount)
            {
                Unit unit = units[unitIndex];

                // reset unit
                unit.Reset();

                // append text target
                if (unit.Type == UnitType.Target)
                {
                    line.Targets.Add((Blocks.Target)unit);

                    unitIndex++;
                    continue;
                }

                // append frame
                if (unit.Type == UnitType.Frame)
                {
                    Frame frame = (Frame)unit;

                    // A frame at the very start (such as a drop capital) is placed at once beside
                    // the first line. It takes the place of the First indent.
                    if (isFirst)
                    {
                        if (!flush && body.ResidualHeight < frame.Height)
                        {
                            return MeasureResult.BreakBefore;
                        }
                        if (marker.UnitIndex == 0)
                        {
                            line.Width -= indents.First;
                        }
                        line.Width += frame.Width;
                        line.ActiveWidth = line.Width;

                        if (frame.Alignment == FrameAlignment.Left)
                        {
                            leftFrameHeight += frame.Height;
                        }
                        else
                        {
                            rightFrameHeight += frame.Height;
                        }
                        body.Frames.Add(frame);
                        noFrames = false;
                        // marker.UnitIndex becomes 1 so a later resume does not add the First
                        // indent again after the leading frame.
                        marker.UnitIndex = 1;
                    }
                    else
                    {
                        // A frame met in the middle of a line is held until the line ends. It then
                        // floats below that line.
                        rightFrames.Add(frame);
                    }

                    isFirst = false;
                    unitIndex++;
                    continue;
                }
                isFirst = false;

                // append normal unit
                line.Width += unit.Width;

                if (unit.Type != UnitType.Separator)
                {
                    if (line.Width > bodyWidth)
                    {
                        line.Width -= unit.Width;

                        bool fragmented = false;

                        // A word is only split when it is first on its line or wider than the
                        // whole body. Otherwise it moves to the next line whole.
                        if (lineCount == 0 || unit.Width > bodyWidth)
                        {
                            if (unit.Type == UnitType.Word || unit.Type == UnitType.MixedWord)
                            {
                                Word word = (Word)unit;
                                Word wordStart = null;
                                Word wordEnd = null;

                                if (unit.Type == UnitType.Word)
                                {
                                    wordStart = new Word(word.Style,
                                        word.Hyperlink);
                                    wordEnd = new Word(word.Style,
                                        word.Hyperlink);

                                    // On the first line at least one character is always kept, so
                                    // a very narrow body still makes progress.
                                    SplitWord(graphics, word, wordStart, wordEnd,
                                        bodyWidth - line.Width, lineCount == 0);

                                } else
                                {
                                    wordStart = new MixedWord(word.Style,
                                        word.Hyperlink);
                                    wordEnd = new MixedWord(word.Style,
                                        word.Hyperlink);

                                    SplitWord(graphics, (MixedWord)word, (MixedWord)wordStart, (MixedWord)wordEnd,
                                        bodyWidth - line.Width, lineCount == 0);
                                }

                                if (wordStart.Width > 0f)
                                {
                                    wordStart.Height = word.Height;
                                    wordStart.Ascent = word.Ascent;
                                    line.Units.Add(wordStart);
                                    line.Width += wordStart.Width;
                                    line.ActiveWidth = line.Width;
                                    if (line.Height < wordStart.Height)
                                    {
                                        line.Height = wordStart.Height;
                                    }
                                    if (line.Ascent < wordStart.Ascent)
                                    {
                                        line.Ascent = wordStart.Ascent;
                                    }

                                    activeIndex = lineCount;
                                }
                                // The units list is rewritten in place: the start piece replaces
                                // the word, and the end piece follows it. A resume then continues
                                // from the remainder.
                                units.RemoveAt(unitIndex);
                                units.Insert(unitIndex, wordStart);

                                if (wordEnd.Width > 0f)
                                {
                                    wordEnd.Height = word.Height;
                                    wordEnd.Ascent = word.Ascent;
                                    units.Insert(unitIndex + 1, wordEnd);
                                    unitCount++;
                                }

                                fragmented = true;
                            }
                        }

                        line.ActiveCount = activeIndex + 1;
                        AdjustLine(line, images);


                        // If the line does not fit, the split is undone, restoring the original
                        // word so a later attempt starts from the same units.
                        if (!flush && body.ResidualHeight < line.Height)
                        {
                            if (fragmented)
                            {
                                units.RemoveAt(unitIndex);
                                units.RemoveAt(unitIndex);
                                units.Insert(unitIndex, unit);
                            }
                            if (noFrames)
                            {
                                return MeasureResult.BreakBefore;
                            } else
                            {
                                float currHeight = body.ActiveHeight;
                                if (currHeight < leftFrameHeight) currHeight = leftFrameHeight;
                                if (currHeight < rightFrameHeight) currHeight = rightFrameHeight;
                                body.ActiveHeight = currHeight;
                                return MeasureResult.ContentBreak;
                            }
                        }

                        // The interval is added below every soft-wrapped line. The final line and
                        // EOL lines below handle it differently.
                        body.ActiveHeight += line.Height + interval;
                        body.Lines.Add(line);
                        noFrames = false;

                        foreach (Frame frame in rightFrames)
                        {
                            frames.Add(frame);
                        }
                        rightFrames.Clear();

                        float height = body.ActiveHeight;
                        if (leftFrameHeight < height) leftFrameHeight = height;
                        if (rightFrameHeight < height) rightFrameHeight = height;

                        // Only one deferred frame is tried per line. It starts at the current flow
                        // height for its side.
                        if (frames.Count > 0)
                        {
                            Frame frame = frames[0];

                            if (frame.Alignment == FrameAlignment.Left)
                            {
                                body.ActiveHeight = leftFrameHeight;
                                if (flush || frame.Height <= body.ResidualHeight)
                                {
                                    frame.Y = leftFrameHeight;
                                    body.Frames.Add(frame);
                                    noFrames = false;
                                    leftFrameHeight += frame.Height;
                                    frames.RemoveAt(0);
                                }
                            }
                            else
                            {
                                body.ActiveHeight = rightFrameHeight;
                                if (flush || frame.Height <= body.ResidualHeight)
                                {
                                    frame.Y = rightFrameHeight;
                                    body.Frames.Add(frame);
                                    noFrames = false;
                                    rightFrameHeight += frame.Height;
                                    frames.RemoveAt(0);
                                }
                            }
                        }
                        body.ActiveHeight = height;


                        line = new Line();
                        lineCount = 0;
                        activeIndex = 0;

                        // The new line starts already reduced by any frames beside its top.
                        line.Width = GetTotalIndent(body.Frames, body.ActiveHeight);

                        // After a split, the loop moves to the end piece. It is then measured as a
                        // new unit on the new line.
                        if (fragmented)
                        {
                            line.ActiveWidth = line.Width;
                            unitIndex++;
                            marker.UnitIndex = unitIndex;
                            continue;
                        }
                        else
                        {
                            if (unit.Type == UnitType.Leader)
                            {
                                unit.Width = bodyWidth - line.Width;
                                line.Width = bodyWidth;
                            }
                            else
                            {
                                // A word that still does not fit beside the frames on the new line
                                // is retried. The loop stays on the same unit, and the marker
                                // points to it as the start of the new line.
                                if (line.Width + unit.Width > bodyWidth)
                                {
                                    if (unit.Type == UnitType.Word || unit.Type == UnitType.MixedWord)
                                    {
                                        line.ActiveWidth = line.Width;
                                        marker.UnitIndex = unitIndex;
                                        continue;
                                    }
                                }
                                line.Width += unit.Width;
                            }
                        }

                        line.ActiveWidth = line.Width;
                        marker.UnitIndex = unitIndex;
                    }
                    else
                    {
                        // A leader that fits stretches to fill the rest of the line. This pushes
                        // the following text to the right edge.
                        if (unit.Type == UnitType.Leader)
                        {
                            line.Width -= unit.Width;
                            unit.Width = bodyWidth - line.Width;
                            line.Width = bodyWidth;
                        }
                        line.ActiveWidth = line.Width;
                        activeIndex = lineCount;
                    }
                }

                // Image heights are resolved later in AdjustLine, after their alignment is known,
                // so they are not added here.
                if (unit.Type == UnitType.Image)
                {
                    images.Add((Blocks.Image)unit);
                }
                else
                {
                    if (line.Height < unit.Height)
                    {
                        line.Height = unit.Height;
                    }
                    if (line.Ascent < unit.Ascent)
                    {
                        line.Ascent = unit.Ascent;
                    }
                }

                line.Units.Add(unit);

                lineCount++;

                // process separator
                if (unit.Type == UnitType.Separator)
                {
                    // helpers
                    bool done = false;

                    switch (((ISeparator)unit).Type)
                    {
                        // compute tab size
                        case SeparatorType.Tab:

                            // helpers
                            float indent = GetRightIndent(body.Frames, body.ActiveHeight);
                            // Tab positions are measured from the right-frame indent, so tab stops
                            // stay aligned with the text beside frames.
                            Tab tab = tabs.GetTab((line.Width - indent));
                            indent += tab.Offset;

                            ((TabSeparator)unit).Leader = tab.Leader;

                            if (indent > bodyWidth)
                            {
                                // If the tab stop is past the body width and the line already has
                                // content, the tab starts the next line instead. Stepping back by
                                // one unit re-processes it.
                                if (lineCount > 1)
                                {
                                    line.Units.RemoveAt(line.Units.Count - 1);
                                    done = true;
                                    unitIndex--;
                                }
                                else
                                {
                                    unit.Width = bodyWidth - line.Width;
                                    line.Width = bodyWidth;
                                    line.ActiveWidth = line.Width;
                                    activeIndex = lineCount - 1;
                                }
                            }
                            else
                            {
                                unit.Width = indent - line.Width;
                                line.Width += unit.Width;
                                line.ActiveWidth = line.Width;
                                activeIndex = lineCount - 1;
                            }
                            if (!done)
                            {
                                line.LastTabIndex = lineCount - 1;
                            }

                            break;

                        // check end of line
                        case SeparatorType.EOL:
                            line.Wrapped = true;
                            done = true;

                            break;
                    }


                    // break a line, if needed
                    if (done)
                    {
                        line.ActiveCount = activeIndex + 1;
                        AdjustLine(line, images);

                        if (!flush && body.ResidualHeight < line.Height)
                        {
                            if (noFrames)
                            {
                                return MeasureResult.BreakBefore;
                            } else
                            {
                                float currHeight = body.ActiveHeight;
                                if (currHeight < leftFrameHeight) currHeight = leftFrameHeight;
                                if (currHeight < rightFrameHeight) currHeight = rightFrameHeight;
                                body.ActiveHeight = currHeight;
                                return MeasureResult.ContentBreak;
                            }
                        }

                        body.ActiveHeight += line.Height;
                        // No interval follows the very last unit, so the body does not end with
                        // trailing spacing.
                        if (unitIndex < unitCount - 1)
                        {
                            body.ActiveHeight += interval;
                        }
                        body.Lines.Add(line);
                        noFrames = false;

                        foreach (Frame frame in rightFrames)
                        {
                            frames.Add(frame);
                        }
                        rightFrames.Clear();

                        float height = body.ActiveHeight;
                        if (leftFrameHeight < height) leftFrameHeight = height;
                        if (rightFrameHeight < height) rightFrameHeight = height;

                        if (frames.Count > 0)
                        {
                            Frame frame = frames[0];

                            if (frame.Alignment == FrameAlignment.Left)
                            {
                                body.ActiveHeight = leftFrameHeight;
                                if (frame.Height <= body.ResidualHeight)
                                {
                                    frame.Y = leftFrameHeight;
                                    body.Frames.Add(frame);
                                    noFrames = false;
                                    leftFrameHeight += frame.Height;
                                    frames.RemoveAt(0);
                                }
                            }
                            else
                            {
                                body.ActiveHeight = rightFrameHeight;
                                if (frame.Height <= body.ResidualHeight)
                                {
                                    frame.Y = rightFrameHeight;
                                    body.Frames.Add(frame);
                                    noFrames = false;
                                    rightFrameHeight += frame.Height;
                                    frames.RemoveAt(0);
                                }
                            }
                        }
                        body.ActiveHeight = height;


                        line = new Line();
                        line.Width = GetTotalIndent(body.Frames, body.ActiveHeight);
                        line.ActiveWidth = line.Width;
                        marker.UnitIndex = unitIndex + 1;


                        lineCount = 0;
                        activeIndex = 0;
                    }
                }

                unitIndex++;
            }

            // A final line holding only targets is still kept, so bookmark destinations get a
            // position.
            if (line.Units.Count > 0 || line.Targets.Count > 0)
            {
                line.ActiveCount = activeIndex + 1;
                AdjustLine(line, images);

                if (!flush && body.ResidualHeight < line.Height)
                {
                    if (noFrames)
                    {
                        return MeasureResult.BreakBefore;
                    }
                    else
                    {
                        float currHeight = body.ActiveHeight;
                        if (currHeight < leftFrameHeight) currHeight = leftFrameHeight;
                        if (currHeight < rightFrameHeight) currHeight = rightFrameHeight;
                        body.ActiveHeight = currHeight;
                        return MeasureResult.ContentBreak;
                    }
                }

                body.ActiveHeight += line.Height;

                body.Lines.Add(line);
                noFrames = false;
            }
            marker.UnitIndex = unitIndex;



            foreach (Frame frame in rightFrames)
            {
                frames.Add(frame);
            }
            rightFrames.Clear();

            // Frames still deferred after the text are stacked below it, each on its own side.
            float currentHeight = body.ActiveHeight;

            // process frames
            if (frames.Count > 0)
            {
                if (currentHeight < leftFrameHeight)
                {
                    currentHeight = leftFrameHeight;
                }
                if (currentHeight < rightFrameHeight)
                {
                    currentHeight = rightFrameHeight;
                }
                leftFrameHeight = currentHeight;
                rightFrameHeight = currentHeight;

                while (frames.Count > 0)
                {
                    Frame frame = frames[0];

                    if (frame.Alignment == FrameAlignment.Left)
                    {
                        body.ActiveHeight = leftFrameHeight;
                        // The first frame that does not fit stops the body. The remaining frames
                        // stay in frames for the next body.
                        if (!flush && body.ResidualHeight < frame.Height)
                        {
                            if (noFrames)
                            {
                                return MeasureResult.BreakBefore;
                            }
                            else
                            {
                                return MeasureResult.ContentBreak;
                            }
                        }

                        frame.Y = leftFrameHeight;
                        body.Frames.Add(frame);
                        noFrames = false;

                        leftFrameHeight += frame.Height;
                        frames.RemoveAt(0);
                    }
                    else
                    {
                        body.ActiveHeight = rightFrameHeight;
                        if (!flush && body.ResidualHeight < frame.Height)
                        {
                            if (noFrames)
                            {
                                return MeasureResult.BreakBefore;
                            }
                            else
                            {
                                return MeasureResult.ContentBreak;
                            }
                        }

                        frame.Y = rightFrameHeight;
                        body.Frames.Add(frame);
                        noFrames = false;

                        rightFrameHeight += frame.Height;
                        frames.RemoveAt(0);
                    }
                }
            }

            if (currentHeight < leftFrameHeight)
            {
                currentHeight = leftFrameHeight;
            }
            if (currentHeight < rightFrameHeight)
            {
                currentHeight = rightFrameHeight;
            }
            body.ActiveHeight = currentHeight;

            return MeasureResult.Ok;
        }
        #endregion Compose body

        #region Compose units
        // Decomposes this text element into units.
        private static UnitCollection ComposeUnits(Text text, Projection.Composition composition, IGraphics graphics)
        {
            // process normal atoms
            UnitCollection units = new UnitCollection();

            char[] chars = null;

            Style style = _defaultStyle;

            Hyperlink hyperlink = null;


            Style lastStyle = null;
            Style lastStyleCapital = null;
            Style lastStyleSmallCapital = null;

            Hyperlink lastHyperlink = null;

            float ascent = 0f;
            float descent = 0f;
            float height = 0f;

            Word lastWord = null;
            MixedWord lastMixedWord = null;
            MixedWord.Brick lastMixedWordBrick = null;

            bool firstAtom = true;

            foreach (Atom atom in text.Atoms)
            {
                switch (atom.Type)
                {
                    case AtomType.MergeCode:

                        MergeCode mergeCode = (MergeCode)atom;

                        // A merge code with no callback, or a null value, adds no characters. Only
                        // its style is recorded.
                        if (text.Report.Callback != null)
                        {
                            string value = text.Report.Callback.OnMergeCode(mergeCode.Name);
                            if (value != null)
                            {
                                value = value.Replace("\r\n", "\r");
                                chars = value.ToCharArray();
                            }
                        }

                        style = mergeCode.Style;
                        hyperlink = mergeCode.Hyperlink;

                        break;

                    case AtomType.DateTime:

                        Atoms.DateTime dateTime = (Atoms.DateTime)atom;

                        // The date is read from the current time each time units are composed, so
                        // a new measure can give new text.
                        chars = System.DateTime.Now.ToString(dateTime.Format).ToCharArray();

                        style = dateTime.Style;
                        hyperlink = dateTime.Hyperlink;

                        break;

                    case AtomType.PageNumber:

                        PageNumber pageNumber = (PageNumber)atom;

                        // The page number depends on the composition's page. The units must
                        // therefore be composed again for each composition.
                        chars = composition.Page.FormattedNumber(pageNumber.Format, "{0}").ToCharArray();

                        style = pageNumber.Style;
                        hyperlink = pageNumber.Hyperlink;

                        break;

                    case AtomType.Leader:

                        Atoms.Leader leader = (Atoms.Leader)atom;

                        chars = new char[1];
                        switch (leader.Format)
                        {
                            case LeaderFormat.Dots:
                                chars[0] = '.';
                                break;

                            case LeaderFormat.Dashes:
                                chars[0] = '-';
                                break;

                            case LeaderFormat.Lines:
                                chars[0] = '_';
                                break;

                            case LeaderFormat.Spaces:
                                chars[0] = ' ';
                                break;
                        }

                        style = leader.Style;
                        hyperlink = leader.Hyperlink;

                        break;

                    case AtomType.Target:

                        Atoms.Target target = (Atoms.Target)atom;
                        units.Add(new Blocks.Target(target.Value.Destination));

                        // A non-character atom clears lastWord and lastStyle. The next character
                        // then starts a new word and measures its font again.
                        lastStyle = null;

                        lastHyperlink = null;

                        lastWord = null;

                        break;

                    case AtomType.Char:

                        Atoms.Char atomChar = (Atoms.Char)atom;

                        // Only the first atom of the text can become the initial-capital frame. A
                        // first atom that is not a character cancels it.
                        if (firstAtom)
                        {
                            // initial capital letter
                            FirstLetter firstLetter = text.FirstLetter;
                            if (firstLetter != null)
                            {
                                graphics.Font = firstLetter.Style.Font;
                                CharFrame unit = new CharFrame(firstLetter.Style,
                                    atomChar.Hyperlink, atomChar.Value, firstLetter.Indents);
                                unit.Width = graphics.GetCharWidth(unit.Value) +
                                    firstLetter.Indents.Left + firstLetter.Indents.Right;
                                unit.Height = graphics.FontMetrics.Height +
                                    firstLetter.Indents.Top + firstLetter.Indents.Bottom;
                                units.Add(unit);

                                lastStyle = null;
                                lastHyperlink = null;
                                lastWord = null;

                                break;
                            }
                        }

		        chars = new char[1];
                        chars[0] = atomChar.Value;
                        style = atomChar.Style;
                        hyperlink = atomChar.Hyperlink;

                        break;

                    case AtomType.Image:

                        Atoms.Image atomImage = (Atoms.Image)atom;

                        if (atomImage.Alignment == ImageAlignment.Left ||
                            atomImage.Alignment == ImageAlignment.Right)
                        {
                            Blocks.ImageFrame unitImage;
                            if (atomImage.Alignment == ImageAlignment.Left)
                            {
                                unitImage = new ImageFrame(atomImage.Hyperlink,
                                    atomImage.Value, atomImage.Indents, FrameAlignment.Left);
                            }
                            else
                            {
                                unitImage = new ImageFrame(atomImage.Hyperlink,
                                    atomImage.Value, atomImage.Indents, FrameAlignment.Right);
                            }
                            unitImage.Width = atomImage.Size.Width +
                                atomImage.Indents.Left + atomImage.Indents.Right;
                            unitImage.Height = atomImage.Size.Height +
                                atomImage.Indents.Top + atomImage.Indents.Bottom;

                            units.Add(unitImage);
                        }
                        else
                        {
                            Blocks.Image unitImage = new Blocks.Image(atomImage.Hyperlink,
                                atomImage.Value, atomImage.Indents, atomImage.Alignment);
                            unitImage.Width = atomImage.Size.Width +
                                atomImage.Indents.Left + atomImage.Indents.Right;
                            unitImage.Height = atomImage.Size.Height +
                                atomImage.Indents.Top + atomImage.Indents.Bottom;

                            units.Add(unitImage);
                        }

                        lastStyle = null;
                        lastHyperlink = null;
                        lastWord = null;

                        break;
                }

                if (chars != null)
                {
                    // process the unit style
                    bool styleChanged = false;

                    // Fonts are measured again only when the style object changes. Because the
                    // comparison is by reference, equal but separate styles are still measured.
                    if (lastStyle != style)
                    {
                        lastStyle = style;
                        styleChanged = true;

                        graphics.Font = lastStyle.Font;
                        graphics.CharSpacing = lastStyle.CharSpacing;

                        FontMetrics fontMetrics = graphics.FontMetrics;
                        ascent = fontMetrics.Ascent;
                        descent = fontMetrics.Descent;
                        height = fontMetrics.Height;

                        if (lastStyle.FontVariant == FontVariant.Subscript ||
                            lastStyle.FontVariant == FontVariant.Superscript)
                        {
                            // small font
                            graphics.Font = lastStyle.GetFont();

                            // don't adjust the height so leading remains the same, but adjust the ascent
                            if (lastStyle.FontVariant == FontVariant.Subscript)
                            {
                                // For a subscript, the ascent is recalculated from the smaller
                                // font's height. The line height stays the same, so leading is
                                // kept.
                                ascent = graphics.FontMetrics.Height - descent;
                            }
                        }
                    }

                    // process the unit hyperlink
                    bool hyperlinkChanged = false;
                    if (lastHyperlink != hyperlink)
                    {
                        lastHyperlink = hyperlink;

                        hyperlinkChanged = true;
                    }

                    // process the unit contents
                    if (atom.Type == AtomType.Leader)
                    {
                        char ch = chars[0];
                        float width = graphics.GetCharWidth(ch);

                        Blocks.Leader unit = new Blocks.Leader(lastStyle, lastHyperlink, ch, width);
                        // A leader repeats a single character. The repeated width is fixed at
                        // three characters.
                        unit.FixedWidth = width * 3;
                        unit.Height = height;
                        unit.Ascent = ascent;

                        units.Add(unit);

                        lastWord = null;
                    }
                    else
                    {
                        bool substituteSmallCaps = true;

                        // Small caps switch between two styles built from the same style:
                        // full-size capitals for uppercase and the smaller GetFont font for
                        // lowercase letters raised to capitals.
                        if (lastStyle.FontVariant == FontVariant.SmallCaps)
                        {
                            lastStyleCapital = new Style(lastStyle.Font, lastStyle.Brush);
                            lastStyleCapital.CharSpacing = lastStyle.CharSpacing;
                            lastStyleCapital.WordSpacing = lastStyle.WordSpacing;
                            lastStyleSmallCapital = new Style(lastStyle.GetFont(), lastStyle.Brush);
                            lastStyleSmallCapital.CharSpacing = lastStyle.CharSpacing;
                            lastStyleSmallCapital.WordSpacing = lastStyle.WordSpacing;

                            lastStyle = lastStyleCapital;

                        }

                        for (int count = chars.Length, index = 0; index < count; index++)
                        {
                            char ch = chars[index];

                            if (style.FontVariant == FontVariant.AllCaps)
                            {
                                ch = char.ToUpper(ch);
                            }

                            // substitute the character style, if need be
                            if (style.FontVariant == FontVariant.SmallCaps)
                            {
                                if (char.IsLower(ch))
                                {
                                    ch = char.ToUpper(ch);
                                    if (substituteSmallCaps)
                                    {
                                        lastStyle = lastStyleSmallCapital;
                                        styleChanged = true;
                                        substituteSmallCaps = false;
                                    }
                                }
                                else
                                {
                                    if (!substituteSmallCaps)
                                    {
                                        lastStyle = lastStyleCapital;
                                        styleChanged = true;
                                        substituteSmallCaps = true;
                                    }
                                }

                                if (styleChanged)
                                {
                                    graphics.Font = lastStyle.Font;
                                    graphics.CharSpacing = lastStyle.CharSpacing;

                                    FontMetrics fontMetrics = graphics.FontMetrics;
                                    ascent = fontMetrics.Ascent;
                                    descent = fontMetrics.Descent;
                                    height = fontMetrics.Height;
                                }
                            }

                            float width = graphics.GetCharWidth(ch);

                            // check for a separator
                            Separator unit = null;
                            switch (ch)
                            {
                                case '\x0020':
                                    unit = new SpaceSeparator(lastStyle, lastHyperlink);
                                    // A non-zero WordSpacing sets the space width exactly, in
                                    // place of the font's space width.
                                    if (lastStyle.WordSpacing != 0)
                                    {
                                        unit.Width = lastStyle.WordSpacing;
                                    }
                                    else
                                    {
                                        unit.Width = width;
                                    }
                                    break;

                                case '\x0009':
                                    unit = new TabSeparator(lastStyle, lastHyperlink);
                                    break;

                                case '\x000D':
                                case '\x000A':
                                    unit = new EOLSeparator(lastStyle, lastHyperlink);
                                    // The EOL width is a fixed small value. GetBounds counts it as
                                    // part of its row.
                                    unit.Width = 10;
                                    break;
                            }
                            if (unit != null)
                            {
                                // add the separator
                                unit.Height = height;
                                unit.Ascent = ascent;
                                units.Add(unit);
                                lastWord = null;
                                styleChanged = false;
                                hyperlinkChanged = false;
                                continue;
                            }

                            // check for first word in the text
                            if ((lastWord == null) | styleChanged | hyperlinkChanged)
                            {
                                // check for the first word in the text
                                if (lastWord == null)
                                {
                                    // create a new word
                                    lastWord = new Word(lastStyle, lastHyperlink);
                                    units.Add(lastWord);
                                } else
                                {
                                    // deal with a mixed-style / hyperlink word by adding a brick
                                    if (lastWord.Type == UnitType.Word)
                                    {
                                        // The plain word is converted to a MixedWord in place. Its
                                        // existing text becomes the first brick, and the new run
                                        // becomes the second.
                                        lastMixedWord = new MixedWord(lastWord.Style, lastWord.Hyperlink, lastWord.Text);
                                        lastMixedWord.Width = lastWord.Width;
                                        lastMixedWord.Height = lastWord.Height;
                                        lastMixedWord.Ascent = lastWord.Ascent;

                                        lastMixedWordBrick = new MixedWord.Brick(lastWord.Style, lastWord.Hyperlink, lastWord.Text.Clone());
                                        lastMixedWordBrick.Width = lastWord.Width;
                                        lastMixedWordBrick.Height = lastWord.Height;
                                        lastMixedWordBrick.Ascent = lastWord.Ascent;

                                        lastMixedWord.Bricks.Add(lastMixedWordBrick);

                                        units.RemoveAt(units.Count - 1);
                                        units.Add(lastMixedWord);
                                    }
                                    else
                                    {
                                        lastMixedWord = (MixedWord)lastWord;
                                    }

                                    // add a new brick
                                    lastMixedWordBrick = new MixedWord.Brick(lastStyle, lastHyperlink);
                                    lastMixedWordBrick.Height = height;
                                    lastMixedWordBrick.Ascent = ascent;
                                    lastMixedWord.Bricks.Add(lastMixedWordBrick);

                                    lastWord = lastMixedWord;
                                }

                                // resolve ascent and height
                                if (lastWord.Ascent < ascent)
                                {
                                    lastWord.Ascent = ascent;
                                }
                                if (lastWord.Height < height)
                                {
                                    lastWord.Height = height;
                                }
                            }


                            // add a character to the word
                            lastWord.Width += width;
                            lastWord.Text.Add(ch);

                            // recompute brick extents
                            if (lastWord.Type == UnitType.MixedWord)
                            {
                                lastMixedWordBrick.Width += width;
                                lastMixedWordBrick.Text.Add(ch);
                            }

                            styleChanged = false;
                            hyperlinkChanged = false;
                        }
                    }

                    chars = null;
                }

                firstAtom = false;
            }

            return units;
        }
        #endregion Compose units

        #region Indent fit
        /// <summary>
        /// These helpers return the widest frame on each side that covers height y. A frame covers
        /// y from its top up to, but not including, its bottom.
        /// </summary>
        private static float GetLeftIndent(FrameCollection frames, float y)
        {
            float result = 0;
            foreach (Frame frame in frames)
            {
                if (frame.Alignment == FrameAlignment.Left &&
                    y >= frame.Y && y < (frame.Y + frame.Height) &&
                    result < frame.Width)
                {
                    result = frame.Width;
                }
            }
            return result;
        }
        private static float GetRightIndent(FrameCollection frames, float y)
        {
            float result = 0;
            foreach (Frame frame in frames)
            {
                if (frame.Alignment == FrameAlignment.Right &&
                    y >= frame.Y && y < (frame.Y + frame.Height) &&
                    result < frame.Width)
                {
                    result = frame.Width;
                }
            }
            return result;
        }
        private static float GetTotalIndent(FrameCollection frames, float y)
        {
            // helpers
            float left = 0;
            float right = 0;


            foreach (Frame frame in frames)
            {
                if (y >= frame.Y && y < (frame.Y + frame.Height))
                {
                    if (frame.Alignment == FrameAlignment.Left)
                    {
                        if (left < frame.Width)
                        {
                            left = frame.Width;
                        }
                    }
                    else
                    {
                        if (right < frame.Width)
                        {
                            right = frame.Width;
                        }
                    }
                }
            }

            // sum up the maxima
            return left + right;
        }
        #endregion Indent fit

        #region Word fit
        /// <summary>
        /// SplitWord fills wordStart with the characters that fit in width and puts the rest in
        /// wordEnd. With first set, at least one character always goes to the start.
        /// </summary>
        private static void SplitWord(IGraphics graphics,
            Word word, Word wordStart, Word wordEnd, float width, bool first)
        {
            // The word is measured again with the style's GetFont, so the piece widths can differ
            // from the cached word width.
            graphics.Font = word.Style.GetFont();
            graphics.CharSpacing = word.Style.CharSpacing;

            // helpers
            bool start = true;
            float pos = 0f;

            foreach (char ch in word.Text)
            {
                float f = graphics.GetCharWidth(ch);

                if (start)
                {
                    pos += f;
                    if (pos <= width || first)
                    {
                        // assign the word start
                        wordStart.Text.Add(ch);
                        wordStart.Width = pos;

                        first = false;
                    }
                    else
                    {
                        start = false;
                    }
                }

                if (!start)
                {
                    // assign the word end
                    wordEnd.Text.Add(ch);
                    wordEnd.Width += f;
                }
            }
        }

        // Splits the mixed-style/hyperlink word.
        private static void SplitWord(IGraphics graphics,
            MixedWord word, MixedWord wordStart, MixedWord wordEnd, float width, bool first)
        {
            // helpers
            bool start = true;
            float pos = 0f;

            foreach (MixedWord.Brick brick in word.Bricks)
            {
                if (start)
                {
                    // Whole bricks that fit are moved to the start unchanged. Only the first brick
                    // that overflows is split character by character.
                    if (pos + brick.Width <= width)
                    {
                        pos += brick.Width;
                        wordStart.Bricks.Add(brick);
                        wordStart.Text.Add(brick.Text);
                        wordStart.Width = pos;
                        if (wordStart.Height < brick.Height)
                        {
                            wordStart.Height = brick.Height;
                        }
                        if (wordStart.Ascent < brick.Ascent)
                        {
                            wordStart.Ascent = brick.Ascent;
                        }
                        first = false;
                    }
                    else
                    {
                        graphics.Font = brick.Style.GetFont();
                        graphics.CharSpacing = brick.Style.CharSpacing;

                        // assign a brick to the word start and to the word end
                        MixedWord.Brick brickStart = new MixedWord.Brick(brick.Style,
                            brick.Hyperlink);
                        brickStart.Height = brick.Height;
                        brickStart.Ascent = brick.Ascent;
                        wordStart.Bricks.Add(brickStart);

                        MixedWord.Brick brickEnd = new MixedWord.Brick(brick.Style,
                            brick.Hyperlink);
                        brickEnd.Height = brick.Height;
                        brickEnd.Ascent = brick.Ascent;
                        wordEnd.Bricks.Add(brickEnd);

                        foreach (char ch in brick.Text)
                        {
                            float f = graphics.GetCharWidth(ch);

                            if (start)
                            {
                                pos += f;
                                if (pos <= width || first)
                                {
                                    // assign the brick start
                                    wordStart.Text.Add(ch);
                                    brickStart.Text.Add(ch);
                                    wordStart.Width = pos;
                                    brickStart.Width += f;

                                    first = false;
                                }
                                else
                                {
                                    start = false;
                                }
                            }

                            if (!start)
                            {
                                // assign the word end and the brick end
                                wordEnd.Text.Add(ch);
                                brickEnd.Text.Add(ch);
                                wordEnd.Width += f;
                                brickEnd.Width += f;
                            }
                        }

                        // process brick and word extents
                        if (wordStart.Height < brickStart.Height)
                        {
                            wordStart.Height = brickStart.Height;
                        }
                        if (wordStart.Ascent < brickStart.Ascent)
                        {
                            wordStart.Ascent = brickStart.Ascent;
                        }
                        if (wordEnd.Height < brickEnd.Height)
                        {
                            wordEnd.Height = brickEnd.Height;
                        }
                        if (wordEnd.Ascent < brickEnd.Ascent)
                        {
                            wordEnd.Ascent = brickEnd.Ascent;
                        }
                        // After one brick has been split, the remaining bricks go wholly to
                        // wordEnd.
                        start = false;
                    }
                }
                else
                {
                    // assign the word end and the brick end
                    wordEnd.Bricks.Add(brick);
                    wordEnd.Text.Add(brick.Text);
                    wordEnd.Width += brick.Width;
                    if (wordEnd.Ascent < brick.Ascent)
                    {
                        wordEnd.Ascent = brick.Ascent;
                    }
                    if (wordEnd.Height < brick.Height)
                    {
                        wordEnd.Height = brick.Height;
                    }
                }
            }
        }
        #endregion Word fit

        #endregion //helper methods
    }
}
