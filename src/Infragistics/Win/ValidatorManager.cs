using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// The ValidatorManager class keeps track of which IUltraValidator is associated with
    /// which control. Validators are registered and unregistered per control, and can be
    /// looked up from a control or from an embeddable element.
    ///
    /// MergeErrorAppearance asks the validator whether the element should be validated
    /// ('ShouldValidate') and whether its value is valid ('IsValueValid'); when the value
    /// is not valid the validator's error appearance is merged in.
    /// </summary>
	public static class ValidatorManager
    {
        /// <summary>
        /// Starts at 1 and is raised on every successful register or unregister, so a caller can
        /// cache validator lookups and refresh only when the value it saw has changed.
        /// </summary>
        public static int ValidatorListVersion { get { return validatorListVersion; } }
        private static int validatorListVersion = 1;

        static Dictionary<Control, IUltraValidator> validatorList = null;

        /// <summary>
        /// Property for accessing the list of known Validators
        /// </summary>
        private static Dictionary<Control, IUltraValidator> ValidatorList
        {
            get
            {
                // The null check happens outside the lock and is not repeated inside it, so two
                // threads arriving together can each create a dictionary and one of them is lost.
                if (validatorList == null)
                {
                    lock (typeof(ValidatorManager))
                    {
                        validatorList = new Dictionary<Control, IUltraValidator>(5);
                    }
                }
                return validatorList;
            }
        }

        /// <summary>
        /// Used to retrieve a validator instance from any of the associated control
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static IUltraValidator GetValidator(Control control)
        {
            // A null control returns null here; it never reaches the dictionary, whose lookups
            // throw on a null key.
            if ((control != null) && ValidatorList.ContainsKey(control))
                return ValidatorList[control];
            return null;
        }

		internal static IUltraValidator GetValidator(EmbeddableUIElementBase embeddableElement)
		{
			if (embeddableElement == null)
				return null;

			// The editor's default owner takes precedence over the element's own owner when
			// resolving the control.
			EmbeddableEditorBase editor = embeddableElement.Editor;
			EmbeddableEditorOwnerBase owner = editor != null ? editor.DefaultOwner : null;  

			if (owner == null)
				owner = embeddableElement.Owner;

			Control control = owner != null ? owner.GetControl(embeddableElement.OwnerContext) : null;

			if (control != null)
				return GetValidator(control);

			return null;
		}

        /// <summary>
        /// Registers a Validator and control, called from UI controls, to 
        /// have the Validator container validate the control's current value.
        /// 
        /// Validator must be an IUltraValidator, control must be derived from a windows control
        /// </summary>
        /// <param name="validator"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool RegisterValidator(IUltraValidator validator, Control control)
        {
            // Registering the same validator again is a no-op that returns true and leaves the
            // version unchanged; a different validator replaces the old one, which raises the
            // version twice.
            if (ValidatorList.ContainsKey(control))
            {
                if (ValidatorList[control] == validator)
                    return true;

                UnRegisterValidator(control);
            }
            
            try
            {
                lock (typeof(ValidatorManager))
                {
                    // Add throws on a null control or a key inserted concurrently; the catch below
                    // turns that into a false return without raising the version.
                    ValidatorList.Add(control, validator);
                }

                // bump the list version when registerring
                BumpValidatorListVersionNumber();

                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        ///unregister a validator with the specified control
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool UnRegisterValidator(Control control)
        {
            // Unregistering a control that was never registered counts as success and leaves the
            // version unchanged.
            if (!ValidatorList.ContainsKey(control))
                return true;

            try
            {
                lock (typeof(ValidatorManager))
                {
                    ValidatorList.Remove(control);
                }


                // bump the list version when unregistering
                BumpValidatorListVersionNumber();

                return true;
            }
            catch { }
            return false;
        }

        private static void BumpValidatorListVersionNumber()
        {
            lock (typeof(ValidatorManager))
            {
                validatorListVersion++;
            }
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static void MergeErrorAppearance(EmbeddableUIElementBase embeddableElement, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			EmbeddableEditorBase editor = embeddableElement != null ? embeddableElement.Editor : null;
			// Without an editor the element is not looked up at all, so the appearance stays
			// unchanged.
			IUltraValidator validator = editor != null ? ValidatorManager.GetValidator(embeddableElement) : null;

			if (validator != null)
			{
				Control controlParm = null;
				bool createdByDataGrid = false;
				if (validator.ShouldValidate(embeddableElement, out controlParm, out createdByDataGrid))
				{
					EmbeddableEditorOwnerBase owner = embeddableElement.Owner;
					object ownerContext = embeddableElement.OwnerContext;

					if (owner != null)
					{
						object controlValue = null;
						bool isValid = true;

						// While editing, the editor's current text is checked; if it cannot form a
						// value, no error appearance is merged at all, leaving that state to the
						// editor.
						if (embeddableElement.IsInEditMode)
						{
							isValid = editor.IsValid;
							controlValue = isValid ? editor.Value : null;
						}
						else
							controlValue = owner.GetValue(ownerContext);

						// Error appearance is applied only when the value parses but the validator
						// rejects it.
						if (isValid && !validator.IsValueValid(controlParm, controlValue, createdByDataGrid))
							validator.ResolveErrorAppearance(controlParm, createdByDataGrid, embeddableElement, ref appearance, ref requestedProps);
					}
				}
			}
		}
    }

}
