// Stand-in for the missing rest of the control library: a column of tree nodes.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>A column of tree nodes (the tree here shows no columns).</summary>
	public class UltraTreeNodeColumn : KeyedSubObjectBase
	{
		/// <summary>Creates a column with a key.</summary>
		public UltraTreeNodeColumn(string key) : base(key) { }

		/// <summary>The type of the column's values.</summary>
		public System.Type DataType { get; set; }

		/// <summary>Whether the column holds child lists (a chaptered column) rather than values.</summary>
		public bool IsChaptered { get; set; }

		internal UltraTreeColumnSet columnSet;
		private UltraTreeNodeColumnSettings settings;
		private EmbeddableEditorOwnerBase editorOwner;

		/// <summary>The column set that holds the column.</summary>
		public UltraTreeColumnSet ColumnSet { get { return this.columnSet; } }

		/// <summary>The position of the column in its column set, or -1.</summary>
		public int Index { get { return this.columnSet == null ? -1 : this.columnSet.Columns.IndexOf(this); } }

		/// <summary>What an empty value of the column is stored as.</summary>
		public Nullable Nullable { get; set; }

		/// <summary>The key of the data column this column shows, when it differs from its own key.</summary>
		public string MapToColumn { get; set; }

		/// <summary>The settings that decide how the column's cells behave.</summary>
		public UltraTreeNodeColumnSettings SettingsResolved { get { return this.settings ?? (this.settings = new UltraTreeNodeColumnSettings(this)); } }

		/// <summary>Whether the column shows the node's text and expansion indicator (its set's node text column).</summary>
		internal bool IsExpansionIndicatorColumn { get { return this.columnSet != null && this.columnSet.NodeTextColumnIndex == this.Index; } }

		/// <summary>Whether a node's empty value of the column is stored as DBNull (the cell is bound to a list).</summary>
		internal bool IsNullable(UltraTreeNode node) { return node != null && node.IsBound(this); }

		/// <summary>The owner that gives the editor of the column's cells its settings.</summary>
		internal EmbeddableEditorOwnerBase EditorOwner { get { return this.editorOwner ?? (this.editorOwner = new ColumnEditorOwner()); } }

		/// <summary>The value converted to the column's data type for a node; null, with the error, when it does not convert.</summary>
		internal object ConvertValueToDataType(UltraTreeNode node, object value, out string errorText)
		{
			errorText = string.Empty;
			if (value == null || value is System.DBNull)
				return System.DBNull.Value;
			System.Type type = node != null ? node.GetDataType(this) : this.DataType;
			if (type == null || type.IsInstanceOfType(value))
				return value;
			try
			{
				System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
				if (converter.CanConvertFrom(value.GetType()))
					return converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value);
				return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
			}
			catch (System.Exception ex)
			{
				errorText = ex.Message;
				return null;
			}
		}

		/// <summary>The editor owner of a column's cells: the defaults of an owner.</summary>
		private sealed class ColumnEditorOwner : EmbeddableEditorOwnerBase
		{
		}
	}
}
