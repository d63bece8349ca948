using System;
using System.Drawing;
using Infragistics.Shared;
using System.Windows.Forms;
using Infragistics.Win.Misc.UltraWinDesktopAlert;
using System.Media;
using System.IO;

namespace Infragistics.Win.Misc
{
	/// <summary>
    /// An object that provides the runtime information about an <see cref="DesktopAlertWindow"/>.
	/// </summary>
	/// <remarks>
    /// <para class="body">The <see cref="UltraDesktopAlertWindowInfo"/> provides a lot of the functionality of
    /// an <see cref="DesktopAlertWindow"/> although the <see cref="UltraDesktopAlertWindowInfo"/> doesn't have a visual representation and instead
    /// uses an associated DesktopAlertWindow instance to do the actual display/hiding of a 'message window'.
    /// It is the repository for the contents of an Spout Message Window, such as the Text, Caption, Image,
    /// Data, Pinned, Sound etc.</para>
	/// </remarks>
    /// <seealso cref="ScreenPosition"/>
    /// <seealso cref="DesktopAlertShowWindowInfo"/>
    public partial class UltraDesktopAlertWindowInfo : DisposableObject
	{
        #region Member Variables

        //Data resevered for the use of the application.
        private object data;

        //The optional text not rendered but reserved for the use of the application.
        private string key = string.Empty;

        // The Image.
        private Image image;

        // A flag that specifies whether the window is pinned
        private bool pinned;

        // A falg that specified whether the Pin button is visible
        private bool pinButtonVisible;

        // The sound that is played when the alert is displayed
        private object sound;

        // The optional text not rendered but reserved for the use of the application
        private string caption = string.Empty;

        // The footer text to diaply
        private string footerText = string.Empty;

        // The text to render in the area below the caption area and below the image if one was specified
        private string text = string.Empty;

        // The UltraDesktopAlert component associated with this window
        private UltraDesktopAlert owningDesktopAlert;

        // The DefaultWindow Instance
        private Control desktopAlertWindow;

        // The screen location that specifies where the window should be displayed on the screen. Only relavent
        // if ScreenPosition is Set to Manual
        private Point screenLocation = Point.Empty;

        // The calculated screen size of the window - this is independent of position so it can be calculated
        // and stored.
        private Size calculatedSize = Size.Empty;

        // The screewn designation in which to display the window
        private Screen screen = Screen.PrimaryScreen;

        // The position within the screen to display the window
        private ScreenPosition screenPosition;

        // The animation manaager used when the window is shown, closed, or drawn in an unfocused state
        private DesktopAlertWindowAnimationManager animationManager = null;

        /// <summary>
        /// Guards against re-entry when a DesktopAlertClosing handler closes the alert again;
        /// cleared in the finally block so a later close can run.
        /// </summary>
        private bool isInBeforeCloseHelper = false;

        /// <summary>
        /// Set on entry and set again (not cleared) after Dispose, so after the first close every
        /// further call returns at once.
        /// </summary>
        private bool isInAfterCloseHelper = false;

        /// <summary>
        /// Created lazily on first use of Metrics; the concrete type depends on the owning alert's
        /// style at that moment.
        /// </summary>
        private DesktopAlertMetricsBase metrics;

        /// <summary>
        /// Null when the show info never created its own button collection; VisibleAlertButtons
        /// then falls back to the owning alert's collection.
        /// </summary>
        private DesktopAlertButtonsCollectionBase visibleAlertButtons;

        //The resolved property cache
        private UltraDesktopAlertResolvedPropertyCache desktopAlertPropertyCache;
        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Takes all state from showWindowInfo; a null showWindowInfo throws before anything is
        /// read, and the owning alert comes from showWindowInfo rather than from desktopAlert.
        /// </summary>
        internal UltraDesktopAlertWindowInfo(UltraDesktopAlert desktopAlert,
            UltraDesktopAlertShowWindowInfo showWindowInfo)
        {
            if (showWindowInfo == null)
                throw new ArgumentNullException("showWindowInfo");

            // initalize the default (shown) alert buttons while 
            // we still have a reference to the show window info 
            // (which we don't for the resolved properties below)
            showWindowInfo.InitializeDesktopAlert(desktopAlert);

            this.InitializeFrom(showWindowInfo);
        }
        #endregion Constructor

        #region Public Properties
        /// <summary>
        /// Returns a reference to the <see cref="UltraDesktopAlert"/> instance.
        /// </summary>
        public UltraDesktopAlert DesktopAlert
        {
            get { return this.owningDesktopAlert; }
        }

        /// <summary>
        /// Built once in InitializeFrom from the owning alert, so resolved settings are the ones in
        /// force when the info was created.
        /// </summary>
        internal UltraDesktopAlertResolvedPropertyCache DesktopAlertPropertyCache
        {
            get
            {
                return this.desktopAlertPropertyCache;
            }
        }

        /// <summary>
        /// Returns a reference to the UltraDesktopAlertWindow instance.
        /// </summary>
        public Control DesktopAlertWindow
        {
            get
            {
                // The window is created lazily and hidden, so reading this property never shows
                // it; showing is left to the animation manager.
                if (null == this.desktopAlertWindow)
                {
                    this.desktopAlertWindow = new UltraDesktopAlertWindow(this);
                    this.desktopAlertWindow.Visible = false;
                }

                return this.desktopAlertWindow;
            }
        }

        internal UltraDesktopAlertWindow UltraDesktopAlertWindow
        {
            get
            {
                // Null if DesktopAlertWindow holds any other Control type; callers check for null.
                return this.DesktopAlertWindow as UltraDesktopAlertWindow;
            }
        }
        
        /// <summary>
        /// Text to be displayed near the top of the message window.
        /// </summary>
        public string Caption
        {
            get { return this.caption; }
        }

        internal string CaptionResolved
        {
            get
            {
                // When the caption is treated as a link, the raw caption is wrapped by TextToLink;
                // the Caption property itself always returns the raw text.
                return this.DesktopAlertPropertyCache.TreatCaptionAsLink
                    ? DesktopAlertUtilities.TextToLink(this.Caption)
                    : this.Caption;
            }
        }

        /// <summary>
        /// User-defined data associated with the <see cref="UltraDesktopAlertWindowInfo"/>.
        /// </summary>
        public object Data
        {
            get { return this.data; }
        }

        /// <summary>
        /// Gets / sets the text that is displayed in the footer region of the window.
        /// </summary>
        public string FooterText
        {
            get { return this.footerText; }
            set
            {
                // The new text is stored even before the window exists; the footer is redrawn only
                // once a footer element has been built.
                this.footerText = value;

                // update our window
                // verify we've been displayed
                if (null != this.UltraDesktopAlertWindow && null != this.UltraDesktopAlertWindow.UIElement
                    && null != this.UltraDesktopAlertWindow.UIElement.GetDescendant(typeof(FooterAreaUIElement)))
                {
                    FooterAreaUIElement footerAreaUIElement =
                        this.UltraDesktopAlertWindow.UIElement.GetDescendant(typeof(FooterAreaUIElement))
                            as FooterAreaUIElement;
                    // Dirtying the children makes the footer rebuild and pick up the new
                    // FooterTextResolved on the next paint.
                    footerAreaUIElement.DirtyChildElements(true);
                }
            }
        }

        internal string FooterTextResolved
        {
            get
            {
                return this.DesktopAlertPropertyCache.TreatFooterTextAsLink
                    ? DesktopAlertUtilities.TextToLink(this.FooterText)
                    : this.FooterText;
            }
        }

        /// <summary>
        /// Gets/ sets an Image to be displayed within the message window.  The <br />
        /// image will be resized to its source ImageSize property, and this cannot be changed.
        /// </summary>
        public Image Image
        {
            get { return this.image; }
        }

        /// <summary>
        /// The window's own image wins; otherwise the client-area appearance image is used, but
        /// only when the resolved image size is non-empty. Returns null if neither applies.
        /// </summary>
        public Image ImageResolved 
        { 
            get
            {
                Image image = null;
                if (this.image != null)
                    image = this.image;
                else
                {
                    UltraDesktopAlert desktop = this.DesktopAlert;
                    UltraDesktopAlertResolvedPropertyCache propertyCache = this.DesktopAlertPropertyCache;
                    // propertyCache is read without a null check; it is set by InitializeFrom
                    // during construction.
                    if (desktop != null && !propertyCache.ImageSizeResolved.IsEmpty)
                    {
                        AppearanceData imageAppearance = new AppearanceData();
                        AppearancePropFlags imagePropertyFlags = AppearancePropFlags.Image;
                        desktop.AppearanceManager.ResolveWindowAppearance(
                            DesktopAlertAppearanceManager.ResolveWindowAppearanceContext.ClientArea,
                            ref imageAppearance, ref imagePropertyFlags);
                        // The appearance image may be something other than an Image, in which case
                        // this yields null.
                        image = imageAppearance.Image as Image;
                    }
                }
                return image;

            }
        }

        /// <summary>
        /// User-defined identifier for the <see cref="UltraDesktopAlertWindowInfo"/>.
        /// </summary>
        public string Key
        {
            get { return this.key; }
        }

        internal bool HasKey
        {
            // Both null and empty keys count as no key.
            get { return null != this.key && this.key.Length > 0; }
        }

        /// <summary>
        /// Gets/sets whether the window is Pinned. This flag is user-controlled through the pin button displayed in the <br />
        /// caption area of the message window. However it can be also set programatically.
        /// </summary>
        public bool Pinned
        {
            // When the window is pinned it should not auto-close.
            get
            {
                return this.pinned;
            }
            set
            {
                this.SetPinnedHelper(value, true, true);
            }
        }


        /// <summary>
        /// updateUI redraws the pin button only when it is visible; verifyAutoCloseTimer restarts
        /// the auto-close timer. Setting the same value does nothing at all.
        /// </summary>
        internal void SetPinnedHelper(bool newValue, bool updateUI, bool verifyAutoCloseTimer)
        {
            if (newValue != this.pinned)
            {
                this.pinned = newValue;

                if (updateUI && this.PinButtonVisible)
                {
                    if (this.UltraDesktopAlertWindow != null && this.UltraDesktopAlertWindow.UIElement != null)
                    {
                        PinButtonUIElement pinButton = this.UltraDesktopAlertWindow.UIElement.GetDescendant(typeof(PinButtonUIElement)) as PinButtonUIElement;
                        if (pinButton != null)
                            pinButton.DirtyChildElements(true);
                    }
                }

                // If the toggling of the pinned state if the mouse is still inside the DesktopAlertWindow
                // then the timer won't be running so we need to restart it.
                //
                if (verifyAutoCloseTimer)
                {
                    // Uses the fields directly, so this path needs the window and the animation
                    // manager to exist already; both are created before the alert is shown.
                    Point point = this.desktopAlertWindow.PointToClient(Control.MousePosition);

                    // With the mouse outside the window nothing else will restart the timer, so it
                    // is started here; with the mouse inside, leaving the window handles it.
                    if (!this.desktopAlertWindow.ClientRectangle.Contains(point))
                        this.animationManager.InitializeAutoCloseTimer(true);
                }
            }
        }

        /// <summary>
        /// Gets / sets the visibility state of the pin button when displayed in the window caption area.<br />
        /// The default setting is true.
        /// </summary>
        public bool PinButtonVisible
        {
            get { return this.pinButtonVisible; }
        }

        /// <summary>
        /// Sound to be played when the window is displayed. It can be: a string containing the Url<br />
        /// or the path to the file containing the sound, a <see cref="SystemSounds"/> object or a Stream.
        /// </summary>
        /// <value>
        /// Setting the Sound property to <see langword="null"/> causes nothing to be played when the window is displayed.
        /// On the other hand, providing an object that is not <see langword="null"/> or one of the expected types causes <br />
        /// <see cref="SystemSounds.Beep"/> to be played.
        /// </value>
        public object Sound
        {
            get { return this.sound; }
        }

        /// <summary>
        /// Gets/sets the text that is rendered within the client area of the message window under the <br />
        /// caption area and under the image, if one is specified.
        /// </summary>
        public string Text
        {
            get { return this.text; }
        }

        internal string TextResolved
        {
            get
            {
                return this.DesktopAlertPropertyCache.TreatTextAsLink
                    ? DesktopAlertUtilities.TextToLink(this.Text)
                    : this.Text;
            }
        }

        /// <summary>
        /// Recomputed on every read. Manual positions are only clamped by VerifyScreenLocation; any
        /// other position is calculated for the chosen screen from the window size.
        /// </summary>
        internal Point ScreenLocation
        {
            get
            {
                Point screenLocation = Point.Empty;
                Size windowSize = this.WindowSize;

                ScreenPosition screenPos = this.screenPosition;

                if (screenPos == ScreenPosition.Manual)
                {
                    screenLocation = this.screenLocation;
                    DesktopAlertWindowLocationManager.VerifyScreenLocation(ref screenLocation, windowSize);
                }
                else
                {
                    screenLocation = DesktopAlertWindowLocationManager.GetScreenLocation(this, this.screenPosition, windowSize, this.screen);
                }

                return screenLocation;
            }
        }

        internal ScreenPosition ScreenPosition
        {
            get { return this.screenPosition; }
        }

        internal Screen Screen
        {
            get { return this.screen; }
        }

        /// <summary>
        /// The screen rectangle where the window is being displayed.
        /// </summary>
        public Rectangle Bounds
        {
            // Empty until the animation manager exists, i.e. before the window has been shown.
            // This getter deliberately avoids AnimationManager so it does not create one.
            get
            {
                // The animation manager is lazy initialized
                if (this.animationManager == null)
                    return Rectangle.Empty;
                else
                    return new Rectangle(this.animationManager.Location, this.WindowSize);
            }

        }
        #endregion Public Properties

        #region Internal Properties
        internal DesktopAlertWindowAnimationManager AnimationManager
        {
            get
            {
                // The animation manager is lazy initialized
                if (this.animationManager == null)
                    this.animationManager = new DesktopAlertWindowAnimationManager(this);

                return this.animationManager;
            }
        }

        internal DesktopAlertMetricsBase Metrics
        {
            get
            {
                if (this.metrics == null)
                {
                    // The style is checked only once; after that the cached metrics stay the same
                    // even if the alert's style changes.
                    if (this.owningDesktopAlert.IsOffice2007Style)
                        this.metrics = new Office2007Metrics(this);
                    else
                        this.metrics = new WindowsLiveMessengerMetrics(this);
                }

                return this.metrics;
            }
        }

        internal Size WindowSize
        {
            get
            {
                // Size.Empty marks "not yet measured", so a metrics result of 0x0 would be
                // measured again on every read.
                if ( this.calculatedSize == Size.Empty )
                {
                    this.calculatedSize = this.Metrics.WindowSize;
                }

                return this.calculatedSize;
            }
        }

        internal bool AutoCloseResolved
        {
            get 
            {
                UltraDesktopAlertResolvedPropertyCache propertyCache = this.DesktopAlertPropertyCache;
                // A pinned window never auto-closes, whatever the component setting.
                return !this.pinned && propertyCache.AutoCloseResolved;
            }
        }

        internal DesktopAlertButtonsCollectionBase VisibleAlertButtons
        {
            get
            {
                UltraDesktopAlert da = this.DesktopAlert;

                if ( null == this.visibleAlertButtons )
                    return da.VisibleAlertButtons;

                return this.visibleAlertButtons;
            }
        }

        internal bool IsAnimating
        {
            get { return this.animationManager != null && this.animationManager.IsAnimating; }
        }

        /// <summary>
        /// Closes the instance of <see cref="UltraDesktopAlertWindowInfo"/>.
        /// </summary>
        public void Close()
		{
            this.BeforeCloseHelper(DesktopAlertCloseReason.Programmatic);
		}

        internal void BeforeCloseHelper(DesktopAlertCloseReason closeReason)
        {
            // A re-entrant call (for example Close from a Closing handler) is ignored.
            if (this.isInBeforeCloseHelper)
                return;

            try
            {
                this.isInBeforeCloseHelper = true;

                UltraDesktopAlert desktopAlert = this.DesktopAlert;
                UltraDesktopAlertResolvedPropertyCache propertyCache = this.DesktopAlertPropertyCache;

                DesktopAlertWindowAnimationManager animationManager = this.AnimationManager;

                // Holds only for timer-driven closes with a closing animation; such a close is
                // ended here without closing the window.
                bool autoClosingAlertCanceled = closeReason == DesktopAlertCloseReason.AutoCloseTimerElapsed &&
                    propertyCache.AnimationStyleAutoCloseResolved != AnimationStyle.None;

                DesktopAlertClosingEventArgs ca = new DesktopAlertClosingEventArgs(this, closeReason);

                desktopAlert.EventManager.FireEvent(DesktopAlertEventIds.DesktopAlertClosing, ca);

                // A cancel is ignored when the close reason is Disposed. Otherwise the window is
                // reshown at once with no animation, which undoes any partial close animation.
                if (ca.Cancel && closeReason != DesktopAlertCloseReason.Disposed)
                {
                    animationManager.Start(AnimationSequence.ImmediateShow);
                    return;
                }
                else if (autoClosingAlertCanceled)
                {
                    // If the alert is auto closing and the close is canceled, set the timer to
                    // stop the alert form incorrectly hiding itself.
                    animationManager.Stop();
                    return;
                }

                // Reached only when the close was not cancelled and was not an animated
                // auto-close.
                this.AfterCloseHelper();
            }
            finally
            {
                this.isInBeforeCloseHelper = false;
            }
        }

        internal void AfterCloseHelper()
        {
            if (isInAfterCloseHelper)
                return;

            try
            {

                this.isInAfterCloseHelper = true;

                UltraDesktopAlert desktopAlert = this.DesktopAlert;

                // The window is closed before Closed fires, so handlers see it already gone.
                this.UltraDesktopAlertWindow.Close();

                DesktopAlertClosedEventArgs e = new DesktopAlertClosedEventArgs(this);

                desktopAlert.EventManager.FireEvent(DesktopAlertEventIds.DesktopAlertClosed, e);
            }
            finally
            {
                // Dispose runs even if a Closed handler throws, so the window info is always
                // released after a close.
                this.Dispose();
                this.isInAfterCloseHelper = true;
            }
        }

        /// <summary>
        /// Order matters: other alerts are closed first (unless multiple windows are allowed), then
        /// this one is registered, the image is captured, the sound is played, and only then does
        /// the animation start.
        /// </summary>
        internal void Show()
        {
            UltraDesktopAlert desktopAlert = this.DesktopAlert;
            UltraDesktopAlertResolvedPropertyCache propertyCache = this.DesktopAlertPropertyCache;

            AnimationSequence sequence = propertyCache.AnimationStyleShowResolved == AnimationStyle.None
                ? AnimationSequence.ImmediateShow
                : AnimationSequence.Forward;

            DesktopAlertWindowInfoManager windowInfoManager = desktopAlert.WindowInfoManager;

            // On any failure the info is disposed so a half-shown alert does not stay registered;
            // rethrowing with throw ex resets the stack trace.
            try
            {
                // we want to close any existing alerts before 
                if (!propertyCache.AllowMultipleWindows)
                    windowInfoManager.CloseAll();

                windowInfoManager.Register(this);

                DesktopAlertWindowAnimationManager animationManager = this.AnimationManager;

                // create the window image
                animationManager.CreateWindowImage();

                this.PlaySound();

                // this creates the display window and show it
                animationManager.Start(sequence);
            }
            catch (Exception ex)
            {
                this.Dispose();
                throw ex;
            }
        }

        /// <summary>
        /// Strings and Streams go through SoundPlayer; if they fail they fall back to Beep.
        /// SystemSound and SoundEvents values map to system sounds. Any other non-null object plays
        /// nothing here.
        /// </summary>
        private void PlaySound() 
        {
            object soundObject = this.Sound;

            // play our sound...
            if (null != soundObject)
            {
                SoundPlayer player = null;

                // SystemSounds is a static class, so that check can never match an instance.
                bool needsSystemSound = soundObject is SystemSound || soundObject is SystemSounds || soundObject is SoundEvents;

                // can throw if soundObject is a bogus file, http path, or for some reason can't be read from the file
                if (soundObject is string || soundObject is Stream)
                {
                    try
                    {
                        if (soundObject is string)
                            player = new SoundPlayer(soundObject as string);
                        else
                            player = new SoundPlayer(soundObject as Stream);

                        // Play is asynchronous; the player is disposed right after starting it.
                        player.Play();
                        player.Dispose();

                        needsSystemSound = false;
                    }
                    catch
                    {
                        soundObject = SystemSounds.Beep;
                        needsSystemSound = true;
                    }
                }

                if (needsSystemSound)
                {
                    SystemSound systemSound = null;

                    if (soundObject is SoundEvents)
                    {
                        switch ((SoundEvents)soundObject)
                        {
                            case SoundEvents.AsteriskSystemSound:
                                systemSound = SystemSounds.Asterisk;
                                break;
                            case SoundEvents.ExclamationSystemSound:
                                systemSound = SystemSounds.Exclamation;
                                break;
                            case SoundEvents.HandSystemSound:
                                systemSound = SystemSounds.Hand;
                                break;
                            case SoundEvents.QuestionSystemSound:
                                systemSound = SystemSounds.Question;
                                break;
                            // Any SoundEvents value not listed plays Beep.
                            default:
                                systemSound = SystemSounds.Beep;
                                break;
                        }
                    }
                    else
                        systemSound = soundObject as SystemSound;

                    if ( null != systemSound )
                        systemSound.Play();
                }
            }
        }

        #endregion Internal Properties

        #region Methods

        #region Internal Methods

        /// <summary>
        /// Initializes the information about this <see cref="UltraDesktopAlertWindowInfo"/>.
        /// </summary>
        /// <param name="showWindowInfo">General information about the window that will be shown.</param>
        internal void InitializeFrom(UltraDesktopAlertShowWindowInfo showWindowInfo)
        {
            // Copies the values from the show info, so later changes to showWindowInfo do not
            // affect a window that is already created.
            this.owningDesktopAlert = showWindowInfo.DesktopAlert;

            this.caption = showWindowInfo.Caption;
            this.data = showWindowInfo.Data;
            this.footerText = showWindowInfo.FooterText;
            this.key = showWindowInfo.Key;
            this.image = showWindowInfo.Image;
            this.pinned = showWindowInfo.Pinned;
            this.pinButtonVisible = showWindowInfo.PinButtonVisible;
            this.sound = showWindowInfo.Sound;
            this.text = showWindowInfo.Text;
            this.screen = showWindowInfo.Screen;
            this.screenLocation = showWindowInfo.ScreenLocation;
            this.screenPosition = showWindowInfo.ScreenPositionResolved;
            this.visibleAlertButtons = showWindowInfo.HasCreatedVisibleAlertButtonsCollection
                ? showWindowInfo.VisibleAlertButtons
                : null;

            // Created last because it needs owningDesktopAlert to be set first.
            this.desktopAlertPropertyCache = new UltraDesktopAlertResolvedPropertyCache(this.owningDesktopAlert);

        }
        #endregion Internal Methods
        #endregion Methods

        #region Event Handlers

        internal event DesktopAlertWindowInfoDisposedHandler WindowInfoDisposed;
        #endregion Event Handlers

        #region Overrides
        #region OnDispose
        protected override void OnDispose()
        {
            // Reading this property creates a hidden window if none exists, so disposing always
            // closes and disposes some window.
            UltraDesktopAlertWindow daw = this.UltraDesktopAlertWindow;
            if (null != daw)
            {
                daw.Close();

                // clean up after ourselves
                daw.Dispose();
                this.desktopAlertWindow = null;
            }

            if (this.animationManager != null)
                this.animationManager.Dispose();

            // notify the manager that we've gone away
            if (null != this.WindowInfoDisposed)
                this.WindowInfoDisposed(this);
        }
        #endregion OnDispose
        #endregion Overrides


        #region Move

        /// <summary>
        /// screenPos is the intended top-left corner. It is clamped to the screen first; when
        /// tiling is on and an overlap cannot be resolved, the move is skipped.
        /// </summary>
        internal void Move(System.Drawing.Point screenPos)
        {
            System.Drawing.Size windowSize = this.WindowSize;
            DesktopAlertWindowLocationManager.VerifyScreenLocation(ref screenPos, windowSize, true);

            UltraDesktopAlertWindow daw = this.UltraDesktopAlertWindow;

            if (null != daw)
            {
                if (!this.DesktopAlertPropertyCache.TileMultipleWindows ||
                    DesktopAlertWindowLocationManager.VerifyNoOverlap(ref screenPos, windowSize, this, DesktopAlert.WindowInfoManager.WindowInfoList, false))
                {
                    // Location is updated together with the window so that Bounds and later
                    // animations use the new position.
                    this.AnimationManager.Location = screenPos;
                    daw.MoveWindow(screenPos);
                }
            }
        }
        #endregion //Move

        /// <summary>
        /// An unknown linkType leaves the value empty and returns NoLink; text that fails to parse
        /// also counts as NoLink.
        /// </summary>
        internal FormattedTextLinkStatus GetLinkStatus(DesktopAlertLinkType linkType)
        {
            string value= string.Empty;
            switch (linkType)
            { 
                case DesktopAlertLinkType.Caption:
                    value = this.CaptionResolved;
                    break;
                case DesktopAlertLinkType.Text:
                    value = this.TextResolved;
                    break;
                case DesktopAlertLinkType.Footer:
                    value = this.FooterTextResolved;
                    break;
            }
            if (value.Length > 0)
            {
                try
                {
                    var p = new Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue(value);
                    // A value that is entirely a link gives Link; text that only contains a link
                    // gives DecoratedLink.
                    return p.IsLink ? FormattedTextLinkStatus.Link :
                        p.ContainsLink ? FormattedTextLinkStatus.DecoratedLink :
                        FormattedTextLinkStatus.NoLink;
                }
                catch
                {
                }
            }

            return FormattedTextLinkStatus.NoLink;
        }


    }
}
