using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// The browser that shows the details pane and the tooltip pages: a WebBrowser that can zoom
    /// its page and never lets a window message exception reach the message loop.
    /// </summary>
    public class ControlWebBrowser : WebBrowser {
        private int m_zoomPercent = 100;
        private TextBox m_textFallback;
        private string m_fallbackHtml;

        public ControlWebBrowser() {
            DocumentCompleted += ControlWebBrowser_DocumentCompleted;
        }

        /// <summary>
        /// Gets or sets the page shown, as HTML. Where the runtime has no web engine (Mono without
        /// one: the page stays empty), the page's text is shown in a read-only text box instead.
        /// </summary>
        public new string DocumentText {
            get {
                return m_textFallback != null ? m_fallbackHtml : base.DocumentText;
            }
            set {
                base.DocumentText = value;
                if (m_textFallback == null && (Type.GetType("Mono.Runtime") == null || string.IsNullOrEmpty(value) || !string.IsNullOrEmpty(base.DocumentText))) {
                    return;
                }
                if (m_textFallback == null) {
                    m_textFallback = new TextBox();
                    m_textFallback.Multiline = true;
                    m_textFallback.ReadOnly = true;
                    m_textFallback.ScrollBars = ScrollBars.Vertical;
                    m_textFallback.BorderStyle = BorderStyle.None;
                    m_textFallback.BackColor = System.Drawing.SystemColors.Window;
                    m_textFallback.Dock = DockStyle.Fill;
                    Controls.Add(m_textFallback);
                }
                m_fallbackHtml = value;
                string text = Utilities.HtmlToPlainText(value ?? "");
                text = System.Text.RegularExpressions.Regex.Replace(text, @"[ \t]*\r?\n", "\n");
                m_textFallback.Text = System.Text.RegularExpressions.Regex.Replace(text, @"\n{3,}", "\n\n").Replace("\n", Environment.NewLine);
            }
        }

        /// <summary>
        /// Gets whether the page is shown as plain text (no web engine): no document ever completes,
        /// so nothing laid out from the page (its size, its links) is had.
        /// </summary>
        public bool ShowsPlainText {
            get {
                return m_textFallback != null;
            }
        }

        /// <summary>
        /// Gets the zoom last asked for with Zoom, in percent (100 = normal size).
        /// </summary>
        public int ZoomPercent {
            get {
                return m_zoomPercent;
            }
        }

        /// <summary>
        /// Zooms the page to the given percent (100 = normal size). The zoom is kept and applied
        /// again to every page loaded afterwards. Values below 10 are raised to 10.
        /// </summary>
        public void Zoom(int percent) {
            m_zoomPercent = Math.Max(10, percent);
            ApplyZoom();
        }

        /// <summary>
        /// Sets the zoom on the loaded document's body; with no document yet, the zoom waits for
        /// the next DocumentCompleted.
        /// </summary>
        private void ApplyZoom() {
            try {
                HtmlDocument document = Document;
                if (document != null && document.Body != null) {
                    document.Body.Style = "zoom:" + m_zoomPercent + "%";
                }
            } catch (Exception) {
                // A page that refuses the style keeps its own size
            }
        }

        private void ControlWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            if (m_zoomPercent != 100) {
                ApplyZoom();
            }
        }

        /// <summary>
        /// Exceptions thrown while handling a window message are discarded here and never reach the
        /// message loop.
        /// </summary>
        protected override void WndProc(ref Message m) {
            try {
                base.WndProc(ref m);
            } catch (System.Exception) { }
        }

        /// <summary>
        /// Detaches the zoom handler.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                DocumentCompleted -= ControlWebBrowser_DocumentCompleted;
            }
            base.Dispose(disposing);
        }
    }
}
