using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// TreeNodeEditor class that implements UITypeEditor.
	/// </summary>
	public class TreeNodeEditor : System.Drawing.Design.UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;			
		/// <summary>
		/// Called to get edit style using this type editor.
		/// </summary>
		/// <param name="context">Type Descriptor context</param>
		/// <returns>Returns a modal property edit style.</returns>
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}
		//
		/// <summary>
		/// Called to edit the nodes collection.
		/// </summary>
		/// <param name="context">Type Descriptor context</param>
		/// <param name="provider">The service provider</param>
		/// <param name="value">The nodes collection being edited</param>
		/// <returns>The edited value.</returns>
		public override object EditValue(
			System.ComponentModel.ITypeDescriptorContext context, 
			System.IServiceProvider provider, 
			object value)
		{
			TreeNodesCollection nodes = value as TreeNodesCollection;

			if ( nodes == null )
				return value;

			// Nodes can't be edited at design time once bound descendants exist. Showing a message
			// and returning the value unchanged leaves the collection untouched.
			if (nodes.Control.BoundRootDescendantCount > 0 )
			{
				IUIService uis = provider==null ? null : provider.GetService( typeof(IUIService) ) as IUIService;
				// The designer's dialog owner is preferred. The tree control is used when no UI
				// service is available.
				System.Windows.Forms.IWin32Window iw = uis != null ? uis.GetDialogOwnerWindow() : nodes.Control;
#pragma warning disable 618
				Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( iw, SR.GetString( "NodesCollectionEditor_CannotModifyNodes" ), "Infragistics UltraWinTree", System.Windows.Forms.MessageBoxButtons.OK );
#pragma warning restore 618
				return value;
			}
			
			// Past this point a provider is required, because GetService is called on it without a
			// null check.
			edSvc = (IWindowsFormsEditorService)provider.GetService( typeof(IWindowsFormsEditorService) );
			NodePropertyEditor editorNode = new NodePropertyEditor( ((TreeNodesCollection)value).Control );

			edSvc.ShowDialog(editorNode);

			// The editor works on the control's nodes directly, so the same collection instance is
			// returned.
			editorNode.Dispose();

			// Always return the value.  If the value was unchanged
			// we're still assured that the appropriate types
			// are returned.                   
			return value;
		}

	}    
}
