// Stand-in for the missing rest of the control library: the settings of a tree column that decide how its cells behave.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The settings of a tree column that decide how its cells sort, show an empty value, edit and activate.</summary>
	public class UltraTreeNodeColumnSettings
	{
		private readonly UltraTreeNodeColumn column;
		private EmbeddableEditorBase editor;

		internal UltraTreeNodeColumnSettings(UltraTreeNodeColumn column) { this.column = column; }

		/// <summary>How the nodes sort by the column.</summary>
		public SortType SortType { get; set; } = SortType.None;

		/// <summary>The text shown for an empty value.</summary>
		public string NullText { get; set; } = string.Empty;

		/// <summary>Whether the column's cells may be edited.</summary>
		public AllowCellEdit AllowCellEdit { get; set; }

		/// <summary>The editor of the column's cells.</summary>
		public EmbeddableEditorBase Editor { get { return this.editor; } set { this.editor = value; } }

		/// <summary>The editor that shows and edits a cell: the column's own, else a text editor.</summary>
		internal EmbeddableEditorBase GetEditor(UltraTreeNodeCell cell)
		{
			return this.editor ?? (this.editor = new EditorWithText());
		}

		private AllowCellEdit AllowCellEditResolved(UltraTreeNode node)
		{
			if (this.AllowCellEdit != AllowCellEdit.Default)
				return this.AllowCellEdit;
			return node != null ? node.AllowCellEdit : AllowCellEdit.Default;
		}

		/// <summary>Whether a node's cell of this column may go into edit mode.</summary>
		internal bool CanCellEnterEditMode(UltraTreeNode node)
		{
			AllowCellEdit allow = this.AllowCellEditResolved(node);
			return allow != AllowCellEdit.Disabled && allow != AllowCellEdit.ActivateOnly && this.IsCellEnabled(node);
		}

		/// <summary>Whether edits of a node's cell of this column are not kept.</summary>
		internal bool IsCellReadOnly(UltraTreeNode node) { return this.AllowCellEditResolved(node) == AllowCellEdit.ReadOnly; }

		/// <summary>Whether a node's cell of this column is enabled.</summary>
		internal bool IsCellEnabled(UltraTreeNode node) { return node == null || node.EnabledResolved; }

		/// <summary>Whether a node's cell of this column may become the active cell.</summary>
		internal bool CanActivateCell(UltraTreeNode node) { return this.AllowCellEditResolved(node) != AllowCellEdit.Disabled && this.IsCellEnabled(node); }
	}
}
