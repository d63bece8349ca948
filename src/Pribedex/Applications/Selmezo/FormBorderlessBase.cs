/*
 * Gives a borderless form that the user moves by pressing and dragging on the form or on controls
 * added directly to it, either at once or only after a 400 ms hold. The mouse handlers and the
 * optional timer share m_dragging and m_startPoint: a press arms the drag, moves relocate the
 * form, and release ends it. WndProc stops z-order changes to the window unless m_refreshing is
 * set, which only SendToBack and SetOnDesktop do around their own calls. A display settings change
 * calls the overridable ValidateWindowPosition, and Dispose unhooks every handler.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;

#endregion Using Directives

namespace Pribedex.Applications.Selmezo
{
    public class FormBorderlessBase : LocalizableForm
    {
        /// <summary>
        /// True while mouse moves should relocate the form; set on press, or on the timer tick in
        /// delayed mode, and cleared on release.
        /// </summary>
        bool m_dragging;
        /// <summary>
        /// When true, WndProc lets z-order changes through instead of adding the no-z-order flag.
        /// </summary>
        bool m_refreshing = false;
        /// <summary>
        /// Created only by the delayed constructor; null means dragging starts as soon as the mouse
        /// is pressed.
        /// </summary>
        Timer m_dragTimer;
        /// <summary>
        /// Cursor position at press time, in the coordinates of the control that raised the event;
        /// it is the offset kept between cursor and form corner while dragging.
        /// </summary>
        Point m_startPoint;
        bool m_draggable = true;

        public FormBorderlessBase()
        {
            InitializeComponent();
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);
        }

        /// <summary>
        /// With delayDragging true, a press only starts the 400 ms timer, and the drag begins on
        /// its tick if the button is still held.
        /// </summary>
        public FormBorderlessBase(bool delayDragging)
        {
            InitializeComponent();
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged+=new EventHandler(SystemEvents_DisplaySettingsChanged);

            if (delayDragging)
            {
                m_dragTimer = new Timer();
                m_dragTimer.Interval = 400;
                m_dragTimer.Tick += new EventHandler(dragTimer_Tick);
            }
        }

        /// <summary>
        /// Lets derived forms turn dragging off; each mouse handler except MouseUp, and the timer
        /// tick, check it.
        /// </summary>
        protected bool Draggable
        {
            get { return m_draggable; }
            set { m_draggable = value; }
        }

        protected override void InitializeStrings()
        {
        }
        /// <summary>
        /// SystemEvents is static and holds this handler, so Dispose must remove it or the form
        /// stays referenced.
        /// </summary>
        void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateWindowPosition();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Hook for derived forms to pull the window back onto the screen after the display layout
        /// changes; empty here.
        /// </summary>
        protected virtual void ValidateWindowPosition()
        { 
        }

        public void SendToBack()
        {
            // The previous value is saved and restored rather than reset to false, so a call made
            // while another refresh is active does not end it early.
            bool refreshing = m_refreshing;
            m_refreshing = true;

            base.SendToBack();

            m_refreshing = refreshing;
        }

        enum GetAncestor_Flags
        {
            GetParent = 1,      // Retrieves the parent window. This does not include the owner, as it does with the GetParent function.
            GetRoot = 2,        // Retrieves the root window by walking the chain of parent windows.
            GetRootOwner = 3    // Retrieves the owned root window by walking the chain of parent and owner windows returned by GetParent.
        }
		
		/// <summary>
		/// Field order matches the Win32 WINDOWPOS layout that WndProc reads from and writes back
		/// to the message's LParam.
		/// </summary>
		public struct WINDOWPOS
		{	
			public IntPtr hwnd;				// handle to the window to whose position is changing
			public IntPtr hwndInsertAfter;	// window the window is inserted after
			public int x;					// left coordinate
			public int y;					// top coordinate
			public int cx;					// width
			public int cy;					// height
			public int flags;				// SWP_constants
		}

        [DllImport("user32.dll",EntryPoint="SetParent")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll", ExactSpelling = true)]
        static extern IntPtr GetAncestor(IntPtr hwnd, GetAncestor_Flags gaFlags);

		[DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

        const int WM_WINDOWPOSCHANGING = 0x46;

        /// <summary>
        /// Moves the form out of the topmost band without moving, resizing or activating it, with
        /// m_refreshing set so WndProc does not cancel the z-order change.
        /// </summary>
        public void SetOnDesktop()
        {
            IntPtr HWND_NOTOPMOST = HWND.NOTOPMOST;

            bool refreshing = m_refreshing;

            m_refreshing = true;
            SetWindowPos(this.Handle, HWND_NOTOPMOST, 0, 0,0,0, SWP.NOMOVE | SWP.NOSIZE | SWP.NOACTIVATE);

            m_refreshing = refreshing;
        }

        void dragTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first makes the timer fire once per press.
                m_dragTimer.Stop();
                if (m_draggable)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.SizeAll;
                    m_dragging = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// Children share the form's mouse handlers so a press on them drags the form too; only
        /// direct children raise this event, so nested controls are not hooked.
        /// </summary>
        private void FormBorderlessBase_ControlAdded(object sender, ControlEventArgs e)
        {
            try
            {
                e.Control.MouseDown += new MouseEventHandler(FormBorderlessBase_MouseDown);
                e.Control.MouseMove += new MouseEventHandler(FormBorderlessBase_MouseMove);
                e.Control.MouseUp += new MouseEventHandler(FormBorderlessBase_MouseUp);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        void FormBorderlessBase_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_draggable)
                {
                    if (m_dragging && e.Button == MouseButtons.Left)
                    {
                        // Moves the form so the cursor keeps its press offset: with m_startPoint
                        // (20,10) and the cursor at screen (500,300), Location becomes (480,290).
                        Point point = new Point(e.X, e.Y);
                        Point absPoint = this.PointToScreen(point);

                        Point pointNow = new Point(absPoint.X - m_startPoint.X, absPoint.Y - m_startPoint.Y);

                        // With a visible border the caption height is also subtracted.
                        if (this.FormBorderStyle != FormBorderStyle.None)
                        {
                            pointNow.Y -= SystemInformation.CaptionHeight;
                        }

                        Location = pointNow;
                    }
                    else if (e.Button == MouseButtons.Left)
                    {
                        if (!(this.ActiveControl is UltraTrackBar))
                        {
                            // The test passes when the summed distance exceeds 16 pixels: a move
                            // of (10,7) gives sqrt(17), about 4.12, and restarts the wait, while
                            // (8,8) gives exactly 4 and does not.
                            if (Math.Sqrt(Math.Abs(e.X - m_startPoint.X) + Math.Abs(e.Y - m_startPoint.Y)) > 4)
                            {
                                m_startPoint = new Point(e.X, e.Y);
                                if (m_dragTimer != null)
                                {
                                    m_dragTimer.Stop();
                                    m_dragTimer.Start();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        void FormBorderlessBase_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_draggable)
                {
                    // Presses on docking areas, track bars, dockable windows and grids are left to
                    // those controls and cancel any drag or pending timer.
                    if (!m_dragging && !(sender is WindowDockingArea) && !(sender is UltraTrackBar) && !(sender is DockableWindow) && !(sender is ControlGrid))
                    {
                        if (m_dragTimer == null)
                        {
                            m_dragging = true;
                            System.Windows.Forms.Cursor.Current = Cursors.SizeAll;
                            m_startPoint = new Point(e.X, e.Y);
                        }
                        else
                        {
                            m_startPoint = new Point(e.X, e.Y);
                            m_dragTimer.Stop();
                            m_dragTimer.Start();
                        }
                    }
                    else
                    {
                        m_dragging = false;
                        if (m_dragTimer != null)
                        {
                            m_dragTimer.Stop();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        void FormBorderlessBase_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Runs whatever Draggable is, so a release always ends a drag and cancels a
                // pending delayed start.
                m_dragging = false;
                if (m_dragTimer != null)
                {
                    m_dragTimer.Stop();
                }

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                int msg = m.Msg;
                // Before the window's position changes, the no-z-order flag is ORed into the
                // marshalled WINDOWPOS and written back, so outside SendToBack and SetOnDesktop
                // the window keeps its stacking place.
                if (msg == WM_WINDOWPOSCHANGING)
                {
                    if (!m_refreshing)
                    {
                        WINDOWPOS pos = (WINDOWPOS)Marshal.PtrToStructure(m.LParam, typeof(WINDOWPOS));
                        pos.flags |= unchecked((int)SWP.NOZORDER);
                        Marshal.StructureToPtr(pos, m.LParam, false);
                    }
                }
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = null;
                
                try
                {
                    cp= base.CreateParams;
                    // Adds one extended-style bit to whatever the base form asks for when the
                    // window handle is created.
                    cp.ExStyle |= 0x80;
                } catch
                {
                }

                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Removing handlers that were never added is harmless, so this runs the same way
                // whether or not InitializeComponent attached them.
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.FormBorderlessBase_MouseUp);
                this.ControlAdded -= new System.Windows.Forms.ControlEventHandler(this.FormBorderlessBase_ControlAdded);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.FormBorderlessBase_MouseDown);
                this.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.FormBorderlessBase_MouseMove);
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= new EventHandler(SystemEvents_DisplaySettingsChanged);
            }
            catch
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The timer exists only in delayed mode; its Tick handler is removed before it is
            // stopped and disposed.
            if (m_dragTimer != null)
            {
                m_dragTimer.Tick -= new System.EventHandler(this.dragTimer_Tick);
                m_dragTimer.Stop();
                m_dragTimer.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormBorderlessBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormBorderlessBase";
            this.Text = "FormBorderless";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormBorderlessBase_MouseUp);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.FormBorderlessBase_ControlAdded);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormBorderlessBase_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormBorderlessBase_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
