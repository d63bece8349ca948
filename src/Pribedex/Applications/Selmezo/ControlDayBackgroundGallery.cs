/*
 * Lets the user pick a web image (or a local image file) as the background for one day. A URL
 * pasted into the text box is parsed and passed to the navigation handler. For URLs ending in an
 * image extension, that handler downloads the image into the temp folder, shows it in the preview
 * and raises ValueChanged. SetDate loads any non-default background already stored for the day
 * into the preview. The DayBackground property then packages the date, the accepted URL and the
 * temp file path as a PhotoURL record, and returns null until an image URL has been accepted.
 */
using Pribedex.Applications.Selmezo.Data;
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlDayBackgroundGallery : LocalizableControl
    {
        /// <summary>
        /// One client serves the control's whole lifetime, and its IsBusy flag decides below
        /// whether a new download may start.
        /// </summary>
        private WebClient m_webClient;

        /// <summary>
        /// Raised with null event args after each accepted image URL, even when the download was
        /// skipped because the client was busy.
        /// </summary>
        public event EventHandler ValueChanged;
        public void SetDate(DateTime date)
        {
            m_date = date;

            DayBackgroundData dayBackground = Utilities.MainForm.DayBackground.GetDayBackground(m_date, true);

            // Default backgrounds have no file, so the preview is left as it is for them.
            if (dayBackground != null && dayBackground.BackgroundType != BackgroundTypeEnum.Default)
            {
                System.Drawing.Bitmap imgCurrent = ultraPictureBoxPreview.Image as System.Drawing.Bitmap;

                m_tempImageFileName = dayBackground.BackgroundFile;
                // The old bitmap is disposed first, because an image loaded with Image.FromFile
                // keeps its file locked until it is disposed.
                if (imgCurrent != null)
                {
                    imgCurrent.Dispose();
                    ultraPictureBoxPreview.Image = null;
                }

                ultraPictureBoxPreview.Image = System.Drawing.Image.FromFile(m_tempImageFileName);
            }
        }

        public ControlDayBackgroundGallery()
        {
            this.InitializeComponent();
            m_webClient = new WebClient();
            // Every download made through this client sends this user-agent header.
            m_webClient.Headers.Add(HttpRequestHeader.UserAgent,
                                        "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
            this.InitializeStrings();
        }

        protected override void InitializeStrings()
        {
            // Before SR is initialized, the designer's label text is kept.
            if (SR.IsInitialized)
            {
                this.ultraLabelCopyright.Text = SR.GetString("IMAGES_MAY_BE_SUBJECT_TO_COPYRIGHT");
            }
        }

        private const int OPTION_COLOR = 0;
        private const int OPTION_FILE = 1;
        private const int OPTION_URL = 2;
        private const int OPTION_SEARCH = 3;

        /// <summary>
        /// Stays empty until an image URL is accepted, and DayBackground returns null while it is
        /// empty.
        /// </summary>
        private string m_url = "";
        private string m_tempImageFileName = "";

        private DateTime m_date = DateTime.Today;
        public DateTime Date
        {
            get
            {
                return m_date;
            }
        }


        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                string url = e.Url.AbsoluteUri;
                if (url.EndsWith(".bmp", StringComparison.InvariantCultureIgnoreCase) ||
                    url.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
                    url.EndsWith(".jpeg", StringComparison.InvariantCultureIgnoreCase) ||
                    url.EndsWith(".jpe", StringComparison.InvariantCultureIgnoreCase) ||
                    url.EndsWith(".jfif", StringComparison.InvariantCultureIgnoreCase) ||
                    url.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase) ||
                    url.EndsWith(".tif", StringComparison.InvariantCultureIgnoreCase) ||
                    url.EndsWith(".tiff", StringComparison.InvariantCultureIgnoreCase) ||
                    url.EndsWith(".tga", StringComparison.InvariantCultureIgnoreCase))
                {
                    string fileName = url.Substring(url.LastIndexOf('/') + 1);
                    m_tempImageFileName = Path.GetTempPath() + Path.DirectorySeparatorChar + PathSanitizer.SanitizeFilename(fileName, '_');
                    // A picture lying in the temp folder under that name would be deleted by copying
                    // it onto itself, so its copy takes another name.
                    if (e.Url.IsFile && Path.GetFullPath(e.Url.LocalPath) == Path.GetFullPath(m_tempImageFileName))
                        m_tempImageFileName = Path.GetTempPath() + Path.DirectorySeparatorChar + PathSanitizer.SanitizeFilename("copy_" + fileName, '_');

                    // While a download is running, the URL and preview are left unchanged, but
                    // ValueChanged is still raised below.
                    if (!m_webClient.IsBusy)
                    {
                        // Disposing the shown image releases its file lock, so a download may
                        // overwrite a temp file of the same name.
                        if (ultraPictureBoxPreview.Image != null)
                        {
                            ((System.Drawing.Image)ultraPictureBoxPreview.Image).Dispose();
                            ultraPictureBoxPreview.Image = null;
                        }

                        Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        m_url = url;
                        // Download the image 
                        // include a try catch because this control can get diposed before this call (like when the form holding it is closed)
                        try
                        {
                            m_webClient.DownloadFile(new Uri(url), m_tempImageFileName);
                        }
                        catch (Exception)
                        {
                            // this can happen if the file already exists. try a new random name.
                            Random random = new Random();
                            // A random number from 0 to 999 is prefixed, e.g. "417pic.jpg". If
                            // this second download fails too, the outer catch shows the error and
                            // cancels the navigation.
                            m_tempImageFileName = Path.GetTempPath() + Path.DirectorySeparatorChar + PathSanitizer.SanitizeFilename(random.Next(0, 1000).ToString() + fileName, '_'); 
                            m_webClient.DownloadFile(new Uri(url), m_tempImageFileName);
                        }

                        // Assign the image to the preview
                        this.ultraPictureBoxPreview.Image = System.Drawing.Image.FromFile(m_tempImageFileName);
                    }

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, null);
                    }

                    // Cancelling keeps a browser from opening the image itself once it has been
                    // handled here.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
                e.Cancel = true;
            }
            finally
            {
                // Runs on every path, so the wait cursor set above never stays on after an error.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// A URL (or file path) pasted into the box is taken as the browser's navigation to it.
        /// </summary>
        private void ultraTextEditorURL_ValueChanged(object sender, EventArgs e)
        {
            Uri url;
            // While the text is not yet a whole absolute URI, for instance during typing, nothing
            // happens.
            if (Uri.TryCreate(ultraTextEditorURL.Text.Trim(), UriKind.Absolute, out url))
            {
                webBrowser_Navigating(sender, new WebBrowserNavigatingEventArgs(url, ""));
            }
        }

        public DayBackgroundData DayBackground
        {
            get
            {
                DayBackgroundData data = null;

                if (m_url.Length > 0)
                {
                    data = new DayBackgroundData();
                    data.Year = m_date.Year;
                    data.Month = m_date.Month;
                    data.DayOfMonth = m_date.Day;
                    // The record is stamped with the current time, converted through Utilities
                    // from local time.
                    data.TimeStampTicks = Utilities.GetTimestampFromLocalTime(DateTime.Now).Ticks;
                    data.BackgroundURL = m_url;
                    data.BackgroundFile = m_tempImageFileName;
                    data.BackgroundType = BackgroundTypeEnum.PhotoURL;
                }

                return data;
            }
        }
    }
}
