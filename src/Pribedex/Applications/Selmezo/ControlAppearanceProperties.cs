/*
 * Edits an Infragistics appearance through font, alignment, color and gradient controls, keeping a
 * private clone in m_appearance and raising AppearanceChanged after edits. Setting Appearance
 * clones the given object and pushes its values into the controls under m_batchChangeInProgress,
 * so most of the handlers those assignments trigger update m_appearance without raising the event;
 * reading Appearance returns another clone. Each handler writes its control's value into
 * m_appearance, assigns it to the gradient combo so the combo's face previews the result, and
 * raises AppearanceChanged. Because the handlers write straight into m_appearance, Appearance has
 * to be set before the controls are edited. UpdateGradientList recolors the gradient list items,
 * and ResizeControlPanel fits the right-hand panel beside the labels on load and resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
	public partial class ControlAppearanceProperties : LocalizableControl
	{
        /// <summary>
        /// Working copy being edited; the setter disposes the old one before replacing it, and
        /// callers only ever receive clones of it.
        /// </summary>
        private AppearanceBase m_appearance;
        /// <summary>
        /// True while several controls are set together; handlers that test it skip
        /// AppearanceChanged, so the setter and the Splash button do not announce each intermediate
        /// step.
        /// </summary>
        private bool m_batchChangeInProgress;

		/// <summary>
		/// Raised with null event args; listeners read the Appearance property to get the new
		/// state.
		/// </summary>
		public event System.EventHandler AppearanceChanged;

		/// <summary>
		/// Reading returns a new clone on each call, or null before any value has been set.
		/// Assigning null is ignored and leaves the current state untouched.
		/// </summary>
		public AppearanceBase Appearance
		{
			get
			{
				AppearanceBase appearance = null;

				if (m_appearance != null)
				{
					appearance = (AppearanceBase)(m_appearance.Clone());
				}

				return appearance;
			}
			set
			{
				try
				{
					if (value != null)
					{
						// Set first so that the handlers fired by the control assignments below
						// update m_appearance without raising AppearanceChanged.
						m_batchChangeInProgress = true;

						if (m_appearance != null)
						{
							m_appearance.Dispose();
							m_appearance = null;
						}
						// Cloned so that later edits never reach the caller's object.
						m_appearance = (AppearanceBase)(value.Clone());

						if (value.HasFontData == true)
						{
							// An empty or missing font name falls back to Arial, the same default
							// used when there is no font data.
							if (value.FontData != null && value.FontData.Name != null && value.FontData.Name.Length > 0)
							{
								ultraFontNameEditor.Text = value.FontData.Name;
							}
							else
							{
								ultraFontNameEditor.Text = "Arial";
							}

							if (value.FontData.SizeInPoints > 0)
							{
								// Convert.ToInt32 rounds to the nearest whole number, with ties
								// going to the even one: 8.25 gives "8", 10.5 gives "10", 11.5
								// gives "12".
								ultraComboEditorFontSize.Text = Convert.ToInt32(value.FontData.SizeInPoints).ToString();
							}
							else
							{
								ultraComboEditorFontSize.Text = "9";
							}

							ultraCheckEditorBold.Checked = (value.FontData.Bold == Infragistics.Win.DefaultableBoolean.True);
							ultraCheckEditorItalic.Checked = (value.FontData.Italic == Infragistics.Win.DefaultableBoolean.True);
							ultraCheckEditorUnderline.Checked = (value.FontData.Underline == Infragistics.Win.DefaultableBoolean.True);
						}
						else
						{
							// Without font data, the font controls reset to Arial 9 with bold,
							// italic and underline cleared.
							ultraFontNameEditor.Text = "Arial";
							ultraComboEditorFontSize.Text = "9";
							ultraCheckEditorBold.Checked = false;
							ultraCheckEditorItalic.Checked = false;
							ultraCheckEditorUnderline.Checked = false;
						}

						controlColorPickerText.CurrentColor = value.ForeColor;
						controlColorPickerBack1.CurrentColor = value.BackColor;
						controlColorPickerBack2.CurrentColor = value.BackColor2;
						// Recolors the list items with the colors just loaded before the matching
						// gradient entry is selected.
						UpdateGradientList();

						// Linear search for the first item whose preset style equals the incoming
						// one; for example GlassTop37 selects index 10. If nothing matches, the
						// previous selection stays.
						int nIndex = 0;
						foreach (ValueListItem valueListItem in ultraComboEditorGradientStyle.Items)
						{
							if (ultraComboEditorGradientStyle.Items[nIndex].Appearance.BackGradientStyle == value.BackGradientStyle)
							{
								ultraComboEditorGradientStyle.SelectedIndex = nIndex;
								break;
							}
							++nIndex;
						}

						// Only Left, Center and Right are mapped; any other value leaves the
						// alignment buttons as they were. Checking one button makes its handler
						// uncheck the other two.
						switch (value.TextHAlign)
						{
							case (Infragistics.Win.HAlign.Left):
								ultraCheckEditorLeft.Checked = true;
								break;

							case (Infragistics.Win.HAlign.Center):
								ultraCheckEditorCenter.Checked = true;
								break;

							case(Infragistics.Win.HAlign.Right):
								ultraCheckEditorRight.Checked = true;
								break;

							default:
								break;
						}

					    m_batchChangeInProgress = false;
					}
				}
				catch (Exception ex)
				{
					// Clears the flag so later edits raise AppearanceChanged again, records the
					// error, then rethrows to the caller.
					m_batchChangeInProgress = false;
					ErrorHandler.StackError(ex);
					throw;
				}
			}
		}

		/// <summary>
		/// InitializeComponent has to run first so the combo and pickers exist. The text picker
		/// then hides the transparent choice that the designer enabled, while the two fill pickers
		/// keep it.
		/// </summary>
		public ControlAppearanceProperties()
		{
			InitializeComponent();
			ultraComboEditorGradientStyle.DrawFilter = new ComboEditorGradientDrawFilter();
			controlColorPickerText.ShowTransparentColor = false;
			InitializeStrings();
		}

		/// <summary>
		/// Designer text is replaced only once SR is initialized. Indices 0 to 17 follow the
		/// designer's item order, so adding or reordering gradient items requires matching changes
		/// here.
		/// </summary>
		protected override void InitializeStrings()
		{
			if (SR.IsInitialized)
			{
                ultraToolTipManager.GetUltraToolTip(ultraButtonRandom).ToolTipText = SR.GetString("SPLASH_TOOLTIP");
                ultraComboEditorGradientStyle.Items[0].DisplayText = SR.GetString("NO_GRADIENT");
				ultraComboEditorGradientStyle.Items[1].DisplayText = SR.GetString("VERTICAL");
				ultraComboEditorGradientStyle.Items[2].DisplayText = SR.GetString("HORIZONTAL");
				ultraComboEditorGradientStyle.Items[3].DisplayText = SR.GetString("BACKWARD_DIAGONAL");
				ultraComboEditorGradientStyle.Items[4].DisplayText = SR.GetString("FORWARD_DIAGONAL");
				ultraComboEditorGradientStyle.Items[5].DisplayText = SR.GetString("HORIZONTAL_BUMP");
				ultraComboEditorGradientStyle.Items[6].DisplayText = SR.GetString("VERTICAL_BUMP");
				ultraComboEditorGradientStyle.Items[7].DisplayText = SR.GetString("CIRCULAR");
				ultraComboEditorGradientStyle.Items[8].DisplayText = SR.GetString("RECTANGULAR");
				ultraComboEditorGradientStyle.Items[9].DisplayText = SR.GetString("ELLIPTICAL");
				ultraComboEditorGradientStyle.Items[10].DisplayText = SR.GetString("GLASS_TOP");
				ultraComboEditorGradientStyle.Items[11].DisplayText = SR.GetString("GLASS_BOTTOM");
				ultraComboEditorGradientStyle.Items[12].DisplayText = SR.GetString("GLASS_LEFT");
				ultraComboEditorGradientStyle.Items[13].DisplayText = SR.GetString("GLASS_RIGHT");
				ultraComboEditorGradientStyle.Items[14].DisplayText = SR.GetString("HORIZONTAL_GLASS_TOP");
				ultraComboEditorGradientStyle.Items[15].DisplayText = SR.GetString("HORIZONTAL_GLASS_BOTTOM");
				ultraComboEditorGradientStyle.Items[16].DisplayText = SR.GetString("VERTICAL_GLASS_LEFT");
				ultraComboEditorGradientStyle.Items[17].DisplayText = SR.GetString("VERTICAL_GLASS_RIGHT");

				ultraLabelBackgroundColor.Text = SR.GetString("FILL_AND_BORDER_COLORS");
				ultraLabelFontColor.Text = SR.GetString("TEXT_COLOR");
				ultraLabelFont.Text = SR.GetString("FONT_NAME_STYLE");
				ultraButtonRandom.Text = SR.GetString("SPLASH");
				ultraLabelTextAlignment.Text = SR.GetString("ALIGN") + ":";
			}
		}

		/// <summary>
		/// Gives every gradient item the current text and fill colors, so each entry in the
		/// drop-down previews its style with the user's colors.
		/// </summary>
		private void UpdateGradientList()
		{
			try
			{
				foreach (ValueListItem valueListItem in ultraComboEditorGradientStyle.Items)
				{
					valueListItem.Appearance.ForeColor = controlColorPickerText.CurrentColor;
					valueListItem.Appearance.BackColor = controlColorPickerBack1.CurrentColor;
					valueListItem.Appearance.BackColor2 = controlColorPickerBack2.CurrentColor;

					// Border colors are crossed: the first border color takes the second fill
					// color and the second border color takes the first fill color, matching the
					// Back1 and Back2 handlers.
					valueListItem.Appearance.BorderColor = valueListItem.Appearance.BackColor2;
					valueListItem.Appearance.BorderColor2 = valueListItem.Appearance.BackColor;
				}

				// The combo's own appearance is the edited one, so its closed face shows the full
				// current result.
				ultraComboEditorGradientStyle.Appearance = m_appearance;
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		private void ResizeControlPanel()
		{
			int maxRight = Utilities.Max(new int[] { ultraLabelFont.Right, ultraLabelTextAlignment.Right, ultraLabelFontColor.Right, ultraLabelBackgroundColor.Right });
			// Fills the width to the right of the widest label, minus a 4-pixel gap. For example,
			// Width 509 with the rightmost label edge at 113 gives 509 - 113 - 4 = 392.
			panelControls.Width = this.Width - maxRight - 4;
		}

		private void ultraTextEditorAppearancePreview_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
		}

		private void ultraFontNameEditor_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Prefers the selected Value; a typed name with no matching value falls back to
				// the editor's Text.
				if (ultraFontNameEditor.Value != null)
				{
					m_appearance.FontData.Name = ultraFontNameEditor.Value.ToString();
				}
				else
				{
					m_appearance.FontData.Name = ultraFontNameEditor.Text;
				}

				ultraComboEditorGradientStyle.Appearance = m_appearance;
				// Forces the preview to be drawn fully opaque (255) whatever alpha the edited
				// appearance carries.
				ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;

				if (m_batchChangeInProgress == false && AppearanceChanged != null)
				{
					AppearanceChanged(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraComboEditorFontSize_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// An empty size skips the update but still raises AppearanceChanged. Otherwise
				// text such as "12" becomes 12.0 points.
				if (ultraComboEditorFontSize.Text.Length > 0)
				{
					m_appearance.FontData.SizeInPoints = Convert.ToSingle(ultraComboEditorFontSize.Text);
					ultraComboEditorGradientStyle.Appearance = m_appearance;
					ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;
				}

				if (m_batchChangeInProgress == false && AppearanceChanged != null)
				{
					AppearanceChanged(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorBold_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (ultraCheckEditorBold.Checked == true)
				{
					m_appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				}
				else
				{
					m_appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
				}

				ultraComboEditorGradientStyle.Appearance = m_appearance;
				ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;

				if (m_batchChangeInProgress == false && AppearanceChanged != null)
				{
					AppearanceChanged(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorItalic_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (ultraCheckEditorItalic.Checked == true)
				{
					m_appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
				}
				else
				{
					m_appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.False;
				}

				ultraComboEditorGradientStyle.Appearance = m_appearance;
				ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;

				if (m_batchChangeInProgress == false && AppearanceChanged != null)
				{
					AppearanceChanged(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorUnderline_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (ultraCheckEditorUnderline.Checked == true)
				{
					m_appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
				}
				else
				{
					m_appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.False;
				}

				ultraComboEditorGradientStyle.Appearance = m_appearance;
				ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;

				if (m_batchChangeInProgress == false && AppearanceChanged != null)
				{
					AppearanceChanged(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void controlColorPickerText_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				m_appearance.ForeColor = controlColorPickerText.CurrentColor;
				ultraComboEditorGradientStyle.Appearance = m_appearance;
				ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;

				// The flag is saved and restored rather than cleared, so a change that happens
				// during the setter's batch stays suppressed once this returns.
				bool savedBatchChangeInProgress = m_batchChangeInProgress;
				m_batchChangeInProgress = true;
				UpdateGradientList();
				m_batchChangeInProgress = savedBatchChangeInProgress;

				if (m_batchChangeInProgress == false && AppearanceChanged != null)
				{
					AppearanceChanged(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void controlColorPickerBack1_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				// Skips work when the fill color, opaque border and second border color already
				// match. ToArgb compares packed values, so a named color and an equal FromArgb
				// color count as the same.
				if ((m_appearance.BackColor.ToArgb() != controlColorPickerBack1.CurrentColor.ToArgb() || m_appearance.BorderAlpha != Alpha.Opaque) || (m_appearance.BorderColor2.ToArgb() != controlColorPickerBack1.CurrentColor.ToArgb()))
				{
					m_appearance.BackColor = controlColorPickerBack1.CurrentColor;
					m_appearance.BorderAlpha = Alpha.Opaque;
					m_appearance.BorderColor2 = controlColorPickerBack1.CurrentColor;
					ultraComboEditorGradientStyle.Appearance = m_appearance;
					ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;

					bool savedBatchChangeInProgress = m_batchChangeInProgress;
					m_batchChangeInProgress = true;
					UpdateGradientList();
					m_batchChangeInProgress = savedBatchChangeInProgress;

					if (m_batchChangeInProgress == false && AppearanceChanged != null)
					{
						AppearanceChanged(this, null);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void controlColorPickerBack2_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				// Mirrors the Back1 handler: the second fill color also becomes the first border
				// color.
				if ((m_appearance.BackColor2.ToArgb() != controlColorPickerBack2.CurrentColor.ToArgb() || m_appearance.BorderAlpha != Alpha.Opaque) || (m_appearance.BorderColor.ToArgb() != controlColorPickerBack2.CurrentColor.ToArgb()))
				{
					m_appearance.BackColor2 = controlColorPickerBack2.CurrentColor;
					m_appearance.BorderAlpha = Alpha.Opaque;
					m_appearance.BorderColor = controlColorPickerBack2.CurrentColor;
					ultraComboEditorGradientStyle.Appearance = m_appearance;
					ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;

					bool savedBatchChangeInProgress = m_batchChangeInProgress;
					m_batchChangeInProgress = true;
					UpdateGradientList();
					m_batchChangeInProgress = savedBatchChangeInProgress;

					if (m_batchChangeInProgress == false && AppearanceChanged != null)
					{
						AppearanceChanged(this, null);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraComboEditorGradientStyle_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				m_appearance.BackGradientStyle = ultraComboEditorGradientStyle.SelectedItem.Appearance.BackGradientStyle;
				ultraComboEditorGradientStyle.Appearance = m_appearance;
				ultraComboEditorGradientStyle.Appearance.AlphaLevel = 255;

				if (m_batchChangeInProgress == false && AppearanceChanged != null)
				{
                    // When not batching, focus moves from the combo to the fill panel before
                    // listeners are notified.
                    if (ActiveControl == ultraComboEditorGradientStyle)
                    {
                        ActiveControl = ControlAppearanceProperties_Fill_Panel;
                    }

                    AppearanceChanged(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraButtonRandom_Click(object sender, EventArgs e)
		{
			try
			{
				Random rnd = new Random();

				// Next's upper bound is exclusive, so each channel is 0 to 254, and each offset
				// below is 25 to 49.
				int red = rnd.Next(0, 255);
				int green = rnd.Next(0, 255);
				int blue = rnd.Next(0, 255);

				Color backColor1 = Color.FromArgb(255, red, green, blue);

				// The sum can exceed 255 and is clamped; for example red 230 plus 40 gives 270,
				// stored as 255.
				int red2 = red + rnd.Next(25, 50);
				int green2 = green + rnd.Next(25, 50);
				int blue2 = blue + rnd.Next(25, 50);

				if (red2 < 0)
				{
					red2 = 0;
				}
				else if (red2 > 255)
				{
					red2 = 255;
				}

				if (green2 < 0)
				{
					green2 = 0;
				}
				else if (green2 > 255)
				{
					green2 = 255;
				}

				if (blue2 < 0)
				{
					blue2 = 0;
				}
				else if (blue2 > 255)
				{
					blue2 = 255;
				}

				Color backColor2 = Color.FromArgb(255, red2, green2, blue2);

				Color textColor = Color.White;

				// GetBrightness is HSL lightness; for example (230, 230, 230) is about 0.90, so
				// text turns black, while (40, 60, 80) is about 0.24 and keeps white text.
				if (backColor1.GetBrightness() > 0.65)
				{
					textColor = Color.Black;
				}

				// Index 1 is the Vertical entry, chosen only when no gradient is selected yet.
				int selectedItem = 1;

				m_batchChangeInProgress = true;
				controlColorPickerText.CurrentColor = textColor;
				// The lighter, offset color goes to the first fill picker and the base color to
				// the second.
				controlColorPickerBack1.CurrentColor = backColor2;
				controlColorPickerBack2.CurrentColor = backColor1;
				if (ultraComboEditorGradientStyle.SelectedIndex < 0)
				{
					ultraComboEditorGradientStyle.SelectedIndex = selectedItem;
				}
				m_batchChangeInProgress = false;

				// Raised once for the whole batch, even though each picker assignment may already
				// have run its own handler under the flag.
				if (AppearanceChanged != null)
				{
					AppearanceChanged(this, null);
				}
			}
			catch (Exception ex)
			{
				m_batchChangeInProgress = false;
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Fits the panel once the labels have their final auto-sized widths.
		/// </summary>
		private void ControlAppearanceProperties_Load(object sender, EventArgs e)
		{
			try
			{
				ResizeControlPanel();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ControlAppearanceProperties_Resize(object sender, EventArgs e)
		{
			try
			{
				ResizeControlPanel();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Cancels any change to the only checked alignment button, so the three buttons can never
		/// all be unchecked by clicking.
		/// </summary>
		private void ultraCheckEditorLeft_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (ultraCheckEditorLeft.Checked == true && ultraCheckEditorCenter.Checked == false && ultraCheckEditorRight.Checked == false)
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorCenter_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (ultraCheckEditorCenter.Checked == true && ultraCheckEditorLeft.Checked == false && ultraCheckEditorRight.Checked == false)
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorRight_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (ultraCheckEditorRight.Checked == true && ultraCheckEditorLeft.Checked == false && ultraCheckEditorCenter.Checked == false)
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorLeft_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Radio-style behavior: checking one button unchecks the other two. Their own
				// BeforeCheckStateChanged handlers allow this because this button is already
				// checked. This handler raises AppearanceChanged whenever Left becomes checked.
				if (ultraCheckEditorLeft.Checked == true)
				{
					m_appearance.TextHAlign = Infragistics.Win.HAlign.Left;
					ultraCheckEditorCenter.Checked = false;
					ultraCheckEditorRight.Checked = false;
					ultraComboEditorGradientStyle.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
					ultraComboEditorGradientStyle.Invalidate();

					if (AppearanceChanged != null)
					{
						AppearanceChanged(this, null);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorCenter_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (ultraCheckEditorCenter.Checked == true)
				{
					m_appearance.TextHAlign = Infragistics.Win.HAlign.Center;
					ultraCheckEditorLeft.Checked = false;
					ultraCheckEditorRight.Checked = false;
					// The combo's appearance is edited directly and then invalidated so the
					// preview repaints with the new alignment.
					ultraComboEditorGradientStyle.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
					ultraComboEditorGradientStyle.Invalidate();

					if (AppearanceChanged != null)
					{
						AppearanceChanged(this, null);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorRight_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (ultraCheckEditorRight.Checked == true)
				{
					m_appearance.TextHAlign = Infragistics.Win.HAlign.Right;
					ultraCheckEditorLeft.Checked = false;
					ultraCheckEditorCenter.Checked = false;
					// Same pattern as Left and Center: update the working copy, clear the other
					// two buttons, then repaint the preview.
					ultraComboEditorGradientStyle.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
					ultraComboEditorGradientStyle.Invalidate();

					if (AppearanceChanged != null)
					{
						AppearanceChanged(this, null);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
	}
}
