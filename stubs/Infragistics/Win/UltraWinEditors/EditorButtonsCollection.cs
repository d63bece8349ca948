// Stand-in for the missing rest of the control library: the buttons at one side of an editor.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// The buttons at one side of an editor, by index or key.
	/// </summary>
	public class EditorButtonsCollection : IEnumerable
	{
		private readonly List<EditorButtonBase> list = new List<EditorButtonBase>();

		/// <summary>Raised when a button is added or removed.</summary>
		internal event EventHandler Changed;

		/// <summary>Gets the number of buttons.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>Gets the button at an index.</summary>
		public EditorButtonBase this[int index] { get { return this.list[index]; } }

		/// <summary>Gets the button with a key, or null.</summary>
		public EditorButtonBase this[string key]
		{
			get { return this.list.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)); }
		}

		/// <summary>Adds a button and returns its index.</summary>
		public int Add(EditorButtonBase button)
		{
			this.list.Add(button);
			this.OnChanged();
			return this.list.Count - 1;
		}

		/// <summary>Adds a push button with a key.</summary>
		public EditorButton Add(string key)
		{
			EditorButton button = new EditorButton(key);
			this.Add(button);
			return button;
		}

		/// <summary>Adds buttons.</summary>
		public void AddRange(EditorButtonBase[] buttons)
		{
			this.list.AddRange(buttons);
			this.OnChanged();
		}

		/// <summary>Removes a button.</summary>
		public void Remove(EditorButtonBase button)
		{
			if (this.list.Remove(button))
				this.OnChanged();
		}

		/// <summary>Removes all buttons.</summary>
		public void Clear()
		{
			this.list.Clear();
			this.OnChanged();
		}

		/// <summary>Whether a button with the key exists.</summary>
		public bool Exists(string key) { return this[key] != null; }

		/// <summary>Enumerates the buttons.</summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		private void OnChanged()
		{
			if (this.Changed != null)
				this.Changed(this, EventArgs.Empty);
		}
	}
}
