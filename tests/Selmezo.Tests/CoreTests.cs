/*
 * Exercises a UI component library through small in-process setups. Calc functions are run on a
 * value stack, appearances are merged and linked, a custom element tree is drawn and hit-tested,
 * and editors are driven through their elements. Each test builds its own objects, so nothing
 * passes between tests. The private classes Box, Main, Filter, TextOwner and Host are the minimal
 * elements and owners these setups need. Several tests fetch types by name from the library
 * assembly and reach non-public members through reflection. Renaming those members therefore
 * breaks the tests at run time, not at compile time.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.CalcEngine;
using Xunit;

namespace Selmezo.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Pushes each argument in order and tells the function how many entries to take, so it
        /// pops its own arguments from the top of the stack. The single value it leaves is returned
        /// as text, so error results such as #VALUE! compare the same way as numbers do.
        /// </summary>
        private static string Run(UltraCalcFunction function, params object[] args)
        {
            UltraCalcNumberStack stack = new UltraCalcNumberStack();
            foreach (object arg in args)
                stack.Push(new UltraCalcValue(arg));
            function.PerformEvaluation(stack, args.Length);
            return stack.Pop().ToString();
        }

        [Fact]
        public void BaseConversionsUseTwosComplementAndPadding()
        {
            Assert.Equal("255", Run(new UltraCalcFunctionHex2Dec(), "FF"));
            // A negative decimal is written as ten-digit two's complement, so -1 becomes ten ones;
            // the next assertion reads the same ten ones back as -1.
            Assert.Equal("1111111111", Run(new UltraCalcFunctionDec2Bin(), -1));
            Assert.Equal("-1", Run(new UltraCalcFunctionBin2Dec(), "1111111111"));
            // The second argument pads the result with leading zeros to that many places, so FF
            // becomes 00FF.
            Assert.Equal("00FF", Run(new UltraCalcFunctionDec2Hex(), 255, 4));
            // Ten binary digits hold -512 to 511; 512 would be 1000000000, which that form reads
            // as -512, so the function returns the #VALUE! error instead.
            Assert.Equal("#VALUE!", Run(new UltraCalcFunctionDec2Bin(), 512));
        }

        [Fact]
        public void MergeKeepsTheFirstValueSetAndClearsResolvedFlags()
        {
            Infragistics.Win.Appearance specific = new Infragistics.Win.Appearance();
            specific.BackColor = Color.Red;
            Infragistics.Win.Appearance general = new Infragistics.Win.Appearance();
            general.BackColor = Color.Blue;
            general.ForeColor = Color.Green;

            AppearanceData data = new AppearanceData();
            AppearancePropFlags requested = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
            // The first appearance merged supplies BackColor and clears that flag from requested,
            // leaving only ForeColor for later merges.
            specific.MergeData(ref data, ref requested);
            Assert.Equal(AppearancePropFlags.ForeColor, requested);
            // Only ForeColor is still requested, so general's Blue back colour is ignored and only
            // its Green fore colour is taken.
            general.MergeData(ref data, ref requested);

            Assert.Equal(Color.Red, data.BackColor);
            Assert.Equal(Color.Green, data.ForeColor);
            Assert.Equal(AppearancePropFlags.None, requested);
        }

        [Fact]
        public void HolderLinksToCollectionAppearanceAndClonesOwnOne()
        {
            AppearancesCollection appearances = new AppearancesCollection((IImageListProvider)null);
            Infragistics.Win.Appearance shared = appearances.Add("shared");
            shared.BackColor = Color.Red;

            AppearanceHolder holder = new AppearanceHolder();
            // The collection is set before any appearance is assigned; until then the holder
            // reports that it has none.
            holder.Collection = appearances;
            Assert.False(holder.HasAppearance);
            // Assigning an appearance from the collection stores a LinkedAppearance in its place,
            // so later changes to shared show through the holder, as the Blue back colour does
            // next.
            holder.Appearance = shared;
            Assert.True(holder.HasAppearance);
            Assert.IsType<LinkedAppearance>(holder.Appearance);
            shared.BackColor = Color.Blue;
            Assert.Equal(Color.Blue, holder.Appearance.BackColor);

            AppearanceHolder own = new AppearanceHolder();
            // A holder with no collection yields an appearance of its own when Appearance is read,
            // so this sets a colour on the holder's own object.
            own.Appearance.ForeColor = Color.Green;
            // Clone copies the owned appearance into a new object rather than sharing it, yet
            // keeps its ForeColor.
            AppearanceHolder copy = own.Clone();
            Assert.NotSame(own.Appearance, copy.Appearance);
            Assert.Equal(Color.Green, copy.Appearance.ForeColor);
        }

        /// <summary>
        /// A childless element that serves as the target for both the draw filter and the hit test.
        /// </summary>
        private class Box : UIElement
        {
            public Box(UIElement parent) : base(parent) { }
        }

        /// <summary>
        /// A root element whose draw filter is whatever the test stores in Filter, and which lays
        /// out a single Box.
        /// </summary>
        private class Main : ControlUIElementBase
        {
            public Box Child;
            public IUIElementDrawFilter Filter;
            public Main(Control control) : base(control, null) { }
            public override IUIElementDrawFilter DrawFilter { get { return this.Filter; } }
            /// <summary>
            /// Drawing calls this layout, since Child is only set after Draw. Clearing first keeps
            /// repeated layouts from piling up boxes. The Box sits 10 pixels in from the element's
            /// corner at 20 by 20; for a rect at the origin it spans (10,10) to (30,30).
            /// </summary>
            protected override void PositionChildElements()
            {
                this.ChildElements.Clear();
                this.Child = new Box(this);
                Rectangle r = this.Rect;
                this.Child.Rect = new Rectangle(r.X + 10, r.Y + 10, 20, 20);
                this.ChildElements.Add(this.Child);
            }
        }

        /// <summary>
        /// Filters only the Box's back-colour phase and counts each DrawElement call; returning
        /// true reports the phase as handled.
        /// </summary>
        private class Filter : IUIElementDrawFilter
        {
            public int Children;
            public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                return drawParams.Element is Box ? DrawPhase.BeforeDrawBackColor : DrawPhase.None;
            }
            public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                this.Children++;
                return true;
            }
        }

        [Fact]
        public void MainElementPositionsDrawsThroughFilterAndHitTests()
        {
            using (Control control = new Control())
            {
                control.Size = new Size(100, 100);
                Main main = new Main(control);
                Filter filter = new Filter();
                main.Filter = filter;
                using (Bitmap bitmap = new Bitmap(100, 100))
                using (Graphics g = Graphics.FromImage(bitmap))
                    main.Draw(g, new Rectangle(0, 0, 100, 100));

                // Only the Box asks for a phase, and only for one, so exactly one call reaches the
                // filter.
                Assert.Equal(1, filter.Children);
                // (15,15) falls inside the Box's (10,10)-(30,30), so the deepest element there is
                // the Box. (50,50) lies outside it and resolves to Main.
                Assert.Same(main.Child, main.ElementFromPoint(new Point(15, 15)));
                Assert.Same(main, main.ElementFromPoint(new Point(50, 50)));
                Assert.Same(main, main.Child.GetAncestor(typeof(Main)));
            }
        }

        [Fact]
        public void NamedReferenceProxyResolvesItsOwnNameAndReportsNewValues()
        {
            var manager = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager();
            var names = new Infragistics.Win.UltraWinCalcManager.NamedReferencesCollection(manager);
            var named = new Infragistics.Win.UltraWinCalcManager.NamedReference { Key = "Total" };
            names.Add(named);
            System.Type type = typeof(Infragistics.Win.UltraWinCalcManager.UltraCalcManager).Assembly.GetType("Infragistics.Win.UltraWinCalcManager.UltraCalcNamedReferenceProxy");
            // The proxy type is internal, so it is created by name with the manager and the named
            // reference as constructor arguments.
            var proxy = (IUltraCalcReference)System.Activator.CreateInstance(type, manager, named);
            int changes = 0;
            manager.NamedReferenceResultChanged += delegate { changes++; };

            UltraCalcValue value = new UltraCalcValue(5.0);
            proxy.Value = value;
            // Setting the same value twice raises NamedReferenceResultChanged only once, as the
            // expected count of 1 shows.
            proxy.Value = value;
            var create = type.GetMethod("CreateReference");

            Assert.Equal(1, changes);
            Assert.Equal("//Total", proxy.AbsoluteName);
            // The reference's own name with a trailing part, in a different case, resolves back to
            // the proxy itself. An unrelated name gives a reference whose value is an error.
            Assert.Same(proxy, create.Invoke(proxy, new object[] { "//total/x" }));
            Assert.True(((IUltraCalcReference)create.Invoke(proxy, new object[] { "//Other" })).Value.IsError);
        }

        [Fact]
        public void ControlContainerEditorSetsTheValuePropertyOfItsRenderingControlAndElseItsText()
        {
            // ControlContainerEditor is not public; its RendererValue setter is reached as a
            // non-public instance property.
            System.Type type = typeof(EmbeddableEditorBase).Assembly.GetType("Infragistics.Win.ControlContainerEditor", true);
            object editor = System.Activator.CreateInstance(type);
            System.Reflection.PropertyInfo rendererValue = type.GetProperty("RendererValue",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            System.Reflection.PropertyInfo renderingControl = type.GetProperty("RenderingControl");

            NumericUpDown numeric = new NumericUpDown();
            renderingControl.SetValue(editor, numeric);
            // NumericUpDown has a Value property, so the string "7" is converted and written
            // there, giving 7m.
            rendererValue.SetValue(editor, "7");
            Assert.Equal(7m, numeric.Value);

            TextBox text = new TextBox();
            renderingControl.SetValue(editor, text);
            // TextBox has no Value property, so the value goes to Text, and the number 12 appears
            // as "12".
            rendererValue.SetValue(editor, 12);
            Assert.Equal("12", text.Text);
        }

        [Fact]
        public void EditorTextBoxHandsAnUnmappedEscapeToTheFormsCancelButtonAndDropsItsCharacter()
        {
            using (Form form = new Form())
            {
                Button cancel = new Button();
                int clicks = 0;
                cancel.Click += (sender, e) => clicks++;
                form.Controls.Add(cancel);
                form.CancelButton = cancel;
                // The owner returns this form as its control; the form holds the cancel button
                // that Escape should reach.
                TextOwner owner = new TextOwner { Host = form };
                EditorWithText editor = new EditorWithText(owner);
                Host host = new Host(form);
                System.Type type = typeof(EditorWithText).Assembly.GetType("Infragistics.Win.EditorWithTextUIElement", true);
                EmbeddableUIElementBase element = (EmbeddableUIElementBase)System.Activator.CreateInstance(type,
                    host, owner, editor, null, true, true, true, false);
                host.ChildElements.Add(element);
                Assert.True(editor.EnterEditMode(element));
                EmbeddableTextBoxWithUIPermissions box = new EmbeddableTextBoxWithUIPermissions(editor);
                form.Controls.Add(box);
                int presses = 0;
                box.KeyPress += (sender, e) => presses++;
                form.Show();
                // ProcessKeyMessage is non-public and is invoked directly with hand-built key
                // messages for Escape.
                System.Reflection.MethodInfo process = typeof(EmbeddableTextBoxWithUIPermissions).GetMethod("ProcessKeyMessage",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                // The owner maps no key: Escape goes through dialog key processing to the form's cancel
                // button, and the character posted for the same key is not raised a second time.
                Assert.True((bool)process.Invoke(box, new object[] { Message.Create(box.Handle, 0x0100, (System.IntPtr)(int)Keys.Escape, System.IntPtr.Zero) }));
                Assert.Equal(1, clicks);
                Assert.True((bool)process.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (System.IntPtr)(int)Keys.Escape, System.IntPtr.Zero) }));
                // Neither message raised KeyPress on the box, so the character was not passed on.
                Assert.Equal(0, presses);
                form.Close();
            }
        }

        /// <summary>
        /// A minimal editor owner with a fixed value and host control. When Image is set, it
        /// resolves the image itself, left-aligned, and passes the rest to the base class.
        /// </summary>
        private class TextOwner : EmbeddableEditorOwnerBase
        {
            public Control Host;
            public object Value = "Hello";
            public Image Image;
            public override object GetValue(object ownerContext) { return this.Value; }
            public override Control GetControl(object ownerContext) { return this.Host; }
            public override bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
            {
                if (this.Image != null && (requestedProps & AppearancePropFlags.Image) != 0)
                {
                    appearance.Image = this.Image;
                    appearance.ImageHAlign = HAlign.Left;
                    // Clearing these flags marks them as resolved, so the base class is left only
                    // the properties still requested.
                    requestedProps &= ~(AppearancePropFlags.Image | AppearancePropFlags.ImageHAlign);
                }
                return base.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea);
            }
        }

        private class Host : ControlUIElementBase
        {
            public Host(Control control) : base(control, null) { }
        }

        [Fact]
        public void EditorWithTextElementPlacesTextBesideItsImageAndTheTextBoxWhileEditing()
        {
            using (Control control = new Control())
            using (Bitmap image = new Bitmap(16, 16))
            {
                control.Size = new Size(200, 50);
                TextOwner owner = new TextOwner { Host = control, Image = image };
                EditorWithText editor = new EditorWithText(owner);
                Host host = new Host(control);
                host.Rect = new Rectangle(0, 0, 200, 50);
                System.Type type = typeof(EditorWithText).Assembly.GetType("Infragistics.Win.EditorWithTextUIElement", true);
                EmbeddableUIElementBase element = (EmbeddableUIElementBase)System.Activator.CreateInstance(type,
                    host, owner, editor, null, true, true, true, false);
                host.ChildElements.Add(element);
                element.Rect = new Rectangle(10, 10, 100, 20);
                // The text editor shows its values with this element, and reuses it.
                Assert.IsType(type, editor.GetEmbeddableElement(host, owner, null, null));
                // Passing an existing element of the right type returns that element instead of a
                // new one.
                Assert.Same(element, editor.GetEmbeddableElement(host, owner, null, element));

                element.VerifyChildElements();
                ImageUIElement picture = (ImageUIElement)element.GetDescendant(typeof(ImageUIElement));
                EditorWithTextDisplayTextUIElement text = (EditorWithTextDisplayTextUIElement)element.GetDescendant(typeof(EditorWithTextDisplayTextUIElement));
                // The image sits a pixel in from the left; the text starts a pixel after it and takes the rest less that padding.
                Assert.Equal(11, picture.Rect.X);
                Assert.Equal(16, picture.Rect.Width);
                Assert.Equal("Hello", text.Text);
                // The element spans x 10 to 110. The image runs from 11 to 27, and the text starts
                // at 28 with width 82, which reaches the same right edge at 110.
                Assert.Equal(new Rectangle(28, 10, 82, 20), text.Rect);

                // In edit mode the text box takes the text's place, 2 pixels further in, and the text element goes.
                Assert.True(editor.EnterEditMode(element));
                element.VerifyChildElements();
                Assert.Null(element.GetDescendant(typeof(EditorWithTextDisplayTextUIElement)));
                Assert.Same(control, editor.TextBox.Parent);
                Assert.True(editor.TextBox.Visible);
                Assert.Equal("Hello", editor.TextBox.Text);
                // The text box starts at 31, three pixels after the display text's 28, and 31 plus
                // 79 ends at 110 again.
                Assert.Equal(31, editor.TextBox.Left);
                Assert.Equal(79, editor.TextBox.Width);

                editor.TextBox.Text = "World";
                // While editing, CurrentEditText follows what is typed into the text box.
                Assert.Equal("World", editor.CurrentEditText);
                Assert.True(editor.ExitEditMode(true, false));
                Assert.False(editor.TextBox.Visible);
                element.VerifyChildElements();
                // The rebuilt display text comes from the owner's GetValue, which still returns
                // the unchanged Value field.
                Assert.Equal("Hello", ((EditorWithTextDisplayTextUIElement)element.GetDescendant(typeof(EditorWithTextDisplayTextUIElement))).Text);
            }
        }
    }
}
