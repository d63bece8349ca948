using System;

using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.SupportDialogs.Glyphs.Design
{
	#region GlyphInfoUITypeEditorBase

	/// <summary>
	/// Used to define the UITypeEditor used by the <see cref="CheckBoxGlyphInfo"/> 
	/// and <see cref="RadioButtonGlyphInfo"/> Appearance properties of the form <see cref="GlyphInfoEditorForm"/>.
	/// </summary>
	public abstract class GlyphInfoUITypeEditorBase : UITypeEditor
	{
		#region Private Members

		/// <summary>
		/// Static, so the load attempt happens once per process across every editor instance and
		/// both glyph editor types.
		/// </summary>
		private static bool styleLibraryAlreadyLoaded;

		#endregion //Private Members

		#region Public Methods

		#region GetEditStyle

		/// <summary>
		/// Returns the preferred editing style.
		/// </summary>
		/// <param name="context">ITypeDescriptorContext</param>
		/// <returns>UITypeEditorEditStyle.Modal style</returns>
		public override UITypeEditorEditStyle GetEditStyle(
			ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		#endregion //GetEditStyle

		#region EditValue

		/// <summary>
		/// Modifies the current value.
		/// </summary>
		/// <param name="context">ITypeDescriptorContext</param>
		/// <param name="provider">IServiceProvider</param>
		/// <param name="value">GlyphInfoBase</param>
		/// <returns>GlyphInfoBase</returns>
		public override object EditValue(
			ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a provider or editor service no dialog is shown and the incoming value is
			// returned as is.
			if (provider != null)
			{
				IWindowsFormsEditorService editorService =
						provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				if (editorService != null)
				{
					// Runs before the form is built so the designer style library is in place when
					// the dialog first paints.
					this.VerifyLoadStyleLibrary(provider);

					// A value that is not a GlyphInfoBase is passed as null.
					GlyphInfoEditorForm form = new GlyphInfoEditorForm(
																		this.GlyphType,
																		value as GlyphInfoBase);

					// Only OK replaces the value; cancelling returns the original object
					// unchanged.
					if (editorService.ShowDialog(form) == System.Windows.Forms.DialogResult.OK)
						value = form.GlyphInfo;
				}
			}

			return value;
		}

		#endregion //EditValue

		#endregion //Public Methods

		#region Private Methods

		#region VerifyLoadStyleLibrary

		private void VerifyLoadStyleLibrary(IServiceProvider provider)
		{
			// Only want to try and load the styleMananger once for this editor.
			if (styleLibraryAlreadyLoaded)
				return;

			try
			{
				// Verify this is design-mode. To load the Style Library that the designer server uses.
				if (this.GetIsDesignMode(provider))
				{
					// Load the style library.
					System.Reflection.Assembly thisAssembly = this.GetType().Assembly;
					// The returned names are discarded; the call has no effect on the load below.
					thisAssembly.GetManifestResourceNames();
					
					string schemaFileName = "Infragistics.Win.SupportDialogs.Style_Libraries.DesignerStyleLibrary.isl";

					// The resource name must match the embedded resource exactly; a missing one
					// yields a null stream, and whatever Load then throws is swallowed.
					StyleManager.Load(thisAssembly.GetManifestResourceStream(schemaFileName),
										true,
										"InfragisticsDesignerStyleLibrary");

				}
			}
			catch
			{
				// Swallow any exceptions, since this won't be the default style library used.
			}
			finally
			{
				// Set in finally so a failed or skipped load (not design mode) is never retried.
				styleLibraryAlreadyLoaded = true;
			}
		}

		/// <summary>
		/// A site's DesignMode flag wins; without a site, the presence of a designer host alone
		/// counts as design mode.
		/// </summary>
		private bool GetIsDesignMode(IServiceProvider provider)
		{
			ISite propSite = provider.GetService(typeof(ISite)) as ISite;
			if (propSite != null)
				return propSite.DesignMode;

			System.ComponentModel.Design.IDesignerHost designerHost = provider.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
			if (designerHost != null)
				return true;

			return false;
		}

		#endregion //VerifyLoadStyleLibrary

		#endregion //Private Methods

		#region Public Properties

		/// <summary>
		/// Gets the type of glyph to edit.
		/// </summary>
		public abstract GlyphType GlyphType 
		{
			get;
		}

		#endregion //Public Properties

	}

	#endregion //GlyphInfoUITypeEditorBase
}
