// Stand-in for the missing rest of the control library: a validator that checks the values of editors.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A validator that checks the values of editors and gives invalid values an error appearance.</summary>
	public interface IUltraValidator
	{
		/// <summary>True if the element's value should be validated; gives the control validated and whether a grid made it.</summary>
		bool ShouldValidate(EmbeddableUIElementBase embeddableElement, out Control control, out bool createdByDataGrid);

		/// <summary>True if the value is valid for the control.</summary>
		bool IsValueValid(Control control, object value, bool createdByDataGrid);

		/// <summary>Resolves the appearance of an invalid value.</summary>
		void ResolveErrorAppearance(Control control, bool createdByDataGrid, EmbeddableUIElementBase embeddableElement, ref AppearanceData appearance, ref AppearancePropFlags requestedProps);
	}
}
