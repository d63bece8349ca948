#region

using System;
using System.IO;
using Infragistics.Win.UltraWinToolbars;
using SpiceLogic.HtmlEditorControl.Common;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Microsoft.Win32;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using System.Drawing.Imaging;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;

#endregion

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Summary description for ControlFormatedTextEditor.
	/// </summary>
	public partial class ControlFormattedTextEditor : LocalizableControl
	{
		#region Functions

		#region Internal Methods

		#region Linked files

		/// <summary>
		/// Displays a dialog to browse files and inserts the selected file into the text editor as an HTML hyperlink with the file name
		/// as the hyperlink text.
		/// </summary>
		/// <param name="filename"></param>
		private void InsertLinkToFile(string filename)
		{
			try
			{
				// A non-empty filename, as from DropFile, skips the dialog. An empty one opens the
				// browse dialog, and cancelling it returns without inserting anything.
				string[] filenames = { filename };

				if (filename.Length == 0)
				{
					// Display browse file dialog box
					using (OpenFileDialog openFileDialog = new OpenFileDialog())
					{
						openFileDialog.CheckFileExists = true;
						openFileDialog.CheckPathExists = true;
						openFileDialog.Multiselect = true;
						openFileDialog.Title = SR.GetString("SELECT_A_FILE");

						// Process if user clicked on OK button
						if (openFileDialog.ShowDialog() == DialogResult.OK)
							filenames = openFileDialog.FileNames;
						else return;
					}
				}

				// Prompt to copy file

				bool copyFile = false;
				string linkedFileDirectory = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "Linked Files";
				// The copy prompt is shown once per call and applies to every selected file. If
				// the folder cannot be created, the files are linked in place.
				if (FormMessageBox.Show(Parent, String.Format(SR.GetString("COPY_LINKED_FILE_MESSAGE"), Utilities.GetProgramName()), SR.GetString("COPY_LINKED_FILE_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					copyFile = true;
					if (!Directory.Exists(linkedFileDirectory))
					{
						try { Directory.CreateDirectory(linkedFileDirectory); }
						catch (Exception exc) { FormMessageBox.Show(this, SR.GetString("ERROR_CREATNG_LINKED_FILE_DIR_MESSAGE") + "\n" + exc.Message, SR.GetString("ERROR_LINKING_FILE"), MessageBoxButtons.OK, MessageBoxIcon.Warning); }
					}
				}

				// Format HTML and insert link at text cursor

				foreach (string _filename in filenames)
				{
					if (_filename.Length > 0)   // just to be safe
					{
						FileInfo fileInfo = new FileInfo(_filename);
						if (fileInfo.Exists)
						{
							if (copyFile && Directory.Exists(linkedFileDirectory))
							{
								try
								{
									// An existing file with the same name in Linked Files is
									// overwritten. If the copy fails, the link points to the
									// original file.
									File.Copy(fileInfo.FullName, linkedFileDirectory + Path.DirectorySeparatorChar + fileInfo.Name, true);
									fileInfo = new FileInfo(linkedFileDirectory + Path.DirectorySeparatorChar + fileInfo.Name);
								}
								catch (Exception exc)
								{
									FormMessageBox.Show(this, SR.GetString("ERROR_COPYING_LINKED_FILE_MESSAGE") + "\n" + exc.Message, SR.GetString("ERROR_LINKING_FILE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}

							// The full path is used as both title and href. Paths are inserted
							// without HTML escaping.
							winFormHtmlEditor.Content.InsertHtml(
									string.Format("<a title=\"{0}\" href=\"{1}\">{2}</a><br/>",
											fileInfo.FullName,
											fileInfo.FullName,
											fileInfo.Name), false);
						}
					}
				}
			}
			catch (Exception exc)
			{
				ErrorHandler.StackError(exc);
				throw;
			}
		}

		#endregion

		#region Thumbnail links

		/// <summary>
		/// Displays a dialog that allow the user to select an image ("PNG, GIF, TIFF, JPEG") to be inserted into the text editor as a link to the
		/// file with a thumbnail of the image.
		/// </summary>
		private void InsertThumbnailLink(int size)
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();

				// Configure dialog box

				openFileDialog.CheckFileExists = true;
				openFileDialog.CheckPathExists = true;
				openFileDialog.Multiselect = true;
				openFileDialog.Title = SR.GetString("SELECT_A_PICTURE");
				openFileDialog.Filter =
						SR.GetString("ALL_IMAGE_TYPES") + "|*.bmp;*.gif;*.jpg;*.jpeg;*.jpe;*.jfif;*.png;*.tif;*.tiff;*.tga|" +
						SR.GetString("BITMAP") + "|*.bmp|GIF|*.gif|JPEG|*.jpg;*.jpeg;*.jpe;*.jfif|PNG|*.png|TIFF|*.tif;*.tiff|TGA|*.tga";

				// Process if user clicked on OK button
				if (openFileDialog.ShowDialog() == DialogResult.OK)
					foreach (string filename in openFileDialog.FileNames)
						InsertThumbnailLinkFromFile(filename, size);

				openFileDialog.Dispose();
			}
			catch (Exception exc)
			{
				ErrorHandler.StackError(exc);
				throw;
			}
		}

		/// <summary>
		/// Inserts an image as a thumbnail into the text editor.
		/// </summary>
		/// <param name="filename"></param>
		private void InsertThumbnailLinkFromFile(string filename, int size)
		{
			try
			{
				FileInfo fileInfo = new FileInfo(filename);
				if (fileInfo.Exists)
				{
					// Only '&' and the apostrophe are escaped in this name, and the escaped name
					// is not used afterwards. The markup below uses the raw path.
					string fileName = fileInfo.Name.Replace("&", "&amp;").Replace("'", "&#39;");
					int width = size;
					int height = size;

					// The default size is size x size. If the file cannot be read as a bitmap, the
					// empty catch keeps that square and the link is still inserted.
					try
					{
						using (Bitmap bitmap = new Bitmap(filename))
						{
							// The longer side is scaled down to size and the aspect ratio is kept.
							// For example, 2000x1000 at size 512 gives 512x256. Images that
							// already fit keep their own dimensions.
							if (bitmap.Width > size || bitmap.Height > size)
							{
								if (bitmap.Width > bitmap.Height)
								{
									width = size;
									height = Convert.ToInt32(bitmap.Height * (((double)size / (double)bitmap.Width)));
								}
								else
								{
									height = size;
									width = Convert.ToInt32(bitmap.Width * (((double)size / (double)bitmap.Height)));
								}
							}
							else
							{
								width = bitmap.Width;
								height = bitmap.Height;
							}
						}
					}
					catch (Exception) { }
					// The markup goes through the clipboard and the editor's paste command rather
					// than a direct insert. This means the user's clipboard is overwritten.
					HtmlFragment.CopyToTextEditorClipboard(
					 "<a href=\"" + filename + "\"><img style=\"width:" + width +
					 "px; height:" + height + "px; margin:2px; border:0px\" src=\"" + filename + "\"/></a><br/>"
					 );

					winFormHtmlEditor.ToolbarItemOverrider.OnPasteButtonClicked(this, new System.EventArgs());
				}
			}
			catch (Exception exc)
			{
				ErrorHandler.StackError(exc);
				throw exc;
			}
		}

		#endregion

		#region Cut, Copy, Paste

		private void Cut()
		{
			try
			{
				winFormHtmlEditor.ToolbarItemOverrider.OnCutButtonClicked(this, new System.EventArgs());
			}
			catch (Exception exc)
			{
				FormMessageBox.Show(this, SR.GetString("UNABLE_TO_CUT_MESSAGE") + "\n" + exc.Message, SR.GetString("UNABLE_TO_CUT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Copy()
		{
			try
			{
				winFormHtmlEditor.ToolbarItemOverrider.OnCopyButtonClicked(this, new System.EventArgs());
			}
			catch (Exception exc)
			{
				FormMessageBox.Show(this, SR.GetString("UNABLE_TO_COPY_MESSAGE") + "\n" + exc.Message, SR.GetString("UNABLE_TO_COPY"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Paste()
		{
			try
			{
				if (ClipboardContainsLocalImage())
				{
					// Clipboard images are saved as a PNG with a random name under
					// SaveDataLocation\Images and linked from there. The 1000 caps the thumbnail's
					// longer side at 1000 px.
					using (Image img = Clipboard.GetImage())
					{
						string basefolder = Path.Combine(ProgramSettings.SaveDataLocation, "Images");
						if (!Directory.Exists(basefolder))
							Directory.CreateDirectory(basefolder);

						// CreateDirectory throws on failure rather than returning, so this check
						// only confirms the folder is there before writing.
						if (Directory.Exists(basefolder))
						{
							string outputFile = Path.Combine(basefolder, Path.GetRandomFileName() + ".png");
							img.Save(outputFile, System.Drawing.Imaging.ImageFormat.Png);
							InsertThumbnailLinkFromFile(outputFile, 1000);
						}
					}
				}
				else
				{
					winFormHtmlEditor.ToolbarItemOverrider.OnPasteButtonClicked(this, new System.EventArgs());
				}
			}
			catch (Exception exc)
			{
				FormMessageBox.Show(this, SR.GetString("UNABLE_TO_PASTE_MESSAGE") + "\n" + exc.Message, SR.GetString("UNABLE_TO_PASTE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void PastePlainText()
		{
			try
			{
				if (Clipboard.ContainsText())
				{
					// The text is put back on the clipboard as Unicode text only, which drops any
					// HTML or rich formats. The editor's normal paste then inserts it unformatted.
					// The user's original clipboard contents are replaced.
					Clipboard.SetText(Clipboard.GetText(TextDataFormat.UnicodeText));
					winFormHtmlEditor.ToolbarItemOverrider.OnPasteButtonClicked(this, new System.EventArgs());
				}
			}
			catch (Exception exc)
			{
				FormMessageBox.Show(this, SR.GetString("UNABLE_TO_PASTE_MESSAGE") + "\n" + exc.Message, SR.GetString("UNABLE_TO_PASTE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion Cut, Copy, Paste

		#endregion

		#region Event Handlers

		/// <summary>
		/// Processes the click event of all the toolbar buttons.
		/// </summary>
		private void ultraToolbarsManager_ToolClick(
				object sender,
				Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			try
			{
				if (m_processEvents)
				{
					switch (e.Tool.Key)
					{
						#region Formatting
						case "Bold":
							winFormHtmlEditor.ToolbarItemOverrider.OnBoldButtonClicked(sender, e);
							// The toggle state is also saved as the default for new text. It is
							// written only when it differs from the saved value.
							if (ProgramSettings.TextEditorDefaultFontBold != ((StateButtonTool)e.Tool).Checked)
							{
								ProgramSettings.TextEditorDefaultFontBold = ((StateButtonTool)e.Tool).Checked;
							}
							break;

						case "Italic":
							winFormHtmlEditor.ToolbarItemOverrider.OnItalicButtonClicked(sender, e);
							if (ProgramSettings.TextEditorDefaultFontItalic != ((StateButtonTool)e.Tool).Checked)
							{
								ProgramSettings.TextEditorDefaultFontItalic = ((StateButtonTool)e.Tool).Checked;
							}
							break;

						case "Underline":
							winFormHtmlEditor.ToolbarItemOverrider.OnUnderlineButtonClicked(sender, e);
							if (ProgramSettings.TextEditorDefaultFontUnderline != ((StateButtonTool)e.Tool).Checked)
							{
								ProgramSettings.TextEditorDefaultFontUnderline = ((StateButtonTool)e.Tool).Checked;
							}
							break;

						case "Strikethrough":
							winFormHtmlEditor.ToolbarItemOverrider.OnStrikeThroughButtonClicked(sender, e);
							break;

						case "Superscript":
							// Superscript and subscript exclude each other, so the opposite button
							// is cleared before the editor command runs.
							if (m_subscriptTool.Checked == true && m_superscriptTool.Checked == true)
							{
								m_subscriptTool.Checked = false;
							}
							winFormHtmlEditor.ToolbarItemOverrider.OnSuperScriptButtonClicked(sender, e);
							break;

						case "Subscript":
							if (m_subscriptTool.Checked == true && m_superscriptTool.Checked == true)
							{
								m_superscriptTool.Checked = false;
							}
							winFormHtmlEditor.ToolbarItemOverrider.OnSubscriptButtonClicked(sender, e);
							break;

						case "Left":
							winFormHtmlEditor.ToolbarItemOverrider.OnAlignLeftButtonClicked(sender, e);
							break;

						case "Center":
							winFormHtmlEditor.ToolbarItemOverrider.OnAlignCenterButtonClicked(sender, e);
							break;

						case "Right":
							winFormHtmlEditor.ToolbarItemOverrider.OnAlignRightButtonClicked(sender, e);
							break;

						case "Text Color":
							winFormHtmlEditor.ToolbarItemOverrider.OnFontForeColorButtonClicked(sender, e);
							break;

						case "Background Color":
							winFormHtmlEditor.ToolbarItemOverrider.OnTextHighlightColorButtonClicked(sender, e);
							break;

						#endregion

						#region Paragraph

						case "Bullet List":
							winFormHtmlEditor.ToolbarItemOverrider.OnUnOrderedListButtonClicked(sender, e);
							break;

						case "Numbered List":
							winFormHtmlEditor.ToolbarItemOverrider.OnOrderedListButtonClicked(sender, e);
							break;

						case "Increase Indent":
							winFormHtmlEditor.ToolbarItemOverrider.OnIndentButtonClicked(sender, e);
							break;

						case "Decrease Indent":
							winFormHtmlEditor.ToolbarItemOverrider.OnOutdentButtonClicked(sender, e);
							break;

						#endregion

						#region Paste

						case "Insert Date and Time":
							this.InsertDateAndTime();
							break;

						case "Insert Horizontal Line":
							winFormHtmlEditor.ToolbarItemOverrider.OnHorizontalRuleButtonClicked(sender, e);
							break;

						case "Insert Symbols":
							// Initialize dialog
							this.InitializeSymbolDialog();

							// Show the symbol dialog if the user wants to use a special character
							winFormHtmlEditor.ToolbarItemOverrider.OnSymbolInsertButtonClicked(sender, e);
							break;

						case "Table":
							this.InitializeTableDialog();

							// Show the form table dialog to allow the user to create a table
							winFormHtmlEditor.ToolbarItemOverrider.OnTableButtonClicked(sender, e);
							break;

						case "Hyperlink":
							this.InitializeHyperlinkDialog();

							// Show the hyperlink dialog to allow the user to edit the URL link
							winFormHtmlEditor.ToolbarItemOverrider.OnHyperLinkButtonClicked(sender, e);
							break;

						case "Insert Link to File":
							this.InsertLinkToFile(string.Empty);
							break;

						case "Tiny":
							this.InsertThumbnailLink(64);
							break;

						case "Small":
							this.InsertThumbnailLink(128);
							break;

						case "Medium":
							this.InsertThumbnailLink(256);
							break;

						case "Large":
							this.InsertThumbnailLink(512);
							break;

						case "Insert Picture":
							this.InitializeImageDialog();

							// Show the image dialog to allow the user to insert an image
							winFormHtmlEditor.ToolbarItemOverrider.OnImageButtonClicked(sender, e);
							break;
						#endregion Paste

						#region Edit

						case "Cut":
							// Cut, Copy, Undo and Redo act only while this control has focus. This
							// keeps a shared toolbar from acting on an editor the user is not
							// working in.
							if (this.ContainsFocus)
								Cut();
							break;

						case "Copy":
							if (this.ContainsFocus)
								Copy();
							break;

						case "Paste":
							try { Paste(); }
							catch (Exception exc) { FormMessageBox.Show(this, SR.GetString("ERROR_PASTING_MESSAGE") + "\n" + exc.Message, SR.GetString("UNABLE_TO_PASTE"), MessageBoxButtons.OK, MessageBoxIcon.Error); }
							break;

						case "Paste Plain Text":
							try { PastePlainText(); }
							catch (Exception exc) { FormMessageBox.Show(this, SR.GetString("ERROR_PASTING_MESSAGE") + "\n" + exc.Message, SR.GetString("UNABLE_TO_PASTE"), MessageBoxButtons.OK, MessageBoxIcon.Error); }
							break;

						case "Paste From Word":
							try { winFormHtmlEditor.ToolbarItemOverrider.OnPasteFromMsWordButtonClicked(sender, e); }
							catch (Exception exc) { FormMessageBox.Show(this, SR.GetString("ERROR_PASTING_MESSAGE") + "\n" + exc.Message, SR.GetString("UNABLE_TO_PASTE"), MessageBoxButtons.OK, MessageBoxIcon.Error); }
							break;

						case "Undo":
							if(this.ContainsFocus)
								winFormHtmlEditor.ToolbarItemOverrider.OnUndoButtonClicked(sender, e);
							break;

						case "Redo":
							if (this.ContainsFocus)
								winFormHtmlEditor.ToolbarItemOverrider.OnRedoButtonClicked(sender, e);
							break;
						#endregion

						#region Tools

						case "Find":
							// Initialize dialog
							this.InitializeSearchDialog();

							// Show the search dialog if the user wants to do a search
							winFormHtmlEditor.ToolbarItemOverrider.OnSearchButtonClicked(sender, e);
							break;

						case "Run Spell Checker":
							this.InitializeSpellCheckerDialog();

							// This lets a spell-check completion message be shown for this
							// user-started run.
							m_enableSpellCheckMessage = true;

							winFormHtmlEditor.ToolbarItemOverrider.OnCheckSpellingButtonClicked(sender, e);
							break;

						#endregion
						#region Text modes
						// Plain-text edits are copied back into the HTML body only if that text
						// was changed. Otherwise the formatted body is kept as it was.
						case "Formatted Text":
							ultraTextEditor.Visible = false;
							if (m_plainTextModified) winFormHtmlEditor.BodyHtml = ultraTextEditor.Text;
							winFormHtmlEditor.EditorMode = SpiceLogic.HtmlEditorControl.Domain.BOs.EditorModes.FormattedText;
							break;

						case "Plain Text":
							ultraTextEditor.Visible = true;
							// The plain-text view shows the raw body HTML. The modified flag is
							// cleared so that leaving without edits keeps the formatted body.
							ultraTextEditor.Text = winFormHtmlEditor.BodyHtml;
							winFormHtmlEditor.EditorMode = SpiceLogic.HtmlEditorControl.Domain.BOs.EditorModes.PlainText;
							m_plainTextModified = false;
							break;

						case "Preview Mode":
							ultraTextEditor.Visible = false;
							if (m_plainTextModified) winFormHtmlEditor.BodyHtml = ultraTextEditor.Text;
							winFormHtmlEditor.EditorMode = SpiceLogic.HtmlEditorControl.Domain.BOs.EditorModes.Preview;
							break;
							#endregion
					}
				}
			}
			catch (Exception exc)
			{
				ErrorHandler.DisplayError(exc);
			}
		}

		private void InitializeTableDialog()
		{
			// Check if we initialized the table dialog
			if (!(winFormHtmlEditor.Dialog.TableCellDialog is FormTableCellProperties))
			{
				// Initialize form dialog to the winFormHtmlEditor
				winFormHtmlEditor.Dialog.TableCellDialog = new FormTableCellProperties();

				// Initialize form table to the winFormHtmlEditor
				winFormHtmlEditor.Dialog.TableDialog = new FormTableProperties(winFormHtmlEditor.Dialog.TableCellDialog);
			}
		}

		private void InitializeSymbolDialog()
		{
			// Check if we initialized the symbol dialog
			if (!(winFormHtmlEditor.Dialog.SymbolDialog is FormSymbols))
			{
				// Initialize form symbol to the winFormHtmlEditor
				winFormHtmlEditor.Dialog.SymbolDialog = new FormSymbols();
			}
		}

		private void InitializeSpellCheckerDialog()
		{
			// Check if we initialized the spell checker dialog
			if (!(winFormHtmlEditor.Dialog.SpellCheckerDialog is FormSpellChecker))
			{
				// Initialize form spell checker to the winFormHtmlEditor
				winFormHtmlEditor.Dialog.SpellCheckerDialog = new FormSpellChecker();
			}
		}

		private void InitializeSearchDialog()
		{
			// Check if we initialized the search dialog
			if (!(winFormHtmlEditor.Dialog.SearchDialog is FormSearchEditor))
			{
				// Initialize form search editor to the winFormHtmlEditor
				winFormHtmlEditor.Dialog.SearchDialog = new FormSearchEditor();
			}
		}

		private void InitializeImageDialog()
		{
			// Check if we initialized the image dialog
			if (!(winFormHtmlEditor.Dialog.ImageDialog is FormImage))
			{
				// Initialize form image to the winFormHtmlEditor
				winFormHtmlEditor.Dialog.ImageDialog = new FormImage();
			}
		}

		private void InitializeHyperlinkDialog()
		{
			// Check if we initialized the hyperlink dialog
			if (!(winFormHtmlEditor.Dialog.HyperlinkDialog is FormHyperlink))
			{
				// Initialize form hyperlink to the winFormHtmlEditor
				winFormHtmlEditor.Dialog.HyperlinkDialog = new FormHyperlink();
			}
		}

		/// <summary>
		/// Handles the toolbar controls whose values has changed.
		/// </summary>
		private void ultraToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
		{
			if (m_processEvents)
			{
				try
				{
					int nSelectedTextLength = winFormHtmlEditor.Selection.GetSelectionLength();

					if (e.Tool.Key == m_textColorTool.Key)
					{
						Color selectedColor = m_textColorTool.SelectedColor;
						// With no selection and the caret at index 0, the color becomes the saved
						// default for the whole body rather than inline formatting.
						if (nSelectedTextLength == 0 && winFormHtmlEditor.Caret.GetCaretIndex() == 0)
						{
							ProgramSettings.TextEditorDefaultFontColor = selectedColor;
							RefreshBodyStyle();
						}
						else
						{
							// set font color
							winFormHtmlEditor.Formatting.ChangeForeColor(selectedColor);

							// remove spans that the editor is nice enough to insert without a space
							string bodyHtml = winFormHtmlEditor.BodyHtml;
							int i = bodyHtml.IndexOf("</span>");
							int caretIndex = winFormHtmlEditor.Caret.GetCaretIndex();
							bool bChanged = false;
							while (i >= 0)
							{
								// This stops at a closing tag at the very end of the body, where
								// there is no following character to index.
								if (i + 7 >= bodyHtml.Length) break;
								switch (bodyHtml[i + 7])
								{
									case ' ':
										break;
									case '<':
										break;
									default:
										bodyHtml = bodyHtml.Insert(i + 7, " ");
										bChanged = true;
										break;
								}
								i = bodyHtml.IndexOf("</span>", i + 1);
							}

							// The body is only written back when spaces were added or text was
							// selected. Writing it resets the caret, so with no selection the
							// caret is restored to its index from before the rewrite.
							if (bChanged || nSelectedTextLength > 0)
							{
								this.Text = bodyHtml;

								if (nSelectedTextLength == 0)
								{
									winFormHtmlEditor.Selection.DeselectAll();
									winFormHtmlEditor.Caret.SetCaretByIndex(caretIndex);
									winFormHtmlEditor.Caret.Show(false);
								}
							}
						}
					}
					else if (e.Tool.Key == m_fontListTool.Key)
					{
						string fontName = m_fontListTool.Text;
						if (nSelectedTextLength == 0 && winFormHtmlEditor.Caret.GetCaretIndex() == 0)
						{
							ProgramSettings.TextEditorDefaultFontName = fontName;
							RefreshBodyStyle();
						}
						else
						{
							winFormHtmlEditor.Formatting.ChangeFontName(fontName);
						}
					}
					else if (e.Tool.Key == m_fontSizeTool.Key)
					{
						double size = 10;
						if (Double.TryParse(m_fontSizeTool.Text, out size))
						{
							if (nSelectedTextLength == 0 && winFormHtmlEditor.Caret.GetCaretIndex() == 0)
							{
								ProgramSettings.TextEditorDefaultFontSize = Convert.ToInt32(size);
								RefreshBodyStyle();
							}
							else
							{
								// The return skips the refocus below. For a selection the font
								// size is applied in points, e.g. 10.5 becomes "10.5pt". The saved
								// default is rounded to an int, so 10.5 is stored as 10 by
								// Convert.ToInt32's banker's rounding.
								winFormHtmlEditor.Formatting.ChangeFontSize(String.Format("{0}pt", size));
								return;
							}
						}
					}
					else if (e.Tool.Key == m_highlightColorTool.Key)
					{
						Color highColor = m_highlightColorTool.SelectedColor;
						winFormHtmlEditor.Formatting.ChangeHighlightColor(highColor);
					}

					this.ActiveControl = winFormHtmlEditor;
					winFormHtmlEditor.Focus();
				}
				catch (Exception exc)
				{
					ErrorHandler.DisplayError(exc);
				}
				finally
				{
					// This runs only when m_processEvents was already true, so it leaves the flag
					// unchanged. Here it is a safeguard.
					m_processEvents = true;
				}
			}
		}

		/// <summary>
		/// Handles the tick event used to update the status of the toolbar buttons.
		/// </summary>
		private void timerRefreshToolbar_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// A null m_cutTool means no edit tools are attached, so there is nothing to
				// refresh. Any errors from the state queries on this timer are ignored.
				if (m_cutTool != null)
				{
					// File tab tools
					// These buttons are only refreshed for redirected text editor controls
					m_cutTool.SharedProps.Enabled = winFormHtmlEditor.StateQuery.CanCut();
					m_copyTool.SharedProps.Enabled = winFormHtmlEditor.StateQuery.CanCopy();
					m_pasteTool.SharedProps.Enabled = winFormHtmlEditor.StateQuery.CanPaste();
					m_pasteFromWordTool.SharedProps.Enabled = winFormHtmlEditor.StateQuery.CanPaste();

					m_undoTool.SharedProps.Enabled = winFormHtmlEditor.StateQuery.CanUndo();
					m_redoTool.SharedProps.Enabled = winFormHtmlEditor.StateQuery.CanRedo();
				}
			}
			catch (Exception)
			{
				// catch and discard
			}

		}

		#region ClipboardContainsLocalImage

		private bool ClipboardContainsLocalImage()
		{
			bool retVal = false;
			// This check is supposed to fail if the image came from a website BUT for some stupid reason it ALSO gets does not pass when pasting out of word
			if (!this.winFormHtmlEditor.StateQuery.CanPaste())
			{
				if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Bitmap))
				{
					retVal = true;
				}
			}
			return retVal;
		}
		#endregion

		/// <summary>
		/// Handles the annotation body editor html changed event.
		/// </summary>
		private void winFormHtmlEditor_HtmlChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (ValueChanged != null)
					ValueChanged(this, e);
			}
			catch (Exception exc)
			{
				ErrorHandler.DisplayError(exc);
			}
		}

		private void DropFile(string filename)
		{
			try
			{
				if (File.Exists(filename))
				{
					// These image extensions match the thumbnail dialog filter. A dropped image
					// gets a 512 px thumbnail, and any other existing file gets a plain file link.
					if (
							filename.EndsWith(".bmp", StringComparison.InvariantCultureIgnoreCase) ||
							filename.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
							filename.EndsWith(".jpeg", StringComparison.InvariantCultureIgnoreCase) ||
							filename.EndsWith(".jpe", StringComparison.InvariantCultureIgnoreCase) ||
							filename.EndsWith(".jfif", StringComparison.InvariantCultureIgnoreCase) ||
							filename.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase) ||
							filename.EndsWith(".tif", StringComparison.InvariantCultureIgnoreCase) ||
							filename.EndsWith(".tiff", StringComparison.InvariantCultureIgnoreCase) ||
							filename.EndsWith(".tga", StringComparison.InvariantCultureIgnoreCase)
							)
					{
						InsertThumbnailLinkFromFile(filename, 512);
					}
					else
					{
						InsertLinkToFile(filename);
					}
				}
			}
			catch (Exception exc)
			{
				ErrorHandler.StackError(exc);
				throw exc;
			}
		}
		/// <summary>
		/// Updates the toolbar controls whose state depends on the current selection.
		/// </summary>
		private void winFormHtmlEditor_SelectionChanged(object sender, EventArgs e)
		{
			//enable processing again on Ctrl + Mouse up        
			if (m_processEvents)
			{
				try
				{
					// stop processing event to avoid infinite loops where updating properties triggers an event
					m_processEvents = false;

					// On an empty body, the default font, size and color are applied so new text
					// starts in the saved defaults. The &nbsp; that ChangeFont leaves behind is
					// stripped so the body stays empty of text.
					if (winFormHtmlEditor.BodyHtml.Length == 0)
					{
						winFormHtmlEditor.Formatting.ChangeFont(
								ProgramSettings.TextEditorDefaultFontName,
								ProgramSettings.TextEditorDefaultFontSize.ToString() + "pt",
								ProgramSettings.TextEditorDefaultFontColor);
						winFormHtmlEditor.BodyHtml = winFormHtmlEditor.BodyHtml.Replace("&nbsp;", "");
					}
					m_fontListTool.Text = winFormHtmlEditor.StateQuery.GetActiveFontFamilyName();
					m_fontSizeTool.Value = Convert.ToDouble(winFormHtmlEditor.StateQuery.GetActiveFontSize().Replace("pt", ""));

					m_textColorTool.SelectedColor = winFormHtmlEditor.StateQuery.GetActiveForeColor();
					m_highlightColorTool.SelectedColor = winFormHtmlEditor.StateQuery.GetActiveHighlightColor();

					m_boldTool.Checked = winFormHtmlEditor.StateQuery.IsBold();
					m_italicTool.Checked = winFormHtmlEditor.StateQuery.IsItalic();
					m_underlineTool.Checked = winFormHtmlEditor.StateQuery.IsUnderline();
					m_strikethroughTool.Checked = winFormHtmlEditor.StateQuery.IsStrikeThrough();
					m_superscriptTool.Checked = winFormHtmlEditor.StateQuery.IsSuperscript();
					m_subscriptTool.Checked = winFormHtmlEditor.StateQuery.IsSubscript();

					m_alignLeftTool.Checked = winFormHtmlEditor.StateQuery.IsJustifyLeft();
					m_alignCenterTool.Checked = winFormHtmlEditor.StateQuery.IsJustifyCenter();
					m_alignRightTool.Checked = winFormHtmlEditor.StateQuery.IsJustifyRight();

					m_bulletListTool.Checked = winFormHtmlEditor.StateQuery.IsUnorderedList();
					m_numberedListTool.Checked = winFormHtmlEditor.StateQuery.IsOrderedList();

					m_tableTool.Checked = winFormHtmlEditor.StateQuery.IsTable() || winFormHtmlEditor.StateQuery.IsTableCell();
					m_hyperlinkTool.Checked = winFormHtmlEditor.StateQuery.IsHyperLink();

					if (Control.MouseButtons == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
					{
						string html = winFormHtmlEditor.Selection.GetSelectedHTML();
						if (html.Contains("SelmeZoEventID="))
						{
							// Ctrl+left-click opens the linked calendar event. The id runs from
							// just past the 15-character "SelmeZoEventID=" marker up to the next
							// double quote. If no quote follows the marker, end is -1 and
							// Substring throws; the catch below reports the error.
							int start = html.IndexOf("SelmeZoEventID=") + "SelmeZoEventID=".Length;
							int end = html.IndexOf("\"", start);
							Appointment a = Utilities.GetAppointmentFromId(html.Substring(start, end - start));
							Utilities.MainForm.OpenEvent(a, true, "");
						}
					}
				}
				catch (Exception exc)
				{
					ErrorHandler.DisplayError(exc);
				}
				finally
				{
					m_processEvents = true;
				}
			}
		}

		#endregion

		#endregion
	}
}
