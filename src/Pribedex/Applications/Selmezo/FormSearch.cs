/*
 * Implements a modeless find dialog that searches calendar appointments for a case-insensitive
 * substring, one week at a time, starting at the first selected date and moving up or down. The
 * match is selected in the calendar info object passed in through CalendarInfo, which must be set
 * before any search runs. After every 52 weeks with no hit, the user is asked whether to go on.
 * Recent search strings are kept in ProgramSettings and reloaded into the text combo each time the
 * form is shown or a search starts. Closing only hides the form unless Windows, Task Manager or an
 * application exit is closing it.
 */
#region Using directives

using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;

#endregion

namespace Pribedex.Applications.Selmezo
{
	#region FormSearch class

	/// <summary>
	/// Search dialog; one form is meant to be hidden and reshown rather than recreated, so its
	/// state and position persist between uses.
	/// </summary>
	public class FormSearch : LocalizableForm
	{
		#region Member Variables

		/// <summary>
		/// Starts false and is only ever set to true, by FormSearch_FormClosing on a shutdown-type
		/// close; once set, every later close really closes.
		/// </summary>
		private bool m_unloadOnClose;

		/// <summary>
		/// Trimming happens only when the list already holds more than 50 entries, so the list can
		/// reach 51 strings.
		/// </summary>
		private const int MAX_SEARCH_ITEMS = 50;

		/// <summary>
		/// Static, so every FormSearch instance shares the last calendar assigned; FindNextEvent
		/// reads Owners from it before any null test, so it must be set first.
		/// </summary>
		private static Infragistics.Win.UltraWinSchedule.UltraCalendarInfo m_calendarInfo;

		#endregion

		private System.ComponentModel.IContainer components;

		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton ultraButtonFindNext;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorText;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorField;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetDirection;
		private Infragistics.Win.Misc.UltraLabel ultraLabelDirection;

		//---------------------------------------------------------------------
		#region Properties

		public Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo
		{
			set { m_calendarInfo = value; }
		}
	  
		#endregion

		//---------------------------------------------------------------------
        
		#region Constructors
		public FormSearch()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it overwrites the display text of items
			// that InitializeComponent creates.
			InitializeStrings();
		}


		protected override void InitializeStrings()
		{
			// If the string resources are not loaded, the English designer text stays in place.
			if( SR.IsInitialized )
			{
				this.ultraButtonCancel.Text = SR.GetString( "CANCEL" );
				this.ultraButtonFindNext.Text = SR.GetString( "FIND_NEXT" );

				// Only DisplayText is localized; DataValue keeps the English value that
				// FindNextEvent compares against.
				this.ultraOptionSetDirection.Items[0].DisplayText = SR.GetString( "UP" );
				this.ultraOptionSetDirection.Items[1].DisplayText = SR.GetString( "DOWN" );
				this.ultraOptionSetDirection.Text = SR.GetString( "DOWN" );
				this.ultraLabelDirection.Text = SR.GetString( "DIRECTION_LABEL" );

				this.ultraComboEditorField.Items[0].DisplayText = SR.GetString( "ANY_TEXT_FIELD" );
				this.ultraComboEditorField.Items[1].DisplayText = SR.GetString( "EVENT_TITLE" );
				this.ultraComboEditorField.Items[2].DisplayText = SR.GetString( "EVENT_LOCATION" );
				this.ultraComboEditorField.Items[3].DisplayText = SR.GetString( "EVENT_ACTION" );
				this.ultraComboEditorField.Items[4].DisplayText = SR.GetString( "EVENT_DESCRIPTION" );
				this.ultraComboEditorField.Text = SR.GetString( "ANY_TEXT_FIELD" );
				this.ultraLabel2.Text = SR.GetString( "IN_THIS_FIELD_LABEL" );

				this.ultraLabel1.Text = SR.GetString( "FIND_THIS_TEXT_LABEL" );

				this.Text = SR.GetString( "SEARCH" );
			}
		}
				
		#endregion

		//---------------------------------------------------------------------

		#region FindNextEvent

		/// <summary>Find next event.</summary>
		//
		public void FindNextEvent()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				Appointment appt = null;
				DateTime lowDate = DateTime.Today;
				DateTime highDate = DateTime.Today;
				DateTime lowestDate = DateTime.Today;
				DateTime startOfWeek = DateTime.Today;
				DateTime endOfWeek = DateTime.Today;

				TimeSpan week = new TimeSpan(7, 0, 0, 0);

				int numTimesSearched = 0;

				OwnersCollection owners = m_calendarInfo.Owners;

				bool searchUp = false;
				// Holds the search text in lower case; each field is also lowered before Contains,
				// which makes the match case-insensitive.
				string upperSearch = this.ultraComboEditorText.Text.ToLower();
				bool doneSearching = false;

				if (upperSearch.Length > 0 && m_calendarInfo != null)
				{
					if (m_calendarInfo.SelectedDateRanges.Count > 0)
						lowDate = m_calendarInfo.SelectedDateRanges[0].StartDate;

					// Index 0 is the Up item. Up searches the week ending at lowDate, for example
					// 3 Mar to 10 Mar for lowDate 10 Mar. Down searches 10 Mar to 17 Mar.
					if (this.ultraOptionSetDirection.CheckedIndex == 0)
					{
						startOfWeek = lowDate;
						startOfWeek -= week;

						endOfWeek = lowDate;
						searchUp = true;
					}
					else
					{
						startOfWeek = lowDate;
						endOfWeek = startOfWeek + week;
						searchUp = false;
					}

					while ((appt == null) && (doneSearching == false))
					{
						// Visits owners in collection order, skipping the unassigned owner and
						// hidden owners; the first owner with a match wins for this week.
						for (int i = 0, count = owners.Count; (appt == null) && (i < count); i++)
						{
							Owner owner = owners[i];
							if ((owner != null) && (owner != m_calendarInfo.Owners.UnassignedOwner) && (owner.Visible == true))
							{
								// The end is pushed to 23:59:59 of endOfWeek's date (86399
								// seconds) so appointments on the last day are included.
								using (AppointmentsSubsetCollection foundAppts = owner.GetAppointmentsInRange(startOfWeek, endOfWeek.Date.AddSeconds(86399)))
								{
									int current = 0;
									int end = foundAppts.Count - 1;
									int step = 1;

									if (end >= 0)
									{
										// Up walks the subset backwards. With 3 items, current
										// runs 2, 1, 0 and stops when it reaches end + step = -1;
										// down runs 0, 1, 2 and stops at 3.
										if (searchUp == true)
										{
											current = end;
											end = 0;
											step = -1;
										}

										while ((appt == null) && (current != (end + step)))
										{
											Appointment tAppt = foundAppts[current];

											// Make sure this appointment is one of ours
											//
											if (tAppt.Tag is SerializableEventData)
											{
												EventData testEventCopy = Utilities.GetEventData(tAppt);

												// The field choice is compared by DataValue, not by
												// localized text. "Any text field" tries each field
												// only while nothing has matched yet; a specific
												// field choice tests that field alone.
												if (( (appt == null  &&  this.ultraComboEditorField.SelectedItem.DataValue.ToString() == "Any text field")  ||  this.ultraComboEditorField.SelectedItem.DataValue.ToString() == "Event Title")  && 
													 tAppt.Subject.ToLower().Contains(upperSearch)) 
												{
													appt = tAppt;
												}

												if (( ( appt == null  && this.ultraComboEditorField.SelectedItem.DataValue.ToString() == "Any text field")  ||    this.ultraComboEditorField.SelectedItem.DataValue.ToString() == "Event Location")  && 
													 tAppt.Location.ToLower().Contains(upperSearch))
												{
													appt = tAppt;
												}

												// Action matches on the reminder popup's media,
												// picture or URL path, or on the appointment
												// action's command or parameters; the null checks
												// guard each source separately.
												if ((( (appt == null  && this.ultraComboEditorField.SelectedItem.DataValue.ToString() == "Any text field")  || this.ultraComboEditorField.SelectedItem.DataValue.ToString() == "Event Action")) && 
														(testEventCopy.Reminder != null  &&  testEventCopy.Reminder.Popup != null  &&  testEventCopy.Reminder.Popup.MediaPath.ToLower().Contains(upperSearch)  ||
														testEventCopy.Reminder != null  &&  testEventCopy.Reminder.Popup != null  &&  testEventCopy.Reminder.Popup.PicturePath.ToLower().Contains(upperSearch)  || 
														testEventCopy.Reminder != null  &&  testEventCopy.Reminder.Popup != null  &&  testEventCopy.Reminder.Popup.URL.ToLower().Contains(upperSearch) ||
														tAppt.Action != null  &&  tAppt.Action.Command.ToLower().Contains(upperSearch) ||
														tAppt.Action != null  &&  tAppt.Action.Parameters.ToLower().Contains(upperSearch))) 
												{
													appt = tAppt;
												}

												if (( (appt == null  && this.ultraComboEditorField.SelectedItem.DataValue.ToString() == "Any text field")  || this.ultraComboEditorField.SelectedItem.DataValue.ToString() == "Event Description") &&
													 tAppt.Description.ToLower().Contains(upperSearch))
												{
													appt = tAppt;
												}

												// If we found the appointment we're already on then ignore it
												// and continue the search.
												//
												if (appt != null &&
													m_calendarInfo.SelectedAppointments.Count > 0 &&
													!appt.IsRecurringAppointmentRoot &&
													appt.IsSameAppointment(m_calendarInfo.SelectedAppointments[0]) )
												{
													appt = null;
												}

												// Remove the appointment from the subset collection
												// before leaving the loop.
												if (appt != null)
												{
													foundAppts.InternalRemove(tAppt);
												}

											}
											current += step;
										}                                  
									}
								}
							}
						}

						// Keep track of the low and high dates searched, and if we don't find anything
						// then ask the user if we should continue searching
						//
						if (searchUp == true)
						{
							if (numTimesSearched == 0)
								highDate = endOfWeek;
							else if (numTimesSearched == 51)
								lowDate = startOfWeek;

							endOfWeek = startOfWeek;
							startOfWeek -= week;

						}
						else
						{
							if (numTimesSearched == 0)
								lowDate = startOfWeek;
							else if (numTimesSearched == 51)
								highDate = endOfWeek;

							startOfWeek = endOfWeek;
							endOfWeek += week;
						}

						numTimesSearched++;

						// 52 passes, about a year of weeks, without a match. Yes resets the count
						// and continues from the current window; No ends the loop with appt still
						// null.
						if (numTimesSearched == 52)
						{
							if (FormMessageBox.Show(this,
									String.Format( SR.GetString("NO_EVENTS_MATCHING_THE_SEARCH_CRITERIA_BETWEEN_X_AND_Y"), lowDate.ToShortDateString(), highDate.ToShortDateString()),
									SR.GetString("CONTINUE_SEARCHING"), // "Continue Searching?"
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question) == DialogResult.Yes)
							{
								numTimesSearched = 0;
							}
							else
							{
								doneSearching = true;
							}
						}
					}
				}

				// We found an appointment, so select it and show it
				//
				if (appt != null)
				{
					// Selects the match's start date and makes it the only selected appointment,
					// so the next Find Next starts from there and skips it through the
					// same-appointment check above.
					m_calendarInfo.SelectedDateRanges.Add(appt.StartDateTime, true);
					m_calendarInfo.SelectedAppointments.Clear();
					m_calendarInfo.SelectedAppointments.Add(appt);
				}
			}
			catch( System.Exception oEx )
			{
				// Resets the cursor before the error is recorded and rethrown; the finally block
				// resets it again on every path.
				Cursor.Current = Cursors.Default;
				ErrorHandler.StackError( oEx );
				throw;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		//---------------------------------------------------------------------
		#region UpdateSearchItems

		private void UpdateSearchItems()
		{
			try
			{
				// An empty text adds nothing, but the combo list is still rebuilt below.
				if (this.ultraComboEditorText.Text.Length > 0)
				{
					if (ProgramSettings.RecentSearchStrings == null)
					{
						ProgramSettings.RecentSearchStrings = new System.Collections.Specialized.StringCollection();
					}

					// StringCollection.Contains uses ordinal equality, so entries differing only
					// in case are both kept.
					if (!ProgramSettings.RecentSearchStrings.Contains(this.ultraComboEditorText.Text))
					{
						// This only occurs if the user has gone really crazy in adding
						// lots of new search strings onto the end of the list recently
						// That means lots of times click the [Cancel] button on this form
						// Adding a number of strings while working on their calendar
						// can quickly acculmulate and we're trying to keep the list
						// as short as possible while not letting it get too small.
						//
						if (ProgramSettings.RecentSearchStrings.Count > MAX_SEARCH_ITEMS)
						{
							// Yank the oldest search from list.  Search 0-50 are allowed.
							//
							ProgramSettings.RecentSearchStrings.RemoveAt(0);
						}
						ProgramSettings.RecentSearchStrings.Add(this.ultraComboEditorText.Text);
					}
				}

				// Reload the combo box.  Yes, it is somewhat ineffecient
				// to do this every time the form is shown, but really
				// who cares, it doesn't happen very often and it's worth
				// the cost of the overhead.
				//
				this.ultraComboEditorText.Items.Clear();
				System.Collections.Specialized.StringCollection searchList = ProgramSettings.RecentSearchStrings;

				if (searchList != null  &&  searchList.Count > 0)
				{
					// Loads newest first, walking the list from its end.
					for (int i = searchList.Count - 1; i >= 0; --i)
					{
						string searchString = searchList[i];
						this.ultraComboEditorText.Items.Add(searchString);
					}
				}

			}
			catch( System.Exception oEx )
			{
				ErrorHandler.StackError( oEx );
				throw;
			}
		}

		#endregion

		//---------------------------------------------------------------------

		#region [Events] Form Event Handlers

		#region FormSearch_FormClosing

		private void FormSearch_FormClosing(
			object sender,
			System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// The position is saved on every close attempt, including those turned into a
				// hide.
				ProgramSettings.FormSearchLeft = this.Left;
				ProgramSettings.FormSearchTop = this.Top;

                if (e.CloseReason == CloseReason.WindowsShutDown || 
                    e.CloseReason == CloseReason.TaskManagerClosing ||
                    e.CloseReason == CloseReason.ApplicationExitCall)
                {
                    m_unloadOnClose = true;
                }

				// If we're not shutting down, then cancel the closing and just hide the screen
				//
				if (!m_unloadOnClose)
				{
					// Cancelling keeps the form and its controls alive for the next show.
					e.Cancel = true;
					this.Visible = false;
				}
			}
			catch (System.Exception oEx)
			{
				ErrorHandler.StackError(oEx);
				throw;
			}
		}

		#endregion

		#region FormSearch_KeyDown

		/// <summary>
		/// KeyPreview is on, so this handler sees F1 and Escape before the focused control; Escape
		/// goes through Close and is therefore turned into a hide by FormSearch_FormClosing.
		/// </summary>
		private void FormSearch_KeyDown(
			object sender,
			System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.F1 ) 
			{
				Utilities.ShowHelp(this, "searchwindow.html");
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		#endregion

		#region FormSearch_VisibleChanged

		/// <summary>
		/// Runs on each show and hide; only a show refreshes the recent list and restores the saved
		/// position.
		/// </summary>
		private void FormSearch_VisibleChanged(
			object sender,
			System.EventArgs e)
		{
			if (this.Visible)
			{
				UpdateSearchItems();

				// A saved zero in either coordinate counts as unset, so the form then keeps its
				// default position.
				if (ProgramSettings.FormSearchLeft != 0  &&  ProgramSettings.FormSearchTop != 0)
				{
					// Left and top are set
					this.Left = ProgramSettings.FormSearchLeft;
					this.Top = ProgramSettings.FormSearchTop;

					Rectangle desiredArea;
					Rectangle intersectedArea;
					Rectangle ourArea;

					desiredArea = Screen.GetWorkingArea(this);
					intersectedArea = Screen.GetWorkingArea(this);
					ourArea = this.RectangleToScreen(this.DisplayRectangle);
					// intersectedArea becomes the part of the form's client rectangle that lies on
					// the working area.
					intersectedArea.Intersect(ourArea);

					// We want the form centered on the small side
					// if a substantial part of it is not viewable
					if (intersectedArea.Width < ourArea.Width/2 ||
							intersectedArea.Height < ourArea.Height/2)
					{
						// Centers using only the working area's size. For a 1920 by 1040 area and
						// a 512 by 150 form, Left becomes 960 - 256 = 704 and Top becomes 520 - 75
						// = 445.
						this.Left = (desiredArea.Width/2)-(Width/2);
						this.Top = (desiredArea.Height/2)-(Height/2);
					}
				}
			}
		}

		#endregion

		#region ultraButtonFindNext_Click

		private void ultraButtonFindNext_Click(object sender, System.EventArgs e)
		{
			// The text is added to the recent list before the search, so it is saved even when
			// nothing is found.
			UpdateSearchItems();
			FindNextEvent();
		}
	 
		#endregion

		#region ultraButtonCancel_Click

		private void ultraButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
		}
	 
		#endregion

		#region ultraComboEditorText_KeyDown
		private void ultraComboEditorText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if ( e.KeyCode == Keys.Return )
				{
					// Moving focus to the Find Next button leaves the combo's edit before the
					// search runs.
					this.ActiveControl = this.ultraButtonFindNext;
					UpdateSearchItems();
					FindNextEvent();
				}
				else if( e.KeyCode == Keys.F1 ) 
				{
					Utilities.ShowHelp(this, "searchwindow.html");
				}
				else if (e.KeyCode == Keys.Escape)
				{
					// Hides directly rather than through Close.
					this.Visible = false;
				}
			}
			catch (Exception oEx)
			{
				ErrorHandler.DisplayError(oEx);
			}
		}
		#endregion

		#region FormSearch_Load
		/// <summary>
		/// Applies the same saved-position restore and off-screen centering as
		/// FormSearch_VisibleChanged.
		/// </summary>
		private void FormSearch_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (ProgramSettings.FormSearchLeft != 0  &&  ProgramSettings.FormSearchTop != 0)
				{
					// Left and top are set
					this.Left = ProgramSettings.FormSearchLeft;
					this.Top = ProgramSettings.FormSearchTop;

					Rectangle desiredArea = Screen.GetWorkingArea(this);
					Rectangle intersectedArea = Screen.GetWorkingArea(this);
					Rectangle ourArea = this.RectangleToScreen(this.DisplayRectangle);
					intersectedArea.Intersect(ourArea);

					// We want the form centered on the small side
					// if a substantial part of it is not viewable
					if (intersectedArea.Width < ourArea.Width/2 ||
							intersectedArea.Height < ourArea.Height/2)
					{
						this.Left = (desiredArea.Width/2)-(Width/2);
						this.Top = (desiredArea.Height/2)-(Height/2);
					}
				}
			}
			catch (System.Exception oEx)
			{
				ErrorHandler.DisplayError(oEx);
			}
		}
		#endregion

		#region FormSearch_Shown
		private void FormSearch_Shown(object sender, System.EventArgs e)
		{
			try
			{
				// The labels auto-size to their localized text, so the editors are realigned 4
				// pixels to the right of the first label; the text box then stretches to the
				// Cancel button's right edge.
				this.ultraComboEditorText.Left = this.ultraLabel1.Right + 4;
				this.ultraComboEditorText.Width = this.ultraButtonCancel.Right - this.ultraComboEditorText.Left;

				this.ultraComboEditorField.Left = this.ultraComboEditorText.Left;

				this.ultraOptionSetDirection.Left = this.ultraComboEditorText.Left;
			}
			catch (System.Exception oEx)
			{
				ErrorHandler.DisplayError(oEx);
			}
		}
		#endregion

		#endregion

		#region InitializeComponent

		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		/// <summary>
		/// The field combo's DataValue strings set here are the literals FindNextEvent compares
		/// against, so the two must change together. Option item 0 is Up and CheckedIndex 1 makes
		/// Down the default.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonFindNext = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabelDirection = new Infragistics.Win.Misc.UltraLabel();
			this.ultraComboEditorField = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraComboEditorText = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraOptionSetDirection = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorField)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetDirection)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonFindNext);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabelDirection);
			this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorField);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabel2);
			this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorText);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabel1);
			this.ultraGroupBoxMain.Controls.Add(this.ultraOptionSetDirection);
			this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(506, 115);
			this.ultraGroupBoxMain.TabIndex = 0;
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(409, 77);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonCancel.TabIndex = 7;
			this.ultraButtonCancel.Text = "Cancel";
			this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
			// 
			// ultraButtonFindNext
			// 
			this.ultraButtonFindNext.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonFindNext.Location = new System.Drawing.Point(318, 77);
			this.ultraButtonFindNext.Name = "ultraButtonFindNext";
			this.ultraButtonFindNext.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonFindNext.TabIndex = 6;
			this.ultraButtonFindNext.Text = "&Find Next";
			this.ultraButtonFindNext.Click += new System.EventHandler(this.ultraButtonFindNext_Click);
			// 
			// ultraLabelDirection
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelDirection.Appearance = appearance4;
			this.ultraLabelDirection.AutoSize = true;
			
			this.ultraLabelDirection.Location = new System.Drawing.Point(12, 79);
			this.ultraLabelDirection.Name = "ultraLabelDirection";
			this.ultraLabelDirection.Size = new System.Drawing.Size(52, 14);
			this.ultraLabelDirection.TabIndex = 4;
			this.ultraLabelDirection.Text = "&Direction:";
			// 
			// ultraComboEditorField
			// 
			this.ultraComboEditorField.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem2.DataValue = "Any text field";
			valueListItem3.DataValue = "Event Title";
			valueListItem4.DataValue = "Event Location";
			valueListItem5.DataValue = "Event Action";
			valueListItem6.DataValue = "Event Description";
			this.ultraComboEditorField.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
			this.ultraComboEditorField.LimitToList = true;
			this.ultraComboEditorField.Location = new System.Drawing.Point(88, 39);
			this.ultraComboEditorField.MaxDropDownItems = 16;
			this.ultraComboEditorField.Name = "ultraComboEditorField";
			this.ultraComboEditorField.Size = new System.Drawing.Size(215, 21);
			this.ultraComboEditorField.TabIndex = 3;
			this.ultraComboEditorField.Text = "Any text field";
			this.ultraComboEditorField.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			// 
			// ultraLabel2
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Appearance = appearance1;
			this.ultraLabel2.AutoSize = true;
			
			this.ultraLabel2.Location = new System.Drawing.Point(12, 42);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(61, 14);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "i&n this field:";
			// 
			// ultraComboEditorText
			// 
			
			this.ultraComboEditorText.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.ultraComboEditorText.Location = new System.Drawing.Point(88, 12);
			this.ultraComboEditorText.MaxDropDownItems = 16;
			this.ultraComboEditorText.Name = "ultraComboEditorText";
			this.ultraComboEditorText.Size = new System.Drawing.Size(406, 21);
			this.ultraComboEditorText.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.ultraComboEditorText.TabIndex = 1;
			this.ultraComboEditorText.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.ultraComboEditorText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorText_KeyDown);
			// 
			// ultraLabel1
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance2;
			this.ultraLabel1.AutoSize = true;
			
			this.ultraLabel1.Location = new System.Drawing.Point(12, 15);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(71, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Find this &text:";
			// 
			// ultraOptionSetDirection
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ultraOptionSetDirection.Appearance = appearance5;
			this.ultraOptionSetDirection.BackColor = System.Drawing.Color.Transparent;
			this.ultraOptionSetDirection.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraOptionSetDirection.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraOptionSetDirection.CheckedIndex = 1;
			valueListItem1.DataValue = "Up";
			valueListItem1.DisplayText = "&Up";
			valueListItem7.DataValue = "Down";
			valueListItem7.DisplayText = "D&own";
			this.ultraOptionSetDirection.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem7});
			this.ultraOptionSetDirection.ItemSpacingHorizontal = 15;
			this.ultraOptionSetDirection.Location = new System.Drawing.Point(88, 81);
			this.ultraOptionSetDirection.Name = "ultraOptionSetDirection";
			this.ultraOptionSetDirection.Size = new System.Drawing.Size(232, 16);
			this.ultraOptionSetDirection.TabIndex = 5;
			this.ultraOptionSetDirection.Text = "D&own";
			this.ultraOptionSetDirection.UseMnemonics = true;
			// 
			// FormSearch
			// 
			this.AcceptButton = this.ultraButtonFindNext;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(506, 115);
			this.Controls.Add(this.ultraGroupBoxMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSearch";
			this.ShowInTaskbar = false;
			this.Text = "Search";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearch_FormClosing);
			this.Load += new System.EventHandler(this.FormSearch_Load);
			this.Shown += new System.EventHandler(this.FormSearch_Shown);
			this.VisibleChanged += new System.EventHandler(this.FormSearch_VisibleChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSearch_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			this.ultraGroupBoxMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorField)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetDirection)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		//---------------------------------------------------------------------

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Detaches the handlers wired in InitializeComponent. Any exception while doing so
				// is swallowed so that disposal still proceeds.
				this.ultraButtonCancel.Click -= new System.EventHandler(this.ultraButtonCancel_Click);
				this.ultraButtonFindNext.Click -= new System.EventHandler(this.ultraButtonFindNext_Click);
				this.ultraComboEditorText.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorText_KeyDown);
				this.VisibleChanged -= new System.EventHandler(this.FormSearch_VisibleChanged);
				this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.FormSearch_FormClosing);
				this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.FormSearch_KeyDown);
			}
			catch { }

			// Only a managed dispose releases the component container; base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		//---------------------------------------------------------------------
	}

	#endregion
}
