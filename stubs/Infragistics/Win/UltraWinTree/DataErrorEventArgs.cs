// Stand-in for the missing rest of the control library: a cell value of a node that could not be stored.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>A cell value of a node that could not be stored (a bad value or an exception of the bound list).</summary>
	public class DataErrorEventArgs : EventArgs
	{
		/// <summary>Creates the args for an exception of the bound list.</summary>
		public DataErrorEventArgs(UltraTreeNode node, UltraTreeNodeColumn column, Exception exception, object value)
			: this(node, column, exception, value, exception != null ? exception.Message : string.Empty, true)
		{
		}

		/// <summary>Creates the args with the error text; fromBoundList tells whether the bound list refused the value.</summary>
		public DataErrorEventArgs(UltraTreeNode node, UltraTreeNodeColumn column, Exception exception, object value, string errorText, bool fromBoundList)
		{
			this.Node = node;
			this.Column = column;
			this.Exception = exception;
			this.Value = value;
			this.ErrorText = errorText;
			this.FromBoundList = fromBoundList;
			this.DisplayMessageBox = true;
		}

		/// <summary>Whether the bound list refused the value (rather than the column's data type).</summary>
		public bool FromBoundList { get; private set; }

		/// <summary>The node.</summary>
		public UltraTreeNode Node { get; private set; }

		/// <summary>The column of the cell, or null.</summary>
		public UltraTreeNodeColumn Column { get; private set; }

		/// <summary>The exception, or null.</summary>
		public Exception Exception { get; private set; }

		/// <summary>The value that was refused.</summary>
		public object Value { get; private set; }

		/// <summary>The text of the error; a handler may change it.</summary>
		public string ErrorText { get; set; }

		/// <summary>Whether the tree shows the error in a message box; a handler may turn it off.</summary>
		public bool DisplayMessageBox { get; set; }

		/// <summary>The error text, or the exception's message when none is set.</summary>
		internal string ErrorTextResolved
		{
			get { return !string.IsNullOrEmpty(this.ErrorText) ? this.ErrorText : this.Exception != null ? this.Exception.Message : string.Empty; }
		}
	}
}
