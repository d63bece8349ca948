// Stand-in for the missing rest of the control library: shared helpers of the controls (timers, capture, focus, sorting).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Shared helpers of the controls: timers, mouse capture, focus, forms, drawing objects and a stable sort.</summary>
	public static class Utilities
	{
		/// <summary>Depth of timer Enabled changes in progress.</summary>
		internal static int inWinTimerSetEnabled;

		/// <summary>True if the tabs run down the left or right side.</summary>
		public static bool IsVerticalTabOrientation(Infragistics.Win.UltraWinTabs.TabOrientation orientation)
		{
			switch (orientation)
			{
				case Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop:
				case Infragistics.Win.UltraWinTabs.TabOrientation.LeftBottom:
				case Infragistics.Win.UltraWinTabs.TabOrientation.RightTop:
				case Infragistics.Win.UltraWinTabs.TabOrientation.RightBottom:
					return true;
			}
			return false;
		}

		/// <summary>True if asserting permissions is possible (always, here).</summary>
		public static bool CanAssert { get { return true; } }

		/// <summary>True if the system uses a high contrast scheme.</summary>
		public static bool IsHighContrast { get { return SystemInformation.HighContrast; } }

		/// <summary>A new stopped timer.</summary>
		public static Timer CreateTimer()
		{
			return new Timer();
		}

		/// <summary>The target of a weak reference, or null.</summary>
		public static object GetWeakReferenceTarget(WeakReference reference)
		{
			return reference != null && reference.IsAlive ? reference.Target : null;
		}

		/// <summary>Sets or releases mouse capture on a control.</summary>
		public static void SetControlCapture(Control control, bool capture)
		{
			if (control != null && !control.IsDisposed)
				control.Capture = capture;
		}

		/// <summary>A new pen of the color; the caller disposes it.</summary>
		public static Pen CreatePen(Color color) { return new Pen(color); }

		/// <summary>A new solid brush of the color; the caller disposes it.</summary>
		public static SolidBrush CreateSolidBrush(Color color) { return new SolidBrush(color); }

		/// <summary>The parent of a control.</summary>
		public static Control GetParent(Control control) { return control != null ? control.Parent : null; }

		/// <summary>The form of a control.</summary>
		public static Form FindForm(Control control) { return control != null ? control.FindForm() : null; }

		/// <summary>The MDI parent of a form, or null.</summary>
		public static Form GetMdiParent(Form form) { return form != null ? form.MdiParent : null; }

		/// <summary>Gives a control focus; false if it could not take it.</summary>
		public static bool FocusControl(Control control) { return control != null && control.CanFocus && control.Focus(); }

		/// <summary>Sets the active control of a container.</summary>
		public static void SetActiveControl(ContainerControl container, Control control)
		{
			if (container != null)
			{
				try { container.ActiveControl = control; }
				catch (ArgumentException) { }
			}
		}

		/// <summary>Sets the active control of a form.</summary>
		public static void SetActiveControl(Control container, Control control)
		{
			SetActiveControl(container as ContainerControl, control);
		}

		/// <summary>True if the control's form is the active form (or owned by it).</summary>
		public static bool IsActiveFormRelated(Control control)
		{
			return IsActiveFormRelated(control, false);
		}

		/// <summary>True if the control's form is the active form (or owned by it).</summary>
		public static bool IsActiveFormRelated(Control control, bool checkOwnedForms)
		{
			Form form = control != null ? control.FindForm() : null;
			Form active = Form.ActiveForm;
			if (form == null || active == null)
				return false;
			for (Form f = active; f != null; f = f.Owner ?? f.MdiParent)
			{
				if (f == form)
					return true;
			}
			return form.MdiParent != null && form.MdiParent == active;
		}

		/// <summary>True if the form or one of the floating windows is active.</summary>
		public static bool IsFormOrOwnedFormActive(Form form, IEnumerable ownedForms)
		{
			Form active = Form.ActiveForm;
			if (active == null)
				return false;
			if (active == form)
				return true;
			if (ownedForms != null)
				foreach (object o in ownedForms)
					if (o == active)
						return true;
			return false;
		}

		/// <summary>True if the active control is inside the container.</summary>
		public static bool IsActiveControlInContainer(Control container)
		{
			return container != null && container.ContainsFocus;
		}

		/// <summary>Moves focus to the owner control if the container held it.</summary>
		public static void SetFocusToOwnerIfActive(Control owner, Control container, bool wasActive)
		{
			if (wasActive && owner != null)
				FocusControl(owner);
		}

		/// <summary>Makes sure a container's active control is not inside the control.</summary>
		public static void CorrectActiveControl(Control control)
		{
			ContainerControl container = control != null ? control.GetContainerControl() as ContainerControl : null;
			if (container != null && container.ActiveControl != null && control.Contains(container.ActiveControl))
				SetActiveControl(container, null);
		}

		/// <summary>A copy of the screen area, or null if the screen cannot be read.</summary>
		public static Bitmap CaptureScreen(Rectangle rect)
		{
			try
			{
				Bitmap bitmap = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
				using (Graphics g = Graphics.FromImage(bitmap))
					g.CopyFromScreen(rect.Location, Point.Empty, bitmap.Size);
				return bitmap;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>The screen that holds most of the rectangle.</summary>
		public static Screen ScreenFromRectangle(Rectangle rect) { return Screen.FromRectangle(rect); }

		/// <summary>The timer interval for drag scrolling: faster the further the mouse is out.</summary>
		public static int DragScrollTimerIntervalFromDelta(int delta, int extent)
		{
			delta = Math.Abs(delta);
			int interval = 200 - (extent > 0 ? 200 * delta / Math.Max(1, extent / 4) : delta * 10);
			return Math.Max(10, Math.Min(200, interval));
		}

		/// <summary>The timer interval for drag scrolling between bounds: shorter the further the mouse is out.</summary>
		public static int DragScrollTimerIntervalFromDelta(int delta, int extent, int minInterval, int maxInterval)
		{
			delta = Math.Abs(delta);
			int range = Math.Max(0, maxInterval - minInterval);
			int interval = maxInterval - (extent > 0 ? range * Math.Min(delta, extent / 4) / Math.Max(1, extent / 4) : delta * 10);
			return Math.Max(minInterval, Math.Min(maxInterval, interval));
		}

		/// <summary>The character after the first single ampersand, or 0.</summary>
		public static char GetFirstMnemonicChar(string text)
		{
			if (text == null)
				return '\0';
			for (int i = 0; i < text.Length - 1; i++)
			{
				if (text[i] == '&')
				{
					if (text[i + 1] != '&')
						return char.ToUpper(text[i + 1]);
					i++;
				}
			}
			return '\0';
		}

		/// <summary>The characters of the text.</summary>
		public static char[] GetUnicodeSafeCharArray(string text) { return (text ?? string.Empty).ToCharArray(); }

		/// <summary>True if the type is Nullable&lt;T&gt;.</summary>
		public static bool IsNullableType(Type type) { return type != null && Nullable.GetUnderlyingType(type) != null; }

		/// <summary>The type under Nullable&lt;T&gt;, or the type.</summary>
		public static Type GetUnderlyingType(Type type) { return type == null ? null : (Nullable.GetUnderlyingType(type) ?? type); }

		/// <summary>Sorts the list stably (merge sort) with the comparer.</summary>
		public static void SortMerge(IList list, IComparer comparer)
		{
			if (list == null || list.Count < 2)
				return;
			object[] items = new object[list.Count];
			list.CopyTo(items, 0);
			object[] buffer = new object[items.Length];
			MergeSort(items, buffer, 0, items.Length, comparer);
			for (int i = 0; i < items.Length; i++)
				list[i] = items[i];
		}

		/// <summary>Sorts the array stably (merge sort) with the comparer.</summary>
		public static void SortMerge(object[] array, IComparer comparer)
		{
			if (array == null || array.Length < 2)
				return;
			MergeSort(array, new object[array.Length], 0, array.Length, comparer);
		}

		/// <summary>Sorts the list stably with the comparer.</summary>
		public static void SortMergeGeneric<T>(List<T> list, IComparer<T> comparer)
		{
			if (list == null || list.Count < 2)
				return;
			List<KeyValuePair<int, T>> indexed = new List<KeyValuePair<int, T>>();
			for (int i = 0; i < list.Count; i++)
				indexed.Add(new KeyValuePair<int, T>(i, list[i]));
			indexed.Sort((a, b) => { int c = comparer.Compare(a.Value, b.Value); return c != 0 ? c : a.Key.CompareTo(b.Key); });
			for (int i = 0; i < list.Count; i++)
				list[i] = indexed[i].Value;
		}

		private static void MergeSort(object[] items, object[] buffer, int start, int end, IComparer comparer)
		{
			if (end - start < 2)
				return;
			int mid = (start + end) / 2;
			MergeSort(items, buffer, start, mid, comparer);
			MergeSort(items, buffer, mid, end, comparer);
			int i = start, j = mid, k = start;
			while (i < mid && j < end)
				buffer[k++] = comparer.Compare(items[j], items[i]) < 0 ? items[j++] : items[i++];
			while (i < mid) buffer[k++] = items[i++];
			while (j < end) buffer[k++] = items[j++];
			Array.Copy(buffer, start, items, start, end - start);
		}
	}
}
