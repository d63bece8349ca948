// Stand-in for the missing rest of the control library: a design-time editor that picks a value from a drop-down list.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Shared
{
	/// <summary>
	/// A design-time editor that shows the items a derived class lists in a drop-down list box and
	/// gives back the value the derived class makes of the picked item.
	/// </summary>
	public abstract class UITypeEditorListBase : UITypeEditor
	{
		/// <summary>The items of the list; <paramref name="currentEntry"/> is set to the item to select first.</summary>
		protected abstract object[] GetListItems(ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry);

		/// <summary>The value for the picked item.</summary>
		protected abstract object ValidateEditItem(ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry);

		/// <summary>Edits in a drop-down.</summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>Shows the list and gives back the value of the picked item (the old value when none is picked).</summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			object current = null;
			object[] items = this.GetListItems(context, provider, value, ref current);
			if (service == null || items == null)
				return value;
			using (ListBox list = new ListBox())
			{
				list.BorderStyle = BorderStyle.None;
				list.Items.AddRange(items);
				if (current != null)
					list.SelectedItem = current;
				list.Click += delegate { service.CloseDropDown(); };
				service.DropDownControl(list);
				if (list.SelectedItem == null)
					return value;
				return this.ValidateEditItem(context, provider, value, list.SelectedItem);
			}
		}
	}
}
