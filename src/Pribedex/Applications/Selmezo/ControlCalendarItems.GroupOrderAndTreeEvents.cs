using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	public partial class ControlCalendarItems : Pribedex.Applications.Selmezo.LocalizableControl
	{
		/// <summary>
		/// Returns true if the passed in calendar is first node in its group.
		/// </summary>
		public bool IsCalendarFirstInGroup(Owner calendar)
		{
			bool blnRetVal = false;
			try
			{
				string strGroupName = "";
				if (calendar.Tag is SerializableTaskCalendarData)
				{
					strGroupName = Utilities.GetTaskCalendarData(calendar).GroupName;
				}
				else if (calendar.Tag is SerializableNoteCalendarData)
				{
					strGroupName = Utilities.GetNoteCalendarData(calendar).GroupName;
				}
				else if(calendar.Tag is SerializableCalendarData)
				{
					strGroupName = Utilities.GetCalendarData(calendar).GroupName;
				}

				UltraTreeNode parentNode = null;
				// Group nodes are the top-level nodes and are found by their text, so the
				// calendar's stored GroupName must match the node text exactly. If the Tag is none
				// of the three data types, the name stays empty and only a group whose text is
				// empty would match.
				foreach (UltraTreeNode nodeTemp in this.ultraTreeCalendars.Nodes)
				{
					// First find the group node.
					if (nodeTemp.Text.Equals(strGroupName))
					{
						parentNode = nodeTemp;
						break;
					}
				} // foreach (App_UltraTreeNode nodeTemp in ultraTree.Nodes)

				string calendarID = Utilities.GetCalendarId(calendar);
				if ((parentNode != null) && (parentNode.Nodes.Count > 0))
				{
					// Calendar nodes carry the calendar ID as their Tag string, so the first
					// child's tag is compared with the ID. An empty group or a group not found
					// leaves the result false.
					blnRetVal = parentNode.Nodes[0].Tag.ToString() == calendarID;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
			return blnRetVal;
		} // IsCalendarFirstInGroup()


		/// <summary>
		/// Returns true if the passed in calendar is last node in its group.
		/// </summary>
		public bool IsCalendarLastInGroup(Owner calendar)
		{
			bool blnRetVal = false;
			try
			{
				string strGroupName = "";
				if (calendar.Tag is SerializableTaskCalendarData)
				{
					strGroupName = Utilities.GetTaskCalendarData(calendar).GroupName;
				}
				else if (calendar.Tag is SerializableNoteCalendarData)
				{
					strGroupName = Utilities.GetNoteCalendarData(calendar).GroupName;
				}
				else if(calendar.Tag is SerializableCalendarData)
				{
					strGroupName = Utilities.GetCalendarData(calendar).GroupName;
				}

				UltraTreeNode parentNode = null;
				foreach (UltraTreeNode nodeTemp in this.ultraTreeCalendars.Nodes)
				{
					// First find the group node.
					if (nodeTemp.Text.Equals(strGroupName))
					{
						parentNode = nodeTemp;
						break;
					}
				} // foreach (App_UltraTreeNode nodeTemp in ultraTree.Nodes)

				string calendarID = Utilities.GetCalendarId(calendar);
				if ((parentNode != null) && (parentNode.Nodes.Count > 0))
				{
					// Compares the tag of the child at Nodes.Count - 1; with four calendars in the
					// group, that is the child at index 3.
					blnRetVal = (parentNode.Nodes[parentNode.Nodes.Count-1].Tag.ToString() == calendarID);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
			return blnRetVal;
		} // IsCalendarLastInGroup()


		/// <summary>
		/// Returns true if the passed in calendar group is first node in its group.
		/// </summary>
		public bool IsGroupFirst(string groupName)
		{
			bool blnRetVal = false;
			try
			{
				UltraTreeNode groupNode = null;
				foreach (UltraTreeNode nodeTemp in this.ultraTreeCalendars.Nodes)
				{
					// First find the group node.
					if (nodeTemp.Text.Equals(groupName))
					{
						groupNode = nodeTemp;
						break;
					}
				} // foreach (App_UltraTreeNode nodeTemp in ultraTree.Nodes)

				// Throws NullReferenceException when no top-level node's text equals groupName;
				// the catch logs and rethrows it. Group nodes are matched by display text, so the
				// lookup is case-sensitive and exact.
				blnRetVal = (groupNode.Index == 0);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
			return blnRetVal;
		} // IsGroupFirst()


		/// <summary>
		/// Returns true if the passed in calendar group is last in its group.
		/// </summary>
		public bool IsGroupLast(string groupName)
		{
			bool blnRetVal = false;
			try
			{
				UltraTreeNode groupNode = null;
				foreach (UltraTreeNode nodeTemp in this.ultraTreeCalendars.Nodes)
				{
					// First find the group node.
					if (nodeTemp.Text.Equals(groupName))
					{
						groupNode = nodeTemp;
						break;
					}
				} // foreach (App_UltraTreeNode nodeTemp in ultraTree.Nodes)

				// A group is last when its index equals Nodes.Count - 1; with three groups, only
				// index 2 qualifies.
				blnRetVal = (groupNode.Index == (ultraTreeCalendars.Nodes.Count - 1));
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
			return blnRetVal;
		} // IsGroupLast()



		/// <summary>
		/// Adds method to the processing in progress list. Any call to this function must be followed by a call to RemoveCurrentProcessing
		/// to remove the method from m_processingInProgress.
		/// </summary>
		static private void AddCurrentProcessing(MethodBase method)
		{
			try
			{
				ProcessingInProgressInfo processInfo = new ProcessingInProgressInfo();
				processInfo.MethodInfo = method;
				// Every entry added here has to be removed by RemoveCurrentProcessing with the
				// same MethodBase, including on error paths.
				m_processingInProgress.Add(processInfo);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		} // AddCurrentProcessing()



		/// <summary>
		/// Removes processing in progress for the passed method.
		/// </summary>
		static private void RemoveCurrentProcessing(MethodBase method)
		{
			try
			{
				foreach (ProcessingInProgressInfo processInfo in m_processingInProgress)
				{
					if (processInfo.MethodInfo == method)
					{
						// Breaking right after Remove is required, since continuing the foreach
						// over a modified List would throw.
						m_processingInProgress.Remove(processInfo);
						break;
					}
				}
			}
			catch 
			{
				// If the list cannot be searched or changed, every entry is dropped so that no
				// stale entry stays behind.
				m_processingInProgress.Clear();
			}
		} // RemoveCurrentProcessing()

		

		/// <summary>
		/// Returns true if any parent node for the passed node is selected, else returns false.
		/// </summary>
		/// <param name="Node"></param>
		/// <returns></returns>
		private bool IsAnyParentSelected(UltraTreeNode Node)
		{
			if (Node == null)
			{
				return false;
			}

			bool blnRetVal = false;
			// Walks every ancestor up to the root, so a selected grandparent also counts.
			for (UltraTreeNode tempNode = Node.Parent; tempNode != null; tempNode = tempNode.Parent)
			{
				if (tempNode.Selected)
				{
					blnRetVal = true;
					break;
				}
			}
			return blnRetVal;
		}

		
		private bool IsGroupNode(UltraTreeNode Node)
		{
			// Group nodes are told apart by a null Tag; calendar nodes hold their ID string.
			return (Node.Tag == null);
		}


		private bool IsGroupNodeSelected(UltraTree tree)
		{
			foreach (UltraTreeNode node in tree.SelectedNodes)
			{
				if (IsGroupNode(node))
				{
					return true;
				}
			}
			return false;
		}


		private void ultraTreeCalendars_AfterCheck(object sender, NodeEventArgs e)
		{
			// The two in-progress flags are saved here and restored in finally, so they stay set
			// only while this check is being handled, even when the handler recurses through child
			// check changes.
			bool blnOldTaskCalChecked = this.m_taskCalendarCheckedInProgress;
			bool blnOldNoteCalChecked = this.m_noteCalendarCheckedInProgress;
			try
			{
				if (this.ProcessEvents)
				{
					AddCurrentProcessing(MethodBase.GetCurrentMethod());
					Cursor.Current = Cursors.WaitCursor;

					// If this is a Group Node, then call Change the Check state of all child nodes, also.
					if (e.TreeNode.Nodes.Count > 0)
					{
						foreach (UltraTreeNode childNode in e.TreeNode.Nodes)
						{
							// Setting each child's state raises AfterCheck again for that child,
							// which goes through the calendar branch below.
							childNode.CheckedState = e.TreeNode.CheckedState;
						}
					}
					else if (e.TreeNode.Tag is string)  // A calendar node is checked.  Record whether a task / notes calendar is being checked.
					{
						// Only nodes carrying a calendar ID reach this line; an empty group
						// node has a null Tag and is skipped.
						Owner calendar = Utilities.GetCalendar(m_calendarInfo, e.TreeNode.Tag.ToString());
						if (calendar != null)
						{
							if (calendar.Tag is Pribedex.Applications.Selmezo.Data.SerializableTaskCalendarData)
							{
								m_taskCalendarCheckedInProgress = true;
							}
						else if (calendar.Tag is Pribedex.Applications.Selmezo.Data.SerializableNoteCalendarData)
							{
								m_noteCalendarCheckedInProgress = true;
							}
						}

						// Based on the check state of all the calendar, update the check state of all groups.
						UpdateCalendarCheckboxes();

						if (e.TreeNode.CheckedState == CheckState.Checked)
						{
							// Set this to be the default calendar.
							m_mainForm.DefaultCalendar = calendar;
						}
					}
					
					// Visibility is updated after all child states are set, so that it sees the
					// final check states.
					UpdateCalendarVisibility();

					// Update Label on Task View panel with new filter text.
					UpdateFilterLabel();

					// If any aspect of the current filter has changed, call CalendarVisibilityChanged. 
					if (this.CalendarVisibilityChanged != null)
					{
						this.CalendarVisibilityChanged(this, null);
					}

					Cursor.Current = Cursors.Default;

                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());

                    Cursor.Current = Cursors.Default;
                }
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
				ErrorHandler.DisplayError(ex);
			}
			finally
			{
				this.m_taskCalendarCheckedInProgress = blnOldTaskCalChecked;
				this.m_noteCalendarCheckedInProgress = blnOldNoteCalChecked;
				Cursor.Current = Cursors.Default;
			}
		} // ultraTreeCalendars_AfterCheck()


		private void ultraTreeCalendars_BeforeCheck(object sender, BeforeCheckEventArgs e)
		{
			try
			{
				if (this.ProcessEvents)
				{
					// For group nodes, a user click that would step to Indeterminate is cancelled.
					// The node is toggled straight between Checked and Unchecked instead, and that
					// assignment raises its own check events.
					if ((e.TreeNode.Nodes.Count > 0) && (e.NewValue == CheckState.Indeterminate))
					{
						e.Cancel = true;
						if (e.TreeNode.CheckedState == CheckState.Unchecked)
						{
							e.TreeNode.CheckedState = CheckState.Checked;
						}
						else
						{
							e.TreeNode.CheckedState = CheckState.Unchecked;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		} // ultraTreeCalendars_BeforeCheck()


		private void ultraTreeCalendars_AfterSelect(object sender, SelectEventArgs e)
		{
			try
			{
				// If a calendar node is selected, make it the selected calendar.
				if (e.NewSelections.Count > 0)
				{
					UltraTreeNode node = (UltraTreeNode)e.NewSelections[0];
					// Only calendar nodes carry a string Tag; selecting a group leaves the
					// selected calendar unchanged.
					if (node.Tag is string)
					{
						Owner ownerTemp = Utilities.GetCalendar(m_calendarInfo, node.Tag.ToString());
						if (ownerTemp != null)
						{
							this.SelectedCalendar = ownerTemp;
							if (this.SelectedCalendarChanged != null)
							{
								this.SelectedCalendarChanged(this, null);
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		} // ultraTreeCalendars_AfterSelect()


		private void ultraTreeCalendars_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// Every mouse-down in the tree clears the appointment selection, whatever the
				// button.
				m_calendarInfo.SelectedAppointments.Clear();

				if (e.Button == MouseButtons.Right)
				{
					UltraTreeNode hitNode = ultraTreeCalendars.GetNodeFromPoint(e.Location);
					if (hitNode != null)
					{
						// The node under a right-click is selected and made active before the menu
						// event fires, so handlers read that node from SelectedNodes.
						hitNode.Selected = true;
						this.ultraTreeCalendars.ActiveNode = hitNode;
					}

					if (ultraTreeCalendars.SelectedNodes.Count > 0)
					{
						if (ultraTreeCalendars.SelectedNodes[0].Tag is string)
						{
							if (this.RightClickCalendarName != null)
							{
								this.RightClickCalendarName(this, e);
							}
						}
						else
						{
							if (this.RightClickCalendarGroup != null)
							{
								this.RightClickCalendarGroup(this, e);
							}
						}
					}
					else
					{
						// Fired when nothing is selected, with no null check on the event here.
						this.RightClickCalendarGroup(this, e);
					}
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		} // ultraTreeCalendars_MouseDown()


		private void ultraTreeCalendars_DragOver(object sender, DragEventArgs e)
		{
			Point pt = ultraTreeCalendars.PointToClient(new Point(e.X, e.Y));
			UltraTreeNode nodeHit = ultraTreeCalendars.GetNodeFromPoint(pt);
		
			// If the mouse is below any node, ignore this.
			if ((nodeHit == null) && (!IsGroupNodeSelected(ultraTreeCalendars)))
			{
				e.Effect = DragDropEffects.None;
				m_treeDrawFilter.ClearDropHighlight();
				return;					
			}
		
			// Dragged nodes include a group.
			if (IsGroupNodeSelected(ultraTreeCalendars))
			{
				// If the node hit is a calendar node, then only allow dropping above or below the calendar.
				if (nodeHit != null)
				{
					if (nodeHit.Tag is string)
					{
						e.Effect = DragDropEffects.None;
						m_treeDrawFilter.ClearDropHighlight();	
						return;							
					}
					else if ((pt.Y > nodeHit.Bounds.Top + 8) && (pt.Y < nodeHit.Bounds.Bottom - 2))
					{
						e.Effect = DragDropEffects.None;
						m_treeDrawFilter.ClearDropHighlight();	
						return;							
					}
					else if (pt.Y >= nodeHit.Bounds.Bottom - 2)
					{
						e.Effect = DragDropEffects.None;
						m_treeDrawFilter.ClearDropHighlight();	
						return;							
					}
				} // if node hit is not null.
			}
			// Dragged nodes include calendar nodes.
			else
			{
				// don't allow dropping calendars in the middle of a group node.
				if ((nodeHit.Tag == null) && ((pt.Y < nodeHit.Bounds.Top + 7) || (pt.Y > nodeHit.Bounds.Bottom - 7)))
				{
					e.Effect = DragDropEffects.None;
					m_treeDrawFilter.ClearDropHighlight();	
					return;							
				}
			}

			// Stops a node from being dropped inside one of its own selected ancestors.
			if (IsAnyParentSelected(nodeHit))
			{
				e.Effect = DragDropEffects.None;
				m_treeDrawFilter.ClearDropHighlight();	
				return;							
			}

			// Allow the drop.
			m_treeDrawFilter.SetDropHighlightNode(nodeHit, pt);
			e.Effect = DragDropEffects.Move;
		} // ultraTreeCalendars_DragOver()


		private void ultraTreeCalendars_SelectionDragStart(object sender, EventArgs e)
		{
			ultraTreeCalendars.DoDragDrop(ultraTreeCalendars.ActiveNode, DragDropEffects.Move);
		} // ultraTreeCalendars_SelectionDragStart()



		private void ultraTreeCalendars_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				UltraTreeNode last = null;

				UltraTreeNode m_dropNode = m_treeDrawFilter.DropHightLightNode;

				// Work on a copy of the selected nodes, sorted by their position in the tree.
				SelectedNodesCollection selectedNodes = ultraTreeCalendars.SelectedNodes.Clone() as SelectedNodesCollection;
				selectedNodes.SortByPosition();

				switch (m_treeDrawFilter.DropLinePosition)
				{
					case DropLinePositionEnum.OnNode:
						foreach (UltraTreeNode nodeDrag in selectedNodes)
						{
							last = nodeDrag;
							nodeDrag.Reposition(m_dropNode.Nodes);
							if (nodeDrag.Tag is string)
							{
								UpdateCalendarOrder();
								UpdateCalendarCheckboxes();
							}
						}
						break;
					
					case DropLinePositionEnum.BelowNode:
						if (m_dropNode.Tag == null) // The hightlight node is a group node.
						{
							// Reposition all selected elements first
							foreach (UltraTreeNode nodeDrag in selectedNodes)
							{
								last = nodeDrag;
								// Each node is inserted at index 0, so after the loop several
								// dragged nodes end up in reverse order.
								nodeDrag.Reposition(m_dropNode.Nodes, 0);
								if (nodeDrag.Tag is string)
								{
									UpdateCalendarOrder();
									UpdateCalendarCheckboxes();
								}
							}
						}
						else
						{
							// Reposition all selected elements first
							foreach (UltraTreeNode nodeDrag in selectedNodes)
							{
								last = nodeDrag;
								nodeDrag.Reposition(m_dropNode,Infragistics.Win.UltraWinTree.NodePosition.Next);
								if (nodeDrag.Tag is string)
								{
									this.SelectedCalendar = Utilities.GetCalendar(m_calendarInfo, nodeDrag.Tag.ToString());
								}
								UpdateCalendarOrder();
								UpdateCalendarCheckboxes();
								// Each following node goes after the one just moved, which keeps
								// the dragged nodes in their original order below the target.
								m_dropNode = nodeDrag;
							}
						}
						break;
					
					case DropLinePositionEnum.AboveNode:
						// Reposition all selected elements first
						foreach (UltraTreeNode nodeDrag in selectedNodes)
						{
							last = nodeDrag;
							nodeDrag.Reposition(m_dropNode,NodePosition.Previous);
							if (nodeDrag.Tag is string)
							{
								this.SelectedCalendar = Utilities.GetCalendar(m_calendarInfo, nodeDrag.Tag.ToString());
							}
							UpdateCalendarOrder();
							UpdateCalendarCheckboxes();
						}
						break;
				}

				// Each dragged calendar gets its GroupName and Sequence rewritten from
				// its new parent. The data object is wrapped again and put back in Tag, so the
				// change is stored on the calendar.
				foreach (UltraTreeNode nodeMoved in selectedNodes)
				{
				last = nodeMoved;
				if ((last != null) && (last.Tag is string))
				{
					// Update new group name for dragged calendars.
					Owner calendar = Utilities.GetCalendar(m_calendarInfo, last.Tag.ToString());

					// Task Calendar.
					if (calendar.Tag is SerializableTaskCalendarData)
					{
						TaskCalendarData dataTemp = Utilities.GetTaskCalendarData(calendar);
						dataTemp.GroupName = last.Parent.Text;
						// Sequence is raised by one on every change; a rename with Sequence 4
						// stores 5.
						dataTemp.Sequence = dataTemp.Sequence + 1;
						calendar.Tag = new SerializableTaskCalendarData(dataTemp);
					}
					// Note Calendar.
					else if (calendar.Tag is SerializableNoteCalendarData)
					{
						NoteCalendarData dataTemp = Utilities.GetNoteCalendarData(calendar);
						dataTemp.GroupName = last.Parent.Text;
						dataTemp.Sequence = dataTemp.Sequence + 1;
						calendar.Tag = new SerializableNoteCalendarData(dataTemp);
					}
					else if (calendar.Tag is SerializableCalendarData)
					{
						CalendarData dataTemp = Utilities.GetCalendarData(calendar);
						dataTemp.GroupName = last.Parent.Text;
						dataTemp.Sequence = dataTemp.Sequence + 1;
						calendar.Tag = new SerializableCalendarData(dataTemp);
					}
					SelectedCalendar = calendar;
				}
				}

				m_treeDrawFilter.ClearDropHighlight();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		} // ultraTreeCalendars_DragDrop()


		private void ultraTreeCalendars_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			if (e.EscapePressed)
			{
				e.Action = DragAction.Cancel;
				m_treeDrawFilter.ClearDropHighlight();
			}
		}


		private void DrawFilter_Invalidate(System.Object sender, System.EventArgs e)
		{
			ultraTreeCalendars.Invalidate();
		}


		private void DrawFilter_QueryStateAllowedForNode(System.Object sender, CalendarTreeDrawFilter.QueryStateAllowedForNodeEventArgs e)
		{
			if (IsGroupNodeSelected(ultraTreeCalendars))
			{
				// If it is a calendar node or null, then don't allow node drops.  Just top and bottom of group nodes.
				if ((e.Node.Tag is string) || (e.Node == null))
				{
					e.StatesAllowed = DropLinePositionEnum.None;
				}
				else  // Group Node.
				{
					e.StatesAllowed = DropLinePositionEnum.AboveNode | DropLinePositionEnum.BelowNode;
				}
			}
			else // Calendar Nodes are selected that are being dragged.
			{
                if ((e.Node.Tag is string)) // Calendar Node, allow drop above or below the calendar but not on the calendar.
				{
                    e.StatesAllowed = DropLinePositionEnum.AboveNode | DropLinePositionEnum.BelowNode;
					// For calendars, the edge zone is half the node height, so a 16 px node splits
					// into above and below halves with no "on" zone.
					m_treeDrawFilter.EdgeSensitivity = e.Node.Bounds.Height / 2;
				}
                else // Group node.  Enable drop above, below, and on node.
				{
                    if (e.Node.Selected)
					{
						e.StatesAllowed = DropLinePositionEnum.AboveNode | DropLinePositionEnum.BelowNode;
						m_treeDrawFilter.EdgeSensitivity = e.Node.Bounds.Height/2;
					}
					else
					{
						// On an unselected group, the edge zone is a third of the node height,
						// which leaves a middle band for dropping onto the group.
						m_treeDrawFilter.EdgeSensitivity = e.Node.Bounds.Height/3;
					}

				}
			}
		}



		private void ultraTreeCalendars_DragLeave(object sender, EventArgs e)
		{
			m_treeDrawFilter.ClearDropHighlight();
		} // ultraTreeCalendars_DragLeave()



		private void ultraTreeCalendars_AfterLabelEdit(object sender, NodeEventArgs e)
		{
			try
			{
				string strNewName = e.TreeNode.Text;

				// Even if the text is blank, reset the node text back to its previous, valid value.
				if ((strNewName.Trim().Length == 0) && !(e.TreeNode.Tag is string))
				{
					strNewName = e.TreeNode.Key.ToString();
					e.TreeNode.Text = strNewName;
				}

				// Calendar Rename.
				if (e.TreeNode.Tag is string)
				{
					// The name is made unique among all calendars before it is applied.
					strNewName = Utilities.GenerateUniqueCalendarName(m_calendarInfo, e.TreeNode.Text, null);

					Owner owner = Utilities.GetCalendar(m_calendarInfo, e.TreeNode.Tag.ToString());
					
					// Record current state to Undo.
					if (owner.Tag is SerializableCalendarData)
					{
						UndoEditCalendar editCalendar = new UndoEditCalendar(SR.GetString("RENAME_CALENDAR"),owner);
						// The rename sits between BeginEdit and EndEdit so the undo entry records
						// the state from before the change.
						Utilities.UndoStack.BeginEdit(editCalendar);
						owner.Name = strNewName;
						Utilities.UndoStack.EndEdit();
					}
					else if (owner.Tag is SerializableTaskCalendarData)
					{
						UndoEditTaskCalendar editTask = new UndoEditTaskCalendar(owner);
						Utilities.UndoStack.BeginEdit(editTask);
						owner.Name = strNewName;
						Utilities.UndoStack.EndEdit();
					}
					else if (owner.Tag is SerializableNoteCalendarData)
					{
						UndoEditNoteCalendar editNotes = new UndoEditNoteCalendar(owner);
						Utilities.UndoStack.BeginEdit(editNotes);
						owner.Name = strNewName;
						Utilities.UndoStack.EndEdit();
					}

					// The active-calendar combo keeps its own display text, so it is updated by
					// matching the Owner reference.
					foreach (ValueListItem item in ultraComboEditorActiveCalendar.Items)
					{
						if (item.DataValue == owner)
						{
							item.DisplayText = owner.Name;
							break;
						}
					}
					ultraComboEditorActiveCalendar.Refresh();
				}
				else  // Group rename.  Rename the group tag in each calendar.
				{
					foreach (Owner owner in m_calendarInfo.Owners)
					{
						if (owner.Tag is SerializableCalendarData)
						{
							CalendarData data = Utilities.GetCalendarData(owner);
							// Calendars of the base type are matched by their stored group name,
							// which is the node Key holding the old name. Note and task calendars
							// are matched by membership among the group node's children instead.
							if (data.GroupName.Equals(e.TreeNode.Key))
							{
								data.GroupName = strNewName;
								data.Sequence = data.Sequence + 1;
								owner.Tag = new SerializableCalendarData(data);
							}
						}
						else if (owner.Tag is SerializableNoteCalendarData)
						{
							NoteCalendarData data = Utilities.GetNoteCalendarData(owner);
							bool blnGroupFound = false;
							foreach (UltraTreeNode tempNode in e.TreeNode.Nodes)
							{
								if (tempNode.Tag != null)
								{
									if (tempNode.Tag.ToString() == data.CalendarID)
									{
										blnGroupFound = true;
										break;
									}
								}
							}
							if (blnGroupFound)
							{
								data.GroupName  = strNewName;
								data.Sequence = data.Sequence + 1;
								owner.Tag = new SerializableNoteCalendarData(data);
							}
						}
						else if (owner.Tag is SerializableTaskCalendarData)
						{
							TaskCalendarData data = Utilities.GetTaskCalendarData(owner);
							bool blnGroupFound = false;
							foreach (UltraTreeNode tempNode in e.TreeNode.Nodes)
							{
								if (tempNode.Tag != null)
								{
									if (tempNode.Tag.ToString() == data.CalendarID)
									{
										blnGroupFound = true;
										break;
									}
								}
							}
							if (blnGroupFound)
							{
								data.GroupName  = strNewName;
								data.Sequence = data.Sequence + 1;
								owner.Tag = new SerializableTaskCalendarData(data);
							}
						}
					}
				}

			
				// Runs after both calendar and group renames.
				UpdateCollapsedNodes();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		} // ultraTreeCalendars_AfterLabelEdit



		private void ultraTreeCalendars_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				Point ptClick = this.ultraTreeCalendars.PointToClient(Control.MousePosition);
				UltraTreeNode node = ultraTreeCalendars.GetNodeFromPoint(ptClick);
				// Only calendar nodes raise DoubleClickCalendar; a double-click on a group or on
				// empty space does nothing.
				if ((node != null) && (node.Tag is string))
				{
					if (DoubleClickCalendar != null)
					{
						DoubleClickCalendar(sender, e);
					}
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}



		private void ultraListViewCategories_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				Point pt = this.ultraListViewCategories.PointToClient(Control.MousePosition);
				UltraListViewItem item = ultraListViewCategories.ItemFromPoint(pt);
				if (item != null)
				{
					if (this.DoubleClickCategory != null)
					{
						this.DoubleClickCategory(sender, e);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}



		private void ultraListViewPriorities_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				Point pt = this.ultraListViewPriorities.PointToClient(Control.MousePosition);
				UltraListViewItem item = ultraListViewPriorities.ItemFromPoint(pt);
				if (item != null)
				{
					if (this.DoubleClickPriority != null)
					{
						this.DoubleClickPriority(sender, e);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}



		private void ultraListViewLocations_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				Point pt = this.ultraListViewLocations.PointToClient(Control.MousePosition);
				UltraListViewItem item = ultraListViewLocations.ItemFromPoint(pt);
				if (item != null)
				{
					if (this.DoubleClickLocation != null)
					{
						this.DoubleClickLocation(sender, e);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
	}
}
