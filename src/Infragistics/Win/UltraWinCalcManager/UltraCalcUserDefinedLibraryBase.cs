/*
 * Toolbox component base for user-defined function libraries. Assigning CalcManager registers the
 * assembly of the derived class with the manager. Only a concrete UltraCalcManager is registered
 * and watched. The component unsubscribes from the old manager's Disposed event before switching,
 * and drops its reference when the manager is disposed.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.CalcEngine;

#endregion // Using directives

namespace Infragistics.Win.UltraWinCalcManager
{
    [ToolboxBitmap(typeof(UltraCalcManager), "ToolboxBitmaps.CLR2.UltraCalcUserDefinedLibraryBase.bmp")]
    [ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Allow)]
    public abstract class UltraCalcUserDefinedLibraryBase : Component
    {
        // Fields
        private IUltraCalcManager calcManager;

        protected UltraCalcUserDefinedLibraryBase()
        {
        }


        // Properties
        [Browsable(false)]
        [DefaultValue((string) null)]
        public IUltraCalcManager CalcManager
        {
            get { return calcManager; }
            set
            {
                // Assigning the same manager again does nothing, so this path does not register
                // the assembly twice.
                if (calcManager != value)
                {
                    if (ConcreteCalcManager != null)
                    {
                        ConcreteCalcManager.Disposed -= new EventHandler(OnCalcManagerDisposed);
                    }
                    calcManager = value;
                    if (ConcreteCalcManager != null)
                    {
                        // GetType returns the runtime type, so the assembly of the derived library
                        // class is registered, not the one declaring this base.
                        ConcreteCalcManager.RegisterUserDefinedFunctionLibrary(base.GetType().Assembly);
                        ConcreteCalcManager.Disposed += new EventHandler(OnCalcManagerDisposed);
                    }
                }
            }
        }
        private UltraCalcManager ConcreteCalcManager
        {
            get { return calcManager as UltraCalcManager; }
        }


        // Implementation
        private void OnCalcManagerDisposed(object sender, EventArgs e)
        {
            // Clearing the field directly bypasses the setter, so no registration or subscription
            // happens on disposal.
            if (ConcreteCalcManager != null)
            {
                ConcreteCalcManager.Disposed -= new EventHandler(OnCalcManagerDisposed);
                calcManager = null;
            }
        }
    }
}
