// Stand-in for the missing rest of the control library: applies an appearance's colours, font and image to a WinForms control or list item.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Applies the set colours, font and image of an appearance to the WinForms control (or list view
	/// item) that stands for a library control.
	/// </summary>
	internal static class ControlAppearance
	{
		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, Infragistics.Shared.SubObjectPropChangeEventHandler> handlers =
			new System.Runtime.CompilerServices.ConditionalWeakTable<object, Infragistics.Shared.SubObjectPropChangeEventHandler>();

		/// <summary>
		/// Makes an appearance the one of a control: applies it now and again whenever one of its
		/// properties changes (and stops following the previous one).
		/// </summary>
		public static void Bind(Control control, ref AppearanceBase field, AppearanceBase value)
		{
			Infragistics.Shared.SubObjectPropChangeEventHandler handler;
			if (field != null && handlers.TryGetValue(control, out handler))
				field.SubObjectPropChanged -= handler;
			handlers.Remove(control);
			field = value;
			if (value == null)
				return;
			handler = delegate { Apply(control, value); };
			value.SubObjectPropChanged += handler;
			handlers.Add(control, handler);
			Apply(control, value);
		}

		/// <summary>Applies an appearance to a control.</summary>
		public static void Apply(Control control, AppearanceBase appearance)
		{
			if (control == null || appearance == null)
				return;
			if (!appearance.BackColor.IsEmpty)
			{
				try { control.BackColor = appearance.BackColor; }
				catch (ArgumentException) { }
			}
			if (!appearance.ForeColor.IsEmpty)
				control.ForeColor = appearance.ForeColor;
			if (appearance.FontData != null && !appearance.FontData.IsEmpty)
				control.Font = appearance.FontData.CreateFont(control.Font);
			Image image = appearance.Image as Image;
			if (image != null)
			{
				ButtonBase button = control as ButtonBase;
				if (button != null)
				{
					button.Image = image;
					button.TextImageRelation = TextImageRelation.ImageBeforeText;
				}
				Label label = control as Label;
				if (label != null)
				{
					label.Image = image;
					label.ImageAlign = ContentAlignment.MiddleLeft;
				}
			}
		}

		/// <summary>Applies an appearance to a list view item.</summary>
		public static void ApplyToItem(ListViewItem item, AppearanceBase appearance)
		{
			if (item == null || appearance == null)
				return;
			if (!appearance.BackColor.IsEmpty)
				item.BackColor = appearance.BackColor;
			if (!appearance.ForeColor.IsEmpty)
				item.ForeColor = appearance.ForeColor;
			if (appearance.FontData != null && !appearance.FontData.IsEmpty)
				item.Font = appearance.FontData.CreateFont(item.ListView != null ? item.ListView.Font : Control.DefaultFont);
		}
	}
}
