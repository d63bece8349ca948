/*
 * Edits one HTML table cell's properties in a modal dialog. The Element setter loads a
 * TableCellElement into the controls. It reads background colour, width, height and the two flags
 * from the element's properties, and it finds border size, border colour and both alignments by
 * searching the element's CSSStyle text. The Element getter goes the other way: it resets the
 * element's styles, writes the control values back into that same object and rebuilds CSSStyle
 * from scratch. Element must be set before the getter is read, because the getter dereferences the
 * stored element without a null check. On Load the value editors are lined up in one column, and
 * the width and height controls shift by the same amount.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Management;
using System.Net.Mail;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using SpiceLogic.HtmlEditorControl.Domain.BOs.Entities;
using SpiceLogic.HtmlEditorControl.Domain.Dialogs;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Cell properties dialog.
    /// </summary>
    public partial class FormTableCellProperties : LocalizableForm, ITableCellDialog
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>The cell element being edited, as the editor gave it.</summary>
        private TableCellElement m_element;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        /// <summary>
        /// The designer gives this button DialogResult.OK and makes it the form's AcceptButton, so
        /// Enter or a click closes a modal showing with OK.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxLayout;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorVerticalAlignment;
        private Infragistics.Win.Misc.UltraLabel ultraLabelVerticalAlignment;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorHorizontalAlignment;
        private Infragistics.Win.Misc.UltraLabel ultraLabelHorizontalAlignment;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBackground;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBackground;
        private Infragistics.Win.Misc.UltraLabel ultraLabelBackgroundColor;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBorders;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBorder;
        private Infragistics.Win.Misc.UltraLabel ultraLabelBorderColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabelBorderSize;
        /// <summary>
        /// The designer limits this editor to 0 through 50. Its designer value of 5 is replaced by
        /// 0 whenever Element is set to a non-null cell.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorBorderSize;
        /// <summary>
        /// Its Checked state is copied straight to OverrideSettingsToAllCells. This dialog does
        /// nothing else with it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorOverrideAll;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorNoWrap;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorHeightUnits;
        /// <summary>
        /// Height and width editors both allow 0 through 5000 and spin in steps of 5.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorHeight;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorSpecifyHeight;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorWidthUnits;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorWidth;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorSpecifyWidth;

        /// <summary>
        /// InitializeComponent must run first, because InitializeStrings indexes into the combo
        /// item lists that it creates.
        /// </summary>
        public FormTableCellProperties()
        {
            InitializeComponent();
            InitializeStrings();
        }

        /// <summary>
        /// Some strings like button labels, window title etc.
        /// </summary>
        protected override void InitializeStrings()
        {
            // When localization is not ready, the designer's English texts stay in place.
            if (!SR.IsInitialized) return;

            ultraButtonCancel.Text = SR.GetString("CANCEL");
            ultraButtonOK.Text = SR.GetString("OK");
            ultraGroupBoxBackground.Text = SR.GetString("CELL_BACKGROUND");
            ultraLabelBackgroundColor.Text = SR.GetString("COLOR_LABEL");
            ultraGroupBoxBorders.Text = SR.GetString("CELL_BORDERS");
            ultraLabelBorderColor.Text = SR.GetString("COLOR_LABEL");
            ultraLabelBorderSize.Text = SR.GetString("SIZE_PIXELS_LABEL");
            ultraGroupBoxLayout.Text = SR.GetString("CELL_LAYOUT");
            ultraCheckEditorOverrideAll.Text = SR.GetString("APPLY_SETTINGS_TO_ALL_CELLS");
            ultraCheckEditorNoWrap.Text = SR.GetString("NO_WRAP");

            // Item indexes follow the AddRange order in InitializeComponent: Pixels, then Percent.
            ultraComboEditorHeightUnits.Items[0].DisplayText = SR.GetString("PIXELS");
            ultraComboEditorHeightUnits.Items[1].DisplayText = SR.GetString("PERCENT");
            // Text is set to the same localized string as item 0's display text, so the box shows
            // the Pixels entry under its translated name.
            ultraComboEditorHeightUnits.Text = SR.GetString("PIXELS");

            ultraCheckEditorSpecifyHeight.Text = SR.GetString("SPECIFY_HEIGHT_LABEL");

            ultraComboEditorWidthUnits.Items[0].DisplayText = SR.GetString("PIXELS");
            ultraComboEditorWidthUnits.Items[1].DisplayText = SR.GetString("PERCENT");
            ultraComboEditorWidthUnits.Text = SR.GetString("PIXELS");

            ultraCheckEditorSpecifyWidth.Text = SR.GetString("SPECIFY_WIDTH_LABEL");

            // Vertical items are ordered Default, Top, Middle, Baseline, Bottom, so the index here
            // must follow that order.
            ultraComboEditorVerticalAlignment.Items[0].DisplayText = SR.GetString("DEFAULT");
            ultraComboEditorVerticalAlignment.Items[1].DisplayText = SR.GetString("TOP");
            ultraComboEditorVerticalAlignment.Items[2].DisplayText = SR.GetString("MIDDLE");
            ultraComboEditorVerticalAlignment.Items[3].DisplayText = SR.GetString("BASELINE");
            ultraComboEditorVerticalAlignment.Items[4].DisplayText = SR.GetString("BOTTOM");
            ultraComboEditorVerticalAlignment.Text = SR.GetString("DEFAULT");
            ultraLabelVerticalAlignment.Text = SR.GetString("VERTICAL_ALIGNMENT_LABEL");

            // Horizontal items are ordered Default, Left, Right, Center, Justify.
            ultraComboEditorHorizontalAlignment.Items[0].DisplayText = SR.GetString("DEFAULT");
            ultraComboEditorHorizontalAlignment.Items[1].DisplayText = SR.GetString("LEFT");
            ultraComboEditorHorizontalAlignment.Items[2].DisplayText = SR.GetString("RIGHT");
            ultraComboEditorHorizontalAlignment.Items[3].DisplayText = SR.GetString("CENTER");
            ultraComboEditorHorizontalAlignment.Items[4].DisplayText = SR.GetString("JUSTIFY");
            ultraComboEditorHorizontalAlignment.Text = SR.GetString("DEFAULT");
            ultraLabelHorizontalAlignment.Text = SR.GetString("HORIZONAL_ALIGNMENT_LABEL");

            // The window title is set last, after every control text has been localized.
            this.Text = SR.GetString("CELL_PROPERTIES");
        }

        /// <summary>
        /// Gets or sets cell element for which to show the properties. 
        /// </summary>
        public TableCellElement Element
        {
            // The getter mutates the element passed to the setter and returns that same instance.
            // Each read resets and rewrites its styles again. Width and height are written only
            // when their "Specify" box is ticked and a unit is selected; otherwise they keep
            // whatever the element holds after ResetStyles.
            get
            {
                // Clear the element's existing styles first, so the rest of this getter rebuilds
                // them from the controls alone.
                m_element.ResetStyles();

                //set background color
                if (ultraColorPickerBackground.Value == null)
                    m_element.BgColor = null;
                else
                {
                    // The picker's Value holds a Color whenever it is not null.
                    Color bgcolor = (Color)ultraColorPickerBackground.Value;
                    // For a colour that is not a named colour, ColorTranslator.ToHtml gives
                    // "#RRGGBB". For example, ARGB (255, 255, 0, 0) gives "#FF0000". A named
                    // colour is written by its name instead.
                    m_element.BgColor = ColorTranslator.ToHtml(bgcolor);
                }

                //create style for borders
                int borderSize = Convert.ToInt32(ultraNumericEditorBorderSize.Value);
                // Despite its name, this string collects the whole inline style: borders, then
                // text-align, then vertical-align.
                string borderCss = "";
                // A size of 0 writes no border declarations at all.
                if (borderSize > 0)
                {
                    // Each of the four sides gets the same declaration. For example, size 2 with
                    // no colour gives "border-bottom: 2px solid; border-left: 2px solid;
                    // border-top: 2px solid; border-right: 2px solid; ".
                    foreach (string side in new string[] { "bottom", "left", "top", "right" })
                    {
                        borderCss += "border-" + side + ": ";
                        // With no border colour chosen, the colour token is left out and only
                        // width and style are written.
                        if (ultraColorPickerBorder.Value != null)
                        {
                            Color bordercolor = (Color)ultraColorPickerBorder.Value;
                            // The colour token comes before the width, for example "border-left:
                            // #FF0000 2px solid; ".
                            borderCss += ColorTranslator.ToHtml(bordercolor) + " ";
                        }

                        // The line style is always "solid". The setter does not read it back.
                        borderCss += string.Format("{0}px solid; ", borderSize);
                    }
                }

                //create style for horizontal alignment
                if (ultraComboEditorHorizontalAlignment.Value != null)
                {
                    // These case labels must match the DataValue strings of the combo items set in
                    // InitializeComponent. "Default" matches no case, so nothing is written for
                    // it.
                    switch (ultraComboEditorHorizontalAlignment.Value.ToString())
                    {
                        // Alignment is written twice: as the element's HorizontalAlign property
                        // and as a CSS declaration. "Default" touches neither, so the element
                        // keeps whatever ResetStyles left.
                        case "Left": m_element.HorizontalAlign = "left"; borderCss += "TEXT-ALIGN: left; "; break;
                        case "Center": m_element.HorizontalAlign = "center"; borderCss += "TEXT-ALIGN: center; "; break;
                        case "Right": m_element.HorizontalAlign = "right"; borderCss += "TEXT-ALIGN: right; "; break;
                        case "Justify": m_element.HorizontalAlign = "justify"; borderCss += "TEXT-ALIGN: justify; "; break;
                    }
                }

                //create style for vertical alignment
                if (ultraComboEditorVerticalAlignment.Value != null)
                {
                    switch (ultraComboEditorVerticalAlignment.Value.ToString())
                    {
                        // Vertical alignment follows the same pattern as horizontal, with
                        // "Default" writing nothing.
                        case "Top": m_element.VerticalAlign = "top"; borderCss += "VERTICAL-ALIGN: top; "; break;
                        case "Middle": m_element.VerticalAlign = "middle"; borderCss += "VERTICAL-ALIGN: middle; "; break;
                        case "Bottom": m_element.VerticalAlign = "bottom"; borderCss += "VERTICAL-ALIGN: bottom; "; break;
                        case "Baseline": m_element.VerticalAlign = "baseline"; borderCss += "VERTICAL-ALIGN: baseline; "; break;
                    }
                }
                // Drop the trailing "; " so CSSStyle does not end with a separator.
                if (borderCss.EndsWith("; "))
                    borderCss = borderCss.Substring(0, borderCss.Length - 2);

                // CSSStyle is assigned even when nothing was collected, so the element ends up
                // with an empty style string. For example, size 1 and Left alignment give
                // "border-bottom: 1px solid; border-left: 1px solid; border-top: 1px solid;
                // border-right: 1px solid; TEXT-ALIGN: left".
                m_element.CSSStyle = borderCss;

                //set width
                if (ultraCheckEditorSpecifyWidth.Checked && ultraComboEditorWidthUnits.Value != null)
                {
                    // The numeric editor limits the width to 0 through 5000, so a ticked box with
                    // value 0 still writes Width 0.
                    m_element.Width = Convert.ToInt32(ultraNumericEditorWidth.Value);
                    // The unit is chosen by the item's DataValue ("Pixels" or "Percent"), not by
                    // its localized display text.
                    switch (ultraComboEditorWidthUnits.Value.ToString())
                    {
                        case "Pixels": m_element.WidthUnit = "px"; break;
                        case "Percent": m_element.WidthUnit = "%"; break;
                    }
                }

                //set height
                if (ultraCheckEditorSpecifyHeight.Checked && ultraComboEditorHeightUnits.Value != null)
                {
                    m_element.Height = Convert.ToInt32(ultraNumericEditorHeight.Value);
                    switch (ultraComboEditorHeightUnits.Value.ToString())
                    {
                        case "Pixels": m_element.HeightUnit = "px"; break;
                        case "Percent": m_element.HeightUnit = "%"; break;
                    }
                }

                // The two flags are copied on every read, with no checkbox gating.
                m_element.NoWrap = ultraCheckEditorNoWrap.Checked;
                m_element.OverrideSettingsToAllCells = ultraCheckEditorOverrideAll.Checked;

                // Callers get back the same object reference that the setter stored.
                return m_element;
            }
            set
            {
                // The element is stored before the null check, so a null value clears it without
                // touching the controls.
                m_element = value;
                // The converter is shared by every Utilities.ConvertColor call below.
                ColorConverter cc = new ColorConverter();
                if (m_element == null)
                    return;

                //set background color
                if (string.IsNullOrEmpty(m_element.BgColor))
                    ultraColorPickerBackground.Value = null;
                else
                {
                    // White is only an initial value for the out argument. If conversion fails,
                    // the picker keeps whatever it showed before.
                    Color bgcolor = Color.White;
                    if (Utilities.ConvertColor(m_element.BgColor, cc, out bgcolor))
                        ultraColorPickerBackground.Value = Utilities.GetFriendlyColor(bgcolor);
                }

                // Reset border controls first, so a style with no border reads back as size 0 and
                // no colour.
                ultraNumericEditorBorderSize.Value = 0;
                ultraColorPickerBorder.Value = null;

                //check border size and color
                if (!string.IsNullOrEmpty(m_element.CSSStyle))
                {
                    // The style is lower-cased so that the uppercase "TEXT-ALIGN" and
                    // "VERTICAL-ALIGN" the getter writes match the lowercase searches below.
                    string style = m_element.CSSStyle.ToLower();
                    // Only the right border is parsed, because the getter writes all four sides
                    // identically.
                    if (style.Contains("border-right:"))
                    {
                        // Everything after the "border-right:" marker is taken and split on
                        // spaces.
                        style = style.Substring(style.IndexOf("border-right:") + 13);
                        // "border-right:" is 13 characters, so the substring starts just after the
                        // colon. For example, the getter's "border-right: #ff0000 2px solid;
                        // text-align: left" (after lower-casing) gives the tokens "#ff0000", "2px"
                        // and "solid;". Without a colour the third token is "text-align:", which
                        // is then tried as a colour.
                        string[] values = style.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
                        // At most three tokens are examined: colour, width and line style, in any
                        // order.
                        for (int n = 0; (n < values.Length) && (n < 3); n++)
                        {
                            // A token such as "solid;" keeps its semicolon, because the split is
                            // on spaces only.
                            string part = values[n];
                            // A token ending in "px" is read as the border size. If it cannot be
                            // converted, the size falls back to 0.
                            if (part.EndsWith("px"))
                            {
                                try
                                {
                                    string digitPart = "";
                                    string unitPart = "";
                                    // GetValueAndUnit throws for a token with no digits, such as a
                                    // bare "px". The catch below turns that into size 0.
                                    GetValueAndUnit(part, out digitPart, out unitPart);
                                    ultraNumericEditorBorderSize.Value = Convert.ToInt32(digitPart);
                                }
                                catch
                                {
                                    ultraNumericEditorBorderSize.Value = 0;
                                }
                            }
                            else
                            {
                                // Any other token is tried as a colour. A token such as "solid"
                                // fails conversion and leaves the picker unchanged.
                                try
                                {
                                    // Gray is only the initial out value. On a failed conversion
                                    // the picker keeps the null set above.
                                    Color bordercolor = Color.Gray;
                                    if (Utilities.ConvertColor(part, cc, out bordercolor))
                                        ultraColorPickerBorder.Value = Utilities.GetFriendlyColor(bordercolor);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    // Re-read the full lower-cased style, because the border parsing above cut the
                    // string short.
                    style = m_element.CSSStyle.ToLower();
                    //check horizontal alignment
                    if (style.Contains("text-align:left") || style.Contains("text-align: left"))
                        ultraComboEditorHorizontalAlignment.Value = "Left";
                    else if (style.Contains("text-align:center") || style.Contains("text-align: center"))
                        ultraComboEditorHorizontalAlignment.Value = "Center";
                    else if (style.Contains("text-align:right") || style.Contains("text-align: right"))
                        ultraComboEditorHorizontalAlignment.Value = "Right";
                    else if (style.Contains("text-align:justify") || style.Contains("text-align: justify") || style.Contains("text-align:middle") || style.Contains("text-align: middle"))
                        ultraComboEditorHorizontalAlignment.Value = "Justify";
                    else
                        ultraComboEditorHorizontalAlignment.Value = "Default";

                    //check vertical alignment
                    if (style.Contains("vertical-align:top") || style.Contains("vertical-align: top"))
                        ultraComboEditorVerticalAlignment.Value = "Top";
                    else if (style.Contains("vertical-align:middle") || style.Contains("vertical-align: middle"))
                        ultraComboEditorVerticalAlignment.Value = "Middle";
                    else if (style.Contains("vertical-align:bottom") || style.Contains("vertical-align: bottom"))
                        ultraComboEditorVerticalAlignment.Value = "Bottom";
                    else if (style.Contains("vertical-align:baseline") || style.Contains("vertical-align: baseline"))
                        ultraComboEditorVerticalAlignment.Value = "Baseline";
                    else
                        ultraComboEditorVerticalAlignment.Value = "Default";
                }
                else
                {
                    // With no inline style at all, both alignments show "Default".
                    ultraComboEditorHorizontalAlignment.Value = "Default";
                    // Alignment combos are set by DataValue ("Default", "Left" and so on), which
                    // must match the item values created in InitializeComponent.
                    ultraComboEditorVerticalAlignment.Value = "Default";
                }

                //check size specification
                if (m_element.Width != null && m_element.WidthUnit != null)
                {
                    // Width is a nullable number here. Both it and a unit must be present for the
                    // size to show as specified.
                    ultraCheckEditorSpecifyWidth.Checked = true;
                    // Assigning this value raises ValueChanged. The handler only ticks the box,
                    // which is already ticked.
                    ultraNumericEditorWidth.Value = m_element.Width.Value;
                    // Any unit other than "px" is shown as Percent.
                    if (m_element.WidthUnit == "px")
                        ultraComboEditorWidthUnits.Value = "Pixels";
                    else
                        ultraComboEditorWidthUnits.Value = "Percent";
                }
                else
                {
                    // Without a width, the editor is reset to 0 pixels and unchecked.
                    ultraCheckEditorSpecifyWidth.Checked = false;
                    // Unticking before writing 0 is enough: the ValueChanged handler only ticks
                    // the box for values above 0, so it stays unticked.
                    ultraNumericEditorWidth.Value = 0;
                    ultraComboEditorWidthUnits.Value = "Pixels";
                }

                //check height
                if (m_element.Height != null && m_element.HeightUnit != null)
                {
                    // Height uses the same rules as width: any unit other than "px" shows as
                    // Percent.
                    ultraCheckEditorSpecifyHeight.Checked = true;
                    ultraNumericEditorHeight.Value = m_element.Height.Value;
                    if (m_element.HeightUnit == "px")
                        ultraComboEditorHeightUnits.Value = "Pixels";
                    else
                        ultraComboEditorHeightUnits.Value = "Percent";
                }
                else
                {
                    ultraCheckEditorSpecifyHeight.Checked = false;
                    // As with width, the 0 written here does not re-tick the box.
                    ultraNumericEditorHeight.Value = 0;
                    ultraComboEditorHeightUnits.Value = "Pixels";
                }

                // Both flags are copied straight from the element.
                ultraCheckEditorNoWrap.Checked = m_element.NoWrap;
                ultraCheckEditorOverrideAll.Checked = m_element.OverrideSettingsToAllCells;
            }
        }

        /// <summary>
        /// String.Replace throws ArgumentException when the search string is empty, so a value with
        /// no digits makes this method throw instead of returning. For "2.5px", digitPart is "2"
        /// and unitPart is ".5px".
        /// </summary>
        private static void GetValueAndUnit(string value, out string digitPart, out string unitPart)
        {
            // Only the first run of digits is taken. For example, "3px" gives "3", and "2.5px"
            // gives "2".
            digitPart = Regex.Match(value, @"\d+", RegexOptions.Compiled | RegexOptions.IgnoreCase).Groups[0].Value;
            // The unit is what remains after the digits are removed. For example, "3px" leaves
            // "px".
            unitPart = value.Replace(digitPart, "").Trim();
        }

        /// <summary>
        /// Runs on every value change, including the ones the Element setter makes.
        /// </summary>
        private void ultraNumericEditorWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Entering a width above 0 ticks "Specify width" automatically. Setting it back to
                // 0 does not untick it.
                if (Convert.ToInt32(ultraNumericEditorWidth.Value) > 0)
                    ultraCheckEditorSpecifyWidth.Checked = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Raised by the user and by the Element setter alike.
        /// </summary>
        private void ultraNumericEditorHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The same auto-check rule applies to height.
                if (Convert.ToInt32(ultraNumericEditorHeight.Value) > 0)
                    ultraCheckEditorSpecifyHeight.Checked = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs when the form is first shown, after the constructor has localized the labels, so
        /// the label widths measured here are the translated ones. With the designer sizes, the
        /// widest label is the horizontal one (6 + 108 = 114), so left is 118 and leftOver is 118 −
        /// 120 = −2, which moves everything 2 pixels left.
        /// </summary>
        private void FormTableCellProperties_Load(object sender, EventArgs e)
        {
            try
            {
                //align controls on second column
                int left = Utilities.Max(
                    ultraLabelHorizontalAlignment.Right,
                    ultraLabelVerticalAlignment.Right,
                    ultraLabelBorderSize.Right,
                    ultraLabelBorderSize.Right) + 4;
                // leftOver is how far the first column's editors moved. The width and height
                // controls are shifted by the same amount to keep their spacing.
                int leftOver = left - ultraComboEditorHorizontalAlignment.Left;

                // The Layout, Borders and Background group boxes all sit at X 12 with the same
                // width. Setting the same Left inside each of them therefore lines the editors up
                // on screen.
                ultraComboEditorHorizontalAlignment.Left = left;
                ultraComboEditorVerticalAlignment.Left = left;
                ultraNumericEditorBorderSize.Left = left;
                ultraColorPickerBorder.Left = left;
                ultraColorPickerBackground.Left = left;

                // These controls sit in a second column to the right, so they move by the offset
                // rather than to a fixed Left.
                ultraCheckEditorSpecifyWidth.Left += leftOver;
                ultraNumericEditorWidth.Left += leftOver;
                ultraComboEditorWidthUnits.Left += leftOver;
                ultraCheckEditorSpecifyHeight.Left += leftOver;
                ultraNumericEditorHeight.Left += leftOver;
                ultraComboEditorHeightUnits.Left += leftOver;

                // If the shifted unit combo sticks out of the layout group, the form is widened by
                // the overflow plus a 12-pixel margin. For example, a Right of 500 in a 485-wide
                // group adds 27.
                if (ultraComboEditorWidthUnits.Right > ultraGroupBoxLayout.Width)
                {
                    // The group boxes are anchored left and right, so widening the form widens
                    // them too and brings the shifted combo back inside.
                    Width += (ultraComboEditorWidthUnits.Right - ultraGroupBoxLayout.Width + 12);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormTableCellProperties_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even while a child editor has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // Cancel is the result even when the form is shown without ShowDialog.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// The KeyDown handler is not part of the detaching below.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Detach the handlers wired in InitializeComponent before the controls are
                // disposed. Errors here are ignored so disposal always continues.
                ultraNumericEditorHeight.ValueChanged -= new EventHandler(ultraNumericEditorHeight_ValueChanged);
                ultraNumericEditorWidth.ValueChanged -= new EventHandler(ultraNumericEditorWidth_ValueChanged);
                // Load is detached along with the two ValueChanged handlers.
                Load -= new EventHandler(FormTableCellProperties_Load);
            }
            catch
            {
            }

            // Clean up any resources being used.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after the handlers are detached and the container is
            // released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The DataValue strings given to the combo items here are what the Element getter's switch
        /// statements and the setter's assignments compare against. Their AddRange order fixes the
        /// item indexes that InitializeStrings uses. KeyPreview is turned on here so that the
        /// Escape handler receives key presses.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceBackgroundColorLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBorderColorLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBorderSizeLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceOverrideAll = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceNoWrap = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItemHeightPixels = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemHeightPercent = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearanceSpecifyHeight = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItemWidthPixels = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemWidthPercent = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearanceSpecifyWidth = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItemVerticalDefault = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemVerticalTop = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemVerticalMiddle = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemVerticalBaseline = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemVerticalBottom = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearanceVerticalLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItemHorizontalDefault = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemHorizontalLeft = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemHorizontalRight = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemHorizontalCenter = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemHorizontalJustify = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearanceHorizontalLabel = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTableCellProperties));
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBoxBackground = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraColorPickerBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabelBackgroundColor = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxBorders = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraColorPickerBorder = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabelBorderColor = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelBorderSize = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditorBorderSize = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraGroupBoxLayout = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorOverrideAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorNoWrap = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorHeightUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraNumericEditorHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraCheckEditorSpecifyHeight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorWidthUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraNumericEditorWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraCheckEditorSpecifyWidth = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorVerticalAlignment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelVerticalAlignment = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorHorizontalAlignment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelHorizontalAlignment = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBackground)).BeginInit();
            this.ultraGroupBoxBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBorders)).BeginInit();
            this.ultraGroupBoxBorders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBorderSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxLayout)).BeginInit();
            this.ultraGroupBoxLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorOverrideAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorNoWrap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorHeightUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSpecifyHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWidthUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSpecifyWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorVerticalAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorHorizontalAlignment)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(412, 326);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 24);
            this.ultraButtonCancel.TabIndex = 0;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(321, 326);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 24);
            this.ultraButtonOK.TabIndex = 4;
            this.ultraButtonOK.Text = "OK";
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBoxBackground);
            this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBoxBorders);
            this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBoxLayout);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(509, 362);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraGroupBoxBackground
            // 
            this.ultraGroupBoxBackground.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraGroupBoxBackground.Controls.Add(this.ultraColorPickerBackground);
            this.ultraGroupBoxBackground.Controls.Add(this.ultraLabelBackgroundColor);
            this.ultraGroupBoxBackground.Location = new System.Drawing.Point(12, 249);
            this.ultraGroupBoxBackground.Name = "ultraGroupBoxBackground";
            this.ultraGroupBoxBackground.Size = new System.Drawing.Size(485, 66);
            this.ultraGroupBoxBackground.TabIndex = 3;
            this.ultraGroupBoxBackground.Text = "Cell Background";
            // 
            // ultraColorPickerBackground
            // 
            this.ultraColorPickerBackground.Color = System.Drawing.Color.Empty;
            this.ultraColorPickerBackground.Location = new System.Drawing.Point(123, 24);
            this.ultraColorPickerBackground.Name = "ultraColorPickerBackground";
            this.ultraColorPickerBackground.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBackground.TabIndex = 1;
            // 
            // ultraLabelBackgroundColor
            // 
            appearanceBackgroundColorLabel.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelBackgroundColor.Appearance = appearanceBackgroundColorLabel;
            this.ultraLabelBackgroundColor.AutoSize = true;
            this.ultraLabelBackgroundColor.Location = new System.Drawing.Point(9, 28);
            this.ultraLabelBackgroundColor.Name = "ultraLabelBackgroundColor";
            this.ultraLabelBackgroundColor.Size = new System.Drawing.Size(34, 14);
            this.ultraLabelBackgroundColor.TabIndex = 0;
            this.ultraLabelBackgroundColor.Text = "Color:";
            // 
            // ultraGroupBoxBorders
            // 
            this.ultraGroupBoxBorders.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraGroupBoxBorders.Controls.Add(this.ultraColorPickerBorder);
            this.ultraGroupBoxBorders.Controls.Add(this.ultraLabelBorderColor);
            this.ultraGroupBoxBorders.Controls.Add(this.ultraLabelBorderSize);
            this.ultraGroupBoxBorders.Controls.Add(this.ultraNumericEditorBorderSize);
            this.ultraGroupBoxBorders.Location = new System.Drawing.Point(12, 156);
            this.ultraGroupBoxBorders.Name = "ultraGroupBoxBorders";
            this.ultraGroupBoxBorders.Size = new System.Drawing.Size(485, 87);
            this.ultraGroupBoxBorders.TabIndex = 2;
            this.ultraGroupBoxBorders.Text = "Cell Borders";
            // 
            // ultraColorPickerBorder
            // 
            this.ultraColorPickerBorder.Color = System.Drawing.Color.Empty;
            this.ultraColorPickerBorder.Location = new System.Drawing.Point(123, 48);
            this.ultraColorPickerBorder.Name = "ultraColorPickerBorder";
            this.ultraColorPickerBorder.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBorder.TabIndex = 3;
            // 
            // ultraLabelBorderColor
            // 
            appearanceBorderColorLabel.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelBorderColor.Appearance = appearanceBorderColorLabel;
            this.ultraLabelBorderColor.AutoSize = true;
            this.ultraLabelBorderColor.Location = new System.Drawing.Point(9, 52);
            this.ultraLabelBorderColor.Name = "ultraLabelBorderColor";
            this.ultraLabelBorderColor.Size = new System.Drawing.Size(34, 14);
            this.ultraLabelBorderColor.TabIndex = 2;
            this.ultraLabelBorderColor.Text = "Color:";
            // 
            // ultraLabelBorderSize
            // 
            appearanceBorderSizeLabel.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelBorderSize.Appearance = appearanceBorderSizeLabel;
            this.ultraLabelBorderSize.AutoSize = true;
            this.ultraLabelBorderSize.Location = new System.Drawing.Point(9, 28);
            this.ultraLabelBorderSize.Name = "ultraLabelBorderSize";
            this.ultraLabelBorderSize.Size = new System.Drawing.Size(69, 14);
            this.ultraLabelBorderSize.TabIndex = 0;
            this.ultraLabelBorderSize.Text = "Size (pixels):";
            // 
            // ultraNumericEditorBorderSize
            // 
            this.ultraNumericEditorBorderSize.Location = new System.Drawing.Point(123, 24);
            this.ultraNumericEditorBorderSize.MaxValue = 50;
            this.ultraNumericEditorBorderSize.MinValue = 0;
            this.ultraNumericEditorBorderSize.Name = "ultraNumericEditorBorderSize";
            this.ultraNumericEditorBorderSize.PromptChar = ' ';
            this.ultraNumericEditorBorderSize.Size = new System.Drawing.Size(66, 21);
            this.ultraNumericEditorBorderSize.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ultraNumericEditorBorderSize.SpinIncrement = 1;
            this.ultraNumericEditorBorderSize.TabIndex = 1;
            this.ultraNumericEditorBorderSize.Value = 5;
            // 
            // ultraGroupBoxLayout
            // 
            this.ultraGroupBoxLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraGroupBoxLayout.Controls.Add(this.ultraCheckEditorOverrideAll);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraCheckEditorNoWrap);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraComboEditorHeightUnits);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraNumericEditorHeight);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraCheckEditorSpecifyHeight);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraComboEditorWidthUnits);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraNumericEditorWidth);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraCheckEditorSpecifyWidth);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraComboEditorVerticalAlignment);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraLabelVerticalAlignment);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraComboEditorHorizontalAlignment);
            this.ultraGroupBoxLayout.Controls.Add(this.ultraLabelHorizontalAlignment);
            this.ultraGroupBoxLayout.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBoxLayout.Name = "ultraGroupBoxLayout";
            this.ultraGroupBoxLayout.Size = new System.Drawing.Size(485, 138);
            this.ultraGroupBoxLayout.TabIndex = 0;
            this.ultraGroupBoxLayout.Text = "Cell Layout";
            // 
            // ultraCheckEditorOverrideAll
            // 
            appearanceOverrideAll.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorOverrideAll.Appearance = appearanceOverrideAll;
            this.ultraCheckEditorOverrideAll.AutoSize = true;
            this.ultraCheckEditorOverrideAll.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorOverrideAll.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorOverrideAll.Location = new System.Drawing.Point(9, 101);
            this.ultraCheckEditorOverrideAll.Name = "ultraCheckEditorOverrideAll";
            this.ultraCheckEditorOverrideAll.Size = new System.Drawing.Size(144, 17);
            this.ultraCheckEditorOverrideAll.TabIndex = 15;
            this.ultraCheckEditorOverrideAll.Text = "Apply settings to all cells";
            this.ultraCheckEditorOverrideAll.UseMnemonics = true;
            // 
            // ultraCheckEditorNoWrap
            // 
            appearanceNoWrap.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorNoWrap.Appearance = appearanceNoWrap;
            this.ultraCheckEditorNoWrap.AutoSize = true;
            this.ultraCheckEditorNoWrap.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorNoWrap.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorNoWrap.Location = new System.Drawing.Point(9, 78);
            this.ultraCheckEditorNoWrap.Name = "ultraCheckEditorNoWrap";
            this.ultraCheckEditorNoWrap.Size = new System.Drawing.Size(63, 17);
            this.ultraCheckEditorNoWrap.TabIndex = 14;
            this.ultraCheckEditorNoWrap.Text = "No wrap";
            this.ultraCheckEditorNoWrap.UseMnemonics = true;
            // 
            // ultraComboEditorHeightUnits
            // 
            this.ultraComboEditorHeightUnits.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorHeightUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItemHeightPixels.DataValue = "Pixels";
            valueListItemHeightPercent.DataValue = "Percent";
            this.ultraComboEditorHeightUnits.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItemHeightPixels,
            valueListItemHeightPercent});
            this.ultraComboEditorHeightUnits.Location = new System.Drawing.Point(380, 98);
            this.ultraComboEditorHeightUnits.MaxDropDownItems = 16;
            this.ultraComboEditorHeightUnits.Name = "ultraComboEditorHeightUnits";
            this.ultraComboEditorHeightUnits.Size = new System.Drawing.Size(92, 21);
            this.ultraComboEditorHeightUnits.TabIndex = 13;
            this.ultraComboEditorHeightUnits.Text = "Pixels";
            this.ultraComboEditorHeightUnits.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraNumericEditorHeight
            // 
            this.ultraNumericEditorHeight.Location = new System.Drawing.Point(308, 98);
            this.ultraNumericEditorHeight.MaxValue = 5000;
            this.ultraNumericEditorHeight.MinValue = 0;
            this.ultraNumericEditorHeight.Name = "ultraNumericEditorHeight";
            this.ultraNumericEditorHeight.PromptChar = ' ';
            this.ultraNumericEditorHeight.Size = new System.Drawing.Size(66, 21);
            this.ultraNumericEditorHeight.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ultraNumericEditorHeight.SpinIncrement = 5;
            this.ultraNumericEditorHeight.TabIndex = 12;
            this.ultraNumericEditorHeight.ValueChanged += new System.EventHandler(this.ultraNumericEditorHeight_ValueChanged);
            // 
            // ultraCheckEditorSpecifyHeight
            // 
            appearanceSpecifyHeight.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSpecifyHeight.Appearance = appearanceSpecifyHeight;
            this.ultraCheckEditorSpecifyHeight.AutoSize = true;
            this.ultraCheckEditorSpecifyHeight.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSpecifyHeight.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSpecifyHeight.Location = new System.Drawing.Point(283, 78);
            this.ultraCheckEditorSpecifyHeight.Name = "ultraCheckEditorSpecifyHeight";
            this.ultraCheckEditorSpecifyHeight.Size = new System.Drawing.Size(95, 17);
            this.ultraCheckEditorSpecifyHeight.TabIndex = 11;
            this.ultraCheckEditorSpecifyHeight.Text = "Specify height:";
            this.ultraCheckEditorSpecifyHeight.UseMnemonics = true;
            // 
            // ultraComboEditorWidthUnits
            // 
            this.ultraComboEditorWidthUnits.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorWidthUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItemWidthPixels.DataValue = "Pixels";
            valueListItemWidthPercent.DataValue = "Percent";
            this.ultraComboEditorWidthUnits.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItemWidthPixels,
            valueListItemWidthPercent});
            this.ultraComboEditorWidthUnits.Location = new System.Drawing.Point(380, 48);
            this.ultraComboEditorWidthUnits.MaxDropDownItems = 16;
            this.ultraComboEditorWidthUnits.Name = "ultraComboEditorWidthUnits";
            this.ultraComboEditorWidthUnits.Size = new System.Drawing.Size(92, 21);
            this.ultraComboEditorWidthUnits.TabIndex = 10;
            this.ultraComboEditorWidthUnits.Text = "Pixels";
            this.ultraComboEditorWidthUnits.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraNumericEditorWidth
            // 
            this.ultraNumericEditorWidth.Location = new System.Drawing.Point(308, 48);
            this.ultraNumericEditorWidth.MaxValue = 5000;
            this.ultraNumericEditorWidth.MinValue = 0;
            this.ultraNumericEditorWidth.Name = "ultraNumericEditorWidth";
            this.ultraNumericEditorWidth.PromptChar = ' ';
            this.ultraNumericEditorWidth.Size = new System.Drawing.Size(66, 21);
            this.ultraNumericEditorWidth.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ultraNumericEditorWidth.SpinIncrement = 5;
            this.ultraNumericEditorWidth.TabIndex = 9;
            this.ultraNumericEditorWidth.ValueChanged += new System.EventHandler(this.ultraNumericEditorWidth_ValueChanged);
            // 
            // ultraCheckEditorSpecifyWidth
            // 
            appearanceSpecifyWidth.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSpecifyWidth.Appearance = appearanceSpecifyWidth;
            this.ultraCheckEditorSpecifyWidth.AutoSize = true;
            this.ultraCheckEditorSpecifyWidth.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSpecifyWidth.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSpecifyWidth.Location = new System.Drawing.Point(283, 27);
            this.ultraCheckEditorSpecifyWidth.Name = "ultraCheckEditorSpecifyWidth";
            this.ultraCheckEditorSpecifyWidth.Size = new System.Drawing.Size(91, 17);
            this.ultraCheckEditorSpecifyWidth.TabIndex = 8;
            this.ultraCheckEditorSpecifyWidth.Text = "Specify width:";
            this.ultraCheckEditorSpecifyWidth.UseMnemonics = true;
            // 
            // ultraComboEditorVerticalAlignment
            // 
            this.ultraComboEditorVerticalAlignment.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorVerticalAlignment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItemVerticalDefault.DataValue = "Default";
            valueListItemVerticalTop.DataValue = "Top";
            valueListItemVerticalMiddle.DataValue = "Middle";
            valueListItemVerticalBaseline.DataValue = "Baseline";
            valueListItemVerticalBottom.DataValue = "Bottom";
            this.ultraComboEditorVerticalAlignment.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItemVerticalDefault,
            valueListItemVerticalTop,
            valueListItemVerticalMiddle,
            valueListItemVerticalBaseline,
            valueListItemVerticalBottom});
            this.ultraComboEditorVerticalAlignment.Location = new System.Drawing.Point(120, 48);
            this.ultraComboEditorVerticalAlignment.MaxDropDownItems = 16;
            this.ultraComboEditorVerticalAlignment.Name = "ultraComboEditorVerticalAlignment";
            this.ultraComboEditorVerticalAlignment.Size = new System.Drawing.Size(121, 21);
            this.ultraComboEditorVerticalAlignment.TabIndex = 3;
            this.ultraComboEditorVerticalAlignment.Text = "Default";
            this.ultraComboEditorVerticalAlignment.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabelVerticalAlignment
            // 
            appearanceVerticalLabel.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelVerticalAlignment.Appearance = appearanceVerticalLabel;
            this.ultraLabelVerticalAlignment.AutoSize = true;
            this.ultraLabelVerticalAlignment.Location = new System.Drawing.Point(6, 52);
            this.ultraLabelVerticalAlignment.Name = "ultraLabelVerticalAlignment";
            this.ultraLabelVerticalAlignment.Size = new System.Drawing.Size(97, 14);
            this.ultraLabelVerticalAlignment.TabIndex = 2;
            this.ultraLabelVerticalAlignment.Text = "Vertical alignment:";
            // 
            // ultraComboEditorHorizontalAlignment
            // 
            this.ultraComboEditorHorizontalAlignment.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorHorizontalAlignment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItemHorizontalDefault.DataValue = "Default";
            valueListItemHorizontalLeft.DataValue = "Left";
            valueListItemHorizontalRight.DataValue = "Right";
            valueListItemHorizontalCenter.DataValue = "Center";
            valueListItemHorizontalJustify.DataValue = "Justify";
            this.ultraComboEditorHorizontalAlignment.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItemHorizontalDefault,
            valueListItemHorizontalLeft,
            valueListItemHorizontalRight,
            valueListItemHorizontalCenter,
            valueListItemHorizontalJustify});
            this.ultraComboEditorHorizontalAlignment.Location = new System.Drawing.Point(120, 24);
            this.ultraComboEditorHorizontalAlignment.MaxDropDownItems = 16;
            this.ultraComboEditorHorizontalAlignment.Name = "ultraComboEditorHorizontalAlignment";
            this.ultraComboEditorHorizontalAlignment.Size = new System.Drawing.Size(121, 21);
            this.ultraComboEditorHorizontalAlignment.TabIndex = 1;
            this.ultraComboEditorHorizontalAlignment.Text = "Default";
            this.ultraComboEditorHorizontalAlignment.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabelHorizontalAlignment
            // 
            appearanceHorizontalLabel.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelHorizontalAlignment.Appearance = appearanceHorizontalLabel;
            this.ultraLabelHorizontalAlignment.AutoSize = true;
            this.ultraLabelHorizontalAlignment.Location = new System.Drawing.Point(6, 28);
            this.ultraLabelHorizontalAlignment.Name = "ultraLabelHorizontalAlignment";
            this.ultraLabelHorizontalAlignment.Size = new System.Drawing.Size(108, 14);
            this.ultraLabelHorizontalAlignment.TabIndex = 0;
            this.ultraLabelHorizontalAlignment.Text = "Horizonal alignment:";
            // 
            // FormTableCellProperties
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(509, 362);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTableCellProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cell Properties";
            this.Load += new System.EventHandler(this.FormTableCellProperties_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTableCellProperties_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBackground)).EndInit();
            this.ultraGroupBoxBackground.ResumeLayout(false);
            this.ultraGroupBoxBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBorders)).EndInit();
            this.ultraGroupBoxBorders.ResumeLayout(false);
            this.ultraGroupBoxBorders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBorderSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxLayout)).EndInit();
            this.ultraGroupBoxLayout.ResumeLayout(false);
            this.ultraGroupBoxLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorOverrideAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorNoWrap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorHeightUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSpecifyHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWidthUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSpecifyWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorVerticalAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorHorizontalAlignment)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region ITableCellDialog Members

        /// <summary>
        /// The explicit interface member forwards to Form.ShowDialog, so the editor can show this
        /// dialog modally through IDialog.
        /// </summary>
        DialogResult SpiceLogic.HtmlEditorControl.Domain.Dialogs.IDialog.ShowDialog()
        {
            // Inside the class, this.ShowDialog() binds to Form.ShowDialog, not back to this
            // explicit member, which can only be reached through the interface.
            return this.ShowDialog();
        }

        #endregion
    }
}
