/*
 * Runs a modal dialog for choosing a sound, either as a named system sound or as a file path or
 * URL, and exposes the choice as a string through Value. The constructor builds the controls.
 * InitializeUI then localizes their text, wires the handlers and maps the initial value onto one
 * of two check boxes that the handlers keep mutually exclusive. Each change to a check box or to
 * the text box ends in UpdateButtonEnabledStates, so Play and OK follow whether the active mode
 * has something to play. The buttons close the dialog, play a preview or browse for a .WAV file,
 * and Value derives the result from the check boxes and the removeSound flag.
 */
namespace Infragistics.Win.Misc.Design
{
    using Infragistics.Shared;

    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Media;

    /// <summary>
    /// SoundEditor
    /// </summary>
    public class SoundEditor : Form
    {

#region Private Vars

        /// <summary>
        /// Set while OnCheckBoxCheckedChanged runs, so the CheckedChanged that it raises on the
        /// other check box is ignored instead of recursing.
        /// </summary>
        private bool isInOnCheckBoxCheckedChanged;
        /// <summary>
        /// Captured once in InitializeUI; the user can pick Remove Sound only when a non-null value
        /// was passed in.
        /// </summary>
        private bool initialValueWasNull;
        /// <summary>
        /// Set by the Remove Sound button; it makes Value return an empty string whatever the
        /// controls show.
        /// </summary>
        private bool removeSound;

        private System.ComponentModel.IContainer components;
        private GroupBox grpSystemSounds;
        private CheckBox chkUseSystemSounds;
        private ComboBox cboSystemSounds;
        private GroupBox grpFileOrURL;
        private TextBox txtFileOrURL;
        private CheckBox chkUseFileOrURL;
        private Button cmdPlay;
        private Button cmdOk;
        private Button cmdCancel;
        private Button cmdBrowse;
        private Button cmdRemoveSound;

#endregion // Private Vars

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="SoundEditor"/>
        /// </summary>
        /// <param name="initialValue">The initial value</param>
        public SoundEditor( object initialValue )
        {
            // InitializeComponent must run first, because InitializeUI builds resource keys from
            // the control Name values it assigns and hooks events on the controls it creates.
            this.InitializeComponent( );
            this.InitializeUI( initialValue );
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Disposes of the resources (other than memory) used by the <see cref="SoundEditor"/>.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only an explicit dispose releases the component container; the finalizer path goes
            // straight to the base class.
            if ( disposing == true )
            {
                if ( null != this.components )
                {
                    this.components.Dispose( );
                }
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Play and OK are enabled only when the checked mode has a usable value: non-empty text
        /// for file or URL, or a selected combo item for system sounds. Cancel is always enabled,
        /// and Remove Sound depends solely on whether the dialog opened with a value.
        /// </summary>
        private void UpdateButtonEnabledStates( )
        {
            bool anySystemSoundSelected = this.chkUseSystemSounds.Checked;

            if ( ( this.chkUseFileOrURL.Checked && this.txtFileOrURL.Text.Length > 0 ) ||
                 ( anySystemSoundSelected && this.cboSystemSounds.SelectedItem != null ) )
            {
                this.cmdPlay.Enabled =
                this.cmdOk.Enabled =
                    true;
            }
            else
            {
                this.cmdPlay.Enabled =
                this.cmdOk.Enabled =
                    false;
            }

            this.cmdCancel.Enabled = true;

            this.cmdRemoveSound.Enabled = false == this.initialValueWasNull;
        }

        /// <summary>
        /// Localizes captions, resets the inputs and attaches handlers, then selects the mode that
        /// matches initialValue. The handlers are attached before any check box is set, so setting
        /// Checked also applies the matching enabled states.
        /// </summary>
        private void InitializeUI( object initialValue )
        {
            IList<Button> buttons = new Button[ ] { this.cmdPlay, this.cmdOk, this.cmdCancel, this.cmdBrowse, this.cmdRemoveSound };
            IList<CheckBox> checkBoxes = new CheckBox[ ] { this.chkUseSystemSounds, this.chkUseFileOrURL };

            this.Text = SR.GetString( "SoundEditor_Title" );

            for ( int i = 0; i < buttons.Count; i++ )
            {
                Button button = buttons[ i ];

                // Keys come from the control name; for example, cmdPlay gives
                // SoundEditor_cmdPlay_Text.
                string text_key = string.Format( "SoundEditor_{0}_Text", button.Name );

                button.Text = SR.GetString( text_key );
            }

            for ( int i = 0; i < checkBoxes.Count; i++ )
            {
                CheckBox checkBox = checkBoxes[ i ];

                string text_key = string.Format( "SoundEditor_{0}_Text", checkBox.Name );

                checkBox.Text = SR.GetString( text_key );
            }

            this.grpSystemSounds.Text = SR.GetString( "SoundEditor_grpSystemSounds_Text" );

            this.grpFileOrURL.Text = SR.GetString( "SoundEditor_grpFileOrURL_Text" );

            // Enter acts as OK and Escape as Cancel, and both reach OnButtonClick through the
            // button's Click event like a mouse click.
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.initialValueWasNull = initialValue == null;



            // Initialize the ui
            this.txtFileOrURL.Text = string.Empty;

            // Fills the combo with every constant and preselects Beep, the fallback when no sound
            // is given.
            this.PopulateSystemSoundsCombo( null );

            for ( int i = 0; i < buttons.Count; i++ )
            {
                // Removing before adding keeps one subscription per control even if this code runs
                // again.
                buttons[ i ].Click -= this.OnButtonClick;
                buttons[ i ].Click += this.OnButtonClick;
            }

            for ( int i = 0; i < checkBoxes.Count; i++ )
            {
                checkBoxes[ i ].CheckedChanged -= this.OnCheckBoxCheckedChanged;
                checkBoxes[ i ].CheckedChanged += this.OnCheckBoxCheckedChanged;
            }

            this.txtFileOrURL.TextChanged -= this.OnTextBoxTextChanged;
            this.txtFileOrURL.TextChanged += this.OnTextBoxTextChanged;


            // If we have an initial value, select the appropriate ui element.
            //
            if ( initialValue != null )
            {
                // A SystemSound is used directly, and only other values are tried as strings. A
                // value of any other type yields two nulls, so no check box gets checked.
                SystemSound initialSystemSound = initialValue as SystemSound;
                string initialFileOrURL = null == initialSystemSound ? initialValue as string : null;

                // Let us first determine if the initial value corresponds to
                // a system sound constant. Try converting the initialFileOrURL
                // string value to system sound constant value.
                //
                if ( null != initialFileOrURL )
                {
                    try
                    {
                        // Enum.Parse here is case-sensitive and also accepts numeric text, so
                        // "Hand" or "3" both select Hand, while "hand" or a path throws and falls
                        // to the catch.
                        SystemSoundConstants ssc = (SystemSoundConstants)Enum.Parse( typeof( SystemSoundConstants ), initialFileOrURL );

                        initialSystemSound = ToSystemSound( ssc );
                        initialFileOrURL = null;
                    }
                    catch
                    {
                        // We weren't able to parse the value. We will assume that
                        // the string value is the path of a sound file.
                    }
                }

                if ( null != initialFileOrURL )
                {
                    this.txtFileOrURL.Text = initialFileOrURL;
                    this.chkUseFileOrURL.Checked = true;
                }
                else if ( null != initialSystemSound )
                {
                    // Selecting the constant overrides the Beep default chosen by
                    // PopulateSystemSoundsCombo.
                    this.cboSystemSounds.SelectedItem = ToSystemSoundConstant( initialSystemSound );
                    this.chkUseSystemSounds.Checked = true;
                }
            }
            else
            {
                // With no initial value the dialog opens in system-sound mode with Beep
                // preselected, so OK is enabled at once.
                this.chkUseSystemSounds.Checked = true;
            }

            // Initialize the enabled state of the buttons.
            //
            this.UpdateButtonEnabledStates( );
        }

        private void OnTextBoxTextChanged( object sender, EventArgs e )
        {
            if ( sender as TextBox == this.txtFileOrURL )
            {
                this.UpdateButtonEnabledStates( );
            }
        }

        /// <summary>
        /// OK and Remove Sound both end with DialogResult.OK and differ only in removeSound, while
        /// Cancel yields DialogResult.Cancel. Play and Browse leave the dialog open.
        /// </summary>
        private void OnButtonClick( object sender, EventArgs e )
        {
            if ( sender == this.cmdOk ||
                sender == this.cmdCancel ||
                sender == this.cmdRemoveSound )
            {
                if ( sender == this.cmdRemoveSound )
                {
                    this.removeSound = true;
                }

                this.DialogResult = sender == this.cmdOk ||
                    sender == this.cmdRemoveSound ?
                    DialogResult.OK : DialogResult.Cancel;
                this.Close( );
                return;
            }

            // Play button.
            //
            if ( sender == this.cmdPlay )
            {
                if ( this.chkUseSystemSounds.Checked )
                {
                    // Play is enabled in this mode only while an item is selected, so SelectedItem
                    // holds a constant to unbox here.
                    ToSystemSound( (SystemSoundConstants)this.cboSystemSounds.SelectedItem ).Play( );
                    return;
                }

                if ( this.chkUseFileOrURL.Checked )
                {
                    // SoundPlayer takes a file path or URL. If Play throws, for example on a
                    // missing or unreadable file, the default beep plays instead.
                    using ( SoundPlayer sp = new SoundPlayer( this.txtFileOrURL.Text ) )
                    {
                        try
                        {
                            sp.Play( );
                            return;
                        }
                        catch
                        {
                            // Play the system beep in case the playing of url fails.
                            SystemSounds.Beep.Play( );
                        }
                    }
                }
            }
            
            // The browse button.
            //
            else if ( sender == this.cmdBrowse )
            {
                using ( OpenFileDialog dialog = new OpenFileDialog( ) )
                {
                    dialog.Title = SR.GetString("SoundEditor_OpenFileDialog_Text");
                    dialog.DefaultExt = ".WAV";

                    String waveFileString = SR.GetString("SoundEditor_OpenFileDialog_Filter");

                    // The filter pairs the localized description with the *.WAV pattern in the
                    // OpenFileDialog "label|pattern" form.
                    dialog.Filter =
                        waveFileString + "|*.WAV";

                    string initialFileName = this.txtFileOrURL.Text;
                    // An existing file is preselected; a URL or a missing path leaves the dialog
                    // at its default location.
                    if ( initialFileName.Length > 0 && System.IO.File.Exists( initialFileName ) )
                    {
                        dialog.FileName = initialFileName;
                    }

                    if ( dialog.ShowDialog( this ) == DialogResult.OK )
                    {
                        // Writing the text fires OnTextBoxTextChanged, which refreshes the button
                        // states.
                        this.txtFileOrURL.Text = dialog.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the two check boxes act like radio buttons: the other box always takes the
        /// opposite state of the sender, so checking one unchecks the other and unchecking one
        /// checks the other. The guard flag swallows the CheckedChanged event raised by that second
        /// assignment.
        /// </summary>
        private void OnCheckBoxCheckedChanged( object sender, EventArgs e )
        {
            if ( this.isInOnCheckBoxCheckedChanged )
                return;

            try
            {
                this.isInOnCheckBoxCheckedChanged = true;

                CheckBox senderCheckBox = sender as CheckBox;
                CheckBox otherCheckBox =
                    senderCheckBox == this.chkUseSystemSounds ? this.chkUseFileOrURL : this.chkUseSystemSounds;

                // A sender that is not a CheckBox counts as unchecked, and the other box resolves
                // to chkUseSystemSounds, which therefore becomes checked.
                bool senderChecked = null != senderCheckBox && senderCheckBox.Checked;

                otherCheckBox.Checked = !senderChecked; 
                
                //other ui elements.
                //
                if ( senderCheckBox == this.chkUseSystemSounds )
                {
                    this.cboSystemSounds.Enabled = true;

                    this.txtFileOrURL.Enabled = false;
                    this.cmdBrowse.Enabled = false;
                }
                else if ( senderCheckBox == this.chkUseFileOrURL )
                {
                    this.txtFileOrURL.Enabled = true;
                    this.cmdBrowse.Enabled = true;

                    this.cboSystemSounds.Enabled = false;
                }

                this.UpdateButtonEnabledStates( );
            }
            finally
            {
                // Reset in finally so that an exception in a handler cannot leave later check box
                // changes ignored.
                this.isInOnCheckBoxCheckedChanged = false;
            }
        }

        /// <summary>
        /// Adds every constant in declaration order and selects the first one whose SystemSound
        /// instance equals initialValue by reference. A null argument falls back to Beep, which
        /// gives index 1.
        /// </summary>
        private void PopulateSystemSoundsCombo( SystemSound initialValue )
        {
            if ( initialValue == null )
                initialValue = SystemSounds.Beep;

            this.cboSystemSounds.Items.Clear( );

            Array systemSoundConstants = Enum.GetValues( typeof( SystemSoundConstants ) );

            int index = -1;

            for ( int i = 0; i < systemSoundConstants.Length; i++ )
            {
                // Casting the loop index relies on the constants being numbered 0 to 4 without
                // gaps, as they are declared below.
                SystemSoundConstants ssc = (SystemSoundConstants)i;

                this.cboSystemSounds.Items.Add( ssc );

                if ( index == -1 && initialValue != null && initialValue == ToSystemSound( ssc ) )
                {
                    index = i;
                }
            }

            this.cboSystemSounds.SelectedIndex = index;
        }

        /// <summary>
        /// Maps each constant to its SystemSounds instance; an undefined value returns null.
        /// </summary>
        internal static SystemSound ToSystemSound( SystemSoundConstants constant )
        {
            switch ( constant )
            {
                case SystemSoundConstants.Asterisk:
                    return SystemSounds.Asterisk;

                case SystemSoundConstants.Beep:
                    return SystemSounds.Beep;

                case SystemSoundConstants.Exclamation:
                    return SystemSounds.Exclamation;

                case SystemSoundConstants.Hand:
                    return SystemSounds.Hand;

                case SystemSoundConstants.Question:
                    return SystemSounds.Question;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Reverses ToSystemSound by reference comparison; any other instance, including null, maps
        /// to Question.
        /// </summary>
        internal static SystemSoundConstants ToSystemSoundConstant( SystemSound systemSound )
        {
            if ( systemSound == SystemSounds.Asterisk )
                return SystemSoundConstants.Asterisk;

            if ( systemSound == SystemSounds.Beep )
                return SystemSoundConstants.Beep;

            if ( systemSound == SystemSounds.Exclamation )
                return SystemSoundConstants.Exclamation;

            if ( systemSound == SystemSounds.Hand )
                return SystemSoundConstants.Hand;

            // Return the question as the default.
            //
            return SystemSoundConstants.Question;
        }

        /// <summary>
        /// Returns the value specified by the user from the editor or an empty string if the no value was selected.
        /// </summary>
        public string Value
        {
            // Checked in priority order. Remove Sound gives an empty string; system-sound mode
            // gives the constant's name, such as "Exclamation", or an empty string with no
            // selection; file mode gives the raw text. Null comes back only when neither box is
            // checked. The name form parses back through Enum.Parse in InitializeUI.
            get
            {
                if ( this.removeSound )
                {
                    return string.Empty;
                }

                if ( this.chkUseSystemSounds.Checked )
                {
                    if ( this.cboSystemSounds.SelectedIndex >= 0 )
                    {
                        return ( (SystemSoundConstants)this.cboSystemSounds.SelectedItem ).ToString( );
                    }
                    else
                    {
                        return string.Empty;
                    }
                }

                if ( this.chkUseFileOrURL.Checked )
                {
                    return this.txtFileOrURL.Text;
                }

                return null;
            }
        }

        /// <summary>
        /// These names are what Value returns and what InitializeUI parses back into a selection.
        /// </summary>
        internal enum SystemSoundConstants
        {
            Asterisk,
            Beep,
            Exclamation,
            Hand,
            Question
        }

        #endregion // Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and positions the controls. Each control's Name is the suffix of the resource
        /// key that InitializeUI uses, and InitializeUI replaces the literal captions set here with
        /// localized ones.
        /// </summary>
        private void InitializeComponent( )
        {
            this.grpSystemSounds = new GroupBox( );
            this.cboSystemSounds = new ComboBox( );
            this.chkUseSystemSounds = new CheckBox( );
            this.grpFileOrURL = new GroupBox( );
            this.cmdBrowse = new Button( );
            this.txtFileOrURL = new TextBox( );
            this.chkUseFileOrURL = new CheckBox( );
            this.cmdPlay = new Button( );
            this.cmdOk = new Button( );
            this.cmdCancel = new Button( );
            this.cmdRemoveSound = new Button( );
            this.grpSystemSounds.SuspendLayout( );
            this.grpFileOrURL.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // grpSystemSounds
            // 
            this.grpSystemSounds.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
            this.grpSystemSounds.Controls.Add( this.cboSystemSounds );
            this.grpSystemSounds.Controls.Add( this.chkUseSystemSounds );
            this.grpSystemSounds.Location = new Point( 12, 12 );
            this.grpSystemSounds.Name = "grpSystemSounds";
            this.grpSystemSounds.Size = new Size( 340, 74 );
            this.grpSystemSounds.TabIndex = 0;
            this.grpSystemSounds.TabStop = false;
            this.grpSystemSounds.Text = "System Sounds";
            // 
            // cboSystemSounds
            // 
            this.cboSystemSounds.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
            this.cboSystemSounds.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSystemSounds.FormattingEnabled = true;
            this.cboSystemSounds.Location = new Point( 12, 43 );
            this.cboSystemSounds.Name = "cboSystemSounds";
            this.cboSystemSounds.Size = new Size( 322, 21 );
            this.cboSystemSounds.TabIndex = 2;
            // 
            // chkUseSystemSounds
            // 
            this.chkUseSystemSounds.AutoSize = true;
            this.chkUseSystemSounds.Location = new Point( 12, 20 );
            this.chkUseSystemSounds.Name = "chkUseSystemSounds";
            this.chkUseSystemSounds.Size = new Size( 116, 17 );
            this.chkUseSystemSounds.TabIndex = 1;
            this.chkUseSystemSounds.Text = "Use System Sound";
            this.chkUseSystemSounds.UseVisualStyleBackColor = true;
            // 
            // grpFileOrURL
            // 
            this.grpFileOrURL.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
            this.grpFileOrURL.Controls.Add( this.cmdBrowse );
            this.grpFileOrURL.Controls.Add( this.txtFileOrURL );
            this.grpFileOrURL.Controls.Add( this.chkUseFileOrURL );
            this.grpFileOrURL.Location = new Point( 12, 92 );
            this.grpFileOrURL.Name = "grpFileOrURL";
            this.grpFileOrURL.Size = new Size( 340, 74 );
            this.grpFileOrURL.TabIndex = 3;
            this.grpFileOrURL.TabStop = false;
            this.grpFileOrURL.Text = "File or URL";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
            this.cmdBrowse.Location = new Point( 306, 41 );
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new Size( 25, 23 );
            this.cmdBrowse.TabIndex = 6;
            this.cmdBrowse.Text = "...";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            // 
            // txtFileOrURL
            // 
            this.txtFileOrURL.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
            this.txtFileOrURL.Location = new Point( 12, 43 );
            this.txtFileOrURL.Name = "txtFileOrURL";
            this.txtFileOrURL.Size = new Size( 287, 20 );
            this.txtFileOrURL.TabIndex = 5;
            // 
            // chkUseFileOrURL
            // 
            this.chkUseFileOrURL.AutoSize = true;
            this.chkUseFileOrURL.Location = new Point( 12, 20 );
            this.chkUseFileOrURL.Name = "chkUseFileOrURL";
            this.chkUseFileOrURL.Size = new Size( 101, 17 );
            this.chkUseFileOrURL.TabIndex = 4;
            this.chkUseFileOrURL.Text = "Use File or URL";
            this.chkUseFileOrURL.UseVisualStyleBackColor = true;
            // 
            // cmdPlay
            // 
            this.cmdPlay.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
            this.cmdPlay.AutoSize = true;
            this.cmdPlay.Location = new Point( 12, 179 );
            this.cmdPlay.Name = "cmdPlay";
            this.cmdPlay.Size = new Size( 75, 23 );
            this.cmdPlay.TabIndex = 7;
            this.cmdPlay.Text = "Play";
            this.cmdPlay.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            this.cmdOk.AutoSize = true;
            this.cmdOk.Location = new Point( 102, 179 );
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size( 75, 23 );
            this.cmdOk.TabIndex = 8;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            this.cmdCancel.AutoSize = true;
            this.cmdCancel.Location = new Point( 183, 179 );
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size( 75, 23 );
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdRemoveSound
            // 
            this.cmdRemoveSound.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            this.cmdRemoveSound.AutoSize = true;
            this.cmdRemoveSound.Location = new Point( 264, 179 );
            this.cmdRemoveSound.Name = "cmdRemoveSound";
            this.cmdRemoveSound.Size = new Size( 88, 23 );
            this.cmdRemoveSound.TabIndex = 10;
            this.cmdRemoveSound.Text = "RemoveSound";
            this.cmdRemoveSound.UseVisualStyleBackColor = true;
            // 
            // SoundEditor
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 364, 214 );
            this.ControlBox = false;
            this.Controls.Add( this.cmdRemoveSound );
            this.Controls.Add( this.cmdCancel );
            this.Controls.Add( this.cmdOk );
            this.Controls.Add( this.cmdPlay );
            this.Controls.Add( this.grpFileOrURL );
            this.Controls.Add( this.grpSystemSounds );
            this.MinimumSize = new Size( 380, 250 );
            this.Name = "SoundEditor";
            this.Text = "Sound Property Editor";
            this.grpSystemSounds.ResumeLayout( false );
            this.grpSystemSounds.PerformLayout( );
            this.grpFileOrURL.ResumeLayout( false );
            this.grpFileOrURL.PerformLayout( );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        #endregion // Windows Form Designer generated code
    }
}
