/*
 * Lets the user choose a day background by image URL, either typed or picked up from the clipboard
 * by a polling timer. An address that ends in an image extension is downloaded asynchronously by
 * one shared WebClient into a temp file and shown as a preview. On OK the URL and temp path are
 * wrapped in a DayBackgroundData and handed to the main form for every selected date. The temp
 * path and the one-retry flag are shared between the edit handler, the download-completed handler
 * and OK. The window's bounds are restored on Load and saved on closing in the main form's
 * DayBackground settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.FormattedLinkLabel;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public class FormImageSearch : LocalizableForm
    {
        #region Variables
        /// <summary>
        /// Stays null until OK is clicked, so after Cancel DayBackground returns null and
        /// SelectedImageURL returns an empty string.
        /// </summary>
        DayBackgroundData m_backgroundData = null;
        /// <summary>
        /// Local path of the most recently started download; the completion handler loads the
        /// preview from it and OK stores it as BackgroundFile.
        /// </summary>
        string m_tempImageFileName = String.Empty;
        /// <summary>
        /// Last clipboard text copied into the editor; if the user clears an auto-pasted URL, the
        /// unchanged clipboard is not pasted back on the next tick.
        /// </summary>
        string m_autoPastedText = String.Empty;
        /// <summary>
        /// Days that receive the chosen background; null when the parameterless constructor is
        /// used, so OK then builds the data but applies it to no day.
        /// </summary>
        List<DateTime> m_dates;
        /// <summary>
        /// Allows one retry per failed download; cleared when the retry starts and set back to true
        /// after a success or after the second failure.
        /// </summary>
        bool m_retry = true;

        /// <summary>
        /// Compared case-insensitively against the end of the URL, so ".../photo.JPG" matches but
        /// ".../photo.jpg?w=200" does not, because the query string comes after the extension.
        /// </summary>
        string[] m_validFileExtensions = { ".bmp", ".jpg", ".jpeg", ".jpe", ".jfif", ".gif", ".png", ".tif", ".tiff", ".tga" };
        #endregion // Variables

        #region Properties

        public DayBackgroundData DayBackground
        {
            get { return m_backgroundData; }
        }

        public String SelectedImageURL
        {
            get
            {
                String BackgroundURL = "";

                if (m_backgroundData != null)
                {
                    BackgroundURL = m_backgroundData.BackgroundURL;
                }
                return BackgroundURL;
            }
        }

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// With no dates, the title is the generic image-URL text and only the clipboard can
        /// prefill the editor.
        /// </summary>
        public FormImageSearch()
        {
            InitializeComponent();
            InitializeStrings();
            this.Text = SR.GetString("IMAGE_URL");
            // The client is created before ProcessClipboard can set the editor text, because the
            // editor's ValueChanged handler reads m_webClient.
            m_webClient = new System.Net.WebClient();
            m_webClient.Headers.Add(System.Net.HttpRequestHeader.UserAgent, "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
            m_webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            ProcessClipboard();

            // Once the editor has text, the step-by-step instructions are hidden to leave room for
            // the preview.
            if (ultraTextEditorURL.Text.Length > 0)
            {
                ultraFormattedLinkLabel.Visible = false;
            }
        }


        public FormImageSearch( List<DateTime> dates )
        {
            InitializeComponent();

            InitializeStrings();

            m_dates = dates;

            // The null-conditional makes a null list fall through to the generic title; the date
            // appears in the title only for exactly one day.
            if (m_dates?.Count == 1)
            {
                this.Text = String.Format(SR.GetString("DAY_BACKGROUND_X"), m_dates[0].ToLongDateString());
            }
            else
            {
                this.Text = SR.GetString("IMAGE_URL");
            }

            m_webClient = new System.Net.WebClient();
            m_webClient.Headers.Add(System.Net.HttpRequestHeader.UserAgent, "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
            m_webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);

            // Select the first one
            if( m_dates != null && m_dates.Count > 0 )
            {
                // Only the first date's existing background is used to prefill, and only when its
                // type is not None.
                DayBackgroundData bg = Utilities.MainForm.DayBackground.GetDayBackground( m_dates[0], true );
                if(bg != null &&  bg.BackgroundType != BackgroundTypeEnum.None )
                {
                    ultraTextEditorURL.Text = bg.BackgroundURL;
                }
            }
            
            // ProcessClipboard fills only an empty editor, so a prefilled URL from the first date
            // takes precedence over the clipboard.
            ProcessClipboard();

            if (ultraTextEditorURL.Text.Length > 0)
            {
                ultraFormattedLinkLabel.Visible = false;
            }
        }
        #endregion // Constructors

        #region InitializeStrings

        /// <summary>
        /// Runs before the constructors set the title, so the title written here is replaced by the
        /// one the constructor chooses.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                
                ultraLabelImageURL.Text = SR.GetString("IMAGE_URL_LABEL");

                // The steps are joined with <br/> because the formatted link label renders this
                // markup as line breaks.
                ultraFormattedLinkLabel.Value = "1. " + SR.GetString("OPEN_YOUR_WEB_BROWSER") + "<br/>" +
                                                "2. " + SR.GetString("COPY_THE_URL_OF_THE_IMAGE_IN_YOUR_WEB_BROWSER") + "<br/>" +
                                                "3. " + SR.GetString("IMAGE_WILL_AUTOMATICALLY_APPEAR");


                ultraButtonCancel.Text = SR.GetString("CANCEL");
                ultraButtonHelp.Text = SR.GetString("HELP");
                ultraButtonOK.Text = SR.GetString("OK");

                this.Text = SR.GetString("DAY_BACKGROUND___IMAGE_URL");
            }
        }

        #endregion //InitializeStrings

        #region Event Handlers


        /// <summary>
        /// Each click builds a new DayBackgroundData of type ImageURL and passes that same object
        /// to SetDayBackground for every date. Year, Month and DayOfMonth are filled only when a
        /// single date is selected. Exceptions are shown to the user rather than passed on.
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_backgroundData = new DayBackgroundData();

                m_backgroundData.BackgroundURL = ultraTextEditorURL.Text;

                m_backgroundData.BackgroundFile = m_tempImageFileName;
                
                m_backgroundData.BackgroundType = BackgroundTypeEnum.ImageURL;

                // Records when this background was chosen, using the timestamp that Utilities
                // derives from the current local time.
                m_backgroundData.TimeStampTicks = Utilities.GetTimestampFromLocalTime(DateTime.Now).Ticks;

                if (m_dates != null)
                {
                    if (m_dates.Count == 1)
                    {
                        m_backgroundData.Year = m_dates[0].Year;
                        m_backgroundData.Month = m_dates[0].Month;
                        m_backgroundData.DayOfMonth = m_dates[0].Day;
                    }
                    foreach (DateTime date in m_dates)
                    {
                        Utilities.MainForm.SetDayBackground(date, m_backgroundData);
                    } 
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// A saved width or height of zero means no geometry has been stored, so the designer size
        /// and position stay. If the saved rectangle is not visible on any screen, only the
        /// location moves, to the top-left of the primary working area, and the saved size is
        /// ignored.
        /// </summary>
        private void FormImageURL_Load(object sender, EventArgs e)
        {
            try
            {
                if (Utilities.MainForm.DayBackground.WindowIsMaximized)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    int intLeft = Utilities.MainForm.DayBackground.WindowLeft;
                    int intTop = Utilities.MainForm.DayBackground.WindowTop;
                    int intWidth = Utilities.MainForm.DayBackground.WindowWidth;
                    int intHeight = Utilities.MainForm.DayBackground.WindowHeight;

                    if (intWidth > 0 && intHeight > 0)
                    {
                        Point loc = new Point(intLeft, intTop);
                        Size sz = new Size(intWidth, intHeight);

                        if (!Utilities.IsRectVisible(new Rectangle(loc.X, loc.Y, sz.Width, sz.Height))) //make sure it's within bounds
                        {
                            //it's off-screen so reset location
                            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.X, Screen.PrimaryScreen.WorkingArea.Y);
                        }
                        else
                        {
                            this.Location = loc;
                            this.Size = sz;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// When the window is maximized only the flag is updated, so the last normal bounds remain
        /// stored for the next time it opens unmaximized.
        /// </summary>
        private void FormDayBackgroundGallery_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    Utilities.MainForm.DayBackground.WindowIsMaximized = true;
                }
                else
                {
                    Utilities.MainForm.DayBackground.WindowIsMaximized = false;
                    Utilities.MainForm.DayBackground.WindowLeft = this.Left;
                    Utilities.MainForm.DayBackground.WindowTop = this.Top;
                    Utilities.MainForm.DayBackground.WindowWidth = this.Width;
                    Utilities.MainForm.DayBackground.WindowHeight = this.Height;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlDayBackground_ValueChanged(object sender, EventArgs e)
        {
            ultraButtonOK.Enabled = true;
        }

        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowHelp(this, "daybackground.html");
        }

        /// <summary>
        /// These keys arrive here because KeyPreview is on. F1 opens help with null event
        /// arguments, and Escape closes the dialog with a Cancel result.
        /// </summary>
        private void FormDayBackgroundGallery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ultraButtonHelp_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion // Event Handlers

        #region ProcessClipboard

        /// <summary>
        /// Called from the constructors and on every timer tick. It fills the editor only when the
        /// editor is empty, the clipboard holds text, the text differs from the last auto-paste and
        /// it ends in an image extension.
        /// </summary>
        private void ProcessClipboard()
        {
            if (ultraTextEditorURL.Text.Length == 0)
            {
                if (Clipboard.ContainsText())
                {
                    string strText = Clipboard.GetText();

                    if (strText != m_autoPastedText)
                    {
                        if (IsValidURL(strText))
                        {
                            m_autoPastedText = strText;
                            ultraTextEditorURL.Text = strText;
                        }
                    }
                }
            }
        }
        #endregion // ProcessClipboard

        #region CreateImageFilePath

        /// <summary>
        /// Checks only the extension suffix, not the scheme or host; for example, an empty string
        /// matches no extension and returns false.
        /// </summary>
        private bool IsValidURL(string url)
        {
            bool blnIsImage = false;

            foreach (string extension in m_validFileExtensions)
            {
                if (url.EndsWith(extension, StringComparison.InvariantCultureIgnoreCase))
                {
                    blnIsImage = true;
                    break;
                }    
            }

            return blnIsImage;
        }

        /// <summary>
        /// Handles three cases. A data: URI is rejected and cleared. An image URL starts a download
        /// if the client is idle. Empty text removes the preview and shows the instructions again.
        /// </summary>
        private void ultraTextEditorURL_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ultraTextEditorURL.Text.Length > 0)
                {
                    if (ultraTextEditorURL.Text.StartsWith("data:image/"))
                    {
                        // Clearing the text raises this handler again with empty text, which takes
                        // the preview-removal branch.
                        FormMessageBox.Show(this, SR.GetString("IF_YOU_ARE_USING_GOOGLE_IMAGE_SEARCH"), SR.GetString("INVALID_URL"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // This really isn't a URL that can be downloaded, so just clear it out
                        ultraTextEditorURL.Text = "";
                    }
                    else
                    {
                        string url = ultraTextEditorURL.Text;

                        // Verify this appears to be a URL before trying to set it
                        if (IsValidURL(url))
                        {
                            string filename = url.Substring(url.LastIndexOf('/') + 1);

                            // The temp path is set only when a download starts, so a later edit
                            // cannot repoint it while an earlier download is still running.

                            if (!m_webClient.IsBusy)
                            {
                                // While a download is still running, the new URL starts nothing,
                                // and the earlier download's completion shows the earlier file.
                                m_tempImageFileName = System.IO.Path.GetTempPath() + System.IO.Path.DirectorySeparatorChar + PathSanitizer.SanitizeFilename(filename, '_');

                                // Image.FromFile keeps its file open until the image is disposed,
                                // so the old preview is released before a new download writes a
                                // temp file.
                                if (ultraPictureBoxPreview.Image != null)
                                {
                                    ((Image)ultraPictureBoxPreview.Image).Dispose();
                                    ultraPictureBoxPreview.Image = null;
                                }

                                Cursor.Current = Cursors.WaitCursor;

                                // WebClient raises DownloadFileCompleted on the captured UI
                                // context, so the handler can update controls directly.
                                m_webClient.DownloadFileAsync(new Uri(url), m_tempImageFileName);
                            }
                        }
                    }
                }
                else
                {
                    // Only when a preview exists is the view switched back to the instructions.
                    if (ultraPictureBoxPreview.Image != null)
                    {
                        ((Image)ultraPictureBoxPreview.Image).Dispose();
                        ultraPictureBoxPreview.Image = null;

                        ultraPictureBoxPreview.Visible = false;
                        ultraFormattedLinkLabel.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion // CreateImageFilePath

        #region ultraButtonPreview_Click

        private System.Net.WebClient m_webClient;
        
        /// <summary>
        /// On success it enables OK, loads the preview from m_tempImageFileName and re-arms the
        /// retry. A first failure starts one retry under a new temp name. A second failure disables
        /// OK and shows the error message. For example: fail, retry, fail gives one retry and then
        /// the message.
        /// </summary>
        private void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    ultraButtonOK.Enabled = true;
                    ultraPictureBoxPreview.Image = System.Drawing.Image.FromFile(m_tempImageFileName);
                    ultraPictureBoxPreview.Visible = true;
                    ultraFormattedLinkLabel.Visible = false;
                    m_retry = true;
                }
                else if (m_retry)
                {
                    // Try one more time adding a couple random numbers to the end so it wasn't cached before
                    m_retry = false;
                    Random random = new Random();
                    m_tempImageFileName = Path.GetTempPath() + Path.DirectorySeparatorChar + PathSanitizer.SanitizeFilename(random.Next(0, 1000).ToString() + ultraTextEditorURL.Text, '_');
                    // The retry reads the editor's current text, which is the address being
                    // retried only if it has not been edited since.
                    m_webClient.DownloadFileAsync(new Uri(ultraTextEditorURL.Text), m_tempImageFileName);
                }
                else
                {
                    // The flag is re-armed so the next URL gets its own retry.
                    m_retry = true;
                    ultraButtonOK.Enabled = false;
                    FormMessageBox.Show(SR.GetString("THE_FOLLOWING_ERROR_OCCURRED_LABEL") + "\n" + e.Error.Message, SR.GetString("ERROR_DOWNLOADING_IMAGE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion // ultraButtonPreview_Click

        /// <summary>
        /// Polls the clipboard at the timer's interval, which the designer leaves at the WinForms
        /// default of 100 ms; errors are displayed, so one failed read does not stop later ticks.
        /// </summary>
        private void timerClipboardChecker_Tick(object sender, EventArgs e)
        {
            try
            {
                ProcessClipboard();

            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Detaches the OK, FormClosing and Load handlers, ignoring any exception, then disposes
        /// the components container, which owns the clipboard timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                ultraButtonOK.Click -= new System.EventHandler(this.ultraButtonOK_Click);
                this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.FormDayBackgroundGallery_FormClosing);
                this.Load -= new System.EventHandler(this.FormImageURL_Load);
            }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBoxMain;
        private System.Windows.Forms.Panel panelMainBottom;
        private UltraButton ultraButtonHelp;
        private System.Windows.Forms.Panel panelButtonsRight;
        private UltraButton ultraButtonOK;
        private UltraButton ultraButtonCancel;
        private UltraPictureBox ultraPictureBoxPreview;
        private UltraTextEditor ultraTextEditorURL;
        private UltraLabel ultraLabelImageURL;
        private System.Windows.Forms.Timer timerClipboardChecker;
        private UltraFormattedLinkLabel ultraFormattedLinkLabel;

        /// <summary>
        /// Designer layout. OK starts disabled and is the AcceptButton, so Enter does nothing until
        /// a download succeeds. The clipboard timer is enabled from creation, and KeyPreview routes
        /// key presses to the form's KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceLinkLabel = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageSearch));
            Infragistics.Win.Appearance appearancePreview = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel = new Infragistics.Win.Appearance();
            this.ultraButtonOK = new UltraButton();
            this.ultraGroupBoxMain = new UltraGroupBox();
            this.ultraFormattedLinkLabel = new UltraFormattedLinkLabel();
            this.ultraPictureBoxPreview = new UltraPictureBox();
            this.ultraTextEditorURL = new UltraTextEditor();
            this.ultraLabelImageURL = new UltraLabel();
            this.panelMainBottom = new System.Windows.Forms.Panel();
            this.ultraButtonHelp = new UltraButton();
            this.panelButtonsRight = new System.Windows.Forms.Panel();
            this.ultraButtonCancel = new UltraButton();
            this.timerClipboardChecker = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorURL)).BeginInit();
            this.panelMainBottom.SuspendLayout();
            this.panelButtonsRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Enabled = false;
            this.ultraButtonOK.Location = new System.Drawing.Point(66, 4);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 0;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBoxMain.Controls.Add(this.ultraFormattedLinkLabel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraPictureBoxPreview);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorURL);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelImageURL);
            this.ultraGroupBoxMain.Controls.Add(this.panelMainBottom);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(637, 318);
            this.ultraGroupBoxMain.TabIndex = 17;
            // 
            // ultraFormattedLinkLabel
            // 
            this.ultraFormattedLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearanceLinkLabel.BackColor = System.Drawing.Color.Transparent;
            appearanceLinkLabel.FontData.BoldAsString = "False";
            appearanceLinkLabel.FontData.ItalicAsString = "False";
            appearanceLinkLabel.FontData.Name = "Microsoft Sans Serif";
            appearanceLinkLabel.FontData.SizeInPoints = 8.25F;
            appearanceLinkLabel.FontData.StrikeoutAsString = "False";
            appearanceLinkLabel.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel.Appearance = appearanceLinkLabel;
            this.ultraFormattedLinkLabel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabel.Location = new System.Drawing.Point(12, 102);
            this.ultraFormattedLinkLabel.Name = "ultraFormattedLinkLabel";
            this.ultraFormattedLinkLabel.Size = new System.Drawing.Size(613, 168);
            this.ultraFormattedLinkLabel.TabIndex = 12;
            this.ultraFormattedLinkLabel.TabStop = true;
            this.ultraFormattedLinkLabel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraFormattedLinkLabel.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.ClearType;
            this.ultraFormattedLinkLabel.Value = resources.GetString("ultraFormattedLinkLabel.Value");
            // 
            // ultraPictureBoxPreview
            // 
            this.ultraPictureBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearancePreview.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearancePreview.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraPictureBoxPreview.Appearance = appearancePreview;
            this.ultraPictureBoxPreview.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBoxPreview.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxPreview.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBoxPreview.Image = resources.GetObject("ultraPictureBoxPreview.Image");
            this.ultraPictureBoxPreview.Location = new System.Drawing.Point(195, 86);
            this.ultraPictureBoxPreview.Name = "ultraPictureBoxPreview";
            this.ultraPictureBoxPreview.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBoxPreview.Size = new System.Drawing.Size(247, 170);
            this.ultraPictureBoxPreview.TabIndex = 9;
            this.ultraPictureBoxPreview.Visible = false;
            // 
            // ultraTextEditorURL
            // 
            this.ultraTextEditorURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorURL.Location = new System.Drawing.Point(12, 46);
            this.ultraTextEditorURL.Name = "ultraTextEditorURL";
            this.ultraTextEditorURL.Size = new System.Drawing.Size(613, 21);
            this.ultraTextEditorURL.TabIndex = 11;
            this.ultraTextEditorURL.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraTextEditorURL.ValueChanged += new System.EventHandler(this.ultraTextEditorURL_ValueChanged);
            // 
            // ultraLabelImageURL
            // 
            appearanceLabel.TextVAlignAsString = "Bottom";
            this.ultraLabelImageURL.Appearance = appearanceLabel;
            this.ultraLabelImageURL.AutoSize = true;
            this.ultraLabelImageURL.Location = new System.Drawing.Point(12, 26);
            this.ultraLabelImageURL.Name = "ultraLabelImageURL";
            this.ultraLabelImageURL.Size = new System.Drawing.Size(64, 14);
            this.ultraLabelImageURL.TabIndex = 10;
            this.ultraLabelImageURL.Text = "Image URL:";
            this.ultraLabelImageURL.UseAppStyling = false;
            // 
            // panelMainBottom
            // 
            this.panelMainBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelMainBottom.Controls.Add(this.ultraButtonHelp);
            this.panelMainBottom.Controls.Add(this.panelButtonsRight);
            this.panelMainBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMainBottom.Location = new System.Drawing.Point(1, 276);
            this.panelMainBottom.Name = "panelMainBottom";
            this.panelMainBottom.Size = new System.Drawing.Size(635, 41);
            this.panelMainBottom.TabIndex = 1;
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Location = new System.Drawing.Point(11, 4);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // panelButtonsRight
            // 
            this.panelButtonsRight.Controls.Add(this.ultraButtonOK);
            this.panelButtonsRight.Controls.Add(this.ultraButtonCancel);
            this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsRight.Location = new System.Drawing.Point(382, 0);
            this.panelButtonsRight.Name = "panelButtonsRight";
            this.panelButtonsRight.Size = new System.Drawing.Size(253, 41);
            this.panelButtonsRight.TabIndex = 1;
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(157, 4);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // timerClipboardChecker
            // 
            this.timerClipboardChecker.Enabled = true;
            this.timerClipboardChecker.Tick += new System.EventHandler(this.timerClipboardChecker_Tick);
            // 
            // FormImageSearch
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 318);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(653, 357);
            this.Name = "FormImageSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Day Background - Image URL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDayBackgroundGallery_FormClosing);
            this.Load += new System.EventHandler(this.FormImageURL_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDayBackgroundGallery_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorURL)).EndInit();
            this.panelMainBottom.ResumeLayout(false);
            this.panelButtonsRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion // Designer
    }
}
