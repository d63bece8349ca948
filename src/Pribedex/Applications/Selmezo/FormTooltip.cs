/*
 * Shows HTML text in a borderless popup that never takes focus, shaped as a speech balloon whose
 * tail points at a horizontal anchor, and hides itself once the mouse moves away. Setting
 * TooltipText builds a full HTML page and loads it into the embedded browser. The
 * DocumentCompleted handler then measures the first div, applies the zoom chosen in settings,
 * resizes and moves the form, flips the tail to the top when the balloon would rise above the
 * screen, and clips the form to the balloon outline. Only after that layout does m_initialized let
 * the fade timer raise the opacity. Clicks on links are intercepted: event links open the event in
 * the main form, "about:Close" switches tooltips off, and web or mail links go to the shell.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
using Infragistics.Shared;
using System.Web;
using HtmlAgilityPack;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinListView;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using DDay.iCal.Serialization;
using Pribedex.Applications.Selmezo.Data;

#endregion

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Callers set the anchor with UpdateRegion and the text with TooltipText, then call Show;
    /// layout runs when the document finishes loading.
    /// </summary>
    public class FormTooltip: Form
    {
        /// <summary>
        /// Raised with this tooltip as sender and null arguments after the user clicks an
        /// "about:Close" link and tooltips have been switched off in settings.
        /// </summary>
        public static event EventHandler HideTooltipCommanded;
        /// <summary>
        /// The form starts at 0,0 and fully transparent, so it stays unseen until layout is done
        /// and the fade timer runs. The scale factor is the ratio to 96 dpi, e.g. 144 dpi gives
        /// 1.5, and it scales the width, padding and tail sizes used in layout.
        /// </summary>
        public FormTooltip()
        {
            this.InitializeComponent();
            this.Location = new System.Drawing.Point(0, 0);
            this.Opacity = 0;
            using (var g = this.CreateGraphics())
            {
                if (g.DpiX != 96f)
                {
                    this.m_scaleFactor = g.DpiX / 96d;

                }
            }
        }


        #region Public Members

        /// <summary>
        /// Setting the text wraps it in a page with the details CSS and a span coloured like the
        /// details pane, and recolours the form and every border panel to the pane border colour.
        /// </summary>
        public string TooltipText
        {
            get
            {
                return m_tooltipText;
            }
            set
            {
                m_tooltipText = value;
                // A quarter of the working area of the screen holding the form, e.g. 480 on a
                // 1920-pixel screen. Layout later multiplies it by the dpi scale and caps it at a
                // third of the screen width.
                m_maxWidth = Screen.FromControl(this).WorkingArea.Width * .25;
                var sb = new StringBuilder();
                sb.Append("<html>");
                sb.Append("<head>");
                sb.Append("<meta content=\"text/html; charset=utf-8\" http-equiv=\"Content-Type\" />");
                sb.Append(Utilities.GetDetailsCss(true));
                sb.Append("</head>");
                sb.Append(string.Format("<body style=\"margin-top: 0px; margin-right: 8px; margin-left: 4px; margin-bottom: 0px;\"><span style=\"background-color:{0}\">",  ColorTranslator.ToHtml(ProgramSettings.DetailsPaneBackgroundColor)));
                sb.Append(m_tooltipText);
                sb.Append("</span></body></html>");
                m_documentText = sb.ToString();

                this.BackColor = ProgramSettings.DetailsPaneBorderColor;
                panelPadBottom.BackColor = ProgramSettings.DetailsPaneBorderColor;
                panelPadTop.BackColor = ProgramSettings.DetailsPaneBorderColor;
                panel1.BackColor = ProgramSettings.DetailsPaneBorderColor;
                panel2.BackColor = ProgramSettings.DetailsPaneBorderColor;
                panel3.BackColor = ProgramSettings.DetailsPaneBorderColor;
                panel4.BackColor = ProgramSettings.DetailsPaneBorderColor;
                panel5.BackColor = ProgramSettings.DetailsPaneBorderColor;

                // Clearing m_initialized stops the fade timer from raising opacity until the new
                // page has been measured. When the page is unchanged no load event will fire, so
                // the layout handler is called directly with null arguments to size and place the
                // form again.
                if (webBrowser.DocumentText != m_documentText)
                {
                    m_initialized = false;
                    m_anchorOnBottom = true;
                    webBrowser.DocumentText = m_documentText;
                    Utilities.Wait(20);
                }
                else
                {
                    WebBrowser_DocumentCompleted(this, null);
                }
            }
        }

        /// <summary>
        /// Stops mouse tracking, then hides at once through HideNow. No fade-out is played.
        /// </summary>
        public new void Hide()
        {
            timerCheckMouse.Enabled = false;
            timerCheckMouse.Stop();
            HideNow();
        }

        /// <summary>
        /// Also stops the fade timer, so a fade-in in progress cannot keep changing the opacity
        /// after the form is hidden.
        /// </summary>
        public void HideNow()
        {
            timerCheckMouse.Enabled = false;
            timerCheckMouse.Stop();
            timerFade.Enabled = false;
            base.Hide(); 

        }
        /// <summary>
        /// Only stores the tail position, measured in pixels from the form's left edge. The next
        /// layout scales it to the new width and shifts it when the form is pushed back inside the
        /// screen.
        /// </summary>
        public void UpdateRegion(int anchorX)
        {
            try
            {
                m_anchorX = anchorX;
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Returning true lets the tooltip appear without pulling focus from the window under the
        /// mouse.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        public new void Show()
        {
            // Without a web engine no document completes: the tooltip would stay an unsized blank
            // box, as Opacity 0 hides nothing where the screen draws no window opacity.
            if (webBrowser.ShowsPlainText) return;
            // Mouse tracking starts here, and resetting opacity to zero makes the fade triggered
            // by VisibleChanged always start from transparent.
            timerCheckMouse.Enabled = true;
            timerCheckMouse.Start();
            Opacity = 0;
            base.Show();
        }

        /// <summary>
        /// Same as Show() but with an owner window, and with the same check for a missing web
        /// engine.
        /// </summary>
        public new void Show(IWin32Window owner)
        {
            if (webBrowser.ShowsPlainText) return;
            timerCheckMouse.Enabled = true;
            timerCheckMouse.Start();
            Opacity = 0;
            base.Show(owner);
        }

        #endregion

        #region Private Members
        /// <summary>
        /// Extended window styles: the first keeps the window from activating when clicked, and the
        /// second makes it a tool window, which stays off the taskbar.
        /// </summary>
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= WS_EX_NOACTIVATE | WS_EX_TOOLWINDOW;
                return createParams;
            }
        }


        /// <summary>
        /// Only the change to visible starts the fade-in. Hiding is handled by HideNow or by the
        /// fade timer.
        /// </summary>
        private void FormTooltip_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                {
                    m_fadeIn = true;
                    this.timerFade.Enabled = true;
                }
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        /// <summary>
        /// True while opacity rises. It is reset to true each time the form becomes visible and
        /// turns false once opacity reaches 1.
        /// </summary>
        private bool m_fadeIn = true;
        /// <summary>
        /// True when the tail hangs below the balloon, false when layout has flipped it above
        /// because the balloon would leave the top of the screen.
        /// </summary>
        private bool m_anchorOnBottom = true;
        private string m_tooltipText = "";
        private string m_documentText = "";
        /// <summary>
        /// Compared with the browser text once a fade-in ends; when they match, the real page is
        /// loaded again.
        /// </summary>
        private const string EMPTY_DOC = "<html><html><body><span style=\"font-size:10pt; font-family: Arial, Helvetica, sans-serif;\"></span></body></html></body></html>";
        /// <summary>
        /// Balloon outline used for the window region. The form owns it and disposes the previous
        /// one before building a new one.
        /// </summary>
        private GraphicsPath m_path;
        private int m_anchorX;
        private bool m_initialized = false;
        private double m_scaleFactor = 1d;
        /// <summary>
        /// Starting cap on content width. The TooltipText setter replaces it with a quarter of the
        /// screen width.
        /// </summary>
        private double m_maxWidth = 450d;

        /// <summary>
        /// Does nothing until layout has set m_initialized. With the 20 ms interval the fade-in
        /// adds 3 × 0.02 = 0.06 per tick, reaching full opacity in about 17 ticks (≈340 ms). The
        /// fade-out takes 0.1 per tick and hides the form after about 10 ticks.
        /// </summary>
        private void timerFade_Tick(object sender, EventArgs e)
        {
            try
            {
                if (m_initialized)
                {
                    if (!m_fadeIn)
                    {
                        this.Opacity -= 5d * (timerFade.Interval / 1000d);
                        if (this.Opacity > 0)
                        {
                            timerFade.Enabled = true;

                        }
                        else
                        {
                            timerFade.Enabled = false;
                            base.Hide();
                        }

                    }
                    else
                    {
                        this.Opacity += 3 * (timerFade.Interval / 1000d);
                        timerFade.Enabled = (this.Opacity < 1);
                        m_fadeIn = (this.Opacity < 1);
                        if (!m_fadeIn)
                        {
                            if (webBrowser.DocumentText == EMPTY_DOC)
                            {
                                // re-fill content
                                webBrowser.DocumentText = m_documentText;
                                Utilities.Wait(20);

                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Sizes, places and shapes the form from the loaded page. It also runs directly from the
        /// TooltipText setter with null arguments when the text has not changed.
        /// </summary>
        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (this.webBrowser.DocumentText == "<HTML></HTML>\0")
                {
                    //this is a "null document".
                    //apparently the browser document sometimes updates to an actual page
                    //and then updates to this.
                    //When this happens, we need to give it another document to load.
                    webBrowser.DocumentText = m_documentText;
                    Utilities.Wait(20);  //required
                }
                else
                {
                    // Handlers are attached on every completed load, and any left from an earlier
                    // call for the same document are removed first, so each link has one. The
                    // Navigating handler removes them before the next document replaces this one.
                    foreach (HtmlElement o in webBrowser.Document.Links)
                    {
                        o.Click -= new HtmlElementEventHandler(link_Click);
                        o.Click += new HtmlElementEventHandler(link_Click);
                    }

                    // A size setting that matches no case keeps 0.95, the same as "Small". Zoom
                    // takes a percent, e.g. 1.3 becomes 130.
                    double zoomFactor = .95;
                    switch (ProgramSettings.TooltipSize)
                    {
                        case "Tiny":
                            zoomFactor = .80;
                            break;
                        case "Small":
                            zoomFactor = .95;
                            break;
                        case "Medium":
                            zoomFactor = 1.1;
                            break;
                        case "Large":
                            zoomFactor = 1.3;
                            break;
                        case "Huge":
                            zoomFactor = 1.6;
                            break;
                    }
                    webBrowser.Zoom(Convert.ToInt32(zoomFactor * 100));
                    var divs = webBrowser.Document.GetElementsByTagName("div");
                    // The page's first div is what gets measured. A page without a div leaves the
                    // layout as it was and m_initialized unchanged, so after a new text the form
                    // stays transparent.
                    if (divs.Count > 0)
                    {
                        System.Drawing.Rectangle rScreen = Screen.GetWorkingArea(this);
                        int oldHeight = this.Height;
                        int oldWidth = this.Width;
                        bool showScroll = false;
                        // Worked example at scale 1 on a 1920×1040 working area with m_maxWidth
                        // 480: content 500 high is capped to 346 and scrolling is turned on. Width
                        // 480 is under 640 and stays. With "Medium", height = (346 + 24 + 30) ×
                        // 1.1 = 440 and width = 480 × 1.1 = 528.
                        int contentHeight = divs[0].OffsetRectangle.Height; 
                        int maxWidth = Convert.ToInt32(m_maxWidth * m_scaleFactor);
                        int vertPad = Convert.ToInt32(m_scaleFactor * 30);
                        
                        if (contentHeight > rScreen.Height / 3)
                        {
                            contentHeight = rScreen.Height / 3;
                            showScroll = true;
                        }

                        if (maxWidth > rScreen.Width / 3)
                        {
                            maxWidth = rScreen.Width / 3;
                            showScroll = true;
                            // When the width is capped, extra vertical padding leaves room for a
                            // horizontal scroll bar.
                            vertPad += SystemInformation.HorizontalScrollBarHeight + Convert.ToInt32(m_scaleFactor * 6);
                        }
                       
                        webBrowser.ScrollBarsEnabled = showScroll;
                        int newHeight = Convert.ToInt32((contentHeight + panelPadBottom.Height + vertPad) * zoomFactor);
                        int newWidth = Convert.ToInt32(maxWidth * zoomFactor);
                        this.Height = newHeight;
                        this.Width = newWidth;
                        int deltaHeight = oldHeight - newHeight;
                        int deltaWidth = oldWidth - newWidth;
                        // The form stays centred on its old midpoint, and its bottom edge stays
                        // put, because the height change is added to the top.
                        int newLeft = this.Location.X + deltaWidth / 2;
                        int newBottomTop = this.Location.Y + deltaHeight;


                        // adjust anchor X based on new width
                        m_anchorX = Convert.ToInt32(((double)m_anchorX / (double)oldWidth) * newWidth);

                        // adjust for screen boundaries
                        if (newLeft < rScreen.Left)
                        {
                            // The form moves right by the overshoot, so the tail moves left by the
                            // same amount to keep pointing at the same screen point; the
                            // right-edge case mirrors this.
                            m_anchorX -= rScreen.Left - newLeft;
                            newLeft = rScreen.Left;
                        }
                        else if (newLeft + newWidth > rScreen.Right)
                        {
                            m_anchorX += (newLeft + newWidth) - rScreen.Right;
                            newLeft = rScreen.Right - newWidth;
                        }

                        if (newBottomTop < rScreen.Top)
                        {
                            // flip here
                            m_anchorOnBottom = false;
                            // Adding the height back puts the top at the old bottom edge, so the
                            // balloon hangs below that point with the tail pointing up.
                            newBottomTop += newHeight;
                        }
                        else
                        {
                            m_anchorOnBottom = true;
                        }
                        if (newBottomTop + newHeight > rScreen.Bottom)
                        {
                            // This shortens only the outline built below; the form height set
                            // earlier is left as is, so the region clips the part that runs past
                            // the screen bottom.
                            newHeight -= (newBottomTop + newHeight) - rScreen.Bottom;
                        }

                        this.Location = new System.Drawing.Point(newLeft, newBottomTop);

                        if (m_path != null)
                        {
                            m_path.Dispose();
                        }
                        m_path = new GraphicsPath();

                        // The tail is 24 pixels at 96 dpi, the designer height of the pad panels,
                        // scaled by dpi.
                        int tailTop = newHeight - Convert.ToInt32(m_scaleFactor * 24);
                        int endX = newWidth;

                        // Tail below: a rectangle from the top down to tailTop, with a
                        // right-angled tail whose vertical edge drops at the anchor to the form
                        // bottom and whose width is the pad panel height. GraphicsPath joins each
                        // line to the previous end, which closes the gaps between segments. The
                        // pad panel shown sits on the tail's side.
                        if (m_anchorOnBottom)
                        {
                            panelPadBottom.Visible = true;
                            panelPadTop.Visible = false;
                            m_path.AddLine(0, 0, 0, tailTop);
                            m_path.AddLine(0, tailTop, m_anchorX - panelPadBottom.Height, tailTop);
                            m_path.AddLine(m_anchorX - panelPadBottom.Height, tailTop, m_anchorX, newHeight);
                            m_path.AddLine(m_anchorX, newHeight, m_anchorX, tailTop);
                            m_path.AddLine(endX, tailTop, endX, 0);
                            m_path.AddLine(endX, 0, 0, 0);
                        }
                        else
                        {
                            // Tail above: the same shape mirrored, with the body starting one pad
                            // height down and the tail tip at the anchor on the top edge.
                            panelPadTop.Visible = true;
                            panelPadBottom.Visible = false;
                            m_path.AddLine(0, panelPadBottom.Height, 0, newHeight);
                            m_path.AddLine(0, newHeight, newWidth, newHeight);
                            m_path.AddLine(newWidth, newHeight, newWidth, panelPadBottom.Height);
                            m_path.AddLine(newWidth, panelPadBottom.Height, m_anchorX + panelPadBottom.Height, panelPadBottom.Height);
                            m_path.AddLine(m_anchorX + panelPadBottom.Height, panelPadBottom.Height, m_anchorX, 0);
                            m_path.AddLine(m_anchorX, 0, m_anchorX, panelPadBottom.Height);
                            m_path.AddLine(m_anchorX, panelPadBottom.Height, 0, panelPadBottom.Height);
                        }

                        this.Region = new System.Drawing.Region(m_path);
                        // Setting this lets the fade timer start raising the opacity.
                        m_initialized = true;

                    }
                }
                
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
           
        }

        /// <summary>
        /// Removes the click handlers from the current page's links before the browser replaces it,
        /// so handlers do not pile up across loads.
        /// </summary>
        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                if (webBrowser.Document != null)
                {

                    foreach (HtmlElement o in webBrowser.Document.Links)
                    {

                        o.Click -= new HtmlElementEventHandler(link_Click);

                    }
                }

            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Every click is cancelled at the end, so the browser never leaves the tooltip page,
        /// whatever the link.
        /// </summary>
        private void link_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                string href = (sender as HtmlElement).GetAttribute("href");

                if (href.Contains("SelmeZoEventID="))
                {
                    if (Utilities.MainForm != null)
                    {
                        // Skips past "SelmeZoEventID=". The rest is the event UID, optionally
                        // followed by "_DateTicks=" and a tick count.
                        string id = href.Substring(href.IndexOf("SelmeZoEventID=") + "SelmeZoEventID=".Length);
                    
                        Appointment activity = null;

                        // With a tick count, the link names one occurrence of a recurring event.
                        // The first loop finds it among all owners for that day and makes its
                        // owner visible. The second loop then takes the occurrence from the day's
                        // list. Non-recurring matches leave activity null, so nothing opens.
                        if (id.Contains("_DateTicks="))
                        {
                            var a = id.Split(new string[] { "_DateTicks=" }, StringSplitOptions.RemoveEmptyEntries);
                            id = a[0].Trim();
                            string dt = a[1].Trim();
                            long lDate = 0;
                            if (long.TryParse(dt, out lDate))
                            {
                                DateTime date = new DateTime(lDate);
                                // The range covers the whole day from the given time up to one
                                // second before the next day; the returned collection is disposed
                                // once the loop ends.
                                using (var appts = Utilities.CalendarInfo.GetAppointmentsInRange(date, date.AddDays(1).AddSeconds(-1), (Owner[])Utilities.CalendarInfo.Owners.All))
                                {
                                    foreach (Appointment appt in appts)
                                    {

                                        if (appt.Tag is SerializableEventData && !appt.IsRemoved)
                                        {
                                            EventData ed = Utilities.GetEventData(appt);
                                            if (appt.RecurringAppointmentRoot != null && ed.UID == id)
                                            {
                                                var edRoot = Utilities.GetEventData(appt.RecurringAppointmentRoot);
                                                if (ed.UID == edRoot.UID)
                                                {
                                                    appt.Owner.Visible = true;
                                                    break;

                                                }
                                            }
                                        }

                                    }
                                }

                                var day = Utilities.CalendarInfo.GetDay(date, true);
                                foreach (Appointment appt in day.Appointments)
                                {

                                    if (appt.Tag is SerializableEventData && !appt.IsRemoved)
                                    {
                                        EventData ed = Utilities.GetEventData(appt);
                                        if (appt.RecurringAppointmentRoot != null && ed.UID == id)
                                        {
                                            var edRoot = Utilities.GetEventData(appt.RecurringAppointmentRoot);
                                            if (ed.UID == edRoot.UID)
                                            {
                                                activity = appt;
                                                break;

                                            }
                                        }
                                    }

                                }

                            }
                        }
                        else
                        {
                            // Without ticks the id is looked up directly as an appointment id.
                            activity = Utilities.GetAppointmentFromId(id);
                        }
                        // The appointment can be disposed or removed between lookup and click;
                        // such appointments are not opened.
                        if (activity != null && !activity.Disposed && !activity.IsRemoved)
                        {
                            Utilities.MainForm.OpenEvent(activity, true, "DESCRIPTION");
                        }
                    }
                    
                }

                else if (href == "about:Close")
                {
                    // Hides the tooltip at once and turns the calendar tooltip setting off before
                    // notifying listeners.
                    this.HideNow();
                    ProgramSettings.ShowCalendarViewTooltips = false;
                    FormTooltip.HideTooltipCommanded(this, null);

                }
                else if (IsBrowserLink(href))
                {
                    System.Diagnostics.Process.Start(href);
                }
                e.BubbleEvent = false;
                e.ReturnValue = false;
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Only absolute http, https and mailto addresses count. Relative, file or script links
        /// fail here and do nothing.
        /// </summary>
        private static bool IsBrowserLink(string href)
        {
            Uri uri;
            return Uri.TryCreate(href, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto);
        }

        /// <summary>
        /// Every 200 ms the form's display rectangle in screen coordinates, widened by 8 pixels on
        /// each side, is tested against the cursor. This box also covers the tail area outside the
        /// balloon region. Errors are ignored so that a tick cannot show an error dialog.
        /// </summary>
        private void timerCheckMouse_Tick(object sender, EventArgs e)
        {
            try
            {
                var mousePos = System.Windows.Forms.Control.MousePosition;
                var r = RectangleToScreen(DisplayRectangle);
                r.Inflate(8, 8);
                if (!r.Contains(mousePos))
                {
                    HideNow();
                }
            }
            catch { }
        }

        /// <summary>
        /// Detaches the form's event handlers before the container disposes the timers and
        /// controls; any failure while detaching is ignored so disposal still goes on.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                webBrowser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(WebBrowser_DocumentCompleted);
                this.webBrowser.Navigating -= new WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
                timerFade.Tick -= new System.EventHandler(this.timerFade_Tick);
                VisibleChanged -= new System.EventHandler(this.FormTooltip_VisibleChanged);
            }
            catch
            {

            }
        
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser is added first, so it fills whatever space the pad panels and the 3-pixel
        /// border panels leave after docking to the edges.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelPadBottom = new System.Windows.Forms.Panel();
            this.timerFade = new System.Windows.Forms.Timer(this.components);
            this.panelPadTop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.timerCheckMouse = new System.Windows.Forms.Timer(this.components);
            this.webBrowser = new Pribedex.Applications.Selmezo.ControlWebBrowser();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPadBottom
            // 
            this.panelPadBottom.BackColor = System.Drawing.Color.Silver;
            this.panelPadBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPadBottom.Location = new System.Drawing.Point(0, 376);
            this.panelPadBottom.Name = "panelPadBottom";
            this.panelPadBottom.Size = new System.Drawing.Size(450, 24);
            this.panelPadBottom.TabIndex = 1;
            // 
            // timerFade
            // 
            this.timerFade.Interval = 20;
            this.timerFade.Tick += new System.EventHandler(this.timerFade_Tick);
            // 
            // panelPadTop
            // 
            this.panelPadTop.BackColor = System.Drawing.Color.Silver;
            this.panelPadTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPadTop.Location = new System.Drawing.Point(0, 0);
            this.panelPadTop.Name = "panelPadTop";
            this.panelPadTop.Size = new System.Drawing.Size(450, 24);
            this.panelPadTop.TabIndex = 2;
            this.panelPadTop.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(3, 352);
            this.panel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(447, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(3, 352);
            this.panel2.TabIndex = 18;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(444, 3);
            this.panel3.TabIndex = 19;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(444, 3);
            this.panel4.TabIndex = 20;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Silver;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 373);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(444, 3);
            this.panel5.TabIndex = 21;
            // 
            // timerCheckMouse
            // 
            this.timerCheckMouse.Interval = 200;
            this.timerCheckMouse.Tick += new System.EventHandler(this.timerCheckMouse_Tick);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(3, 27);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(444, 346);
            this.webBrowser.TabIndex = 16;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            // 
            // FormTooltip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(450, 400);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelPadTop);
            this.Controls.Add(this.panelPadBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTooltip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormTooltip";
            this.VisibleChanged += new System.EventHandler(this.FormTooltip_VisibleChanged);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        /// <summary>
        /// Its height also sets the tail width and the top offset of the outline in both balloon
        /// layouts.
        /// </summary>
        private Panel panelPadBottom;
        private System.Windows.Forms.Timer timerFade;
        private Panel panelPadTop;
        private ControlWebBrowser webBrowser;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private System.Windows.Forms.Timer timerCheckMouse;
        #endregion
    }

}
