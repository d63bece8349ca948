using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Infragistics.Win.CalcEngine;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
	#region FormulaUITypeEditor

	/// <summary>
	/// Formula property UI type editor that invokes the FormulaBuilder dialog.
	/// </summary>
	public class FormulaUITypeEditor : System.Drawing.Design.UITypeEditor
	{
		#region Private Vars

		internal static readonly string DESIGNER_REG_KEY = @"Software\Infragistics\UltraWinCalcManager\DesignerDialog";

		internal IFormulaBuilderInfo designInfo;
		internal IFormulaProvider formulaProvider;

		internal FormulaBuilderDialog formulaBuilder;

		#endregion //Private Vars	
    
		#region Ctor

		/// <summary>
		/// Creates a FormulaUITypeEditor instance
		/// </summary>
		public FormulaUITypeEditor()
		{
		}

		#endregion // Ctor

		#region Internal Methods

		#region Operands

		#region Treeview

		internal static TreeStateManager formulaBuilderOperandsTreeStateManager = null;
		internal static TreeStateManager formulaBuilderFunctionTreeStateManager = null;
		internal static TreeStateManager functionBuilderOperandsTreeStateManager = null;

		internal static void PopulateOperandsTree(UltraTree tree, IFormulaBuilderInfo designInfo, IFormulaProvider formulaProvider, AliasManager aliasManager)
		{
			ReferenceNode[] operands = aliasManager.refTree;

			// The root level sorts case-insensitively, while deeper levels use the case-sensitive
			// ascending sort from Override.
			tree.NodeLevelOverrides[0].Sort = SortType.AscendingCaseInsensitive;
			tree.Override.Sort = SortType.Ascending;
			tree.Override.SelectionType = SelectType.ExtendedAutoDrag;

			tree.Nodes.Clear();

			// The top node from the dialog provider is added before the alias manager's reference
			// tree.
			if (formulaProvider is IFormulaProviderEx)
			{
				ReferenceNode formulaDialogTopNode = ((IFormulaProviderEx)formulaProvider).FormulaDialogReferenceNode;

				if (formulaDialogTopNode != null)
				{
					AddOperandNode(tree, formulaDialogTopNode, formulaProvider, aliasManager);
				}
			}

			foreach (ReferenceNode operand in operands)
			{
				AddOperandNode(tree, operand, formulaProvider, aliasManager);
			}
		}

		/// <summary>
		/// There are two overloads, one taking the tree root and one taking a parent node, and
		/// their logic is identical. A change to one has to be mirrored in the other.
		/// </summary>
		internal static void AddOperandNode(UltraTree tree, ReferenceNode refNode, IFormulaProvider formulaProvider, AliasManager aliasManager)
		{
			if (aliasManager.IsExcluded(refNode))
				return;

			UltraTreeNode node = null;
			string displayName = GetReferenceDisplayName(refNode, aliasManager);

			ReferenceNode[] children;

			// For non-simple references, the text that is displayed is always the IUltraCalcReference object's 'ElementName'
			// so add it as a standard node
			if (refNode.IsDataReference && refNode.Reference != formulaProvider.Reference)
			{
				// For simple references, store this reference's relative name.
				string relativeReferenceName = GetRelativeReferenceName(formulaProvider.Reference, refNode.Reference);

				node = new ReferenceTreeNode(displayName, refNode.Reference, relativeReferenceName);
				tree.Nodes.Add(node);
			}
				// Just add the node if it contains a reference or there is at least one child reference that isn't
				// excluded by the alias manager.
			else if (refNode.Reference != null || !aliasManager.AreExcluded(refNode.ChildReferences))
			{
				node = tree.Nodes.Add("", displayName);
			}

			// If the node was not added because of the two previous conditions
			// then return.
			if (node == null)
				return;

			// Bold the node if it is a data reference and there is a reference for that node.
			if (refNode.IsDataReference && refNode.Reference != null)
				node.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;

			node.Override.NodeAppearance.Image = GetOperandNodeImage(refNode);

			// For nodes, add their children
			children = refNode.ChildReferences;
			// A node for the provider's own reference is grayed when it has children, so they stay
			// browsable. It is disabled when it is a leaf, so it cannot be picked.
			if (children != null && children.Length > 0)
			{
				// If this node is the Formula Provider's reference, make it gray
				if (refNode.Reference == formulaProvider.Reference)
					node.Override.NodeAppearance.ForeColor = System.Drawing.SystemColors.GrayText;

				foreach (ReferenceNode childReference in children)
				{
					AddOperandNode(node, childReference, formulaProvider, aliasManager);
				}
			}
				// For leaf nodes, disable them if they contain the Formula provider's reference.
			else
			{
				// If this node is the Formula Provider's reference, disable it.
				if (refNode.Reference == formulaProvider.Reference)
					node.Enabled = false;
			}
		}

		internal static void AddOperandNode(UltraTreeNode parentNode, ReferenceNode refNode, IFormulaProvider formulaProvider, AliasManager aliasManager)
		{
			if (aliasManager.IsExcluded(refNode))
				return;

			UltraTreeNode node = null;
			string displayName = GetReferenceDisplayName(refNode, aliasManager);

			ReferenceNode[] children;

			// For non-simple references, the text that is displayed is always the IUltraCalcReference object's 'ElementName'
			// so add it as a standard node
			if (refNode.IsDataReference && refNode.Reference != formulaProvider.Reference)
			{
				// For simple references, store this reference's relative name.
				string relativeReferenceName = GetRelativeReferenceName(formulaProvider.Reference, refNode.Reference);

				node = new ReferenceTreeNode(displayName, refNode.Reference, relativeReferenceName);
				parentNode.Nodes.Add(node);
			}
				// Just add the node if it contains a reference or there is at least one child reference that isn't
				// excluded by the alias manager.
			else if (refNode.Reference != null || !aliasManager.AreExcluded(refNode.ChildReferences))
			{
				node = parentNode.Nodes.Add("", displayName);
			}
				
			// If the node was not added because of the two previous conditions
			// then return.
			if (node == null)
				return;


			// Bold the node if it is a data reference and there is a reference for that node.
			if (refNode.IsDataReference && refNode.Reference != null)
				node.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;

			node.Override.NodeAppearance.Image = GetOperandNodeImage(refNode);

			// For nodes, add their children
			children = refNode.ChildReferences;
			if (children != null && children.Length > 0)
			{
				// If this node is the Formula Provider's reference, make it gray
				if (refNode.Reference == formulaProvider.Reference)
					node.Override.NodeAppearance.ForeColor = System.Drawing.SystemColors.GrayText;

				foreach (ReferenceNode childReference in children)
				{
					AddOperandNode(node, childReference, formulaProvider, aliasManager);
				}
			}
				// For leaf nodes, disable them if they contain the Formula provider's reference.
			else
			{
				// If this node is the Formula Provider's reference, disable it.
				if (refNode.Reference == formulaProvider.Reference)
					node.Enabled = false;
			}
		}

		internal static string GetReferenceDisplayName(ReferenceNode refNode, AliasManager aliasManager)
		{
			return refNode.DisplayNameResolved;
		}

		#endregion //Treeview

		#region Menu

		internal static int nextToolKey = 0;

		internal static void PopulateOperandsMenu(PopupMenuTool menu, IFormulaBuilderInfo designInfo, IFormulaProvider formulaProvider, AliasManager aliasManager)
		{
			// The counter is reset here only. Menus from an earlier population are cleared just
			// before, so their "Operand:" keys can be reused.
			nextToolKey = 0;
			ReferenceNode[] operands = aliasManager.refTree;

			menu.Tools.Clear();

			if (formulaProvider is IFormulaProviderEx)
			{
				ReferenceNode formulaDialogTopNode = ((IFormulaProviderEx)formulaProvider).FormulaDialogReferenceNode;
				if (formulaDialogTopNode != null)
				{
					AddOperandMenuItem(menu, formulaDialogTopNode, formulaProvider, aliasManager);
				}
			}

			foreach (ReferenceNode operand in operands)
			{
				AddOperandMenuItem(menu, operand, formulaProvider, aliasManager);
			}
		}

		internal static void AddOperandMenuItem(PopupMenuTool parentMenu, ReferenceNode refNode, IFormulaProvider formulaProvider, AliasManager aliasManager)
		{
			if (aliasManager.IsExcluded(refNode))
				return;

			ToolBase tool = null;
			// Keys come from one static counter shared with AddFunctionMenus, and they must be
			// unique within the toolbars manager's Tools collection. PopulateOperandsMenu resets
			// the counter to 0, so building the function menus without that reset keeps counting
			// upward.
			string toolKey = "Operand:" + nextToolKey;
			nextToolKey++;

			// Create a popup menu tool for parent operands and a button tool for child operands.
			if (refNode.ChildReferences != null && refNode.ChildReferences.Length > 0)
				tool = new PopupMenuTool(toolKey);
			else
			{
				// For the child operand, don't add a button tool if it doesn't contain a reference.
				if (!refNode.IsDataReference)
					return;

				tool = new ButtonTool(toolKey);
			}

			// Add the tool to the operator menu
			parentMenu.ToolbarsManager.Tools.Add(tool);

			// Set the caption from the operand node text.
			tool.SharedProps.Caption = refNode.DisplayNameResolved;

			// Add the menu to the operands menu
			parentMenu.Tools.AddTool(toolKey);

			// Set the tag for the reference so that it can be retrieved when the menu item is clicked.
			if (refNode.IsDataReference && refNode.Reference != null)
			{
				// Bold the node if it is a named reference
				tool.SharedProps.AppearancesSmall.Appearance.FontData.Bold = DefaultableBoolean.True;

				// Get the reference's relative name.
				string relativeReferenceName = GetRelativeReferenceName(formulaProvider.Reference, refNode.Reference);
				// The tag carries the name text that is inserted when the item is clicked. Items
				// that are not data references have no tag.
				tool.SharedProps.Tag = relativeReferenceName;
			}

			// Set the Default Image of the menu to the image from the Operand node.
			tool.SharedProps.AppearancesSmall.Appearance.Image = GetOperandNodeImage(refNode);

			// Disable the menu if it contains the Formula Provider reference.
			if (refNode.Reference == formulaProvider.Reference)
			{
				// A popup still has to open so its children stay reachable, so it is only grayed.
				// A leaf button for the provider's own reference is disabled instead.
				if (tool is PopupMenuTool)
					tool.SharedProps.AppearancesSmall.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
				else
					tool.SharedProps.Enabled = false;
			}

			// For parent menus, add it's child menu items.
			if (refNode.ChildReferences != null && refNode.ChildReferences.Length > 0)
			{
				foreach (ReferenceNode childReference in refNode.ChildReferences)
				{
					// This cast holds because the branch condition is the same one that created a
					// PopupMenuTool above.
					AddOperandMenuItem(((PopupMenuTool)tool), childReference, formulaProvider, aliasManager);
				}
			}
		}

		/// <summary>
		/// Images other than control toolbox bitmaps are index numbers into the image list of the
		/// tree or toolbar. Null means no image, including a control reference that has no context.
		/// </summary>
		private static object GetOperandNodeImage(ReferenceNode refNode)
		{
			switch (refNode.ReferenceNodeType)
			{
				case ReferenceNodeType.ControlReference:
					if (refNode.Reference == null || refNode.Reference.Context == null)
						return null;
					return GetToolboxBitmap(refNode.Reference.Context.GetType());

				case ReferenceNodeType.ReferenceParameter:
					return 1;

				case ReferenceNodeType.ReferenceParameterCollection:
					return 3;

				case ReferenceNodeType.NamedFormula:
					return 0;

				case ReferenceNodeType.Worksheet:
					return 2;

				case ReferenceNodeType.Workbook:
					return 5;

				case ReferenceNodeType.Context:
					return 4;

				default:
					return null;
			}
		}

		#endregion //Menu

		#region Shared

		private static bool IsReferenceSimple(IFormulaProvider formulaProvider)
		{
			// These are simple references:
			// NamedReference
			// CalcSettings
			return formulaProvider is NamedReference || formulaProvider is CalcSettings;
		}

		/// <summary>
		/// Gives the name that a formula on baseReference uses to reach relativeReference.
		/// Identical references give the element name, siblings give the relative's element name,
		/// and references with no shared leading tuple give the relative's unchanged absolute name.
		/// </summary>
		private static string GetRelativeReferenceName(IUltraCalcReference baseReference, IUltraCalcReference relativeReference)
		{
			if (baseReference == relativeReference)
				return baseReference.ElementName;

			string lowerBase = baseReference.AbsoluteName.ToLower();
			RefParser baseParser = new RefParser(lowerBase);

			string lowerRelative = relativeReference.AbsoluteName.ToLower();
			RefParser relativeParser = new RefParser(lowerRelative);

			// if the two references are siblings, just return the relative's element
			if (baseParser.TupleCount > 1 && relativeParser.TupleCount > 1 && baseReference.Parent == relativeReference.Parent)
				return relativeReference.ElementName;

			// Iterate through each tuple in both references.
			// Store the index of the last matching tuple.
			int maxTuple = Math.Min(baseParser.TupleCount, relativeParser.TupleCount);
			// A value of -1 means not even the first tuple matched. Matching stops at the first
			// differing tuple name, so only a common leading run counts.
			int matchIndex = -1;
			for (int i = 0; i < maxTuple; i++)
			{
				if (baseParser[i].Name != relativeParser[i].Name)
					break;

				matchIndex = i;
			}

			// If no match was found, return the relative reference's absolute name
			if (matchIndex == -1)
				return relativeReference.AbsoluteName;

			// Rebuild the beginning of the absolute name for each of the references.
			StringBuilder sb = new StringBuilder();
			// Each pass appends one shared leading segment of the base path, prefixed "//" for the
			// first and "/" after, so two matches give a prefix such as "//a/b". This prefix is
			// later stripped from both lowercased names.
			for (int i = 0; i <= matchIndex; i++)
			{
				if (i == 0)
					sb.Append("//");
				else
					sb.Append("/");

					sb.Append(baseParser[i]);
			}

			string qualifyingString = sb.ToString().ToLower();

			// Replace removes every occurrence of the prefix, not only a leading one, and both
			// names are already lowercased. The result is therefore always lowercase, except when
			// there is no match or the references are siblings.
			lowerBase = lowerBase.Replace(qualifyingString, string.Empty);
			if (lowerBase.StartsWith("/"))
				lowerBase = lowerBase.Substring(1);

			lowerRelative = lowerRelative.Replace(qualifyingString, string.Empty);
			if (lowerRelative.StartsWith("/"))
				lowerRelative = lowerRelative.Substring(1);

			sb.Length = 0;
			// One "../" is emitted per tuple left in the base after the shared prefix. For
			// example, a base with two leftover tuples and a relative remainder "c" gives
			// "../../c". An empty base remainder adds no "../".
			if (lowerBase.Length > 0)
			{
				baseParser = new RefParser(lowerBase);
				for (int i = 0; i < baseParser.TupleCount; i++)
					sb.Append("../");
			}

			sb.Append(lowerRelative);

			return sb.ToString();
		}

		/// <summary>
		/// Returns the default bitmap, saved within the service component's asssembly as a resource
		/// </summary>
		internal static Image GetToolboxBitmap(Type type)
		{
			Image toolboxImage = null;

			// When several attributes are present, the last one's image wins. The manifest
			// resource fallback is tried only when no attribute is found.
			object[] attributes = type.GetCustomAttributes(typeof(ToolboxBitmapAttribute), true); 
			if ( attributes != null && attributes.Length > 0)
			{
				foreach (ToolboxBitmapAttribute attribute in attributes)
					toolboxImage = attribute.GetImage(type);
			}
			else
			{
				string resourceName = type.FullName + ".bmp";
				Stream s = type.Assembly.GetManifestResourceStream(resourceName);
				if (s != null)
					toolboxImage = Image.FromStream(s);
			}

			if (toolboxImage == null)
				return null;

			// Set the background color of the custom control property browser entry
			// icon to transparent. Otherwise, the entry appears with the entire
			// background filled in as white which cause problems when the property
			// grid is not displaying its background as white.
			//
			if (toolboxImage is Bitmap)
			{
				((Bitmap)toolboxImage).MakeTransparent();
			}

			return toolboxImage;
		}

		#endregion //Shared

		#endregion //Operands

		#region Functions

		#region Treeview

		internal static readonly string FunctionAllCategoryName = Shared.SR.GetString("FunctionCategories_All");
		internal static readonly string FunctionUnassignedCategoryName = Shared.SR.GetString("FunctionCategories_Unassigned");

		internal static void PopulateFunctionsTree(UltraTree tree, IFormulaBuilderInfo designInfo, AliasManager aliasManager)
		{
			tree.Override.SelectionType = SelectType.ExtendedAutoDrag;
			tree.Override.Sort = SortType.Ascending;

			tree.Nodes.Clear();

			UltraCalcFunction[] allFunctions = designInfo.GetAllFunctions();
			// Category folders are created only when at least one function in them survives the
			// alias exclusions, so the tree never shows a category node with no function nodes.
			if (!aliasManager.AreExcluded(allFunctions))
			{
				// Add an "All" folder for all functions.
				UltraTreeNode allNode = tree.Nodes.Add("BIF:All", FunctionAllCategoryName);
				allNode.Override.NodeAppearance.Image = 0;
				AddFunctionNodes(allNode, allFunctions, aliasManager);
			}

			UltraCalcFunction[] unassignedFunctions = designInfo.GetUnassignedFunctions();
			if (unassignedFunctions.Length > 0 && !aliasManager.AreExcluded(unassignedFunctions))
			{
				// Add an "Unassigned" folder for all functions are not currently assigned to a category.
				UltraTreeNode unassignedNode = tree.Nodes.Add("BIF:Unassigned", FunctionUnassignedCategoryName);
				unassignedNode.Override.NodeAppearance.Image = 3;
				AddFunctionNodes(unassignedNode, unassignedFunctions, aliasManager);
			}

			foreach (string category in designInfo.GetUniqueFunctionCategories())
			{
				// Categories named like the built-in "All" or "Unassigned" folders are skipped.
				// Otherwise they would produce duplicate "BIF:" keys and folders.
				if (category == FunctionAllCategoryName || category == FunctionUnassignedCategoryName)
					continue;

				UltraCalcFunction[] functions = designInfo.GetFunctions(category);
				if (!aliasManager.AreExcluded(functions))
				{
					UltraTreeNode node = tree.Nodes.Add("BIF:" + category, category);
					node.Override.NodeAppearance.Image = 2;
					AddFunctionNodes(node, functions, aliasManager);
				}
			}
		}

		internal static void AddFunctionNodes(UltraTreeNode categoryNode, UltraCalcFunction[] functions, AliasManager aliasManager)
		{
			foreach (UltraCalcFunction function in functions)
			{
				if (aliasManager.IsExcluded(function))
					continue;

				// A null key lets functions share a category node and appear in several categories
				// without key collisions. The function object is stored in Tag for retrieval on
				// commit.
				UltraTreeNode funcNode = categoryNode.Nodes.Add((string)null, function.Name);
				funcNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;

				// Show the Infragistics icon for the UltraCalc Function. 
				// Show the Custom Icon for the Custom function.
				if (function.GetType().Assembly == typeof(UltraCalcManager).Assembly)
				{
					funcNode.Override.NodeAppearance.Image = 1;
				}
				else
				{
					funcNode.Override.NodeAppearance.Image = 4;
				}

				funcNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
				funcNode.Override.NodeDoubleClickAction = NodeDoubleClickAction.CommitValue;
				funcNode.Tag = function;
			}
		}

		#endregion //Treeview

		#region Menu

		internal static void PopulateFunctionsMenu(PopupMenuTool menu, IFormulaBuilderInfo designInfo, AliasManager aliasManager)
		{
			PopupMenuTool categoryMenu = null;

			// Clear the collection 
			menu.Tools.Clear();

			#region All Functions

			// Unlike the tree, the menu adds the "All" and "Unassigned" categories and every other
			// category even when the alias manager excludes all of their functions, which can
			// leave them empty.
			PopupMenuTool allMenu = new PopupMenuTool("BIF:All");
			allMenu.SharedProps.Caption = FunctionAllCategoryName;
			allMenu.SharedProps.AppearancesSmall.Appearance.Image = 0;
			menu.ToolbarsManager.Tools.Add(allMenu);
			menu.Tools.AddTool(allMenu.Key);

			AddFunctionMenus(allMenu, designInfo.GetAllFunctions(), aliasManager);

			#endregion //All Functions	

			#region Unassigned Functions

			UltraCalcFunction[] unassignedFunctions = designInfo.GetUnassignedFunctions();
			if (unassignedFunctions.Length > 0)
			{
				PopupMenuTool unassignedMenu = new PopupMenuTool("BIF:Unassigned");
				unassignedMenu.SharedProps.Caption = FunctionUnassignedCategoryName;
				unassignedMenu.SharedProps.AppearancesSmall.Appearance.Image = 3;
				menu.ToolbarsManager.Tools.Add(unassignedMenu);
				menu.Tools.AddTool(unassignedMenu.Key);

				AddFunctionMenus(unassignedMenu, unassignedFunctions, aliasManager);
			}

			#endregion // Unassigned Functions

			foreach (string category in designInfo.GetUniqueFunctionCategories())
			{
				if (category == FunctionAllCategoryName || category == FunctionUnassignedCategoryName)
					continue;

				categoryMenu = new PopupMenuTool("BIF:" + category);
				categoryMenu.SharedProps.Caption = category;
				categoryMenu.SharedProps.AppearancesSmall.Appearance.Image = 2;
				menu.ToolbarsManager.Tools.Add(categoryMenu);
				menu.Tools.AddTool(categoryMenu.Key);

				AddFunctionMenus(categoryMenu, designInfo.GetFunctions(category), aliasManager);
			}
		}

		internal static void AddFunctionMenus(PopupMenuTool categoryMenu, UltraCalcFunction[] functions, AliasManager aliasManager)
		{
			foreach (UltraCalcFunction function in functions)
			{
				if (aliasManager.IsExcluded(function))
					continue;

				// This uses the same static counter as the operand menu keys, so the keys continue
				// past the operand items and stay unique. If this ran without a prior
				// PopulateOperandsMenu, the counter would not restart.
				string toolKey = "Function:" + nextToolKey;
				nextToolKey++;

				ButtonTool buttonTool = new ButtonTool(toolKey);
				buttonTool.SharedProps.Caption = function.Name;
				buttonTool.SharedProps.AppearancesSmall.Appearance.FontData.Bold = DefaultableBoolean.True;
				// Show the Infragistics icon for the UltraCalc Function. 
				// Show the Custom Icon for the Custom function.
				if (function.GetType().Assembly == typeof(UltraCalcManager).Assembly)
				{
					buttonTool.SharedProps.AppearancesSmall.Appearance.Image = 1;
				}
				else
				{
					buttonTool.SharedProps.AppearancesSmall.Appearance.Image = 4;
				}

				categoryMenu.ToolbarsManager.Tools.Add(buttonTool);
				categoryMenu.Tools.AddTool(buttonTool.Key);
				buttonTool.SharedProps.Tag = function;
			}
		}

		#endregion //Menu

		#endregion //Functions

		#endregion //Internal Methods	
    
		#region Public Methods

		/// <summary>
		/// Modal edit
		/// </summary>
		/// <param name="context"></param>
		/// <returns>Modal</returns>
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Returns an instance of the FormulaBuilder dialog
		/// </summary>
		/// <param name="context">The ITypeDescriptorContext for the request</param>
		/// <param name="provider">Service Provider</param>
		/// <param name="value">The current formula</param>
		/// <returns>The new formula</returns>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			#region STEP 1 - init and validation

			// initial validity checks
			if (context == null || context.Instance == null)
				return null;

			// declare the service
			IWindowsFormsEditorService ewfs;

			// get the IFormulaProvider
			formulaProvider = context.Instance as IFormulaProvider;
			// throw an exception if we don't have one
			if (formulaProvider == null)
			{
				throw new NotSupportedException(Shared.SR.GetString("LE_Exception_1"));
			}

			// reject if still not exists
			if (formulaProvider.CalcManager == null)
			{
				throw new NotSupportedException(Shared.SR.GetString("LE_Exception_2"));
			}

			// get the info interface from the CalcManager to display the formula
			// elements (i.e. functions and references)
			designInfo = formulaProvider.CalcManager as IFormulaBuilderInfo;
			// This check repeats the CalcManager test instead of testing designInfo. A calc
			// manager that does not implement IFormulaBuilderInfo therefore leaves designInfo null
			// without throwing.
			if (formulaProvider.CalcManager == null)
			{
				throw new NotSupportedException(Shared.SR.GetString("LE_Exception_3"));
			}

			// get the existing formula
			string formula = formulaProvider.Formula;
			#endregion // STEP 1


			#region STEP 2 - create the dialog
			// create the dialog
			formulaBuilder = new FormulaBuilderDialog(formulaProvider, false);
			#endregion

			#region STEP 3 - show the dialog
			// get the edit service
			ewfs = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			// if we don't get one
			if (ewfs == null)
			{
				// return the value that was passed in
				return value;
			}

			// show the dialog and if OK the apply button was clicked
			if (ewfs.ShowDialog(formulaBuilder) == DialogResult.OK)
			{
				// return the new formula
				return formulaBuilder.Formula;
			}
			// otherwise
			else
			{
				// return the old formula
				return formula;
			}
			#endregion
		}
		#endregion //Public Methods
	}

	#endregion // FormulaUITypeEditor
}
