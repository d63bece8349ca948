/*
 * Tracks which validation settings belong to which control for one validator, and which embeddable
 * editors lead back to those controls. Controls can be added, replaced and removed. Each tracked
 * control gets event handlers whose choice depends on its resolved validation trigger. Those
 * handlers run the shared static ValidationHelper, which works out a ValidationStatus, fires the
 * Validating and ValidationError events and shows notifications. Static entry points validate many
 * controls at once and report their errors together. A lazily created timer makes error images
 * blink by toggling their visibility on every tick.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using System.ComponentModel;
using Infragistics.Win.Misc.UltraWinValidator;
using System.Collections.Generic;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Shared;

namespace Infragistics.Win.Misc
{

    /// <summary>
    /// Defines an object that is capable of tracking validation settings associated
    /// with controls and editors owned by a given validator object.
    /// </summary>
    internal class ValidationManager
    {
        #region ValidationManager
        /// <summary>
        /// The validator is required because every handler, event and lookup goes through it, so
        /// null is rejected at construction.
        /// </summary>
        internal ValidationManager(UltraValidator ultraValidator)
        {
            if (null == ultraValidator)
                throw new ArgumentNullException("ultraValidator");

            this.ultraValidator = ultraValidator;
        }
        #endregion //ValidationManager

        #region Nested
        /// <summary>
        /// Read-only view over the manager's own two dictionaries that returns null for unknown
        /// keys instead of throwing, so event handlers can look up settings for any sender.
        /// </summary>
        internal class _ValidationSettingsTable
        {
            #region _ValidationSettingsTable
            internal _ValidationSettingsTable(
                Dictionary<Control, ValidationSettings> controls,
                 Dictionary<EmbeddableEditorBase, Control> editors
                )
            {
                // References are stored, not copies, so entries the manager adds or removes later
                // are visible through this view at once.
                this.controls = controls;
                this.editors = editors;
            }
            #endregion //_ValidationSettingsTable

            #region Indexer
            public ValidationSettings this[Control control]
            {
                get
                {
                    if (!controls.ContainsKey(control))
                        return null;
                    return controls[control];
                }
            }
            /// <summary>
            /// Editor lookups take two steps: first the editor to its control, then the control to
            /// its settings; if either step misses, the result is null.
            /// </summary>
            public ValidationSettings this[EmbeddableEditorBase editor]
            {
                get
                {
                    Control control = null;
                    if (editors.ContainsKey(editor))
                        control = editors[editor];
                    if (control == null || !controls.ContainsKey(control))
                        return null;
                    return controls[control];
                }
            }
            #endregion //Indexer
          
            Dictionary<Control, ValidationSettings> controls;
            Dictionary<EmbeddableEditorBase, Control> editors;
        }
        #endregion //Nested
        #region Private Vars

        /// <summary>
        /// Owning validator; it also acts as the extender provider and carries the re-entrancy flag
        /// that ValidationHelper sets and clears.
        /// </summary>
        UltraValidator ultraValidator;
        /// <summary>
        /// Maps each tracked control to its settings; created on first use through the Controls
        /// property and never replaced.
        /// </summary>
        Dictionary<Control, ValidationSettings> controls; 
        /// <summary>
        /// Maps an editor to the control it belongs to, covering both a control's own editor and
        /// the editor that hosts the control; several editors may map to one control.
        /// </summary>
        Dictionary<EmbeddableEditorBase, Control> editors; 
        _ValidationSettingsTable validationSettingsTable; 
        /// <summary>
        /// Scratch result that IsValid re-initializes on each call so that repeated checks don't
        /// allocate a new ValidationResult.
        /// </summary>
        ValidationResult unusedValidationResult;
        Timer errorImageBlinkTimer;

        #endregion //Private Vars

        #region Properties

        #region ValidationSettingsTable

        /// <summary>
        /// Built lazily from the Controls and Editors getters, which also creates both
        /// dictionaries, so the view and the manager always share the same instances.
        /// </summary>
        public _ValidationSettingsTable ValidationSettingsTable
        {
            get 
            {
                if (validationSettingsTable == null)
                    validationSettingsTable = new _ValidationSettingsTable(
                        Controls,
                        Editors);

                return validationSettingsTable;
            }
        }
        #endregion //ValidationSettingsTable

        #region Controls

        public Dictionary<Control, ValidationSettings> Controls
        {
            get
            {
                if (null == controls)
                    controls = new Dictionary<Control, ValidationSettings>();
                return controls;
            }
        }

        #endregion //Controls

        #region Editors

        public Dictionary<EmbeddableEditorBase, Control> Editors
        {
            get 
            {
                if (null == editors)
                    editors = new Dictionary<EmbeddableEditorBase, Control>();
                return editors;
            }
        }
        #endregion //Editors

        #region IExtenderProvider
        /// <summary>
        /// The validator itself is returned here; VerifyValidationSettings asks it through
        /// CanExtend whether a control may carry settings.
        /// </summary>
        public IExtenderProvider IExtenderProvider
        {
            get { return ultraValidator; }
        } 
        #endregion //IExtenderProvider

        #region ErrorImageBlinkTimer

        /// <summary>
        /// Created on demand, but the Tick handler is attached only in
        /// OnErrorImageBlinkPropertyChanged, so reading this property alone never starts any
        /// blinking.
        /// </summary>
        public Timer ErrorImageBlinkTimer
        {
			get
			{
				if ( this.errorImageBlinkTimer == null )
					this.errorImageBlinkTimer = Utilities.CreateTimer( );

				return this.errorImageBlinkTimer;
			}
		}

		#endregion ErrorImageBlinkTimer

		#endregion //Properties

		#region Methods

		#region GetValidationSettings

		/// <summary>
		/// Unlike the table indexer, this never returns null: a control that passes verification
		/// but isn't tracked yet is added with default settings, and its events are hooked.
		/// </summary>
		public ValidationSettings GetValidationSettings(Control control)
        {
            VerifyValidationSettings(control);
            Dictionary<Control, ValidationSettings> controls = Controls;
            if (!controls.ContainsKey(control))
                AddControl(control, null);
            return controls[control];
        }
        #endregion //GetValidationSettings

        #region SetValidationSettings

        public void SetValidationSettings(Control control, ValidationSettings validationSettings)
        {
            // If the same instance is already attached, nothing changes. The lookup itself may
            // create a default entry first, and RemoveControl then disposes that entry before the
            // new settings are added. Passing null replaces the current settings with a fresh
            // default.
            if (null != validationSettings && GetValidationSettings(control) == validationSettings)
                return;
            VerifyValidationSettings(control);
            RemoveControl(control);
            AddControl(control, validationSettings);
        }

        #endregion //SetValidationSettings

        #region VerifyValidationSettings
        /// <summary>
        /// Throws for null, for controls the validator cannot extend and for controls that are
        /// disposed or being disposed; callers rely on this running before any dictionary change.
        /// </summary>
        private void VerifyValidationSettings(Control control)
        {
            if (null == control)
                throw new ArgumentNullException("control");
            if (!IExtenderProvider.CanExtend(control))
                throw new ArgumentException(SR.GetString("UltraValidator_Extender_CannotExtendValidationSettings"), "control");
            if (control.Disposing || control.IsDisposed)
                throw new ArgumentException(SR.GetString("UltraValidator_Extender_CannotExtendValidationSettingsForDisposedControl"), "control");
        }
        #endregion //VerifyValidationSettings

        #region ShouldSerializeValidationSettings
        /// <summary>
        /// Reads the field directly rather than the Controls property, so asking about
        /// serialization neither creates the dictionary nor adds a settings entry.
        /// </summary>
        public bool ShouldSerializeValidationSettings(Control control)
        {
            ValidationSettings vs = controls != null && controls.ContainsKey(control) ? controls[control] : null;
            if (null != vs)
                return vs.ShouldSerialize();
            else
                return false;
        } 
        #endregion //ShouldSerializeValidationSettings

        #region ResetValidationSettings

        /// <summary>
        /// Like ShouldSerializeValidationSettings, this only resets settings that already exist and
        /// never creates any.
        /// </summary>
        public void ResetValidationSettings(Control control)
        {
            ValidationSettings vs = controls != null && controls.ContainsKey(control) ? controls[control] : null;
            if (null != vs)
                vs.Reset();
        }
        #endregion //ResetValidationSettings

        #region Dispose

		public void Dispose()
        {
            // Controls are removed first, which unhooks their events and disposes their settings;
            // after that the blink timer is stopped and detached.
            RemoveControls();

			if (this.errorImageBlinkTimer != null)
			{
				this.errorImageBlinkTimer.Stop();
				this.errorImageBlinkTimer.Tick -= new EventHandler(this.OnErrorImageBlinkTimerTick);
				this.errorImageBlinkTimer = null;
			}
		}
        #endregion //Dispose

        #region HookEvents
        /// <summary>
        /// Re-wires every tracked control. With unhookFirst set, the old handlers are taken off
        /// before new ones are added, because adding the same delegate twice would make each
        /// handler run twice.
        /// </summary>
        internal void HookEvents(bool unhookFirst)
        {
            Dictionary<Control, ValidationSettings> controls = Controls;
            foreach (KeyValuePair<Control, ValidationSettings> kvp in controls)
            {
                Control c = kvp.Key;
                if (unhookFirst)
                    HookEvents(c, false);
                HookEvents(c, true);
            }
        } 
        /// <summary>
        /// Chooses handlers from the resolved trigger. Registering does nothing while the validator
        /// is initializing. The control must already be in the dictionary, because its settings
        /// supply the trigger and the property name.
        /// </summary>
        internal void HookEvents(Control control, bool register)
        {
            if (ultraValidator.IsInitializing)
                return;

            // There are two kinds of editor: the control's own editor, and a parent editor that
            // ValidatorUtilities finds for the control. The parent editor is looked up only when
            // the control provides an editor.
            IProvidesEmbeddableEditor providesEmbeddableEditor = control as IProvidesEmbeddableEditor;
            EmbeddableEditorBase editor = providesEmbeddableEditor != null
                ? providesEmbeddableEditor.Editor
                : null;
            EmbeddableEditorBase controlParentEditor = providesEmbeddableEditor != null
                ? ValidatorUtilities.GetControlEditor(control)
                : null;
            Dictionary<Control, ValidationSettings> controls = Controls;
            ValidationSettings vs = controls.ContainsKey(control) ? controls[control] : null;
            ValidationTrigger vt = vs.ValidationTriggerResolved;
            string propertyName = vs.ValidationPropertyNameResolved;
            bool hasPropertyName = !string.IsNullOrEmpty(vs.ValidationPropertyName);
            Delegate propertyChangedDelegate = new EventHandler(OnValidationPropertyChanged);
            bool isValuePropTrigger = vt == ValidationTrigger.OnPropertyValueChanged;
            // Registration always watches Disposed, so a disposed control is dropped and its
            // settings are disposed.
            if (register)
            {
                control.Disposed += new EventHandler(OnControlDisposed);
                if (vt == ValidationTrigger.OnValidating || vt == ValidationTrigger.OnPropertyValueChanged)
                {
                    control.Validating += new CancelEventHandler(OnControlValidating);
                    if (isValuePropTrigger)
                    {
                        // With an OnPropertyValueChanged trigger and no explicit property name, a
                        // hosting editor's ValueChanged is used as the signal. Otherwise the
                        // resolved property is watched through ValidatorUtilities.
                        if (!hasPropertyName && controlParentEditor != null)
                            controlParentEditor.ValueChanged += new EventHandler(this.OnEditorValueChanged);
                        else
                            ValidatorUtilities.HookPropertyChanged(control, propertyName, true, propertyChangedDelegate);
                    }
                    // The control's own editor gets BeforeExitEditMode so that leaving edit mode
                    // can keep focus while the value is invalid.
                    if (editor != null)
                    {
                        editor.BeforeExitEditMode += new BeforeExitEditModeEventHandler(this.OnEditorBeforeExitEditMode);
                        if (isValuePropTrigger)
                            editor.ValueChanged += new EventHandler(this.OnEditorValueChanged);
                    }
                }
            }
            else
            {
                // Unregistering detaches every handler kind without checking the trigger,
                // including those on the parent editor; for delegates built from the same target
                // and method, removal matches by equality.
                control.Disposed -= new EventHandler(OnControlDisposed);
                control.Validating -= new CancelEventHandler(OnControlValidating);
                ValidatorUtilities.HookPropertyChanged(control, propertyName, false, propertyChangedDelegate);
                if (editor != null)
                {
                    editor.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(this.OnEditorBeforeExitEditMode);
                    editor.ValueChanged -= new EventHandler(this.OnEditorValueChanged);
                }
                if (controlParentEditor != null)
                {
                    controlParentEditor.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(this.OnEditorBeforeExitEditMode);
                    controlParentEditor.ValueChanged -= new EventHandler(this.OnEditorValueChanged);
                }
            }
        }
        /// <summary>
        /// Dropping the control here unhooks its handlers, removes its editor mappings and disposes
        /// its settings.
        /// </summary>
        private void OnControlDisposed(object sender, EventArgs e)
        {
            Control c = sender as Control;
            RemoveControl(c);
        }
        /// <summary>
        /// Setting e.Cancel to true keeps focus in the control. Focus is kept only when
        /// RetainFocusOnError is set and the value is not valid.
        /// </summary>
        private void OnControlValidating(object sender, CancelEventArgs e)
        {
            Control c = sender as Control;
            ValidationSettings vs = ValidationSettingsTable[c];
            if (!VerifyValidationSettings(vs, "OnControlValidating"))
                return;
            bool retainFocus = vs.RetainFocusOnError;
            ValidationTrigger vt = vs.ValidationTriggerResolved;
            // OnValidating validates now. OnPropertyValueChanged has already validated on each
            // change, so it reuses the last recorded control status. Any other trigger leaves
            // retainFocus as configured.
            switch (vt)
            {
                case ValidationTrigger.OnValidating:
                    {
                        object value = vs.GetControlPropertyValue();
                        bool valid = ValidationHelper(ultraValidator, value, c, vs, ValidationTrigger.OnValidating, true, true, true, true).IsValid;
                        // Example: RetainFocusOnError true and the value invalid gives retainFocus
                        // true, so focus stays; a valid value gives false, and the error image is
                        // hidden.
                        retainFocus &= !valid;
                        if (valid)
                            vs.HideErrorImage();
                        break;
                    }
                case ValidationTrigger.OnPropertyValueChanged:
                    retainFocus &= vs.LastValidationStatusControl != ValidationStatus.Valid;
                    break;
            }
            // The balloon tip is hidden only when focus is allowed to leave, so it stays beside a
            // control that keeps focus.
            e.Cancel = retainFocus;
            if (!retainFocus)
                ultraValidator.HideBalloonTip();
        }
        /// <summary>
        /// Handles the hooked property-change notification by validating with the
        /// OnPropertyValueChanged trigger.
        /// </summary>
        private void OnValidationPropertyChanged(object sender, EventArgs e)
        {
            Control c = sender as Control;
            ValidationSettings vs = ValidationSettingsTable[c];
            if (!VerifyValidationSettings(vs, "OnValidationPropertyChanged"))
                return;
            object value = vs.GetControlPropertyValue();
            // Changes made while the control does not hold focus, for example from code or from
            // data binding, are not validated here.
            if (!c.ContainsFocus)
                return;
            ultraValidator.HideBalloonTip();
            if (ValidationHelper(ultraValidator, value, c, vs, ValidationTrigger.OnPropertyValueChanged, true, true, true, true).IsValid)
                vs.HideErrorImage();
        }
        /// <summary>
        /// Editor version of OnControlValidating, in which setting e.Cancel keeps the editor in
        /// edit mode.
        /// </summary>
        private void OnEditorBeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
            ValidationSettings vs = ValidationSettingsTable[editor];
            if (!VerifyValidationSettings(vs, "OnEditorBeforeExitEditMode"))
                return;
            bool retainFocus = vs.RetainFocusOnError;
            ValidationTrigger vt = vs.ValidationTriggerResolved;
            switch (vt)
            {
                case ValidationTrigger.OnValidating:
                    {
                        // When edit mode is left without applying changes, focus is never kept and
                        // no validation runs.
                        if (!e.ApplyChanges)
                        {
                            retainFocus = false;
                            break;
                        }
                        bool isValueValid = editor.IsValid;
                        // An editor value that cannot be parsed is passed as null, with
                        // editorValueIsValid false, so ValidationHelper reports
                        // EditorValueInvalid.
                        object value = isValueValid ? editor.Value : null;
                        ValidationResult vr = ValidationHelper(ultraValidator, value, editor, vs, ValidationTrigger.OnValidating, true, true, true, isValueValid);
                        retainFocus &= !vr.IsValid;
                        break;
                    }
                case ValidationTrigger.OnPropertyValueChanged:
                    // Uses the editor status that OnEditorValueChanged records. The control status
                    // is a separate field, because ValidationHelper sets that one only for Control
                    // entities.
                    retainFocus &= vs.LastValidationStatusEditor != ValidationStatus.Valid;
                    break;
            }
            e.Cancel = retainFocus;
            if (!retainFocus)
                ultraValidator.HideBalloonTip();
        }
        /// <summary>
        /// Validates on every editor value change. The balloon tip is hidden first so that a stale
        /// message doesn't stay up while typing.
        /// </summary>
        private void OnEditorValueChanged(object sender, EventArgs e)
        {
            ultraValidator.HideBalloonTip();
            EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
            ValidationSettings vs = ValidationSettingsTable[editor];
            if (!VerifyValidationSettings(vs, "OnEditorBeforeExitEditMode"))
                return;
            bool isValueValid = editor.IsValid;
            object value = isValueValid ? editor.Value : null;
            // The editor is normally the validated entity. When the editor is not the control's
            // own editor, meaning it hosts the control, the control becomes the entity instead.
            object entity = editor;
            Control c = Editors[editor];

            IProvidesEmbeddableEditor ipee = c as IProvidesEmbeddableEditor;
            if (ipee != null && ipee.Editor != editor)
                entity = c;


            ValidationResult vr = ValidationHelper(
                ultraValidator, value, entity, 
                vs, ValidationTrigger.OnPropertyValueChanged, true, true, 
                true, isValueValid);
            bool isValid = vr.IsValid;
            bool currentlyValid = vs.LastValidationStatusEditor == ValidationStatus.Valid;
            // Error appearance is redrawn only when validity flips against the last editor status,
            // for example from Valid to ConditionFailure, which avoids a repaint on every
            // keystroke.
            if (isValid != currentlyValid)
            {
                EmbeddableUIElementBase element = editor.ElementBeingEdited;
                vs.RefreshErrorAppearance(element, true);
            }
            vs.LastValidationStatusEditor = vr.Status;
            // The error image is hidden only when the control was the entity; editor entities keep
            // their image until the control itself validates.
            if (isValid && entity == c)
                vs.HideErrorImage();
        } 
        #endregion //HookEvents

        #region AddControl
        /// <summary>
        /// Adds the control only if it is absent; a control that is already tracked keeps its
        /// settings. Settings passed in are checked and then bound to this validator and control.
        /// </summary>
        private void AddControl(Control control, ValidationSettings validationSettings)
        {
            Dictionary<Control, ValidationSettings> controls = Controls;
            Dictionary<EmbeddableEditorBase, Control> editors = Editors;
            if (!controls.ContainsKey(control))
            {
                if (null == validationSettings)
                    validationSettings = new ValidationSettings(ultraValidator, control);
                else
                {
                    // One settings instance cannot be shared: it is rejected if it belongs to
                    // another validator or to another control. The message picks one of two
                    // resources depending on whether that control has a name.
                    UltraValidator uv = validationSettings.UltraValidator;
                    if (null != uv && uv != ultraValidator)
                        throw new Exception(SR.GetString("UltraValidator_Exception_ValidationSettingsAlreadyAssociatedWithValidator"));
                    Control vsControl = validationSettings.Control;
                    if (null != vsControl && vsControl != control)
                    {
                        string name = vsControl.Name;
                        throw new Exception(SR.GetString(
                            string.IsNullOrEmpty(name) ? "UltraValidator_Exception_ValidationSettingsAlreadyAssociatedWithControl1" : "UltraValidator_Exception_ValidationSettingsAlreadyAssociatedWithControl2", name));
                    }
                    validationSettings.Initialize(ultraValidator, control);
                }
                controls.Add(control, validationSettings);
                IProvidesEmbeddableEditor providesEmbeddableEditor = control as IProvidesEmbeddableEditor;
                EmbeddableEditorBase editor = providesEmbeddableEditor != null
                    ? providesEmbeddableEditor.Editor
                    : null;
                // Both editor kinds map to this control. An editor already mapped to another
                // control is moved here, so the last control added wins.
                if (editor != null)
                {
                    if (editors.ContainsKey(editor))
                        editors.Remove(editor);
                    editors.Add(editor, control);
                }
                EmbeddableEditorBase controlParentEditor = ValidatorUtilities.GetControlEditor(control);
                if (controlParentEditor != null)
                {
                    if (editors.ContainsKey(controlParentEditor))
                        editors.Remove(controlParentEditor);
                    editors.Add(controlParentEditor, control);
                }
                ValidatorManager.RegisterValidator(ultraValidator, control);
                // During initialization hooking is skipped, since HookEvents would skip it anyway;
                // the validator's events are wired later through HookEvents(bool).
                if (!ultraValidator.IsInitializing)
                    HookEvents(control, true);
            }
        } 
        #endregion //AddControl

        #region RemoveControl
        /// <summary>
        /// The order matters. Detachment is announced and events are unhooked while the settings
        /// entry still exists, because HookEvents reads it. Only after that are the mappings
        /// removed and the settings disposed.
        /// </summary>
        private void RemoveControl(Control control)
        {
            Dictionary<Control, ValidationSettings> controls = Controls;
            Dictionary<EmbeddableEditorBase, Control> editors = Editors;
            _ValidationSettingsTable validationSettingsTable = ValidationSettingsTable;
            if (!controls.ContainsKey(control))
                return;
            ValidationSettings vs = controls[control];
            ultraValidator.OnValidationSettingsAttached(vs, false);
            HookEvents(control, false);
            // GetEditor returns the first editor mapped to this control, which may be either its
            // own editor or the hosting one.
            EmbeddableEditorBase se = control is IProvidesEmbeddableEditor ? GetEditor(control) : null;
            EmbeddableEditorBase cpe = control is IProvidesEmbeddableEditor ? ValidatorUtilities.GetControlEditor(control) : null;
            ValidatorManager.UnRegisterValidator(control);
            if (editors != null)
            {
                if (se != null && editors.ContainsKey(se))
                    editors.Remove(se);
                if (cpe != null && editors.ContainsKey(cpe))
                    editors.Remove(cpe);
            }
            controls.Remove(control);
            if (vs != null)
                vs.Dispose();
        } 
        #endregion //RemoveControl

        #region RemoveControls
        /// <summary>
        /// Editor handlers are detached in a first pass. The controls are then copied to a list,
        /// because RemoveControl changes the dictionary, and changing a Dictionary while
        /// enumerating it throws.
        /// </summary>
        private void RemoveControls()
        {
            if (controls == null)
                return;
            if (editors != null)
            {
                foreach (KeyValuePair<EmbeddableEditorBase, Control> kvp in editors)
                {
                    EmbeddableEditorBase editor = kvp.Key;
                    editor.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(OnEditorBeforeExitEditMode);
                    editor.ValueChanged -= new EventHandler(OnEditorValueChanged);
                }
            }
            List<Control> controlList = GetControlList();
            for (int i = 0, count = controlList.Count; i < count; i++)
            {
                Control c = controlList[i];
                RemoveControl(c);
            }
        } 
        #endregion //RemoveControls

        #region VerifyValidationSettings
        /// <summary>
        /// Returns true only when settings were found; handlers use it to ignore senders whose
        /// controls are no longer tracked.
        /// </summary>
        private static bool VerifyValidationSettings(ValidationSettings validationSettings, string methodName)
        {
            return null != validationSettings;
        } 
        #endregion //VerifyValidationSettings

        #region GetEditor
        /// <summary>
        /// A linear scan over the editor map. When two editors map to the control, which one is
        /// returned depends on dictionary enumeration order.
        /// </summary>
        public EmbeddableEditorBase GetEditor(Control control)
        {
            if (editors == null)
                return null;
            foreach (KeyValuePair<EmbeddableEditorBase, Control> kvp in editors)
            {
                Control c = kvp.Value;
                if (control == c)
                    return kvp.Key;
            }
            return null;
        } 
        #endregion //GetEditor

        #region GetControlList
        /// <summary>
        /// Returns a snapshot copy, so callers may add or remove controls while walking it.
        /// </summary>
        public List<Control> GetControlList()
        {
            Dictionary<Control, ValidationSettings> controls = Controls;
            List<Control> l = new List<Control>(controls.Count);
            foreach (KeyValuePair<Control, ValidationSettings> kvp in controls)
            {
                Control c = kvp.Key;
                l.Add(c);
            }
            return l;
        }
        #endregion //GetControlList

        #region Contains
        /// <summary>
        /// Goes through GetValidationSettings, which adds an entry for any control that can be
        /// extended but isn't tracked yet, and throws for any control that cannot.
        /// </summary>
        public bool Contains(Control control)
        {
            return null != GetValidationSettings(control);
        }
        #endregion //Contains

        #region ValidationHelper
        /// <summary>
        /// These overloads fill defaults and forward until they reach the last one:
        /// editorValueIsValid true, then no out Validation, then no reused result.
        /// </summary>
        internal static ValidationResult ValidationHelper(
            UltraValidator ultraValidator, 
            object value, 
            object entity, 
            ValidationSettings validationSettings, 
            ValidationTrigger trigger, 
            bool fireValidating,
            bool fireValidationError, 
            bool isSingleEntity)
        {
            return ValidationHelper(
                ultraValidator, value, entity, validationSettings, trigger, 
                fireValidating, fireValidationError, isSingleEntity, true);
        }
        internal static ValidationResult ValidationHelper(
            UltraValidator ultraValidator, 
            object value, 
            object entity, 
            ValidationSettings validationSettings, 
            ValidationTrigger trigger, 
            bool fireValidating,
            bool fireValidationError, 
            bool isSingleEntity,
            bool editorValueIsValid)
        {
            Validation validation;
            return ValidationHelper(
                ultraValidator, value, entity, validationSettings, trigger, 
                fireValidating, fireValidationError, isSingleEntity, editorValueIsValid, out validation);
        }

        internal static ValidationResult ValidationHelper(
            UltraValidator ultraValidator, 
            object value, 
            object entity, 
            ValidationSettings validationSettings, 
            ValidationTrigger trigger, 
            bool fireValidating,
            bool fireValidationError, 
            bool isSingleEntity, 
            bool editorValueIsValid,
            out Validation validation)
        {
            return ValidationHelper(
                ultraValidator, value, entity, validationSettings, trigger,
                fireValidating, fireValidationError, isSingleEntity, editorValueIsValid,
                out validation, null);
        }

		/// <summary>
		/// Works out the status first, then optionally fires Validating and ValidationError and
		/// shows notifications. It returns null when no settings are given or when a validation is
		/// already running, which stops re-entry from event handlers.
		/// </summary>
		internal static ValidationResult ValidationHelper(
			UltraValidator ultraValidator, 
			object value, 
			object entity, 
			ValidationSettings validationSettings, 
			ValidationTrigger trigger, 
			bool fireValidating,
			bool fireValidationError, 
			bool isSingleEntity, 
			bool editorValueIsValid,
			out Validation validation,
			ValidationResult validationResult)
		{
            validation = null;

            if (null == validationSettings)
                return null;
            if (ultraValidator.validationInProgress)
                return null;

            try
            {
                // The flag is cleared in finally, so an exception thrown by an event handler
                // cannot leave the validator unable to validate again.
                ultraValidator.validationInProgress = true;
                ValidationStatus status = ValidationStatus.Valid;
                bool conditionFailure = false;
                // Programmatic validation ignores the Enabled setting. For other triggers,
                // disabled settings skip every check, and the status stays Valid.
                if (trigger == ValidationTrigger.Programmatic || validationSettings.EnabledResolved)
                {
                    bool required = validationSettings.IsRequired;
                    // Emptiness is judged only for a value the editor could parse, using the
                    // resolved empty-value criteria.
                    bool empty = editorValueIsValid && ValidatorUtilities.IsNullOrEmpty(value, validationSettings.EmptyValueCriteriaResolved);
                    bool valid = true;
                    bool conversionFailure = false;

                    // if the editing value is not valid then mark it as invalid
                    // so that the event is fired and the status is set correctly 
                    // below
                    if (!editorValueIsValid)
                    {
                        valid = false;
                        status = ValidationStatus.EditorValueInvalid;
                    }
                    else 
					{
						// Conversion happens only when a data type is set, and the condition is
						// tested only against a non-null value that converted successfully.
						if (!empty)
						{
							// We need to convert the value to the datatype specified
							// in the ValidationSettings. If the conversion fails than
							// set the validation status appropriately.
							// Wrapped this block of code inside of an 'if' statement
							// that checks to see if a datatype has been specified
							Type dataType = validationSettings.DataType;
							if (dataType != null)
							{
								object convertedValue = ValueConstraint.ValueToDataValue(value, dataType, null, null);

								if (convertedValue == null)
								{
									// set a flag that we'll use below to set the status properly
									conversionFailure = true;

									// mark it as invalid since the conversion failed
									valid = false;
								}
								else
									// if we converted it ok save the converted value
									value = convertedValue;
							}

							if (value != null && !conversionFailure)
							{
								ICondition condition = validationSettings.Condition;
								if (condition != null)
								{
									conditionFailure = !condition.Matches(value, null);
									valid = !conditionFailure;
								}
							}
						}

						// An empty value overrides the earlier checks: it is valid unless
						// required. Example: required and empty gives valid false and status
						// ValueNullOrEmpty; empty but not required stays Valid.
						if (empty)
							valid = !required;

						// See conversion failure above
						if (conversionFailure)
							status = ValidationStatus.ConversionFailure;
						else if (conditionFailure)
							status = ValidationStatus.ConditionFailure;
						else if (required && empty)
							status = ValidationStatus.ValueNullOrEmpty;
					}

                    // Handlers receive the computed validity and status. If they report invalid
                    // for a value the checks passed, the status becomes ProgrammaticFailure.
                    if (fireValidating)
                    {
                        ValidatingEventArgs e = new ValidatingEventArgs(entity, validationSettings, value, valid, trigger, status);
                        ultraValidator.EventManager.FireEvent(ValidatorEventIds.Validating, e);

                        if (valid && !e.IsValid)
                            status = ValidationStatus.ProgrammaticFailure;
                    }
                }
                // Only single-entity validation of a Control records the control status that
                // OnControlValidating later reads; editors and batch runs leave it unchanged.
                if (entity is Control && isSingleEntity)
                    validationSettings.LastValidationStatusControl = status;

                ValidationResult vr = null;
                // A caller-supplied result is re-initialized and returned instead of allocating a
                // new one.
                if (validationResult != null)
                {
                    validationResult.Initialize
                        (status, validationSettings, value);

                    vr = validationResult;
                }
                else
                    vr = new ValidationResult(status, validationSettings, value);

                if (fireValidationError && !vr.IsValid)
                {
                    validation = Validation.FromValidationResult(vr, trigger);
                    // Notification settings are resolved from the value and the status, and placed
                    // on the error event args. Notify uses the args' NotificationSettings after
                    // the handlers have run.
                    NotificationSettings ns = validationSettings.GetResolvedNotificationSettings(value, status);
                    ValidationErrorEventArgs e = new ValidationErrorEventArgs(validation, entity, ns);
                    ultraValidator.EventManager.FireEvent(ValidatorEventIds.ValidationError, e);
                    if (!vr.IsValid)
                        NotificationSettings.Notify(ultraValidator, entity, value, vr.ValidationSettings, e.NotificationSettings);

                    // if a presentation element was dirtied during the validation error
                    // event make sure to dirty its child elements
                    EmbeddableEditorBase editor = entity as EmbeddableEditorBase;
                    EmbeddableUIElementBase editElem = editor != null && editor.IsInEditMode
                        ? editor.ElementBeingEdited
                        : null;

                    if ( editElem != null )
                        editElem.DirtyChildElements( false );

                }
                return vr;
            }
            finally
            {
                ultraValidator.validationInProgress = false;
            }
        } 
        #endregion //ValidationHelper

        #region IsValid
		/// <summary>
		/// Only checks validity: it uses the Default trigger, fires no events and records the
		/// control status. It returns false when there is no validator or manager.
		/// </summary>
		internal static bool IsValid( UltraValidator ultraValidator, object value, ValidationSettings validationSettings)
        {
            ValidationManager validationManager = ultraValidator != null ? ultraValidator.ValidationManager : null;
            if (null == validationManager)
                return false;

            // re-use the same result so don't create a new one each time
            if (validationManager.unusedValidationResult == null)
                validationManager.unusedValidationResult = new ValidationResult(ValidationStatus.Valid, validationSettings, value);
            else
                validationManager.unusedValidationResult.Initialize(ValidationStatus.Valid, validationSettings, value);

            Validation validation;
            return ValidationHelper(ultraValidator, value, validationSettings.Control, validationSettings, ValidationTrigger.Default, false, false, true, true, out validation, validationManager.unusedValidationResult).IsValid;
        }

        #endregion IsValid

        #region ValidateControls
        public static Validation ValidateControls(UltraValidator ultraValidator, List<Control> controls, bool fireValidatingEvent, bool fireValidationErrorEvent)
        {
            if (null == ultraValidator)
                throw new ArgumentNullException("ultraValidator");

            ValidationManager validationManager = ultraValidator.ValidationManager;
            ValidationResultsCollection results = new ValidationResultsCollection();
            // Controls without tracked settings are skipped and add no result. Each control is
            // validated with isSingleEntity false, and per-control error events are turned off.
            for (int i = 0; i < controls.Count; i++)
            {
                Control c = controls[i];
                ValidationSettings s = validationManager.ValidationSettingsTable[c];
                if (null != s)
                {
                    object value = s.GetControlPropertyValue();
                    ValidationResult result = ValidationHelper(ultraValidator, value, c, s, ValidationTrigger.Programmatic, fireValidatingEvent, false, false, true);
                    if (result.IsValid)
                        s.HideErrorImage();
                    results.Add(result);
                }
            }

            // All results are combined into one Validation, and at most one ValidationError event
            // is fired for the whole batch.
            Validation val = new Validation(results, ValidationTrigger.Programmatic);
            if (fireValidationErrorEvent && !val.IsValid)
            {
                ValidationErrorEventArgs e = new ValidationErrorEventArgs(val);
                ultraValidator.EventManager.FireEvent(ValidatorEventIds.ValidationError, e);
            } 
            return val;
        }
        #endregion //ValidateControls

        #region NotifyForMultipleEntityValidation
        /// <summary>
        /// Shows notifications for a finished batch. It returns early when the batch is valid or
        /// when both kinds of output are turned off.
        /// </summary>
        public static void NotifyForMultipleEntityValidation(UltraValidator ultraValidator, Validation validation,
            bool showErrorImage, bool showMessageBox)
        {
            if (null == ultraValidator)
                throw new ArgumentNullException("ultraValidator");
            if (null == validation)
                throw new ArgumentNullException("validation");

            if (validation.IsValid || (!showErrorImage && !showMessageBox))
                return;

            ValidationResultsCollection results = validation.Errors;
            // The builder exists only when a message box is requested; its text starts with a
            // header followed by a blank line.
            System.Text.StringBuilder messageBoxText = showMessageBox ? new System.Text.StringBuilder() : null;
            if (messageBoxText != null)
            {
                messageBoxText.Append(SR.GetString("Validate_ErrorNotificationMessageHeader"));
                messageBoxText.Append(Environment.NewLine);
                messageBoxText.Append(Environment.NewLine);
            }

            Form form = null;
            bool foundVisibleControl = false;
            for (int i = 0, count = results.Count; i < count; i++)
            {
                ValidationResult result = results[i];
                ValidationSettings validationSettings = result.ValidationSettings;
                object value = result.Value;
                string description = string.Empty;
                string message = string.Empty;
                System.Drawing.Image image = null;
                validationSettings.ResolveNotificationProperties(value, ref description, ref message, ref image);
                if (showMessageBox)
                {
                    // The message box owner is the form of the first result's control.
                    if (i == 0)
                        form = ValidatorUtilities.GetForm(validationSettings.Control);
                    Control control = validationSettings.Control;
                    // Messages from hidden controls are left out of the text, while their error
                    // images are still shown. If no listed control is visible, no message box
                    // appears at all.
                    if (control != null && control.Visible)
                    {
                        messageBoxText.AppendLine(message);
                        foundVisibleControl = true;
                    }
                }
                if (showErrorImage)
                    validationSettings.ShowErrorImage(description, message, image);
            }

            if (showMessageBox && foundVisibleControl)
            {
                string text = messageBoxText.ToString();
                string caption = ultraValidator.MessageBoxCaption;
                UltraMessageBoxManager.Show(form, text, caption, MessageBoxButtons.OK, ultraValidator.MessageBoxIcon);
            }
        }
        #endregion //NotifyForMultipleEntityValidation

        #region DirtyControlElement(s)

        public void DirtyControlElement(Control control, bool refresh)
        {
            if (control != null)
                this.DirtyControlElementsHelper(control, refresh);
        }

        public void DirtyControlElements(bool refresh)
        {
            this.DirtyControlElementsHelper(null, refresh);
        }

        /// <summary>
        /// A single control is wrapped in an array so that one loop serves both entry points.
        /// Controls that are not Ultra controls, or have no main element, are skipped.
        /// </summary>
        private void DirtyControlElementsHelper(Control control, bool refresh)
        {
            IList<Control> list = (control == null)
                ? this.GetControlList()
                : new Control[] { control };

            List<Control> refreshingControlsList = refresh ? new List<Control>(list.Count) : null;

            for (int i = 0, count = list.Count; i < count; i++)
            {
                Control c = list[i];
                IUltraControlElement controlElement = c as IUltraControlElement;

                if (null != controlElement)
                {
                    UIElement mainUIElement = controlElement.MainUIElement;

                    if (mainUIElement != null)
                    {
                        mainUIElement.DirtyChildElements(true);

                        if (refreshingControlsList != null)
                            refreshingControlsList.Add(c);
                    }
                }
            }

            // Refresh runs as a second pass, after every element has been dirtied, so each control
            // repaints only once.
            if (refreshingControlsList != null)
            {
                for (int i = 0, count = refreshingControlsList.Count; i < count; i++)
                {
                    refreshingControlsList[i].Refresh();
                }
            }
        }
        #endregion //DirtyControlElement(s)

        #region OnErrorImageChanged
        /// <summary>
        /// Does nothing in design mode, and refreshes only error images that are currently visible.
        /// </summary>
        public void OnErrorImageChanged()
        {
            if (this.ultraValidator.IsDesignMode) return;

            Dictionary<Control, ValidationSettings> controls = this.Controls;
            foreach (KeyValuePair<Control, ValidationSettings> kvp in controls)
            {
                ValidationSettings vs = kvp.Value;
                if (vs.IsErrorImageVisible)
                    vs.RefreshErrorImage();
            }
        } 
        #endregion //OnErrorImageChanged

        #region OnErrorAppearanceChanged
        
        /// <summary>
        /// Unlike OnErrorImageChanged, every tracked settings object refreshes its error
        /// appearance, not only those currently showing an error.
        /// </summary>
        public void OnErrorAppearanceChanged()
        {
			if ( this.ultraValidator.IsDesignMode ) return;

            Dictionary<Control, ValidationSettings> controls = this.Controls;
            foreach (KeyValuePair<Control, ValidationSettings> kvp in controls)
            {
                ValidationSettings vs = kvp.Value;
                vs.RefreshErrorAppearance(true, false);
            }
        }

        #endregion //OnErrorAppearanceChanged

        #region OnErrorImageBlinkPropertyChanged

        /// <summary>
        /// Only Always and Never are handled; any other blink style leaves the timer and the image
        /// visibility unchanged.
        /// </summary>
        public void OnErrorImageBlinkPropertyChanged( ErrorImageBlinkStyle blinkStyle, int blinkRate )
		{
			switch ( blinkStyle )
			{
				case ErrorImageBlinkStyle.Always:
					Timer timer = this.ErrorImageBlinkTimer;
					// The handler is removed before it is added so that repeated calls keep
					// exactly one subscription; the new rate is applied to the timer's Interval.
					timer.Tick -= new EventHandler( this.OnErrorImageBlinkTimerTick );
					timer.Interval = blinkRate;
					timer.Enabled = true;
					timer.Tick += new EventHandler( this.OnErrorImageBlinkTimerTick );
					break;
				// Never disposes the timer and clears the field, so a later Always creates a new
				// timer through ErrorImageBlinkTimer.
				case ErrorImageBlinkStyle.Never:
					if ( this.errorImageBlinkTimer != null )
					{
						this.errorImageBlinkTimer.Enabled = false;
						this.errorImageBlinkTimer.Tick -= new EventHandler( this.OnErrorImageBlinkTimerTick );
						this.errorImageBlinkTimer.Dispose();
						this.errorImageBlinkTimer = null;
					}

					// Ensure that the errors are visible when the timer is disabled.
					//
					Dictionary<Control, ValidationSettings> controls = this.Controls;
					foreach ( KeyValuePair<Control, ValidationSettings> kvp in controls )
						kvp.Value.SetErrorImageVisibility( true );

					break;
			}
		} 

		#endregion OnErrorImageBlinkPropertyChanged

		#region OnErrorImageBlinkTimerTick

		/// <summary>
		/// Each tick flips the error image visibility of every tracked settings object, so with a
		/// rate of 500 images show for 500 and hide for 500 alternately.
		/// </summary>
		private void OnErrorImageBlinkTimerTick( object sender, EventArgs e )
		{
			Dictionary<Control, ValidationSettings> controls = this.Controls;
			foreach ( KeyValuePair<Control, ValidationSettings> kvp in controls )
                kvp.Value.ToggleErrorImageVisibility();
        }
        #endregion ErrorImageBlinkTimerTick

		#endregion //Methods
	}
}
