/*
 * Describes and draws check-box and radio-button glyphs. GlyphInfoBase holds a glyph's type, cell
 * size and description, and turns every DrawGlyph overload into one abstract call that takes a
 * GlyphDrawingInfo bundle. StandardGlyphInfo paints through
 * UIElementDrawParams.DrawControlPaintGlyph. ImageGlyphInfo instead copies one cell out of a
 * combined image grid, whose rows are value states (unchecked, checked, indeterminate) and whose
 * five columns are visual states. CheckBoxImageGlyphInfo builds that grid from fifteen separate
 * images, or takes a ready grid and derives the cell size from it. A type converter lets designers
 * persist glyphs as code, and ImageGlyphInfo round-trips through binary serialization under fixed
 * entry names.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Reflection;
using System.Security.Permissions;
using System.Text;

using Infragistics.Shared;
namespace Infragistics.Win
{
    /// <summary>
    /// Read-only bundle of everything a single DrawGlyph call needs, so subclasses override one
    /// method instead of several overloads. It is a struct with getters only, so a value cannot
    /// change after it is built.
    /// </summary>
    public struct GlyphDrawingInfo
    {
        private Graphics graphics;

        private Rectangle destRect;

        private UIElementButtonState uiElementButtonState;

        private short alphaLevel;

        private AlphaBlendMode alphaBlendMode;

        private ColorRenderMode colorRenderMode;

        private Rectangle invalidRect;

        private bool flatMode;

        /// <summary>
        /// Copies every argument as given, with no validation. A caller that has no separate dirty
        /// area passes destRect again as invalidRect, as the short DrawGlyph overload does.
        /// </summary>
        public GlyphDrawingInfo(Graphics graphics, Rectangle destRect, UIElementButtonState uiElementButtonState,
            short alphaLevel, AlphaBlendMode alphaBlendMode, ColorRenderMode colorRenderMode, Rectangle invalidRect, 
            bool flatMode)
        {
            this.graphics = graphics;
            this.destRect = destRect;
            this.uiElementButtonState = uiElementButtonState;
            this.alphaLevel = alphaLevel;
            this.alphaBlendMode = alphaBlendMode;
            this.colorRenderMode = colorRenderMode;
            this.invalidRect = invalidRect;
            this.flatMode = flatMode;
        }

        public Graphics Graphics
        {
            get { return this.graphics; }
        }

        public Rectangle DestRect
        {
            get { return this.destRect; }
        }

        public UIElementButtonState UIElementButtonState
        {
            get { return this.uiElementButtonState; }
        }

        /// <summary>
        /// Computed on every read rather than stored: XPThemes converts the element state, and the
        /// result depends on FlatMode as well as on UIElementButtonState.
        /// </summary>
        public System.Windows.Forms.ButtonState ButtonState
        {
            get { return XPThemes.ButtonStateFromElementButtonState(this.UIElementButtonState, this.FlatMode); }
        }

        public short AlphaLevel
        {
            get { return this.alphaLevel; }
        }

        public AlphaBlendMode AlphaBlendMode
        {
            get { return this.alphaBlendMode; }
        }

        public ColorRenderMode ColorRenderMode
        {
            get { return this.colorRenderMode; }
        }

        public Rectangle InvalidRect
        {
            get { return this.invalidRect; }
        }

        public bool FlatMode
        {
            get { return this.flatMode; }
        }
    }

    /// <summary>
    /// Base for every glyph description. Derived classes supply the actual drawing through the
    /// abstract DrawGlyph(GlyphDrawingInfo).
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(GlyphInfoBase.GlyphInfoTypeConverter))]
    public abstract class GlyphInfoBase : IDisposable
    {
        /// <summary>
        /// Cell size used by StandardGlyphInfo and used as the fallback when a serialized stream
        /// lacks GlyphSize.
        /// </summary>
        public static readonly Size DefaultGlyphSize = new Size(13,13);

        private Size glyphSize;

        private GlyphType glyphType;

        private string description;

        /// <summary>
        /// Lets the designer serialize a glyph as code by producing an InstanceDescriptor, either a
        /// reference to a shared static or a constructor call.
        /// </summary>
        public sealed class GlyphInfoTypeConverter : TypeConverter
        {
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                    return true;

                return base.CanConvertTo(context, destinationType);
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == null)
                    throw new ArgumentNullException("destinationType");

                // Only GlyphInfoBase values are handled here; anything else, or any other
                // destination type, falls through to the base converter at the end.
                if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is GlyphInfoBase)
                {
                    MemberInfo[] members = null;
                    // The comparisons are by reference, since value is typed as object. Only the
                    // exact shared instances on UIElementDrawParams match; an equal-looking new
                    // instance does not.
                    if (value == UIElementDrawParams.StandardCheckBoxGlyphInfo)
                        members = typeof(UIElementDrawParams).GetMember("StandardCheckBoxGlyphInfo");
                    else if (value == UIElementDrawParams.StandardRadioButtonGlyphInfo)
                        members = typeof(UIElementDrawParams).GetMember("StandardRadioButtonGlyphInfo");
                    else if (value == UIElementDrawParams.Office2007CheckBoxGlyphInfo)
                        members = typeof(UIElementDrawParams).GetMember("Office2007CheckBoxGlyphInfo");
                    else if (value == UIElementDrawParams.Office2007RadioButtonGlyphInfo)
                        members = typeof(UIElementDrawParams).GetMember("Office2007RadioButtonGlyphInfo");
                    else if (value == UIElementDrawParams.ScenicRibbonCheckBoxGlyphInfo)
                        members = typeof(UIElementDrawParams).GetMember("ScenicRibbonCheckBoxGlyphInfo");
                    else if (value == UIElementDrawParams.ScenicRibbonRadioButtonGlyphInfo)
                        members = typeof(UIElementDrawParams).GetMember("ScenicRibbonRadioButtonGlyphInfo");

                    // A matched static becomes a field reference with no arguments, so generated
                    // code points at the shared instance instead of building a copy.
                    if (members != null && 0 < members.Length)
                        return new System.ComponentModel.Design.Serialization.InstanceDescriptor(members[0], null, true);

                    ImageGlyphInfo imageGlyphInfo = value as ImageGlyphInfo;
                    if(imageGlyphInfo != null)
                    {
                        // Checked before the general case. These subclasses are rebuilt through
                        // their own (Bitmap, string) constructor, looked up on the runtime type,
                        // so the cell size is derived again from the image when the code runs.
                        if (imageGlyphInfo is CheckBoxImageGlyphInfo || imageGlyphInfo is RadioButtonImageGlyphInfo)
                        {
                            ConstructorInfo constructor = imageGlyphInfo.GetType().GetConstructor(new Type[] { typeof(Bitmap), typeof(string) });

                            return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor,
                                new object[] { imageGlyphInfo.CombinedGlyphImage, imageGlyphInfo.Description }, true);
                        }
                        else
                        {
                            // Any other ImageGlyphInfo is written as a call to the four-argument
                            // base constructor, which carries the type and size explicitly along
                            // with the combined image.
                            ConstructorInfo constructor = typeof(ImageGlyphInfo).GetConstructor(new Type[] { typeof(GlyphType), typeof(Size), typeof(Bitmap), typeof(string) });

                            if (constructor != null)
                            {
                                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor,
                                    new object[] { imageGlyphInfo.GlyphType, imageGlyphInfo.GlyphSize, imageGlyphInfo.CombinedGlyphImage, imageGlyphInfo.Description }, true);
                            }
                        }
                    }

                }
                // Reached for StandardGlyphInfo instances that are not one of the shared statics,
                // and for any ImageGlyphInfo whose constructor lookup returned null.
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        public GlyphInfoBase(GlyphType glyphType, Size glyphSize, string description)
        {
            this.glyphType = glyphType;
            this.glyphSize = glyphSize;
            this.description = description;
        }

        /// <summary>
        /// Reads entries by name in whatever order they arrive. A field whose entry is missing
        /// keeps its default, and unknown names are ignored.
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        protected GlyphInfoBase(SerializationInfo info,
                                        StreamingContext context)
        {
            SerializationInfoEnumerator data = info.GetEnumerator();
            while (data.MoveNext())
            {
                SerializationEntry entry = data.Current;

                switch (entry.Name)
                {
                    case "GlyphType":
                        this.glyphType = (GlyphType)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(GlyphType), GlyphType.CheckBox);
                        break;
                    case "GlyphSize":
                        this.glyphSize = (Size)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Size), DefaultGlyphSize);
                        break;
                    case "Description":
                        this.description = (string)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(string), string.Empty);
                        break;
                    // legacy, keep around so we do not throw an exception
                    case "CombinedGlyphImage":
                        break;
                }
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
        }

        public virtual Size GlyphSize
        {
            get
            {
                return this.glyphSize;
            }
        }

        public GlyphType GlyphType
        {
            get
            {
                return this.glyphType;
            }
        }

        /// <summary>
        /// Simplest drawing entry: fully opaque (alpha 255), color rendering, and the whole
        /// destination treated as invalid.
        /// </summary>
        public void DrawGlyph(Graphics g, Rectangle destRect, UIElementButtonState buttonState)
        {
            this.DrawGlyph(g, destRect, buttonState, 
                (short)255, ColorRenderMode.Color, destRect);
        }

        /// <summary>
        /// Fixes AlphaBlendMode.Optimized and flatMode true. Callers that need other values must
        /// build a GlyphDrawingInfo themselves and call the abstract overload.
        /// </summary>
        public void DrawGlyph(Graphics g, Rectangle destRect, UIElementButtonState buttonState,
            short alphaLevel, ColorRenderMode colorRenderMode, Rectangle invalidRect)
        {
            GlyphDrawingInfo glyphDrawingInfo = new GlyphDrawingInfo(g, destRect, 
                buttonState, alphaLevel, AlphaBlendMode.Optimized, colorRenderMode, 
                invalidRect, true);

            this.DrawGlyph(glyphDrawingInfo);
        }

        /// <summary>
        /// The single drawing hook that both overloads above end in. Implementations read all their
        /// inputs from the struct.
        /// </summary>
        public abstract void DrawGlyph(GlyphDrawingInfo glyphDrawingInfo);

        /// <summary>
        /// Falls back to the type name when no description was supplied, so designers and lists
        /// always show some text.
        /// </summary>
        public override string ToString()
        {
            if (this.description != null)
                return this.description;
            else
                return base.ToString ();
        }

        /// <summary>
        /// Empty here. It is virtual so ImageGlyphInfo can release its bitmap, and the explicit
        /// interface method below forwards to it, so a using block reaches the override.
        /// </summary>
        public virtual void Dispose()
        {
        }

        void IDisposable.Dispose()
        {
            this.Dispose();
        }
    }

    /// <summary>
    /// Glyph drawn by the shared UIElementDrawParams painting routine instead of from images; the
    /// cell size is always DefaultGlyphSize.
    /// </summary>
    public class StandardGlyphInfo : GlyphInfoBase
    {
        /// <summary>
        /// Internal, so only this assembly creates instances; the description comes from a resource
        /// string.
        /// </summary>
        internal StandardGlyphInfo(GlyphType glyphType) : base (glyphType, DefaultGlyphSize, SR.GetString("StandardGlyphInfo_Default_Description")) { }

        public override void DrawGlyph(GlyphDrawingInfo glyphDrawingInfo)
        {
            UIElementDrawParams.ControlPaintGlyph controlPaintGlyph;
            // For CheckBox only the StateButtonDown flag decides checked versus unchecked; the
            // Indeterminate flag is not consulted on this path.
            switch (this.GlyphType)
            {
                case GlyphType.CheckBox:
                    controlPaintGlyph = (UIElementButtonState.StateButtonDown == (UIElementButtonState.StateButtonDown & glyphDrawingInfo.UIElementButtonState))
                        ? UIElementDrawParams.ControlPaintGlyph.CheckedCheckBox
                        : UIElementDrawParams.ControlPaintGlyph.UncheckedCheckBox;
                    break;
                case GlyphType.RadioButton:
                    controlPaintGlyph = UIElementDrawParams.ControlPaintGlyph.RadioButton;
                    break;
                // Any GlyphType other than CheckBox and RadioButton is drawn as the mixed
                // (indeterminate) check box.
                default:
                    controlPaintGlyph = UIElementDrawParams.ControlPaintGlyph.MixedCheckBox;
                    break;
            }

            // Pressed, hot and disabled looks come from ButtonState, which is derived from the
            // element state and FlatMode, not from the glyph choice above.
            UIElementDrawParams.DrawControlPaintGlyph(glyphDrawingInfo.Graphics, controlPaintGlyph, glyphDrawingInfo.DestRect,
                glyphDrawingInfo.ButtonState, glyphDrawingInfo.AlphaLevel, glyphDrawingInfo.AlphaBlendMode,
                glyphDrawingInfo.InvalidRect, glyphDrawingInfo.ColorRenderMode, glyphDrawingInfo.FlatMode);
        }
    }

    /// <summary>
    /// Draws from one combined bitmap that holds every state. For a 13x13 check box the grid is
    /// 65x39: five columns of 13 and three rows of 13.
    /// </summary>
    [Serializable]
    public class ImageGlyphInfo : GlyphInfoBase, ISerializable
    {
        /// <summary>
        /// May be null until first read. CombinedGlyphImage then creates a blank grid, and Dispose
        /// releases whichever image is held.
        /// </summary>
        private Image combinedGlyphImage;

        /// <summary>
        /// Cached source rectangle of one cell at origin, filled lazily by GlyphRect.
        /// </summary>
        private Rectangle glyphRect = Rectangle.Empty;

        /// <summary>
        /// Uses a resource string as the description when the caller gives none.
        /// </summary>
        public ImageGlyphInfo(GlyphType glyphType, Size glyphSize, Bitmap combinedGlyphImage) : this(glyphType, glyphSize, combinedGlyphImage, SR.GetString("ImageGlyphInfo_Default_Description")) { }

        public ImageGlyphInfo(GlyphType glyphType, Size glyphSize, Bitmap combinedGlyphImage, string description) : base(glyphType, glyphSize, description)
        {
            InitializeFrom(combinedGlyphImage);            
        }

        /// <summary>
        /// The base constructor has already set GlyphType and GlyphSize by the time this body runs.
        /// InitializeFrom depends on that, because it checks the image against a size computed from
        /// both.
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        protected ImageGlyphInfo(SerializationInfo info,
                                        StreamingContext context) : base(info, context)
        {
            SerializationInfoEnumerator data = info.GetEnumerator();
            while (data.MoveNext())
            {
                SerializationEntry entry = data.Current;

                switch (entry.Name)
                {
                    case "CombinedGlyphImage":

                        // The image goes through the same size check as the public constructors,
                        // so a stream whose image does not match its stored type and size throws.
                        Image combinedGlyphImage = (Image)Shared.Serialization.Utils.DeserializeObjectProperty(entry);

                        InitializeFrom(combinedGlyphImage);
                        break;

                    // Already consumed by the base constructor; listed so they are skipped
                    // explicitly.
                    case "GlyphType":
                    case "GlyphSize":
                    case "Description":
                        break;
                }
            }
        }

        /// <summary>
        /// Rectangle of one cell at (0,0), used as the source or destination when copying a single
        /// glyph. If GlyphSize is 0x0 the cached rectangle stays empty, so it is recomputed on each
        /// read.
        /// </summary>
        private Rectangle GlyphRect
        {
            get
            {
                if (this.glyphRect.IsEmpty)
                    this.glyphRect = new Rectangle(0, 0, this.GlyphSize.Width, this.GlyphSize.Height);

                return this.glyphRect;
            }
        }

        /// <summary>
        /// Number of value-state rows in the grid. Radio buttons have no indeterminate row, and any
        /// other type is treated like a check box.
        /// </summary>
        internal int RowCount
        {
            get 
            {
                switch(this.GlyphType)
                {
                    case GlyphType.CheckBox:
                        return 3; // unchecked = 0, checked = 1, indeterminate = 2

                    case GlyphType.RadioButton:
                        return 2; // unchecked = 0, checked = 1

                    default:
                        return 3;
                }
            }
        }

        /// <summary>
        /// Number of columns in the grid. It must stay in step with the literal 5 used in
        /// CalculateGlyphSizeFromCombinedGlyphImage and CombineGlyphImages.
        /// </summary>
        private static readonly int visualStateCount = 5; // inactive, normal, mouseover, mousedown, mousedownandover

        /// <summary>
        /// Created on first read when no image was supplied, so drawing and serialization always
        /// have a full-size grid to use.
        /// </summary>
        internal Image CombinedGlyphImage
        {
            get
            {
                if (this.combinedGlyphImage == null)
                {
                    // Sized from GlyphSize times columns and rows, then cleared to the window
                    // color, so every cell starts blank. For a 13x13 radio button this is 65x26.
                    this.combinedGlyphImage = new Bitmap(this.GlyphSize.Width * visualStateCount, this.GlyphSize.Height * this.RowCount);
                    using (Graphics g = Graphics.FromImage(this.combinedGlyphImage))
                    {
                        g.Clear(SystemColors.Window);
                    }
                }
                return this.combinedGlyphImage;
            }
        }

        /// <summary>
        /// Accepts null, which leaves the grid to be created lazily. A non-null image must match
        /// the grid size exactly, or an ArgumentException is thrown and the field is not changed.
        /// </summary>
        private void InitializeFrom(Image combinedGlyphImage)
        {
           try
            {
                // Despite its name this is the full grid size, not one cell. For a 16x16 check box
                // it is 80x48.
                Size glyphSize = new Size(this.GlyphSize.Width * visualStateCount, this.GlyphSize.Height * this.RowCount);

                if (combinedGlyphImage != null)
                {
                    if (combinedGlyphImage.Size.Width != glyphSize.Width ||
                        combinedGlyphImage.Size.Height != glyphSize.Height)
                        throw new ArgumentException(string.Format("The specified image is the wrong size. The correct image size is {0}. The actual image size is {1}.", glyphSize.ToString(), combinedGlyphImage.Size.ToString()), "combinedGlyphImage");
                }
                this.combinedGlyphImage = combinedGlyphImage;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a new bitmap holding just the cell for the given state. The caller owns it and
        /// should dispose it.
        /// </summary>
        public Bitmap GetGlyphImage(UIElementButtonState buttonState)
        {
            Rectangle storageRect = this.GetStorageRect(buttonState);
            
            // Cleared to the window color first, so transparent pixels in the cell show that color
            // in the copy.
            Bitmap returnValue = new Bitmap(this.GlyphSize.Width, this.GlyphSize.Height);

            Graphics g = Graphics.FromImage(returnValue);
            try
            {
                g.Clear(SystemColors.Window);
                // Reading CombinedGlyphImage here may create a blank grid when none was supplied,
                // and the result is then a blank cell.
                g.DrawImage(this.CombinedGlyphImage, this.GlyphRect, storageRect, GraphicsUnit.Pixel);
            }
            finally
            {
                g.Dispose();
            }

            return returnValue;
        }

        /// <summary>
        /// Saves the combined image.
        /// </summary>
        public void SaveCombinedImage(string fileName)
        {
            // Saves the whole grid as a BMP file, using the lazily created blank grid if no image
            // was set.
            this.CombinedGlyphImage.Save(fileName, ImageFormat.Bmp);
        }

        /// <summary>
        /// Works backwards from a combined grid to one cell's size, using the same row rule as
        /// RowCount and the fixed five columns. Example: an 80x48 check-box grid gives 16x16, and a
        /// 65x26 radio-button grid gives 13x13.
        /// </summary>
        internal static Size CalculateGlyphSizeFromCombinedGlyphImage(GlyphType glyphType, Bitmap combinedGlyphImage)
        {
            try
            {
                int rowCount; // 3 (Unchecked,Checked,Indeterminate) or 2 (Unchecked,Checked)
                int columnCount = 5; // Disabled,Normal,MouseOver,MouseDown,MouseDownAndOver

                switch (glyphType)
                {
                    case GlyphType.CheckBox:
                        rowCount = 3; 
                        break;

                    case GlyphType.RadioButton:
                        rowCount = 2;
                        break;

                    default:
                        rowCount = 3;
                        break;
                }

                // A null image makes this line throw, and the catch below then turns it into the
                // fallback size.
                Size fullSize = combinedGlyphImage.Size;

                if (0 != fullSize.Width % columnCount)
                {
                    throw new ArgumentException(string.Format("The specified image is not a valid width. The width must be evenly divisible by the number of visual states for the glyph: ({0})", columnCount.ToString()), "combinedGlyphImage");
                }

                if (0 != fullSize.Height % rowCount)
                {
                    throw new ArgumentException(string.Format("The specified image is not a valid height. The width must be evenly divisible by the number of value states for the glyph: ({0})", rowCount.ToString()), "combinedGlyphImage");
                }

                // Integer division is exact here, because the two checks above reject any
                // remainder.
                int glyphWidth = fullSize.Width / columnCount;
                int glyphHeight = fullSize.Height / rowCount;
                
                return new Size(glyphWidth, glyphHeight);
            }
            catch
            {
                // Every exception inside the try, including the divisibility checks, ends here, so
                // callers receive 16x16 instead of an error.
                return new Size(16, 16); // just to have something here.
            }

        }

        /// <summary>
        /// Assembles a grid from a [row, column] image array, where row is the value state and
        /// column is the visual state. The returned bitmap is new and owned by the caller.
        /// </summary>
        internal static Bitmap CombineGlyphImages(Size glyphSize, GlyphType glyphType, Image[,] images)
        {
            int rowCount; // 3 (Unchecked,Checked,Indeterminate) or 2 (Unchecked,Checked)
            const int columnCount = 5; // Disabled,Normal,MouseOver,MouseDown,MouseDownAndOver

            switch (glyphType)
            {
                case GlyphType.CheckBox:
                    rowCount = 3;
                    break;

                case GlyphType.RadioButton:
                    rowCount = 2;
                    break;

                default:
                    rowCount = 3;
                    break;
            }

            // The array must be exactly rowCount by 5. A 3x5 array passed for a radio button is
            // rejected, not trimmed.
            int dimension0 = images.GetLength(0);
            int dimension1 = images.GetLength(1);

            if (dimension0 != rowCount)
                throw new ArgumentException(string.Concat("The images array contains an incorrect number of rows. ", Environment.NewLine, "\tActual rows: '", dimension0, "'", Environment.NewLine, "\tExpected rows: '", rowCount, "'"));

            if (dimension1 != columnCount)
                throw new ArgumentException(string.Concat("The images array contains an incorrect number of columns. ", Environment.NewLine, "\tActual columns: '", dimension1, "'", Environment.NewLine, "\tExpected columns: '", columnCount, "'"));

            // Example: a 13x13 glyph with a 3x5 array gives a 65x39 bitmap.
            Bitmap combinedImage = new Bitmap(glyphSize.Width * dimension1, glyphSize.Height * dimension0);
            // Only the top-left glyphSize area of each source image is copied, so larger images
            // are cropped to the cell.
            Rectangle src = new Rectangle(Point.Empty, glyphSize);

            try
            {
                using (Graphics gfx = Graphics.FromImage(combinedImage))
                {
                    // Cleared to transparent, so a cell whose image is null stays empty.
                    gfx.Clear(Color.Transparent);

                    for (int r = 0; r < dimension0; ++r)
                        for (int c = 0; c < dimension1; ++c)
                        {
                            Image image = images[r, c];

                            // Null entries are allowed and skipped.
                            if (image != null)
                            {
                                if (glyphSize.Width != glyphSize.Width ||
                                    glyphSize.Height != glyphSize.Height)
                                    throw new ArgumentException("All images in the images array must be the same size as specified by glyphSize.");

                                // Row r and column c map to pixel offset (c * width, r * height),
                                // the same layout GetStorageRect uses for drawing.
                                Rectangle dest = GetStorageRect(r, c, glyphSize);
                                gfx.DrawImage(image, dest, src, GraphicsUnit.Pixel);
                            }
                        }
                }
            }
            catch
            {
                if (combinedImage != null)
                    combinedImage.Dispose();
            }

            return combinedImage;
        }

        /// <summary>
        /// Maps an element state to a grid cell. The tests run in a fixed order: Inactive wins over
        /// every mouse flag, then MouseDownAndOver, MouseDown and MouseOver, and the normal column
        /// is the fallback. Example: Inactive with StateButtonDown on a 13x13 glyph gives row 1,
        /// column 0, which is the rectangle (0,13,13,13).
        /// </summary>
        private Rectangle GetStorageRect(UIElementButtonState buttonState)
        {
            // get visualState
            int visualState = -1;

            if ((buttonState & UIElementButtonState.Inactive) == UIElementButtonState.Inactive)
                visualState = 0;
            else if ((buttonState & UIElementButtonState.MouseDownAndOver) == UIElementButtonState.MouseDownAndOver)
                visualState = 4;
            else if ((buttonState & UIElementButtonState.MouseDown) == UIElementButtonState.MouseDown)
                visualState = 3;
            else if ((buttonState & UIElementButtonState.MouseOver) == UIElementButtonState.MouseOver)
                visualState = 2;
            else
                visualState = 1;

            int valueState = -1;
            
            // Indeterminate takes priority over StateButtonDown when both are set.
            if ((buttonState & UIElementButtonState.Indeterminate) == UIElementButtonState.Indeterminate)
                valueState = 2;
            else if ((buttonState & UIElementButtonState.StateButtonDown) == UIElementButtonState.StateButtonDown)
                valueState = 1;
            else
                valueState = 0;

            // A radio button has no row 2, so an indeterminate state falls back to the unchecked
            // row instead of reading outside the image.
            if (valueState >= this.RowCount)
                valueState = 0;

            return GetStorageRect(valueState, visualState, this.GlyphSize);
        }

        /// <summary>
        /// Pixel rectangle of a cell from its row and column. Example: row 2, column 3 with 16x16
        /// cells starts at (48,32).
        /// </summary>
        private static Rectangle GetStorageRect(int row, int col, Size glyphSize)
        {
            return new Rectangle(glyphSize.Width * col, glyphSize.Height * row, glyphSize.Width, glyphSize.Height);
        }

        /// <summary>
        /// Fills one cell of the grid with the window color. This writes into the shared combined
        /// image, so every later draw of that state sees the change.
        /// </summary>
        private void EraseGlyph(UIElementButtonState buttonState)
        {
            Rectangle storageRect = this.GetStorageRect(buttonState);

            Graphics g = Graphics.FromImage(this.CombinedGlyphImage);
            try
            {
                g.FillRectangle(SystemBrushes.Window, storageRect);
            }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// Replaces one cell of the grid. A non-null glyph must exactly match GlyphSize, and null
        /// just blanks the cell.
        /// </summary>
        private void SetGlyphImage(UIElementButtonState buttonState, Bitmap glyph)
        {
            if (glyph != null &&
                (glyph.Size.Width != this.GlyphSize.Width ||
                glyph.Size.Height != this.GlyphSize.Height))
                throw new ArgumentException(string.Format("The specified image is the wrong size. The correct image size is {0}. The actual image size is {1}.", this.GlyphSize.ToString(), glyph.Size.ToString()), "glyph");

            // The cell is erased before drawing, so transparent pixels in the new glyph do not
            // blend with the old one.
            this.EraseGlyph(buttonState);

            Rectangle storageRect = this.GetStorageRect(buttonState);

            if (glyph == null)
                return;

            Graphics g = Graphics.FromImage(this.CombinedGlyphImage);
            try
            {
                g.DrawImage(glyph, storageRect, this.GlyphRect, GraphicsUnit.Pixel);
            }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// Releases the grid image, including one created lazily by CombinedGlyphImage.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (this.combinedGlyphImage != null)
                this.combinedGlyphImage.Dispose();
        }

        /// <summary>
        /// Draws by handing the whole grid and the chosen cell's source rectangle to
        /// DrawUtility.DrawImage, together with alpha, destination, invalid area and color mode; no
        /// per-cell bitmap is made.
        /// </summary>
        public override void DrawGlyph(GlyphDrawingInfo glyphDrawingInfo)
        {
            Rectangle storageRect = this.GetStorageRect(glyphDrawingInfo.UIElementButtonState);

            DrawUtility.DrawImage(glyphDrawingInfo.Graphics, this.CombinedGlyphImage, glyphDrawingInfo.AlphaLevel,
                glyphDrawingInfo.DestRect, storageRect, glyphDrawingInfo.InvalidRect, null, false, 
                glyphDrawingInfo.ColorRenderMode);
        }

        /// <summary>
        /// Writes the same four entry names that the deserialization constructors read. Renaming
        /// any of them breaks round-tripping of existing data.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "GlyphType", this.GlyphType);
            Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "GlyphSize", this.GlyphSize);
            // Reading the property here means an instance built without an image serializes a
            // blank grid and not null.
            Infragistics.Shared.Serialization.Utils.SerializeObjectProperty(info, "CombinedGlyphImage", this.CombinedGlyphImage);
            Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Description", this.Description);
        }
    }

    /// <summary>
    /// Image glyph fixed to the CheckBox type, with three value rows, and shortcuts to each cell's
    /// bitmap.
    /// </summary>
    [Serializable]
    public class CheckBoxImageGlyphInfo : ImageGlyphInfo
    {
        /// <summary>
        /// Builds the 3x5 grid from fifteen images named by visual state then value state. Any of
        /// them may be null and leaves that cell transparent, and glyphSize must cover the part of
        /// each image to show.
        /// </summary>
        public CheckBoxImageGlyphInfo(Size glyphSize, 
            Image disabledUnchecked, Image disabledChecked, Image disabledIndeterminate, 
            Image normalUnchecked, Image normalChecked, Image normalIndeterminate,
            Image mouseOverUnchecked, Image mouseOverChecked, Image mouseOverIndeterminate,
            Image mouseDownUnchecked, Image mouseDownChecked, Image mouseDownIndeterminate,
            Image mouseDownAndOverUnchecked, Image mouseDownAndOverChecked, Image mouseDownAndOverIndeterminate):
            base(GlyphType.CheckBox, glyphSize, 
            CombineGlyphImages(glyphSize, GlyphType.CheckBox, disabledUnchecked, disabledChecked, disabledIndeterminate, normalUnchecked, normalChecked, normalIndeterminate, mouseOverUnchecked, mouseOverChecked, mouseOverIndeterminate, mouseDownUnchecked, mouseDownChecked, mouseDownIndeterminate, mouseDownAndOverUnchecked, mouseDownAndOverChecked, mouseDownAndOverIndeterminate), 
                  SR.GetString("CheckBoxImageGlyphInfo_Default_Description"))
        {
        }

        public CheckBoxImageGlyphInfo(Size glyphSize,
            Image disabledUnchecked, Image disabledChecked, Image disabledIndeterminate,
            Image normalUnchecked, Image normalChecked, Image normalIndeterminate,
            Image mouseOverUnchecked, Image mouseOverChecked, Image mouseOverIndeterminate,
            Image mouseDownUnchecked, Image mouseDownChecked, Image mouseDownIndeterminate,
            Image mouseDownAndOverUnchecked, Image mouseDownAndOverChecked, Image mouseDownAndOverIndeterminate, 
            string description) :
            base(GlyphType.CheckBox, glyphSize, 
            CombineGlyphImages(glyphSize, GlyphType.CheckBox, disabledUnchecked, disabledChecked, disabledIndeterminate, normalUnchecked, normalChecked, normalIndeterminate, mouseOverUnchecked, mouseOverChecked, mouseOverIndeterminate, mouseDownUnchecked, mouseDownChecked, mouseDownIndeterminate, mouseDownAndOverUnchecked, mouseDownAndOverChecked, mouseDownAndOverIndeterminate),
                  description)
        {
        }

        /// <summary>
        /// Takes a ready grid and derives the cell size from it. A grid whose width is not
        /// divisible by 5 or whose height is not divisible by 3 gets the 16x16 fallback, and the
        /// base size check then rejects it unless it is 80x48.
        /// </summary>
        public CheckBoxImageGlyphInfo(Bitmap combinedGlyphImage, string description) :
            base(GlyphType.CheckBox,
                 CalculateGlyphSizeFromCombinedGlyphImage(GlyphType.CheckBox, combinedGlyphImage),
                 combinedGlyphImage,
                 description)
        {
        }

        /// <summary>
        /// The base constructors already read every entry, so this loop only walks the entries
        /// without taking anything from them.
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        protected CheckBoxImageGlyphInfo(SerializationInfo info,
                                        StreamingContext context) : base(info, context)
        {
            SerializationInfoEnumerator data = info.GetEnumerator();
            while (data.MoveNext())
            {
                SerializationEntry entry = data.Current;

                switch (entry.Name)
                {
                    case "CombinedGlyphImage":
                    case "GlyphType":
                    case "GlyphSize":
                    case "Description":
                        break;
                }
            }
        }

        private static Bitmap CombineGlyphImages(Size glyphSize, GlyphType glyphType,
            Image disabledUnchecked, Image disabledChecked, Image disabledIndeterminate,
            Image normalUnchecked, Image normalChecked, Image normalIndeterminate,
            Image mouseOverUnchecked, Image mouseOverChecked, Image mouseOverIndeterminate,
            Image mouseDownUnchecked, Image mouseDownChecked, Image mouseDownIndeterminate,
            Image mouseDownAndOverUnchecked, Image mouseDownAndOverChecked, Image mouseDownAndOverIndeterminate)
        {
            // Row index is the value state (0 unchecked, 1 checked, 2 indeterminate) and column
            // index is the visual state (0 disabled to 4 pressed and over), the layout that
            // GetStorageRect reads back.
            Image[,] images = new Image[3, 5];

            images[0, 0] = disabledUnchecked;
            images[1, 0] = disabledChecked;
            images[2, 0] = disabledIndeterminate;
            images[0, 1] = normalUnchecked;
            images[1, 1] = normalChecked;
            images[2, 1] = normalIndeterminate;
            images[0, 2] = mouseOverUnchecked;
            images[1, 2] = mouseOverChecked;
            images[2, 2] = mouseOverIndeterminate;
            images[0, 3] = mouseDownUnchecked;
            images[1, 3] = mouseDownChecked;
            images[2, 3] = mouseDownIndeterminate;
            images[0, 4] = mouseDownAndOverUnchecked;
            images[1, 4] = mouseDownAndOverChecked;
            images[2, 4] = mouseDownAndOverIndeterminate;

            // Hands the array to the shared ImageGlyphInfo routine, which checks its dimensions
            // and draws each image into place.
            return CombineGlyphImages(glyphSize, glyphType, images);
        }

        #region State-Specific Properties

        /// <summary>
        /// Each of these properties builds a new bitmap on every read through GetGlyphImage, so
        /// callers should dispose what they get. The cell chosen follows GetStorageRect's flag
        /// order.
        /// </summary>
        public Bitmap CheckedDisabled { get { return GetGlyphImage(UIElementButtonState.Inactive | UIElementButtonState.StateButtonDown); } }
        public Bitmap CheckedNormal { get { return GetGlyphImage(UIElementButtonState.StateButtonDown); } }
        public Bitmap CheckedMouseOver { get { return GetGlyphImage(UIElementButtonState.MouseOver | UIElementButtonState.StateButtonDown); } }
        public Bitmap CheckedPressed { get { return GetGlyphImage(UIElementButtonState.MouseDown | UIElementButtonState.StateButtonDown); } }
        public Bitmap CheckedPressedAndOver { get { return GetGlyphImage(UIElementButtonState.MouseDown | UIElementButtonState.MouseOver | UIElementButtonState.StateButtonDown); } }

        public Bitmap UncheckedDisabled { get { return GetGlyphImage(UIElementButtonState.Inactive); } }
        /// <summary>
        /// Passing no flags selects row 0 (unchecked) and column 1 (normal).
        /// </summary>
        public Bitmap UncheckedNormal { get { return GetGlyphImage(0); } }
        public Bitmap UncheckedMouseOver { get { return GetGlyphImage(UIElementButtonState.MouseOver); } }
        public Bitmap UncheckedPressed{ get { return GetGlyphImage(UIElementButtonState.MouseDown); } }
        public Bitmap UncheckedPressedAndOver { get { return GetGlyphImage(UIElementButtonState.MouseDownAndOver); } }

        public Bitmap IndeterminateDisabled { get { return GetGlyphImage(UIElementButtonState.Inactive | UIElementButtonState.Indeterminate); } }
        public Bitmap IndeterminateNormal { get { return GetGlyphImage(UIElementButtonState.Indeterminate); } }
        public Bitmap IndeterminateMouseOver { get { return GetGlyphImage(UIElementButtonState.MouseOver | UIElementButtonState.Indeterminate); } }
        public Bitmap IndeterminatePressed { get { return GetGlyphImage(UIElementButtonState.MouseDown | UIElementButtonState.Indeterminate); } }
        public Bitmap IndeterminatePressedAndOver { get { return GetGlyphImage(UIElementButtonState.MouseDown | UIElementButtonState.MouseOver | UIElementButtonState.Indeterminate); } }

        #endregion State-Specific Properties
    }
}
