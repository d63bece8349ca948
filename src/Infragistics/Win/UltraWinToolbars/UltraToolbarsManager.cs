/*
 * Subclasses a form's native window so an UltraToolbarsManager can take over its caption, frame
 * and sizing. Each message runs through WndProcImpl. While the subclasser is active, chosen
 * messages are swallowed, rewritten or passed to default processing with the caption style bits
 * briefly removed; everything else goes unchanged to base.WndProc. Flags kept between messages
 * link related steps: WM_SYSCOMMAND with WM_WINDOWPOSCHANGING, WM_NCCALCSIZE with the next
 * restore, and the style-bit helpers with WM_STYLECHANGED. The constructor attaches to the handle,
 * Activate and Deactivate switch interception on and off, and OnHandleChange flags a handle that
 * must be attached again after the form recreates its window.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars.Ribbon;

#endregion //Using directives

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class UltraToolbarsManager
    {
        private partial class FormSubClasser : NativeWindow
        {
            #region Instance Fields

            /// <summary>
            /// Gates the size correction in WM_NCCALCSIZE. WM_CREATE sets it to true and WM_DESTROY
            /// sets it to false, so the correction only runs while the window exists.
            /// </summary>
            private bool correctFormSizeInNCCalcSize = true;

            #endregion Instance Fields

            /// <summary>
            /// Attaches to the given handle at once and starts active. If the form is minimized
            /// when the subclasser is created, the first WM_WINDOWPOSCHANGED after a restore will
            /// call PerformLayout on the form. The ComponentChanging handler is hooked only when
            /// the form is sited and the site supplies a change service, which in practice means a
            /// designer.
            /// </summary>
            internal FormSubClasser(UltraToolbarsManager toolbarsManager, Form form, IntPtr handle)
            {
                this.toolbarsManager = toolbarsManager;
                this.form = form;
                // From here on, every message for the window passes through WndProc below.
                this.AssignHandle(handle);

                this.active = true;
                // Consumed and cleared in WM_WINDOWPOSCHANGED once the window state is no longer
                // Minimized.
                this.needsLayoutWhenRestored = form.WindowState == FormWindowState.Minimized;

                // A form with no site gives null here, and then no designer ClientSize changes are
                // watched.
                IComponentChangeService changeSvc = this.ComponentChangeService;
                if (null != changeSvc)
                    changeSvc.ComponentChanging += new ComponentChangingEventHandler(OnComponentChanging);
            }

            /// <summary>
            /// Turns interception back on. If the form's handle was recreated while this object was
            /// detached (see OnHandleChange), it attaches to the new handle before refreshing the
            /// frame.
            /// </summary>
            internal void Activate()
            {
                this.active = true;

                // Both checks are needed: the flag says a reattach is pending, and IsHandleCreated
                // makes sure form.Handle is read only once the handle exists.
                if (this.assignHandleNeeded && this.form.IsHandleCreated)
                {
                    this.assignHandleNeeded = false;
                    this.AssignHandle(this.form.Handle);
                }

                // Forces Windows to recompute the non-client area, now that the WM_NCCALCSIZE
                // handling below applies again.
                this.UpdateWindowFrame();
            }

            /// <summary>
            /// While inactive, WndProcImpl sends every message straight to base processing. The
            /// frame is then recomputed with the default non-client metrics.
            /// </summary>
            internal void Deactivate()
            {
                this.active = false;
                this.UpdateWindowFrame();
            }

            /// <summary>
            /// Asks Windows to recalculate and repaint the frame without moving, resizing,
            /// reordering or activating the window. SWP_FRAMECHANGED makes it send WM_NCCALCSIZE
            /// again, so the custom handling in WndProcImpl gets a fresh chance to size the client
            /// area.
            /// </summary>
            private void UpdateWindowFrame()
            {
                // Skips the call while the form or manager is being torn down or has no handle,
                // because SetWindowPos needs a live window.
                if (this.form == null ||
                    this.form.Disposing ||
                    this.toolbarsManager.isDisposing ||
                    !this.form.IsHandleCreated)
                    return;

                // This method should do nothing in WM_CREATE.
                if (this.inWMCreate)
                    return;

                // Only SWP_FRAMECHANGED has a visible effect. The other flags keep position, size,
                // Z-order and activation as they are.
                NativeWindowMethods.SetWindowPosApi(this.Handle, IntPtr.Zero, 0, 0, 0, 0,
                    NativeWindowMethods.SWP_NOMOVE |
                    NativeWindowMethods.SWP_NOSIZE |
                    NativeWindowMethods.SWP_NOZORDER |
                    NativeWindowMethods.SWP_NOACTIVATE |
                    NativeWindowMethods.SWP_NOOWNERZORDER |
                    NativeWindowMethods.SWP_FRAMECHANGED
                    );
            }

            /// <summary>
            /// The LinkDemand for unmanaged code matches the base NativeWindow.WndProc override
            /// requirement. All real work is in WndProcImpl.
            /// </summary>
            [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
            protected override void WndProc(ref Message m)
            {
                try
                {
                    // Every message, including ones this class ignores, passes through here.
                    // WndProcImpl makes sure base processing runs exactly once per message, either
                    // inside a case or at its end.
                    this.WndProcImpl(ref m);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Dispatches one window message. A case that ends in return has already set m.Result
            /// or already called base processing itself. A case that ends in break falls through to
            /// the single base.WndProc call after the switch. When the subclasser is inactive, the
            /// switch is skipped entirely.
            /// </summary>
            private void WndProcImpl(ref Message m)
            {
                // Posted by the system when the window menu should pop up. It is handled together
                // with WM_NCLBUTTONDOWN below.
                const int WM_POPUPSYSTEMMENU = 0x0313;
                // The WM_PRINT flag that asks for the non-client area to be drawn. It is cleared
                // in the WM_PRINT case.
                const int PRF_NONCLIENT = 0x0002;

                // Deactivate clears this flag, so all custom handling stops while the window keeps
                // receiving messages.
                if (this.active)
                {
                    switch (m.Msg)
                    {
                        // Returning 0 without base processing stops Windows from painting its own
                        // frame. The minimized check lets the native title bar draw while iconic.
                        case NativeWindowMethods.WM_NCPAINT:
                            // When the form is minimized, the title bar might not have all of the default windows
                            // coloring, so we want to paint it.
                            if ((this.toolbarsManager.IsTabbedMdiChild || (this.toolbarsManager.IsFormRounded && !this.toolbarsManager.HasGlassArea)) &&
                                NativeWindowMethods.GetWindowState(this.form) != FormWindowState.Minimized)
                            {
                                m.Result = IntPtr.Zero;
                                return;
                            }
                            break;

                        // wParam is nonzero when the caption should show as active and zero when
                        // inactive. It is recorded on the manager either way.
                        case NativeWindowMethods.WM_NCACTIVATE:

                            // Record the activation first, because the early break for minimized
                            // or glass forms still needs this value.
                            this.toolbarsManager.IsApplicationActive = m.WParam != IntPtr.Zero;

                            // When the form is minimized, the title bar might not have all of the default windows
                            // coloring, so we want to paint it.
                            if (this.form.WindowState == FormWindowState.Minimized ||
                                this.toolbarsManager.HasGlassArea)
                            {
                                break;
                            }

                            // suppresses the painting of the native caption
                            m.LParam = new IntPtr(-1);

                            break;

                        // Only used while the manager is holding back MDI parent painting.
                        case NativeWindowMethods.WM_PAINT:

                            if (this.toolbarsManager.PreventMdiParentPaintProcessing)
                            {
                                // Like erasing, painting is recorded for later; the update region is
                                // validated so the paint is not sent again and again meanwhile.
                                this.toolbarsManager.UpdateMdiParentInvalidationFlags(WmPaintEvents.WM_PAINT);
                                NativeWindowMethods.ValidateRectApi(m.HWnd, IntPtr.Zero);
                                m.Result = IntPtr.Zero;
                                return;
                            }

                            break;

                        // Unlike WM_PAINT there is no update region to validate here. Returning 0
                        // reports that the background was not erased, and the request is kept in
                        // the manager's flags.
                        case NativeWindowMethods.WM_ERASEBKGND:

                            if (this.toolbarsManager.PreventMdiParentPaintProcessing)
                            {
                                // Records the erase so the manager can replay it once painting is
                                // allowed again.
                                this.toolbarsManager.UpdateMdiParentInvalidationFlags(WmPaintEvents.WM_ERASEBKGND);
                                m.Result = IntPtr.Zero;
                                return;
                            }

                            break;

                        // Default hit testing runs first, so m.Result always holds a Windows
                        // answer that the code below may keep or replace.
                        case NativeWindowMethods.WM_NCHITTEST:
                            #region WM_NCHITTEST
                            {
                                // From here on, any return without assigning m.Result keeps the
                                // default hit-test result.
                                base.WndProc(ref m);

                                // May be null when the manager is docked in a non-form container.
                                // The fixed-border check and the final null check below depend on
                                // this.
                                Form dockWithinForm = this.toolbarsManager.DockWithinContainer as Form;

                                // --------------------------------------------------------------------------------
                                // If the manager has glass, let DWM handle the hit test
                                if (this.toolbarsManager.HasGlassArea)
                                {
                                    // DWM can report its own caption buttons on a glass frame.
                                    // These are areas the default procedure knows nothing about.
                                    int dwmHitTestResult;
                                    NativeWindowMethods.DwmDefWindowProc(this.Handle, (uint)m.Msg, m.WParam, m.LParam, out dwmHitTestResult);

                                    // If DWM returns 0 (it did not claim the point), the nonzero
                                    // default result is used instead, so the switch below always
                                    // sees the best known code.
                                    int dnwHitTestEnum = dwmHitTestResult;
                                    if (dnwHitTestEnum == 0 && m.Result != IntPtr.Zero)
                                        dnwHitTestEnum = m.Result.ToInt32();

                                    // Only caption buttons and sizing edges get special treatment
                                    // here. Any other code falls through to the manager's recorded
                                    // hit-test code below.
                                    switch (dnwHitTestEnum)
                                    {
                                        // The DWM hit test indicated one of the caption buttons, so just use that one.
                                        case NativeWindowMethods.HTMINBUTTON:
                                        case NativeWindowMethods.HTMAXBUTTON:
                                        case NativeWindowMethods.HTCLOSE:
                                        case NativeWindowMethods.HTHELP:
                                            m.Result = new IntPtr(dnwHitTestEnum);
                                            return;

                                        // A form with a fixed border must not offer sizing at its edges.
                                        case NativeWindowMethods.HTLEFT:
                                        case NativeWindowMethods.HTRIGHT:
                                        case NativeWindowMethods.HTTOP:
                                        case NativeWindowMethods.HTTOPLEFT:
                                        case NativeWindowMethods.HTTOPRIGHT:
                                        case NativeWindowMethods.HTBOTTOM:
                                        case NativeWindowMethods.HTBOTTOMLEFT:
                                        case NativeWindowMethods.HTBOTTOMRIGHT:
                                            // Sizing edges become plain border only for the
                                            // StandardHelpDialog display style with a fixed border
                                            // style. Sizable borders keep the edge codes, so those
                                            // forms can still be resized.
                                            if (this.toolbarsManager.currentFormDisplayStyle == FormDisplayStyle.StandardHelpDialog)
                                            {
                                                switch (dockWithinForm.FormBorderStyle)
                                                {
                                                    case FormBorderStyle.FixedSingle:
                                                    case FormBorderStyle.Fixed3D:
                                                    case FormBorderStyle.FixedDialog:
                                                    case FormBorderStyle.FixedToolWindow:
                                                        m.Result = new IntPtr(NativeWindowMethods.HTBORDER);
                                                        return;
                                                }
                                            }
                                            break;
                                    }
                                }
                                // --------------------------------------------------------------------------------

                                int lastNCHitTestCode = this.toolbarsManager.LastNCHitTestCode;
                                // The recorded code is cleared whenever it is read, so each stored
                                // value answers at most one WM_NCHITTEST.
                                this.toolbarsManager.LastNCHitTestCode = 0;

                                // In these cases the default or DWM result in m.Result stands: the
                                // External style leaves the frame to Windows, 0 means nothing was
                                // recorded, and tabbed MDI children are skipped.
                                if (this.toolbarsManager.currentFormDisplayStyle == FormDisplayStyle.External ||
                                    lastNCHitTestCode == 0 ||
                                    this.toolbarsManager.IsTabbedMdiChild)
                                    return;

                                // The recorded code only applies when the manager sits directly on
                                // a form.
                                if (dockWithinForm == null)
                                    return;

                                // Replaces the Windows answer with the manager's own code, for
                                // example a caption or button area it draws itself.
                                m.Result = new IntPtr(lastNCHitTestCode);

                                return;
                            }
                            #endregion //WM_NCHITTEST

                        // Two independent adjustments follow. The first shrinks the form's size by
                        // the non-client thickness that Windows would add, as long as
                        // correctFormSizeInNCCalcSize is set. The second decides the client
                        // rectangle that Windows gets back when wParam is 1.
                        case NativeWindowMethods.WM_NCCALCSIZE:

                            // True from WM_CREATE until WM_DESTROY.
                            if (this.correctFormSizeInNCCalcSize)
                            {
                                // The resolved style is used here, while the second block below
                                // reads currentFormDisplayStyle directly.
                                if (this.toolbarsManager.FormDisplayStyleResolved != FormDisplayStyle.External)
                                {
                                    // With wParam 0, lParam points to a single RECT holding the
                                    // proposed window rectangle, not an NCCALCSIZE_PARAMS block.
                                    if (m.WParam == IntPtr.Zero)
                                    {
                                        // Shrinks the rectangle by the non-client size. Example: a
                                        // 816x639 window with a 16x39 non-client size becomes
                                        // 800x623 here.
                                        NativeWindowMethods.RECT rect = (NativeWindowMethods.RECT)m.GetLParam(typeof(NativeWindowMethods.RECT));
                                        Size nonClientSize = this.GetNonClientSize(rect.Rect.Size);
                                        rect.right -= nonClientSize.Width;
                                        rect.bottom -= nonClientSize.Height;

                                        // Writes the shrunk rectangle back into the message
                                        // buffer, so the default procedure sees the reduced size.
                                        System.Runtime.InteropServices.Marshal.StructureToPtr(rect, m.LParam, false);

                                        // Setting form.Size below raises WM_WINDOWPOSCHANGING. Its
                                        // correction is turned off for that call so the same
                                        // non-client size is not subtracted a second time. The old
                                        // value is restored in finally.
                                        bool tmp = this.correctFormSizeInWindowPosChanging;
                                        try
                                        {
                                            this.correctFormSizeInWindowPosChanging = false;

                                            // Applies the reduced size to the form itself.
                                            form.Size = rect.Rect.Size;

                                            // For forms that are marked for centering on the screen
                                            // AND that are not yet created we need to 
                                            // adjust the location on the fly since the form
                                            // Load event will be fired after the form is
                                            // positioned centering on it's fixed size
                                            //
                                            if (form.StartPosition == FormStartPosition.CenterScreen &&
                                                 !form.Created)
                                            {
                                                // locate the new form origin by adding the 
                                                // non client bounds to the initial location
                                                Point newLocation = form.Location;

                                                // Moves the origin by half the non-client size, so a
                                                // form centred before this adjustment stays centred.
                                                // Example: 16x39 shifts it by (8, 19), because
                                                // integer division drops the half pixel.
                                                newLocation.X += nonClientSize.Width / 2;
                                                newLocation.Y += nonClientSize.Height / 2;

                                                form.Location = newLocation;
                                            }
                                        }
                                        finally
                                        {
                                            // Restored even if setting Size or Location throws, so
                                            // later WM_WINDOWPOSCHANGING messages keep their
                                            // previous correction state.
                                            this.correctFormSizeInWindowPosChanging = tmp;
                                        }
                                    }
                                    else if (!this.DesignMode)
                                    {
                                        // With a nonzero wParam, the proposed size lives in the
                                        // WINDOWPOS that ptrWindowPos points to. Its cx and cy are
                                        // shrunk in place, just like the RECT in the branch above.
                                        // Designer-hosted forms skip this step.
                                        NativeWindowMethods.NCCALCSIZE_PARAMS pars = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));
                                        // The WINDOWPOS is copied out of unmanaged memory,
                                        // changed, and written back below. Changing only the copy
                                        // would have no effect.
                                        NativeWindowMethods.WINDOWPOS wp = (NativeWindowMethods.WINDOWPOS)System.Runtime.InteropServices.Marshal.PtrToStructure(pars.ptrWindowPos, typeof(NativeWindowMethods.WINDOWPOS));

                                        // Example: cx 816, cy 639 and a 16x39 non-client size give
                                        // 800x600.
                                        Size nonClientSize = this.GetNonClientSize(new Size(wp.cx, wp.cy));
                                        wp.cx -= nonClientSize.Width;
                                        wp.cy -= nonClientSize.Height;

                                        //after we adjust for the non-client size we need to 
                                        //push the adjusted values back into the structure 
                                        //so that the natvie implementation sees the adjusted
                                        //values
                                        System.Runtime.InteropServices.Marshal.StructureToPtr(wp, pars.ptrWindowPos, false);
                                    }
                                }
                            }

                            // Decides the client rectangle itself, so that the manager's drawn
                            // frame replaces the native one.
                            if (this.toolbarsManager.currentFormDisplayStyle != FormDisplayStyle.External)
                            {
                                // GetWindowState is called before the null check on
                                // dockWithinForm. That null check follows on the next line.
                                Form dockWithinForm = this.toolbarsManager.DockWithinContainer as Form;
                                FormWindowState windowState = NativeWindowMethods.GetWindowState(dockWithinForm);

                                // wParam 1 means lParam points to NCCALCSIZE_PARAMS whose first
                                // rectangle must receive the client area. Minimized windows keep
                                // the default calculation.
                                if (dockWithinForm != null && m.WParam.ToInt64() == 1 && windowState != FormWindowState.Minimized)
                                {
                                    // Captured before base processing, so pars still holds the
                                    // proposed window rectangle. The branches below compare it
                                    // with, or restore it over, what Windows computes.
                                    NativeWindowMethods.NCCALCSIZE_PARAMS pars = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));
                                    // Default processing shrinks rectProposed to the native client
                                    // area inside the lParam buffer.
                                    base.WndProc(ref m);

                                    // A maximized MDI child starts from the rectangle that Windows
                                    // just calculated, not from the pre-base copy.
                                    if (dockWithinForm.IsMdiChild && windowState == FormWindowState.Maximized)
                                    {
                                        // Reads back the result of base processing.
                                        pars = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));

                                        // True only while CallWndProcBaseWithoutCaption is running
                                        // a message through the default procedure, which means the
                                        // caption style is hidden at that moment.
                                        if (this.isCaptionBitStrippedFromStyle)
                                        {
                                            // Uses the client rectangle from before the move as
                                            // the new client area.
                                            pars.rectProposed = pars.rectClientBeforeMove;
                                        }
                                        else
                                        {
                                            // Otherwise widens the client area by the rounded
                                            // border width on the left, right and bottom, so it
                                            // covers the native border that the manager replaces.
                                            // The top, where the caption is, is left as Windows
                                            // set it.
                                            int borderAdjustment = this.toolbarsManager.RoundedFormBorderWidth;
                                            pars.rectProposed.left -= borderAdjustment;
                                            pars.rectProposed.right += borderAdjustment;
                                            pars.rectProposed.bottom += borderAdjustment;
                                        }
                                    }
                                    else if (this.toolbarsManager.HasGlassArea)
                                    {
                                        // With glass, the rectangle that base processing produced
                                        // is kept except for its top edge, which is pulled back up
                                        // to the window top. The client area then extends under
                                        // the caption, where the glass is drawn.
                                        NativeWindowMethods.NCCALCSIZE_PARAMS mdiContainerNCCalcSizeParams =
                                            (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(
                                                typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));

                                        // In the Normal state the caption height that was removed
                                        // is remembered. Example: a default top of 31 against a
                                        // window top of 0 stores 31. WM_WINDOWPOSCHANGING
                                        // subtracts it once when the window is next restored.
                                        if (windowState == FormWindowState.Normal)
                                        {
                                            this.windowHeightCorrectionAfterRestore =
                                                mdiContainerNCCalcSizeParams.rectProposed.top - pars.rectProposed.top;
                                        }

                                        // Pulls the client top up to the window top captured
                                        // before base processing.
                                        mdiContainerNCCalcSizeParams.rectProposed.top = pars.rectProposed.top;

                                        // A maximized client area that fills the whole screen is
                                        // shortened by one pixel at the bottom.
                                        if (windowState == FormWindowState.Maximized &&
                                            IsFullScreen(mdiContainerNCCalcSizeParams.rectProposed.Rect))
                                        {
                                            mdiContainerNCCalcSizeParams.rectProposed.bottom--;
                                        }

                                        // Writes the adjusted rectangle back to lParam and returns
                                        // without a second base call, because base processing
                                        // already ran above.
                                        System.Runtime.InteropServices.Marshal.StructureToPtr(
                                            mdiContainerNCCalcSizeParams, m.LParam, false);
                                        return;
                                    }

                                    // A maximized top-level form is widened by half the non-client
                                    // width on the left, right and bottom. This pushes the native
                                    // borders that Windows places off-screen out of the client
                                    // area.
                                    if (windowState == FormWindowState.Maximized && dockWithinForm.IsMdiChild == false)
                                    {
                                        // Reads the rectangle produced by base processing.
                                        pars = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));

                                        NativeWindowMethods.NCCALCSIZE_PARAMS original = pars;
                                        Size nonClientSize = GetNonClientSize(pars.rectProposed.Rect.Size);

                                        // Example: a 16-pixel non-client width gives 8, so left
                                        // moves by -8 and right and bottom by +8.
                                        int borderAdjustment = nonClientSize.Width / 2;

                                        pars.rectProposed.left -= borderAdjustment;
                                        pars.rectProposed.right += borderAdjustment;
                                        pars.rectProposed.bottom += borderAdjustment;
                                        pars.rectProposed.top = original.rectProposed.top;

                                        // if because of our adjustments we made the form fill the entire screen
                                        // (which is the case when the form is maximized on its screen) we need
                                        // to reset the bottom coordinate to be 1 pixel short of the bottom of the 
                                        // screen so that windows does not tuck away our taskbar
                                        if (IsFullScreen(pars.rectProposed.Rect))
                                        {
                                            // Uses the screen that contains the rectangle, so the
                                            // result also holds on a secondary monitor.
                                            Screen screen = Utilities.ScreenFromRectangle(pars.rectProposed.Rect);
                                            // Leaves one pixel uncovered at the bottom of the
                                            // screen bounds, as the comment above describes.
                                            pars.rectProposed.bottom = screen.Bounds.Bottom - 1;
                                        }

                                        // The adjusted rectangle goes back to lParam. Base
                                        // processing already ran, so the method returns below.
                                        System.Runtime.InteropServices.Marshal.StructureToPtr(pars, m.LParam, false);
                                    }
                                    else
                                    {
                                        // In every other case pars still has the rectangle read
                                        // before base processing, so writing it back undoes the
                                        // default shrinking. The client area then covers the whole
                                        // window, and the manager draws the frame itself.
                                        System.Runtime.InteropServices.Marshal.StructureToPtr(pars, m.LParam, false);
                                    }

                                    // Base processing already ran in this branch, so returning
                                    // avoids running it twice.
                                    return;
                                }

                                break;
                            }

                            // When the display style is External, the default calculation runs
                            // through base processing.
                            break;

                        // Default processing fills MINMAXINFO first. The minimum tracking size is
                        // then raised so the docked content and the ribbon caption still fit.
                        case NativeWindowMethods.WM_GETMINMAXINFO:
                            {
                                // Windows supplies its own defaults here, and the code below only
                                // ever raises them.
                                base.WndProc(ref m);

                                Form dockWithinForm = this.toolbarsManager.DockWithinContainer as Form;
                                if (dockWithinForm != null)
                                {
                                    // A copy is read from unmanaged memory. The change takes
                                    // effect only through StructureToPtr below.
                                    NativeWindowMethods.MINMAXINFO minMaxInfo = (NativeWindowMethods.MINMAXINFO)System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam, typeof(NativeWindowMethods.MINMAXINFO));

                                    // The minimum is enforced only in the Normal state. Maximized
                                    // and minimized sizes are left to Windows.
                                    if (NativeWindowMethods.GetWindowState(dockWithinForm) == FormWindowState.Normal)
                                    {
                                        // Math.Max keeps whichever minimum is larger, the system's
                                        // or the docked content's. Example: 136 against 154 gives
                                        // 154.
                                        Size mySize = this.CalculateMinSize();

                                        minMaxInfo.ptMinTrackSize.X = Math.Max(minMaxInfo.ptMinTrackSize.X, mySize.Width);
                                        minMaxInfo.ptMinTrackSize.Y = Math.Max(minMaxInfo.ptMinTrackSize.Y, mySize.Height);
                                    }
                                    // The structure is written back even when it is unchanged,
                                    // which has no effect in that case.
                                    System.Runtime.InteropServices.Marshal.StructureToPtr(minMaxInfo, m.LParam, false);
                                }
                                return;
                            }

                        // Both messages are answered with 0 and get no base processing, so Windows
                        // does not draw its own caption or frame over the manager's painting.
                        case NativeWindowMethods.WM_NCUAHDRAWCAPTION:
                        case NativeWindowMethods.WM_NCUAHDRAWFRAME:
                            // here we suppress the drawing of the native caption and frame
                            //
                            m.Result = IntPtr.Zero;
                            return;

                        // Catches restore from minimized, and catches the keyboard and mouse paths
                        // into the window menu.
                        case NativeWindowMethods.WM_SYSCOMMAND:
                            {
                                // Uses the native window state, not Form.WindowState.
                                if (NativeWindowMethods.GetWindowState(this.form) == FormWindowState.Minimized)
                                {
                                    // We need to make sure that when the form is minimized, DefWindowProc get called before our custom code when restoring.
                                    if (m.WParam.ToInt32() == NativeWindowMethods.SC_RESTORE)
                                    {
                                        // The flag is true only during base processing of this
                                        // restore. WM_WINDOWPOSCHANGING reads it, together with
                                        // processingWM_WINDOWPOSCHANGED, to shrink the restored
                                        // size by the non-client thickness when there is no glass.
                                        // The previous value is put back even if base processing
                                        // throws.
                                        bool prev = this.restoringFromMinimizedState;
                                        try
                                        {
                                            this.restoringFromMinimizedState = true;
                                            base.WndProc(ref m);
                                        }
                                        finally
                                        {
                                            this.restoringFromMinimizedState = prev;
                                        }

                                        return;
                                    }
                                }

                                // intercept keyboard and mouse access to the system menu
                                int command = m.WParam.ToInt32() & 0xFFF0;
                                // The low four bits of the SC_ value are masked off above, because
                                // Windows uses them internally. If the manager shows its own
                                // system menu, the message is handled and the native menu never
                                // opens. If ShowSystemMenu returns false, the default menu opens
                                // as usual.
                                if ((command == NativeWindowMethods.SC_KEYMENU || command == NativeWindowMethods.SC_MOUSEMENU) &&
                                    this.toolbarsManager.ShowSystemMenu(false, form))
                                {
                                    m.Result = IntPtr.Zero;
                                    return;
                                }

                                break;
                            }

                        // Invalidates the ribbon caption when a style change adds or removes the
                        // system menu or the minimize or maximize box, because those change the
                        // caption buttons.
                        case NativeWindowMethods.WM_STYLECHANGED:
                            {
                                // A recursive call to this method was causing a stack-overflow exception.
                                if (this.areStyleBitsBeingReAdded || this.areStyleBitsBeingRemoved)
                                    break;

                                // STYLESTRUCT holds the style before and after the change, so the
                                // two can be compared below.
                                NativeWindowMethods.STYLESTRUCT style = (NativeWindowMethods.STYLESTRUCT)m.GetLParam(typeof(NativeWindowMethods.STYLESTRUCT));

                                // WS_SYSMENU = 0x00080000, WS_MAXIMIZEBOX = 0x00010000, WS_MINIMIZEBOX = 0x00020000
                                // so 0x000B0000 is the combination of WS_SYSMENU and the two buttons...
                                if (!NativeWindowMethods.AreBitsPresent(m.WParam, NativeWindowMethods.GWL_STYLE) ||
                                    ((style.styleOld & 0x000B0000) == (style.styleNew & 0x000B0000)))
                                {
                                    break;
                                }

                                // The caption area and the ribbon caption element are marked dirty
                                // for any change in the three bits, so the buttons are laid out
                                // again.
                                this.toolbarsManager.Ribbon.DirtyCaptionArea();

                                this.toolbarsManager.Ribbon.DirtyRibbonCaptionElement();

                                // the WS_MAXIMIZEBOX and MS_MINIMIZEBOX don't affect the size of the caption
                                // area, so we can skip the rest in those cases
                                if ((style.styleOld & 0x000B0000) != 0 && (style.styleNew & 0x000B0000) != 0 &&
                                    (style.styleOld & NativeWindowMethods.WS_SYSMENU) != 0 && (style.styleNew & NativeWindowMethods.WS_SYSMENU) != 0)
                                {
                                    // Both styles still have a system menu and some of the three
                                    // bits, so only a min or max box changed. The caption height
                                    // is unaffected, so the metrics are left alone.
                                    break;
                                }

                                // Adding or removing the system menu can change the caption
                                // height, so the cached height is dropped.
                                this.toolbarsManager.Ribbon.Metrics.Dirty(RibbonMetricsFlags.CaptionAreaHeight);

                                // The ribbon container may be null. In that case only the metrics
                                // are marked dirty.
                                UltraToolbarsDockArea container = this.toolbarsManager.Ribbon.RibbonContainer;

                                if (container != null)
                                {
                                    // While the manager is updating, child elements are not marked
                                    // dirty here.
                                    if (this.toolbarsManager.IsUpdating == false)
                                        container.DirtyChildElements();
                                }

                                break;
                            }

                        // The new icon is always applied by default processing with the caption
                        // style hidden, so Windows does not repaint its own caption. The caption
                        // system menu and the caption area are marked dirty only when the manager
                        // has a caption system menu, so the new icon is picked up.
                        case NativeWindowMethods.WM_SETICON:
                            {
                                // No caption system menu, so there is nothing of the manager's to
                                // refresh.
                                if (this.toolbarsManager.captionSystemMenu == null)
                                {
                                    this.CallWndProcBaseWithoutCaption(ref m);
                                    return;
                                }

                                // The icon is applied before the flags are set, so later redraws
                                // see it.
                                this.CallWndProcBaseWithoutCaption(ref m);

                                // Marks the caption system menu to be rebuilt, presumably so it
                                // picks up the new icon.
                                this.toolbarsManager.isCaptionSystemMenuDirty = true;
                                this.toolbarsManager.Ribbon.DirtyCaptionArea();
                                this.toolbarsManager.Ribbon.DirtyRibbonCaptionElement();

                                return;
                            }

                        // Sets the cursor through default processing with the caption hidden, but
                        // only when the message is for this window, the pointer is outside the
                        // client area, the form is in the Normal state and there is no themed
                        // non-client area.
                        case NativeWindowMethods.WM_SETCURSOR:
                            {
                                // The low word of lParam is the hit-test code. The cast to short
                                // keeps negative codes such as HTERROR negative.
                                int hitTest = (short)(m.LParam.ToInt32() & 0xFFFF);

                                // wParam equal to HWnd means the cursor is over this window itself
                                // and not over a child.
                                if (m.WParam == m.HWnd &&
                                    hitTest != NativeWindowMethods.HTCLIENT &&
                                    this.form.WindowState == FormWindowState.Normal &&
                                    !(XPThemes.IsThemeActive && XPThemes.NonClientAreaThemed))
                                {
                                    this.CallWndProcBaseWithoutCaption(ref m);
                                    return;
                                }

                                break;
                            }

                        // While not minimized, clicks and the window menu request are processed by
                        // default with the caption style hidden, so Windows does not redraw its
                        // native caption in response.
                        case NativeWindowMethods.WM_NCLBUTTONDOWN:
                        case WM_POPUPSYSTEMMENU:

                            // Don't forward the message to the native caption if the form is currently minimized
                            if (NativeWindowMethods.GetWindowState(this.form) != FormWindowState.Minimized)
                            {
                                // Returns right after, because base processing already ran inside
                                // the helper.
                                this.CallWndProcBaseWithoutCaption(ref m);
                                return;
                            }

                            break;

                        // Passes the message to default processing with the caption hidden only
                        // for the two lParam high-word values tested below. Any other value goes
                        // through the normal base call.
                        case NativeWindowMethods.WM_INITMENUPOPUP:
                        case NativeWindowMethods.WM_UNINITMENUPOPUP:
                            {
                                // The shift happens before the mask, so this is the high word of
                                // lParam.
                                int fwEvent = m.LParam.ToInt32() >> 16 & 0xffff;

                                if (fwEvent == 0x2000 || fwEvent == 0x1000)
                                {
                                    this.CallWndProcBaseWithoutCaption(ref m);
                                    return;
                                }
                                break;
                            }

                        // Marks the default processing of this message so that any nested
                        // WM_WINDOWPOSCHANGING can tell that it comes from within it, then does
                        // follow-up work.
                        case NativeWindowMethods.WM_WINDOWPOSCHANGED:
                            {
                                // The old value is saved and restored, so a nested
                                // WM_WINDOWPOSCHANGED does not clear the outer flag early.
                                bool tmp = this.processingWM_WINDOWPOSCHANGED;
                                try
                                {
                                    // The restore correction in WM_WINDOWPOSCHANGING checks this
                                    // flag.
                                    this.processingWM_WINDOWPOSCHANGED = true;
                                    base.WndProc(ref m);
                                }
                                finally
                                {
                                    this.processingWM_WINDOWPOSCHANGED = tmp;
                                }

                                // Note - when the form is not maximized Windows may resize the
                                // form to accommodate the form-level clipping in some circumstances
                                // such as activating and/or deactivating. Therefore when we restore
                                // the form we need to uppdate the form region.
                                if (this.toolbarsManager.IsDesignMode && (((NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS))).flags & NativeWindowMethods.SWP_NOSIZE) == 0)
                                    this.toolbarsManager.UpdateFormRegion();

                                // The native form windowstate will not have changed on the
                                // call to PerformLayout so the layout won't relayout the 
                                // mdiclient child forms. We need to relayout them when we 
                                // are no longer minimized.
                                if (this.needsLayoutWhenRestored && this.form.WindowState != FormWindowState.Minimized)
                                {
                                    // Cleared before PerformLayout, so the layout runs only once
                                    // even if it triggers further position changes.
                                    this.needsLayoutWhenRestored = false;
                                    this.form.PerformLayout();
                                }

                                return;
                            }

                        // After default processing, a right-button release on the caption opens
                        // the manager's caption system menu, provided the ribbon caption area is
                        // visible and such a menu exists.
                        case NativeWindowMethods.WM_NCRBUTTONUP:
                            {
                                // Base processing runs first, so the native handling is finished
                                // before the manager's menu appears.
                                base.WndProc(ref m);

                                // For this message wParam carries the hit-test code, so HTCAPTION
                                // means the click was on the title bar.
                                if ((int)m.WParam == NativeWindowMethods.HTCAPTION &&
                                    this.toolbarsManager.Ribbon.IsCaptionAreaVisible &&
                                    this.toolbarsManager.CaptionSystemMenu != null)
                                {
                                    // lParam holds the cursor position in screen coordinates. The
                                    // menu is dropped down at that point.
                                    Point p = ToolbarsManagerUtilities.PointFromLParam(m.LParam);

                                    // The ribbon container is the owner, and an empty exclusion
                                    // rectangle is passed. The menu follows the manager's
                                    // right-to-left menu setting.
                                    this.toolbarsManager.CaptionSystemMenu.DropDown(
                                        this.toolbarsManager.Ribbon.RibbonContainer,
                                        p, Rectangle.Empty, default(DropDownPosition),
                                        false, true,
                                        this.toolbarsManager.RightAlignedMenusResolved,
                                        true, null);
                                }

                                return;
                            }

                        // Up to four adjustments are made to the proposed WINDOWPOS before default
                        // processing sees it: the pending non-client correction, the height
                        // correction on a glass restore, blocking resizes during region updates,
                        // and shrinking on a restore from minimized. The window state is recorded
                        // afterwards, for comparison next time.
                        case NativeWindowMethods.WM_WINDOWPOSCHANGING:
                            {
                                // Skipped while the manager is updating the form region, and when
                                // the display style leaves the frame to Windows.
                                if (this.correctFormSizeInWindowPosChanging && this.toolbarsManager.updatingFormRegion == false &&
                                    this.toolbarsManager.FormDisplayStyleResolved != FormDisplayStyle.External)
                                {
                                    // this flag will be set to false if the form's size is not changing
                                    this.correctFormSizeInWindowPosChanging = this.ShouldFixSizeOnNextWindowPosChanging;

                                    // Read after the flag above is updated, so each pending
                                    // correction is used up by one message.
                                    NativeWindowMethods.WINDOWPOS wp = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));

                                    // A move with no size change has nothing to correct. The
                                    // pending flag is still consumed.
                                    if ((wp.flags & NativeWindowMethods.SWP_NOSIZE) == 0)
                                    {
                                        // Example: cx 816 and cy 639 with a 16x39 non-client size
                                        // become 800 and 600.
                                        Size nonClientSize = this.GetNonClientSize(new Size(wp.cx, wp.cy));
                                        wp.cx -= nonClientSize.Width;
                                        wp.cy -= nonClientSize.Height;

                                        //after we adjust for the non-client size we need to 
                                        //push the adjusted values back into the structure 
                                        //so that the natvie implementation sees the adjusted
                                        //values
                                        System.Runtime.InteropServices.Marshal.StructureToPtr(wp, m.LParam, false);
                                    }
                                }

                                // The state is taken before base processing and stored only after
                                // it, so the next message compares against the state seen at this
                                // message.
                                FormWindowState tempLastWindowStateInWM_WINDOWPOSCHANGING_AfterWPM = 
                                    NativeWindowMethods.GetWindowState(this.form);

                                // With glass, the caption height removed earlier in WM_NCCALCSIZE
                                // is taken off the first nonzero height once the window is
                                // restored.
                                if (this.toolbarsManager.HasGlassArea)
                                {
                                    // The size is read again, because the first block may already
                                    // have written a changed WINDOWPOS back.
                                    NativeWindowMethods.WINDOWPOS wp = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));

                                    // The flag is set by an earlier message and used up by the
                                    // first later message with a positive height.
                                    if (wp.cy > 0 && this.nextSizeChangeIndicatesFormRestoringWindowBounds)
                                    {
                                        // The flag is cleared even if no correction is applied, so
                                        // the correction never lands on a later size change.
                                        this.nextSizeChangeIndicatesFormRestoringWindowBounds = false;

                                        // Subtracts only a positive correction that is smaller
                                        // than the height. Example: cy 600 and a correction of 31
                                        // give 569.
                                        if (this.windowHeightCorrectionAfterRestore > 0 &&
                                            wp.cy > this.windowHeightCorrectionAfterRestore)
                                        {
                                            wp.cy -= this.windowHeightCorrectionAfterRestore;
                                            System.Runtime.InteropServices.Marshal.StructureToPtr(wp, m.LParam, false);
                                        }
                                    }
                                    else if (tempLastWindowStateInWM_WINDOWPOSCHANGING_AfterWPM == FormWindowState.Normal &&
                                        this.lastWindowStateInWM_WINDOWPOSCHANGING != FormWindowState.Normal)
                                    {
                                        // The window just became Normal from another state, so the
                                        // next message with a height is treated as the restore of
                                        // the window bounds.
                                        this.nextSizeChangeIndicatesFormRestoringWindowBounds = true;
                                    }
                                }

                                // While the manager is updating the form region, resizing is
                                // turned off by adding SWP_NOSIZE, so the region update cannot
                                // change the window size.
                                if (this.toolbarsManager.updatingFormRegion)
                                {
                                    NativeWindowMethods.WINDOWPOS wp = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));

                                    if ((wp.flags & NativeWindowMethods.SWP_NOSIZE) == 0)
                                    {
                                        // The flag is added only when it is missing, so the buffer
                                        // is rewritten only when something changes.
                                        wp.flags |= NativeWindowMethods.SWP_NOSIZE;
                                        System.Runtime.InteropServices.Marshal.StructureToPtr(wp, m.LParam, false);
                                    }
                                }

                                // The flags are true only during the SC_RESTORE and
                                // WM_WINDOWPOSCHANGED base calls above. The non-client size is
                                // then removed from the restored size, but only without glass.
                                if (this.restoringFromMinimizedState && this.processingWM_WINDOWPOSCHANGED &&
                                    this.toolbarsManager.HasGlassArea == false)
                                {
                                    // Reads the current buffer, which already includes any changes
                                    // made above.
                                    NativeWindowMethods.WINDOWPOS wp = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));
                                    Size nonClientSize = this.GetNonClientSize(new Size(wp.cx, wp.cy));
                                    wp.cx -= nonClientSize.Width;
                                    wp.cy -= nonClientSize.Height;
                                    System.Runtime.InteropServices.Marshal.StructureToPtr(wp, m.LParam, false);
                                }

                                // Default processing sees every adjustment above.
                                base.WndProc(ref m);

                                // Stored after base processing, for the Normal-transition check in
                                // the glass branch on the next message.
                                this.lastWindowStateInWM_WINDOWPOSCHANGING = tempLastWindowStateInWM_WINDOWPOSCHANGING_AfterWPM;

                                return;
                            }

                        // Turns the NC size correction on for the new window. UpdateWindowFrame
                        // does nothing while creation is in progress.
                        case NativeWindowMethods.WM_CREATE:
                            {
                                // Set again here because WM_DESTROY turns it off and the handle
                                // may be created again.
                                this.correctFormSizeInNCCalcSize = true;

                                // The earlier value is kept and restored, so nested creation does
                                // not clear the flag too soon.
                                bool tmp = this.inWMCreate;
                                try
                                {
                                    this.inWMCreate = true;
                                    base.WndProc(ref m);
                                }
                                finally
                                {
                                    this.inWMCreate = tmp;
                                }
                                return;
                            }

                        // Turns off both size corrections, so messages sent while the window is
                        // torn down pass through unchanged.
                        case NativeWindowMethods.WM_DESTROY:
                            {
                                this.correctFormSizeInNCCalcSize = false;
                                this.correctFormSizeInWindowPosChanging = false;
                                break;
                            }

                        // wParam is nonzero when the window is being shown. Hiding changes
                        // nothing.
                        case NativeWindowMethods.WM_SHOWWINDOW:
                            {
                                if (m.WParam != IntPtr.Zero)
                                {
                                    // We need to resize our window when the form is shown in the designer, so set a flag 
                                    // which tells us to do so the next time the WM_WINDOWPOSCHANGING message is received.
                                    if (this.DesignMode && this.IsManagerDefinedOnBaseForm)
                                    {
                                        // Only designer-hosted forms whose manager is defined on a
                                        // base form get their size corrected on the next
                                        // WM_WINDOWPOSCHANGING.
                                        this.correctFormSizeInWindowPosChanging = true;

                                        if (this.IsDesignerLoading)
                                        {
                                            // While the designer is loading, the pending counts
                                            // are set to exactly one instead of being added to.
                                            this.correctFormSizeInWindowPosChangingCount = 1;
                                            this.performAutoScaleBaseSizeCheckCount = 1;
                                        }
                                    }
                                }

                                break;
                            }

                        // Sets the window text without Windows repainting a native caption. Which
                        // window has its caption hidden depends on whether this form is a
                        // maximized MDI child.
                        case NativeWindowMethods.WM_SETTEXT:
                            {
                                // A maximized MDI child's text also shows in its parent's caption,
                                // so the parent's style is the one to change.
                                if (this.form.IsMdiChild &&
                                    (NativeWindowMethods.GetWindowState(this.form) == FormWindowState.Maximized))
                                {
                                    // We need to find the root form in order to compare its Form instance.
                                    Form root = ToolbarsManagerUtilities.GetMdiParent(this.form);

                                    // The parent's own manager decides: only a rounded form has
                                    // its WS_CAPTION hidden during the call.
                                    UltraToolbarsManager toolbarsMgr = UltraToolbarsManager.FromForm(root);
                                    if (toolbarsMgr != null && toolbarsMgr.IsFormRounded)
                                    {
                                        // WS_CAPTION is removed from the root form's window, not
                                        // from this one, and then restored.
                                        this.CallWndProcBaseWithoutBits(ref m, root.Handle, NativeWindowMethods.WS_CAPTION);
                                        return;
                                    }

                                    // The root has no manager, or its form is not rounded, so the
                                    // text is set normally.
                                    base.WndProc(ref m);
                                    return;
                                }

                                // Every other form sets its text with its own caption and border
                                // bits hidden.
                                this.CallWndProcBaseWithoutCaption(ref m);

                                return;
                            }

                        // For a tabbed MDI child whose wParam equals its own handle, meaning it is
                        // the child being deactivated, default processing runs with the caption
                        // hidden.
                        case NativeWindowMethods.WM_MDIACTIVATE:

                            // In WM_MDIACTIVATE, wParam is the handle of the child being
                            // deactivated.
                            if (this.toolbarsManager.IsTabbedMdiChild && m.WParam == m.HWnd)
                            {
                                this.CallWndProcBaseWithoutCaption(ref m);
                                return;
                            }

                            break;

                        // When asked to print the non-client area of a form that is not minimized,
                        // the request is removed, so WM_PRINT output does not include the native
                        // frame.
                        case NativeWindowMethods.WM_PRINT:

                            // Minimized forms keep the flag, just like the minimized exceptions in
                            // the paint cases above.
                            if (NativeWindowMethods.AreBitsPresent(m.LParam, PRF_NONCLIENT) &&
                                this.form.WindowState != FormWindowState.Minimized)
                            {
                                // Only this bit is removed. Any other PRF_ flags in lParam stay as
                                // they were.
                                m.LParam = NativeWindowMethods.RemoveBits(m.LParam, PRF_NONCLIENT);
                            }

                            break;

                        // When desktop composition changes, a form that draws its own glass area
                        // gets a new handle, so that glass support is set up again. Any other form
                        // only has its frame recomputed.
                        case NativeWindowMethods.WM_DWMCOMPOSITIONCHANGED:

                            // All three must hold: not in design mode, glass supported, and a
                            // display style whose glass area the manager draws itself.
                            if (!this.toolbarsManager.DesignMode &&
                                this.toolbarsManager.IsGlassSupportedResolved &&
                                ToolbarsManagerUtilities.ShouldToolbarsManagerRenderCustomGlassArea(this.toolbarsManager.CurrentFormDisplayStyle))
                            {
                                // The handle is recreated. OnHandleChange below notes the change,
                                // so Activate can attach to the new handle.
                                UltraToolbarsManager.ForceRecreateHandle(this.form);
                            }
                            else
                            {
                                // A frame update is enough when the form does not depend on the
                                // manager's custom glass.
                                this.UpdateWindowFrame();
                            }

                            // Runs in both branches, after the handle or frame has been dealt
                            // with.
                            this.toolbarsManager.RefreshGlass();

                            break;

                        // isInResize is true from the start to the end of an interactive move or
                        // size loop. The entered elements on the dock areas are refreshed at each
                        // boundary.
                        case NativeWindowMethods.WM_ENTERSIZEMOVE:

                            this.toolbarsManager.isInResize = true;
                            // The refresh runs after the flag changes, so the dock areas see the
                            // new resize state.
                            this.toolbarsManager.RefreshEnteredElementsOnDockAreas();

                            break;

                        case NativeWindowMethods.WM_EXITSIZEMOVE:

                            // Cleared when the move or size loop ends, whether or not the size
                            // changed.
                            this.toolbarsManager.isInResize = false;
                            this.toolbarsManager.RefreshEnteredElementsOnDockAreas();

                            break;

                        // During designer loading of a form whose manager is defined on a base
                        // form, this message also turns the size correction on. The count is left
                        // unchanged.
                        case NativeWindowMethods.WM_QUERYUISTATE:

                            if (this.DesignMode && this.IsDesignerLoading && this.IsManagerDefinedOnBaseForm)
                                this.correctFormSizeInWindowPosChanging = true;

                            break;

                        // Any other message goes to the base call after the switch.
                        default:
                            break;
                    }
                }

                // Do base processing for those which did not return within the switch statement.
                base.WndProc(ref m);
            }

            /// <summary>
            /// Shorthand that changes the style of the window this message is addressed to.
            /// </summary>
            private void CallWndProcBaseWithoutBits(ref Message m, int excludedBits)
            {
                this.CallWndProcBaseWithoutBits(ref m, m.HWnd, excludedBits);
            }

            /// <summary>
            /// Runs default processing for a message while the given style bits are cleared on
            /// hwnd, then puts the original style back. The default procedure acts on the reduced
            /// style, and the window ends up with its style unchanged. With glass, the style is
            /// left alone and default processing runs normally.
            /// </summary>
            private void CallWndProcBaseWithoutBits(ref Message m, IntPtr hwnd, int excludedBits)
            {
                // Modifying the stye of the form during certain messages seems to cause screen readers to crash, so when the manager has glass,
                // do not modify the form style since the form's visual metrics will not be changed.
                if (this.toolbarsManager.HasGlassArea)
                {
                    base.WndProc(ref m);
                    return;
                }

                // The style is read fresh for each call, so bits that are already cleared stay
                // cleared afterwards.
                IntPtr origStyle = NativeWindowMethods.GetWindowLong(hwnd, NativeWindowMethods.GWL_STYLE);
                // If none of the excluded bits is set, newStyle equals origStyle and both
                // SetWindowLong calls are skipped.
                IntPtr newStyle = NativeWindowMethods.RemoveBits(origStyle, excludedBits);

                if (newStyle != origStyle)
                {
                    // SetWindowLong raises WM_STYLECHANGED. This flag makes that case exit early,
                    // which stops recursion and stops the temporary change from marking the
                    // caption dirty.
                    bool tmp = this.areStyleBitsBeingRemoved;
                    try
                    {
                        // The flag is set before SetWindowLong, so the nested WM_STYLECHANGED sees
                        // it.
                        this.areStyleBitsBeingRemoved = true;
                        NativeWindowMethods.SetWindowLong(hwnd, NativeWindowMethods.GWL_STYLE, newStyle);
                    }
                    finally
                    {
                        this.areStyleBitsBeingRemoved = tmp;
                    }
                }

                // The message is processed with the reduced style in place.
                base.WndProc(ref m);

                // the default proc really needs to see the original window style
                // or in at least some cases we get our caption area flickering
                // so after we have 'fooled' the default proc we need to restore
                // the original style immediately
                if (newStyle != origStyle)
                {
                    // The same guard applies when the bits are put back, for the WM_STYLECHANGED
                    // that the restore raises.
                    bool tmp = this.areStyleBitsBeingReAdded;
                    try
                    {
                        this.areStyleBitsBeingReAdded = true;
                        NativeWindowMethods.SetWindowLong(hwnd, NativeWindowMethods.GWL_STYLE, origStyle);
                    }
                    finally
                    {
                        this.areStyleBitsBeingReAdded = tmp;
                    }
                }
            }

            /// <summary>
            /// Hides WS_BORDER and WS_CAPTION during default processing.
            /// isCaptionBitStrippedFromStyle stays true for that whole time, so a nested
            /// WM_NCCALCSIZE for a maximized MDI child can use the client rectangle from before the
            /// move.
            /// </summary>
            private void CallWndProcBaseWithoutCaption(ref Message m)
            {
                // The previous value is saved, so nested calls leave the flag as the outer call
                // expects it.
                bool tmp = this.isCaptionBitStrippedFromStyle;
                try
                {
                    // The flag is set even when glass means no style bits are actually removed.
                    this.isCaptionBitStrippedFromStyle = true;
                    this.CallWndProcBaseWithoutBits(ref m, NativeWindowMethods.WS_BORDER | NativeWindowMethods.WS_CAPTION);
                }
                finally
                {
                    this.isCaptionBitStrippedFromStyle = tmp;
                }
            }

            /// <summary>
            /// Works out the smallest Normal-state size that still shows all visible docked
            /// controls, the rounded border and the ribbon caption. Left-docked widths are summed
            /// separately from right-docked widths, and top-docked heights separately from
            /// bottom-docked heights; the larger sum of each pair is used, not the total.
            /// </summary>
            private Size CalculateMinSize()
            {
                // Two running totals: one holds the Left width and Top height, the other the Right
                // width and Bottom height.
                Size topDocking = Size.Empty;
                Size bottomDocking = Size.Empty;

                // Only the form's direct child controls are counted. Controls nested deeper are
                // not.
                Control.ControlCollection controls = this.form.Controls;
                int count = controls.Count;
                // Controls docked Fill or None, or anchored, are ignored.
                for (int i = 0; i < count; i++)
                {
                    Control control = controls[i];

                    // Hidden controls add nothing to the minimum size.
                    if (control.Visible == false)
                        continue;

                    switch (control.Dock)
                    {
                        case DockStyle.Left:
                            topDocking.Width += control.Size.Width;
                            break;

                        case DockStyle.Right:
                            bottomDocking.Width += control.Size.Width;
                            break;

                        case DockStyle.Top:
                            topDocking.Height += control.Size.Height;
                            break;

                        case DockStyle.Bottom:
                            bottomDocking.Height += control.Size.Height;
                            break;
                    }
                }

                // Example: Top-docked heights 120 and 30 give 150, a Bottom-docked height of 40
                // gives 40, and a border width of 4 gives a minimum height of 154.
                Size minimizedForm = new Size();

                // The same border width is added once to both the width and the height.
                int borderWidth = this.toolbarsManager.RoundedFormBorderWidth;
                minimizedForm.Width = Math.Max(topDocking.Width, bottomDocking.Width) + borderWidth;
                minimizedForm.Height = Math.Max(topDocking.Height, bottomDocking.Height) + borderWidth;

                // The width is never smaller than the ribbon's minimum caption area width.
                // Example: docked controls needing 200 against a caption minimum of 300 give 300.
                int minWidth = this.toolbarsManager.Ribbon.Metrics.MinimumCaptionAreaWidth;
                minimizedForm.Width = Math.Max(minimizedForm.Width, minWidth);

                return minimizedForm;
            }

            /// <summary>
            /// Requests one more size correction on WM_WINDOWPOSCHANGING. If a correction is
            /// already pending, the count goes up; otherwise the flag is set.
            /// </summary>
            private void FixSizeOnNextWindowPosChanging()
            {
                // The counter is used only while a correction is pending. The first request just
                // sets the flag.
                if (this.correctFormSizeInWindowPosChanging)
                    this.correctFormSizeInWindowPosChangingCount++;
                else
                    this.correctFormSizeInWindowPosChanging = true;
            }

            /// <summary>
            /// gets the non-client area for a specified client size
            /// </summary>
            /// <returns></returns>
            private Size GetNonClientSize(Size clentSize)
            {
                // Returns how much wider and taller the window is than the given client size under
                // the form's current style, extended style and menu, as AdjustWindowRectEx
                // calculates it. Example: a client of 800x600 grown to 816x639 returns 16x39.
                NativeWindowMethods.RECT rcStruct = new NativeWindowMethods.RECT(0, 0, clentSize.Width, clentSize.Height);

                // Without permission to call unmanaged code, callers get Size.Empty and subtract
                // nothing.
                try
                {
                    // The IntPtr cast keeps the positive value on a 64-bit system (from bit 32 to bit 63).
                    int dwStyle = (int)NativeWindowMethods.GetWindowLong(this.form.Handle, NativeWindowMethods.GWL_STYLE).ToInt64();
                    // The extended style is narrowed to int in the same way as the style on the
                    // line above.
                    int dwExStyle = (int)NativeWindowMethods.GetWindowLong(this.form.Handle, NativeWindowMethods.GWL_EXSTYLE).ToInt64();

                    // The rectangle is grown in place to the full window size for this client
                    // size.
                    NativeWindowMethods.AdjustWindowRectExApi(ref rcStruct, dwStyle, this.FormHasMenu, dwExStyle);
                }
                catch (SecurityException)
                {
                    // Callers subtract this result, so Size.Empty leaves their sizes unchanged.
                    return Size.Empty;
                }

                // The window size minus the client size gives the frame thickness in each
                // direction.
                Size nonClientSize = rcStruct.Rect.Size;
                return new Size(nonClientSize.Width - clentSize.Width, nonClientSize.Height - clentSize.Height);
            }

            /// <summary>
            /// Null when the form is not sited, or when the site does not supply the service.
            /// </summary>
            private IComponentChangeService ComponentChangeService
            {
                get
                {
                    // The site is read each time, so a form sited or unsited later gets the
                    // current answer.
                    ISite site = this.form.Site;
                    return site != null ? (IComponentChangeService)site.GetService(typeof(IComponentChangeService)) : null;
                }
            }

            /// <summary>
            /// The designer host, used only to check for an open designer transaction. Null when
            /// the form is not sited.
            /// </summary>
            private IDesignerHost DesignerHost
            {
                get
                {
                    ISite site = this.form.Site;
                    return site != null ? (IDesignerHost)site.GetService(typeof(IDesignerHost)) : null;
                }
            }

            /// <summary>
            /// True only when the form has a site in design mode. A form without a site counts as
            /// not in design mode.
            /// </summary>
            private bool DesignMode
            {
                get
                {
                    ISite site = this.form.Site;
                    return site != null && site.DesignMode;
                }
            }

            /// <summary>
            /// When the designer is about to change the form's ClientSize outside a transaction, a
            /// size correction is queued for the next WM_WINDOWPOSCHANGING.
            /// </summary>
            private void OnComponentChanging(object sender, ComponentChangingEventArgs e)
            {
                // Changes to members other than properties make the cast give null, and such
                // changes are ignored.
                PropertyDescriptor prop = e.Member as PropertyDescriptor;
                // Only the ClientSize property of this form counts. Changes to other components or
                // properties are ignored.
                if (e.Component == this.form && prop != null && prop.Name == "ClientSize")
                {
                    IDesignerHost host = this.DesignerHost;
                    // Inside a designer transaction no correction is requested. Outside a
                    // transaction, or without a host, one is requested.
                    if (host == null || !host.InTransaction)
                        this.FixSizeOnNextWindowPosChanging();
                }
            }

            /// <summary>
            /// When the form's handle goes away but the form itself still exists (a handle
            /// recreation), a reattach is marked so Activate can subclass the new handle. The
            /// manager's hook is also installed again.
            /// </summary>
            protected override void OnHandleChange()
            {
                // A disposed form or a form that still has its handle needs no reattach.
                if (this.form.IsHandleCreated == false && this.form.IsDisposed == false)
                {
                    // A disposed manager does not hook again.
                    if (this.toolbarsManager.IsDisposed == false)
                    {
                        // Activate checks this flag and calls AssignHandle once the form has a
                        // handle again.
                        this.assignHandleNeeded = true;
                        this.toolbarsManager.InstallHook();
                    }
                }

                // Base processing runs after the flags are set.
                base.OnHandleChange();
            }
        }
    }
}
