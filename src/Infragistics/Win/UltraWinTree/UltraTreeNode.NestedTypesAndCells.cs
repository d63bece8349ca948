using System;
using Infragistics.Shared;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Represents the node of a <see cref="UltraTree"/>
	/// </summary>
	public partial class UltraTreeNode : KeyedSubObjectBase, ISerializable, ICloneable, IComparable, ISelectableItem, IDeserializationCallback
	{
		/// <summary>
		/// Smallest size a node is given, 4 pixels wide by 16 high.
		/// </summary>
		internal static readonly Size MINIMUM_SIZE = new Size(4, 16);

		#region NodeTypeConverter

		

	/// <summary>
	/// Type converter that allows an <see cref="UltraTreeNode"/> to be created in code.
	/// </summary>
	public sealed class UltraTreeNodeTypeConverter : TypeConverter
		{
			// Need to override because our base implementation 
			// does not provide support for creating the nested 
			// classes in code - see the CanConvertTo implementation.
			//
			/// <summary>
			/// Gets a value indicating whether this converter can convert an object to another type.
			/// </summary>
			/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
			/// <param name="destinationType">A <see cref="System.Type"/> that represents the type you want to convert to.</param>
			/// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				// An InstanceDescriptor lets the designer serializer write the node out as a
				// parameterless constructor call in generated code.
				if ( destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) )
					return true;

				return base.CanConvertTo (context, destinationType);
			}

			/// <summary>
			/// Converts a given value object to another specified type.
			/// </summary>
			/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
			/// <param name="culture">A <see cref="System.Globalization.CultureInfo"/> that contains information about the current locale settings.</param>
			/// <param name="value">An <see cref="System.Object"/> to convert.</param>
			/// <param name="destinationType">The <see cref="System.Type"/> to convert the value parameter to.</param>
			/// <returns>An <see cref="System.Object"/> representing the converted value.</returns>
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if ( null == destinationType )
				{
					throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_17") );
				}

				if ( destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) &&
					value is UltraTreeNode )
				{
					// Only a public parameterless constructor is looked up. If the runtime type
					// has none, the base converter handles the conversion.
					ConstructorInfo ctor = value.GetType().GetConstructor(new Type[0]);
					if (ctor != null)
					{
						// The false argument marks the descriptor as incomplete, so the serializer
						// goes on to emit property assignments after the constructor call.
						return new InstanceDescriptor( ctor, new object[]{}, false );
					}
				}

				return base.ConvertTo (context, culture, value, destinationType);
			}

	}
		#endregion //NodeTypeConverter

		#region NodeAccessabilityObject

		/// <summary>
		/// Provide information about a specific <see cref="UltraTreeNode"/> to accessability clients.
		/// </summary>
		public class NodeAccessibleObject : AccessibleObjectWrapper
		{
			UltraTreeNode	node;

			/// <summary>
			/// Initializes a new <see cref="NodeAccessibleObject"/>
			/// </summary>
			/// <param name="node">The <see cref="UltraTreeNode"/> for which a NodeAccessibleObject is being created.</param>
			public NodeAccessibleObject( UltraTreeNode node )
			{
				if (node == null)
					throw new ArgumentNullException("node");

				this.node = node;
			}
			

			/// <summary>
			/// Retrieves the bounding rectangle for the accessible object.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					// A node that isn't laid out on screen has no element, so it reports empty
					// bounds. State then marks it Offscreen.
					UIElement element = node.UIElement;
					
					if ( null == element ) 
						return Rectangle.Empty;

					Control control = element.Control;

					if ( null == control ) 
						return Rectangle.Empty;

					// ClipRect is in client coordinates. Accessibility clients expect screen
					// coordinates.
					return control.RectangleToScreen( element.ClipRect );
				}
			}

	
			/// <summary>
			/// Gets a string that describes the default action of the accessible object.
			/// </summary>
			public override string DefaultAction
			{ 
				get 
				{
					// The default action is only offered when the node has more than one child
					// node. With one child or none it reports no action.
					if ( node.HasNodes && this.node.Nodes.Count > 1 )
					{
						if ( this.node.Expanded )
							return SR.GetString("DefaultAction_Collapse");
						else
							return SR.GetString("DefaultAction_Expand");
					}

					return null;
				}
			}


			/// <summary>
			/// Gets a string that describes the visual appearance of the specified object.
			/// </summary>
			public override string Description
			{
				get { return null; }
			}


			/// <summary>
			/// Performs the default action associated with the node.
			/// </summary>
			public override void DoDefaultAction()
			{
				// This uses the same child-count rule as DefaultAction, so the action never runs
				// when no action was reported.
				if ( node.HasNodes && this.node.Nodes.Count > 1 )
				{
					this.node.Expanded = !this.node.Expanded;
				}
			}


			/// <summary>
			/// Gets the node child at a given position.
			/// </summary>
			/// <param name="index">The node in the node collection to return the containing object for.</param>
			/// <returns>An accessible child object. </returns>
			/// <exception cref="System.ComponentModel.Win32Exception">An error occurred with the container. </exception>
			public override AccessibleObject GetChild(int index)
			{
				// Without columns, the only possible child is the in-place editor, at index 0, and
				// only while this node is active and editing.
				if(false == node.ShowColumnsResolved)
				{
					if (0 == index && node.IsActive && node.IsEditing)
						return node.EditorAccessibilityObject;

					return null;
				}

				UltraTreeColumnSet columnSet = this.node.DisplayColumnSetResolved;

				if (null == columnSet)
					return null;

				// Indexes past the visible column count give null rather than throwing.
				if (index >= columnSet.VisibleColumns.Count)
					return null;
				
				UltraTreeNodeColumn dataColumn = columnSet.VisibleColumns[index];
				// The accessible child for a column index is the cell in the visible column at
				// that position, so hidden columns are never exposed.
				return node.Cells[dataColumn].AccessibilityObject;
			}


			/// <summary>
			/// Gets the number of children belonging to the accessible object.
			/// </summary>
			/// <returns>The number of child objects. </returns>
			/// <exception cref="System.ComponentModel.Win32Exception">An error occurred with the container. </exception>
			public override int GetChildCount() 
			{
				if (false == node.ShowColumnsResolved)
					return 0;

				// This count matches GetChild only in column mode. In plain mode GetChild can
				// still return the editor at index 0 even though the count is 0.
				UltraTreeColumnSet columnSet = node.DisplayColumnSetResolved;

				if (null == columnSet)
					return 0;

				return columnSet.VisibleColumns.Count;
			}
	

			/// <summary>
			/// Receives the object that has the keyboard focus.
			/// </summary>
			/// <returns>An object of type <see cref="System.Windows.Forms.AccessibleObject"/> that represents the child object with the keyboard focus. </returns>
			/// <exception cref="System.ComponentModel.Win32Exception">An error occurred with the container. </exception>
			public override AccessibleObject GetFocused()
			{
				// Only the node that reports Focused in State, meaning the active node of a
				// focused control, can return a focused object.
				if ((State & AccessibleStates.Focused) != AccessibleStates.Focused)
					return null;
				
				if (node.IsEditing)
				{
					// While editing, focus within the editor takes precedence over the node
					// itself.
					AccessibleObject focused = node.EditorAccessibilityObject.GetFocused();

					if (focused != null)
						return focused;
				}

				return base.AccessibleObject;
			}


			/// <summary>
			/// Gets the control used for marshalling.
			/// </summary>
			/// <returns>The control where the accessible object is marshaled.</returns>
			protected override Control GetMarshallingControl()
			{
				return node.Control;
			}


			/// <summary>
			/// Receives the currently selected child.
			/// </summary>
			/// <returns>An object of type <see cref="System.Windows.Forms.AccessibleObject"/> that represents the currently selected child. </returns>
			/// <exception cref="System.ComponentModel.Win32Exception">An error occurred with the container. </exception>
			public override AccessibleObject GetSelected()
			{
				// The editor's selection is checked before the node's own Selected state, so an
				// editing node defers to its editor.
				if (node.IsEditing)
				{
					AccessibleObject selected = node.EditorAccessibilityObject.GetSelected();
					
					if (selected != null)
						return selected;
				}

				if ((State & AccessibleStates.Selected) != AccessibleStates.Selected)
					return null;

				return base.AccessibleObject;
			}


			/// <summary>
			/// Gets a description of the accessible object's onscreen keyboard shortcut.
			/// </summary>
			public override string Help 
			{
				get { return null; }
			}


			/// <summary>
			/// Gets or sets a localized string that identifies this node.
			/// </summary>
			public override string Name 
			{
				get 
				{
					string name = base.Name;
					
					// An explicitly set name wins. An empty name falls back to the node's rendered
					// text.
					if (null != name && 0 < name.Length) 
						return name;

					return node.TextToRender;
				}
				set
				{
					base.Name = value;
				}
			}


			/// <summary>
			/// Navigates to another node.
			/// </summary>
			/// <param name="navdir">One of the <see cref="System.Windows.Forms.AccessibleNavigation"/> values.</param>
			/// <returns>An object of type <see cref="System.Windows.Forms.AccessibleObject"/> that references the accessible object that was navigated to.</returns>
			/// <exception cref="System.ComponentModel.Win32Exception">An error occurred with the container. </exception>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				UltraTreeNode navigateToNode = null;

				switch (navdir)
				{
					case AccessibleNavigation.FirstChild:
						// Without columns, children are child nodes, and they count only while
						// this node is expanded. With columns, children are the visible cells.
						if (false == node.ShowColumnsResolved)
						{
							if ( node.Nodes.Count > 0 && node.Expanded )
							{
								navigateToNode = node.Nodes[0];

								// Hidden nodes are skipped. The result is null if every later
								// sibling is hidden.
								if ( !navigateToNode.Visible )
									navigateToNode = GetVisibleSibling( navigateToNode, NodePosition.Next );
							}
						}
						else
						{
							UltraTreeColumnSet columnSet = node.DisplayColumnSetResolved;

							if (null == columnSet)
								return null;

							if (0 == columnSet.VisibleColumns.Count)
								return null;
							
							UltraTreeNodeColumn dataColumn = columnSet.VisibleColumns[0];
							return node.Cells[dataColumn].AccessibilityObject;
						}
						break;
					case AccessibleNavigation.LastChild:
						if (false == node.ShowColumnsResolved)
						{
							if ( node.Nodes.Count > 0 && node.Expanded )
							{
								navigateToNode = node.Nodes[node.Nodes.Count - 1];

								// The search walks backward from the last node so the nearest
								// visible sibling is found.
								if ( !navigateToNode.Visible )
									navigateToNode = GetVisibleSibling( navigateToNode, NodePosition.Previous );
							}
						}
						else
						{
							UltraTreeColumnSet columnSet = node.DisplayColumnSetResolved;

							if (null == columnSet)
								return null;

							if (0 == columnSet.VisibleColumns.Count)
								return null;
							
							UltraTreeNodeColumn dataColumn = columnSet.VisibleColumns[columnSet.VisibleColumns.Count - 1];
							return node.Cells[dataColumn].AccessibilityObject;
						}
						break;
					case AccessibleNavigation.Down:
						// Down and Up move between visible siblings only. Next and Previous follow
						// the visible-node order across levels.
						navigateToNode = GetVisibleSibling( node, NodePosition.Next );
						break;
					
					case AccessibleNavigation.Up:
						navigateToNode = GetVisibleSibling( node, NodePosition.Previous );
						break;
					
					case AccessibleNavigation.Next:
						navigateToNode = node.GetNextVisibleNode( false );
						break;
					
					case AccessibleNavigation.Previous:
						navigateToNode = node.GetPrevVisibleNode( false );
						break;
					
					case AccessibleNavigation.Right:
						if ( node.Expanded && node.Nodes.Count > 0 )
						{
							navigateToNode = node.Nodes[0];

							if ( !navigateToNode.Visible )
								navigateToNode = GetVisibleSibling( navigateToNode, NodePosition.Next );
						}
						break;
					
					case AccessibleNavigation.Left:
						// Left returns null for a root node because it has no parent node.
						navigateToNode = node.Parent;
						break;
				}

				if (null != navigateToNode)
					return navigateToNode.AccessibilityObject;

				return null;
			}


			/// <summary>
			/// Gets the parent node.
			/// </summary>
			public override AccessibleObject Parent 
			{
				get { return node.Control.AccessibilityObject; }
			}


			/// <summary>
			/// Gets the role of this accessible object.
			/// </summary>
			public override AccessibleRole Role 
			{
				get 
				{
					// Checkbox and option-button styles change the role. State reports Checked
					// only for these roles.
					switch(node.NodeStyleResolved)
					{
						case NodeStyle.CheckBox:
						case NodeStyle.CheckBoxTriState:
							return AccessibleRole.CheckButton;
						
						case NodeStyle.OptionButton:
							return AccessibleRole.RadioButton;
						
						default:
							return AccessibleRole.OutlineItem;
					}
				}
			}


			/// <summary>
			/// Modifies the selection or moves the keyboard focus of the accessible object.
			/// </summary>
			/// <param name="flags">One of the <see cref="System.Windows.Forms.AccessibleSelection"/> values.</param>
			/// <exception cref="System.ComponentModel.Win32Exception">An error occurred with the container. </exception>
			public override void Select(AccessibleSelection flags) 
			{
				// A disabled node ignores every selection and focus request.
				if (false == node.Enabled)
					return;
				
				if ((AccessibleSelection.RemoveSelection & flags) == AccessibleSelection.RemoveSelection)
					node.Selected = false;
				
				// TakeSelection replaces the current selection, and Add or Extend then adjust it.
				// Processing flags in this order lets the caller combine them.
				if ((AccessibleSelection.TakeSelection & flags) == AccessibleSelection.TakeSelection)
					node.Control.SelectNode(node, false, false);

				bool add = (AccessibleSelection.AddSelection & flags) == AccessibleSelection.AddSelection;
				bool extend = (AccessibleSelection.ExtendSelection & flags) == AccessibleSelection.ExtendSelection;

				if (add || extend)
					node.Control.SelectNode(node, extend, add);
				
				if ((AccessibleSelection.TakeFocus & flags) == AccessibleSelection.TakeFocus)
				{
					// Assigning ActiveNode only when the node isn't already active avoids
					// re-raising activation.
					if (false == node.IsActive)
						node.Control.ActiveNode = node;
				}
			}


			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			/// <returns>One of the <see cref="System.Windows.Forms.AccessibleObject"/> values.</returns>
			/// <exception cref="System.ComponentModel.Win32Exception">An error occurred with the container. </exception>
			public override AccessibleStates State 
			{
				get 
				{
					AccessibleStates state = AccessibleStates.None;

					if (node.Expanded)
						state |= AccessibleStates.Expanded;
					else
						state |= AccessibleStates.Collapsed;

					if (!node.EnabledResolved)
					{
						state |= AccessibleStates.Unavailable;
					}
					else
					{
						if (node.VisibleResolved)
						{
							// Only nodes that are both enabled and visible can be selected or
							// focused. A disabled node gets just Unavailable.
							state |= AccessibleStates.Selectable 
									| AccessibleStates.Focusable;

							if (node.IsHotTracking)
								state |= AccessibleStates.HotTracked;

							if (node.IsActive)
							{
								// The active node is reported as Selected whether or not it is in
								// the Selected collection.
								state |= AccessibleStates.Selected;

								if (node.Control.Focused)
									state |= AccessibleStates.Focused;
							}
						}
						else
						{
							state |= AccessibleStates.Invisible;
						}
					}

					if (this.Bounds.IsEmpty)
						state |= AccessibleStates.Offscreen;

					// Set the state of a checkable node.
					if (Role == AccessibleRole.CheckButton || Role == AccessibleRole.RadioButton)
					{
						if ( CheckState.Checked == node.CheckedState )
							state |= AccessibleStates.Checked;
					}
					return state;
				}
			}


			/// <summary>
			/// Gets or sets the value of an accessible object.
			/// </summary>
			public override string Value 
			{ 
				// Value exposes the node's depth in the tree. Writes are ignored.
				get { return node.Level.ToString(); }
				set { }
			}
				

			/// <summary>
			/// Gets the <see cref="UltraTreeNode"/> for which this NodeAccessibleObject was created.
			/// </summary>
			public UltraTreeNode Node
			{
				get { return node; }
			}


			/// <summary>
			/// Helper method used to retrieve siblings that are visible.
			/// </summary>
			private UltraTreeNode GetVisibleSibling(UltraTreeNode node, NodePosition nodePosition)
			{
				UltraTreeNode sibling = node.GetSibling( nodePosition );
		
				// The search keeps going in the same direction until it reaches a visible sibling
				// or runs out, returning null when there is none.
				while( null != sibling && false == sibling.Visible )
					sibling = sibling.GetSibling( nodePosition );

				return sibling;
			}
		}
		#endregion //NodeAccessabilityObject

		#region BringIntoViewInfo class
		/// <summary>
		/// Bundles the arguments for a pending bring-into-view request on a node.
		/// </summary>
		internal class BringIntoViewInfo
		{
			public UltraTreeNode Node;
			public bool IncludeChildNodes;
			public bool IncludeHorizontal;
			public bool IncludeVertical;

			// this one is only for horizontal.  we want the node to be
			// aligned to the left edge of the screen when expanded
			public bool LeftOnly;

			public BringIntoViewInfo( UltraTreeNode node,
				bool includeChildNodes,
				bool includeHorizontal,
				bool includeVertical,
				bool leftOnly )
			{
				this.Node = node;
				this.IncludeChildNodes = includeChildNodes;
				this.IncludeHorizontal = includeHorizontal;
				this.IncludeVertical = includeVertical;
				this.LeftOnly = leftOnly;
			}
		}
		#endregion //BringIntoViewInfo class

		#region CanBeSelectedType enum
		// The CanBeSelected property has to deal with three different cases: 
		// 1. Not selectable 
		// 2. Single select selectable 
		// 3. Extended select selectable
		internal enum CanBeSelectedType
		{
			/// <summary>
			/// CanBeSelected caches one of these values in cachedCanBeSelected. The numeric values
			/// are fixed.
			/// </summary>
			None	= 0,
			Single	= 1,
			Extended= 2
		}
		#endregion //CanBeSelectedType enum

		#region Properties

			#region CellValues

		private bool ShouldSerializeCellValues()
		{
			// Bound nodes take their values from data, so only unbound nodes persist cell values.
			if (this.cellValues == null || this.IsBound())
				return false;

			foreach (DictionaryEntry entry in this.cellValues)
			{
				// There should only be unbound column set values in here. 
				//
				if (!(entry.Key is UltraTreeNodeColumn))
					return false;

				object value = entry.Value;

				// A single value that can't be serialized safely stops the whole table from being
				// serialized.
				if (value != null && 
					!Infragistics.Shared.Serialization.Utils.IsSafelySerializable(value))
					return false;
			}

			return true;
		}
			#endregion //CellValues

			#region CanBeSelectedInAddRange

		// Returns true if the node can be included in an extended selection range.
		internal bool CanBeSelectedInAddRange
		{
			get
			{
				// This call is made only to refresh cachedCanBeSelected. Its return value is
				// ignored.
				CanBeSelected(false);
				return (this.cachedCanBeSelected == CanBeSelectedType.Extended);
			}
		}

			#endregion //CanBeSelectedInAddRange

		#endregion //Properties

		#region Constructor

		private static string GetDefaultText( UltraTree owningControl )
		{
			// Every call with a control consumes the control's next node index, even if the text
			// isn't used. Without a control, the number part is an empty string.
			int index = owningControl != null ? owningControl.GetNextNodeIndexAndIncrement() : -1;

			string num = index >= 0 ? index.ToString() : string.Empty;
			return SR.GetString("UltraTreeNode_DefaultText", num);

		}

		#endregion //Constructor		


		#region Methods

			#region Public methods

				#region GetCellEmbeddableElement

				/// <summary>
				/// Returns the embeddable element of the cell in the specified column. 
				/// </summary>
				/// <param name="dataColumn">The column to return the cell element in.</param>
				/// <seealso cref="UltraTreeNode.GetCellElement"/>
				/// <seealso cref="EmbeddableUIElementBase"/>
				internal EmbeddableUIElementBase GetCellEmbeddableElement( UltraTreeNodeColumn dataColumn )
				{
					EmbeddableUIElementBase result = null;

					UltraTreeNodeCellUIElement cellElement = this.GetCellElement( dataColumn );

					if( cellElement != null )
					{
						// This returns the first embeddable descendant of the cell element, or
						// null if the cell isn't laid out.
						result = ( cellElement.GetDescendant( typeof( EmbeddableUIElementBase ) ) 
							as EmbeddableUIElementBase );

					}

					return result;
				}

				#endregion //GetCellEmbeddableElement

				#region GetNextVisibleNodeAtSameLevel

		/// <summary>
		/// Returns the next visible and enabled <see cref="UltraTreeNode"/> at the same level as this node.
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns null if this node is the last visible node at its level.</p>
		/// </remarks>
		internal UltraTreeNode GetNextVisibleNodeAtSameLevel()
		{
			int index = this.VisibleIndex;

			// A node that isn't in the visible list, or that has no control, has no next node.
			if ( null == this.owningControl || index == -1 )
				return null;

			ArrayList list = this.owningControl.VisibleNodesArray;
			int count = list.Count;

			for ( int i = index + 1; i < count; i++ )
			{
				UltraTreeNode node = list[i] as UltraTreeNode;

				// Disabled nodes and nodes at other levels are skipped. Nodes at deeper levels
				// don't stop the search.
				if ( node.EnabledResolved && node.Level == this.Level )
					return node;
			}

			return null;
		}

				#endregion //GetNextVisibleNodeAtSameLevel

				#region GetCellElement

		/// <summary>
		/// Returns the cell element for the specified column
		/// </summary>
		/// <param name="dataColumn">The column to retrieve the cell for.</param>
		/// <seealso cref="UltraTreeNode.GetCellEmbeddableElement"/>
		internal UltraTreeNodeCellUIElement GetCellElement( UltraTreeNodeColumn dataColumn )
		{
			TreeNodeUIElement nodeElement = this.UIElement;

			if ( null != nodeElement )
			{
				// Since this might be an unbound node, we need to map 
				// from the dataColumn passed in to the display 
				// column associated with the given datacolumn.
				//
				UltraTreeNodeColumn displayOnlyCol = 
					this.GetDisplayColumnFromDataColumn( dataColumn );

				if( displayOnlyCol != null )
				{
					// Cell elements are keyed by the display column, so an unbound node's data
					// column would not match directly.
					return nodeElement.GetDescendant( typeof( UltraTreeNodeCellUIElement ), 
						displayOnlyCol ) as UltraTreeNodeCellUIElement;
				}
			}

			return null;
		}

				#endregion //GetCellElement

				#region Update

		/// <summary>
		/// Forces the node to update the data from the cell editor.
		/// </summary>
		/// <seealso cref="UltraTreeNode.CancelUpdate()"/>
		public bool Update()
		{
			if ( null == this.owningControl )
				return true;

			// Call EndCellEdit with cancelEdit set to false
			//
			if ( this.owningControl.IsCellInEditMode )
			{
				// If the editor refuses to end, for example because of invalid input, nothing is
				// committed and false is returned.
				if ( this.EndCellEdit( false ) == false )
					return false;
			}

			return this.CommitCellValues();

		}

				#endregion //Update

				#region CancelUpdate

		/// <summary>
		/// Cancels the changes made by the user, and refreshes the display element so that it displays the current value of the data in the node.
		/// </summary>
		/// <seealso cref="UltraTreeNode.Update()"/>
		public void CancelUpdate()
		{
			if ( null == this.owningControl )
				return;

			// Call EndCellEdit with cancelEdit set to true
			//
			if ( this.owningControl.IsCellInEditMode )
			{
				// Ending the edit is canceled here, and UndoEdit then discards any pending
				// values.
				this.EndCellEdit( true );
			}

			this.UndoEdit( true, true );
			
		}

				#endregion //CancelUpdate

			#endregion //Public methods

			#region Private / Internal methods

				#region Scrolling methods

		// Helper method for CalcTargetHorizon....Position
		// If leftOnly is true, only consider the left side of the node.
		// Otherwise, allow for the scroll to align on the right side of the
		// node if the node is too wide to fit in the display
		// area.
		//
		private int CalcTargetHorizontalScrollPosition( bool leftOnly, bool includeChildNodes )
		{
			Rectangle viewableArea = this.owningControl.ViewableArea;

			// Root node's bounds encompass all the child nodes too. We need to account for that.
			//
			UltraTreeNode lastVisibleChildNode = null;
			if ( includeChildNodes && this.HasNodes )
			{
				lastVisibleChildNode = this.nodes.LastVisibleNode;
			}

			// The right extent is the rightmost edge of this node and its shown descendants.
			int rightExtent = this.Bounds.Right;
			if ( null != lastVisibleChildNode )			
				this.CalcAllDescendantsRightExtent( ref rightExtent );

			Rectangle myBounds = this.Bounds;
			return CalcTargetHorizontalScrollPosition( leftOnly, ref viewableArea, lastVisibleChildNode, rightExtent, ref myBounds );
		}

		/// <summary>
		/// Helper method for CalcTargetHorizon....Position
		/// </summary>
		/// <param name="leftOnly">If leftOnly is true, only consider the left side of the node. Otherwise, allow for the scroll to align on the right side of the node if the node is too wide to fit in the display area.</param>
		/// <param name="viewableArea">The viewable area of the control.</param>
		/// <param name="lastVisibleChildNode">The last visible child node, if child nodes are included.</param>
		/// <param name="rightExtent">The right extent used when a last visible child node is specified.</param>
		/// <param name="myBounds">The bounds of this node.</param>
		/// <returns>The target horizontal scroll position.</returns>
		private int CalcTargetHorizontalScrollPosition( bool leftOnly, ref Rectangle viewableArea, UltraTreeNode lastVisibleChildNode, int rightExtent, ref Rectangle myBounds )
		{
			// serves as delta 
			int targetArbitraryPosition = 0;

			int maxRight = null != lastVisibleChildNode ? rightExtent : myBounds.Right;

			int currentScrollPos = this.owningControl.ScrollbarControl.HScrollPosition;

			// A left-edge overflow is handled first. The right edge is considered only when the
			// node's left side is already visible.
			if ( myBounds.Left < viewableArea.Left )
				targetArbitraryPosition = myBounds.Left - viewableArea.Left;
			else if ( maxRight > viewableArea.Right && !leftOnly )
			{
				targetArbitraryPosition = maxRight - viewableArea.Right;
				// The shift is capped so the node's left edge never scrolls out. For example, with
				// maxRight 500, a view right edge of 300 and a gap of 50 on the left, the offset
				// is min(50, 200) = 50.
				targetArbitraryPosition = Math.Min( myBounds.Left - viewableArea.Left, targetArbitraryPosition );
			}

			// delta is calculated in horizontal scroll units
			int returnVal;

			// Any needed shift on a root node scrolls fully to the left rather than by a delta.
			if ( this.Level ==  0)
			{
				if (targetArbitraryPosition != 0)
					returnVal = 0;
				else
					returnVal = currentScrollPos;
			}
			else
			{
				// The result is clamped to the horizontal scrollbar's Minimum and Maximum range.
				if (targetArbitraryPosition > 0)
					returnVal = Math.Min(this.owningControl.ScrollbarControl.HorizontalScroll.Maximum, 
						currentScrollPos + targetArbitraryPosition);
				else if (targetArbitraryPosition < 0)
					returnVal = Math.Max(this.owningControl.ScrollbarControl.HorizontalScroll.Minimum, 
						currentScrollPos + targetArbitraryPosition);
				else
					returnVal = currentScrollPos;
			}

			return returnVal;
		}

				#endregion //Scrolling methods

				#region Conditionals (ShouldXXX)

		#region ShouldDrawRoundedBorders

		internal bool ShouldDrawRoundedBorders()
		{
			return ShouldDrawRoundedBorders(this.IsHotTracking);
		}

		internal bool ShouldDrawRoundedBorders(bool isHotTracking)
		{
			UltraTree control = this.Control;

			if (null == control)
				return false;

			// We need to not round the corners if show columns is enabled.
			//
			if (this.ShowColumnsResolved)
				return false;

			switch ( control.DisplayStyleResolved )
			{
				case UltraTreeDisplayStyle.Standard:
					return false;
				case UltraTreeDisplayStyle.WindowsVista:
					// Rounded corners are drawn only in the WindowsVista style, and only for a
					// hot-tracked or visibly selected node.
					if (isHotTracking || this.ShouldDrawSelected)
						return true;
					else
						return false;
				case UltraTreeDisplayStyle.Default:
				default:
					return false;
			}
		}

		#endregion //ShouldDrawRoundedBorders

				#region ShouldDrawSelected

		internal bool ShouldDrawSelected
		{
			get
			{
				UltraTree tree = owningControl;

				if (tree == null || !this.Selected )
					return false;

				// When HideSelection is on, a selected node is drawn as selected only while the
				// control contains focus.
				return false == tree.HideSelection || tree.ContainsFocus;
			}
		}			

		#endregion //ShouldDrawSelected

				#region ShouldSerializeCellValue

		/// <summary>
		/// Return true if a cell is dirty.
		/// </summary>
		/// <param name="column">The column to look for dirty data in.</param>
		/// <returns>True if the cell in the specified column has a value.</returns>
		internal bool ShouldSerializeCellValue( UltraTreeNodeColumn column )
		{
			if ( null == this.cellValues )
				return false;

			// Only a non-null value counts as dirty, so a column that holds null is not
			// serialized.
			return null != this.GetCellValue( column );
		}

				#endregion // ShouldSerializeCellValue

			#endregion

			#endregion //Private / Internal methods

		#endregion // Methods	


		#region DrawToolTip

		// Shows the standard tooltip for the node.
		private void ShowToolTipStandard( Rectangle requiredRect, int maxWidth, Point point )
		{
			ToolTip toolTip = owningControl.toolTip;
			toolTip.BorderStyle = Infragistics.Win.ToolTipBorderStyle.None;
			toolTip.ToolTipImage = ToolTipImage.None;
			toolTip.CustomToolTipImage = null;
			toolTip.UseAppStyling = true;
			// A maxWidth of 0 means there is no width limit, so the tooltip is shown at the point
			// instead of in a wrapped text rectangle.
			if (0 == maxWidth)
			{
				owningControl.ToolTip.Show( point );
			}
			else
			{
				Rectangle screenRect = owningControl.RectangleToScreen( new Rectangle( 
					requiredRect.Location,
					this.constrainedTextSize ) );

				// The screen rectangle uses the size of the constrained text, so wrapped text fits
				// within maxWidth.
				toolTip.Show( screenRect, maxWidth, true, true, true,
					Rectangle.Empty, false, false );
			}
		}

		// This method creates an alpha-blended bitmap for the given element
		private void ShowToolTipWindowsVista( Rectangle rect, int maxWidth, Point point )
		{
			TreeNodeUIElement uiElement = this.UIElement;

			if ( uiElement == null )
			{
				// With no selectable-area element to render, the tooltip falls back to the text
				// tooltip.
				ShowToolTipStandard( rect, maxWidth, point );
				return;
			}

			NodeSelectableAreaUIElement element =
				uiElement.GetDescendant(typeof(NodeSelectableAreaUIElement)) as NodeSelectableAreaUIElement;

			if ( element == null )
			{
				ShowToolTipStandard(rect, maxWidth, point);
				return;
			}

			// store this rect
			Rectangle oldRect = this.TextRectangle;
			// The node's TextRectangle is saved because rendering the copy element can change it.
			// It's restored in finally even if drawing throws.
			Bitmap bmp = null;
			Graphics graph = null;
			Matrix mat = null;

			try
			{
				// fix the rect (for bitmap w and h)
				rect = element.Rect;

				// create a node element
				NodeSelectableAreaUIElement ElementToRender = new NodeSelectableAreaUIElement(uiElement.ControlElement);
				// The copy is flagged as a tooltip element and laid out at the on-screen element's
				// rect.
				ElementToRender.IsToolTipElement = true;
				ElementToRender.InitializeNode(this);
				ElementToRender.Rect = rect;
				ElementToRender.VerifyChildElements();

				// create the graphics object
				bmp = new Bitmap(rect.Width, rect.Height);
				graph = Graphics.FromImage(bmp);
				// The translation maps the element's rect origin to the bitmap's (0, 0), so the
				// element draws into a bitmap only as large as the element.
				mat = new Matrix(1.0F, 0.0f, 0.0f, 1.0f, -rect.X, -rect.Y);
				graph.RenderingOrigin = new Point(rect.X, rect.Y);
				graph.Transform = mat;

				// draw the element!
				ElementToRender.Draw( graph, rect, true,
					AlphaBlendMode.LimitMaxAlpha );
			}
			finally
			{
				// The bitmap itself is not disposed here because the tooltip keeps displaying it.
				if (graph!=null)
					graph.Dispose();

				if (mat!=null)
					mat.Dispose();

				TextRectangle = oldRect;
			}

			// finish preparation for tooltip method call
			Rectangle screenRect = owningControl.RectangleToScreen(element.Rect);

			ToolTip toolTip = owningControl.toolTip;
			toolTip.BorderStyle = Infragistics.Win.ToolTipBorderStyle.Solid;
			toolTip.ToolTipText = string.Empty;
			// The bitmap already has the node's shape, so there's no text and no margin.
			toolTip.SetMargin(0, 0, 0, 0); // don't need since the bitmap is the actual shape
			toolTip.ToolTipImage = ToolTipImage.Custom;
			toolTip.CustomToolTipImage = bmp;
			toolTip.UseAppStyling = false;

			// let it render
			toolTip.Show( screenRect, false );
		}
		#endregion //DrawToolTip

		#region VerifyCachedCellValues
		private void VerifyCachedCellValues()
		{
			UltraTreeColumnSet columnSet = this.DataColumnSetResolved;
			bool resetOtherHashes = false;

			if ( null != columnSet && null != this.cellValues)
			{
				UltraTreeNodeColumn column = null;

				foreach(object key in this.cellValues.Keys)
				{
					column = key as UltraTreeNodeColumn;

					if (null != column)
						break;
				}

				// The first column key found decides ownership. If it belongs to another column
				// set, every cached value is out of date and is discarded.
				if (null == column || column.ColumnSet != columnSet)
				{
					resetOtherHashes = true;
					this.cellValues = null;
					this.pendingCellValues = null;
				}
			}

			if ( null == columnSet )
				return;

			// The version number lets the pruning work be skipped when the column collection
			// hasn't changed since the last check.
			if (!resetOtherHashes && this.columnsCollectionVersion == columnSet.ColumnsCollectionVersion)
				return;

			// If the number is out of sync, reset it to the current collection version.
			//
			this.columnsCollectionVersion = columnSet.ColumnsCollectionVersion;

			// Get the columns in the column set.
			//
			TreeColumnsCollection columns = columnSet.Columns;

			// After a reset, the property getters run instead of the fields, and they are expected
			// to recreate the tables. Otherwise a missing table stays missing.
			Hashtable cellValues = resetOtherHashes ? this.CellValues : this.cellValues;
			Hashtable pendingCellValues = resetOtherHashes ? this.PendingCellValues : this.pendingCellValues;	
			
			// If there are no current values to compare with then return..
			if (null == cellValues && 
				null == pendingCellValues)
				return;
		
			// Keys are collected first and removed afterwards, because removing from a Hashtable
			// while enumerating it throws.
			ArrayList removeList = new ArrayList();

			// Collect the list of columns in the cell values collection that are not 
			// in the current column set.
			//
			if ( null != cellValues )
			{
				foreach(DictionaryEntry entry in cellValues)
				{
					UltraTreeNodeColumn column = entry.Key as UltraTreeNodeColumn;

					if (null != column && false == columns.Contains(column))
						removeList.Add(column);
				}
	
				// Remove the stale entries.
				//
				foreach(object column in removeList)
				{
					cellValues.Remove(column);
				}
			}

			// Do the same thing again for the pending cell values.
			//
			if (null != pendingCellValues)
			{
				removeList.Clear();

				foreach(DictionaryEntry entry in pendingCellValues)
				{
					UltraTreeNodeColumn column = entry.Key as UltraTreeNodeColumn;

					if (null != column && false == columns.Contains(column))
						removeList.Add(column);
				}
	
				foreach(object column in removeList)
				{
					pendingCellValues.Remove(column);
				}
			}

			// And once more for the changed bound cells.
			//
			Hashtable changedHash = this.changedBoundCellsHash;

			if (changedHash != null)
			{
				removeList.Clear();

				foreach(DictionaryEntry entry in changedHash)
				{
					UltraTreeNodeColumn column = entry.Key as UltraTreeNodeColumn;

					if (null != column && false == columns.Contains(column))
						removeList.Add(column);
				}
	
				// Remove the stale entries.
				//
				foreach(object column in removeList)
				{
					changedHash.Remove(column);
				}
			}

			// Now loop through the columns collection and ensure that the hashes 
			// have all the columns. If not, initialize the cell values and 
			// pending cell values to null.
			//
			for (int i = 0; i < columns.Count; i++)
			{
				UltraTreeNodeColumn column = columns[i];

				if ( null != cellValues && !cellValues.Contains(column))
					cellValues.Add(column, null);

				if ( null != pendingCellValues && !pendingCellValues.Contains(column))
					pendingCellValues.Add(column, null);

				if (changedHash != null && !changedHash.Contains(column))
					changedHash.Add(column, false);
			}
		}
		#endregion //VerifyCachedCellValues	
	}
}
