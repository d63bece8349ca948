/*
 * Filters the calendar's appointments into the event grid by a date range and a search text, then
 * keeps the grid's cell values, row appearances, visibility and custom-field columns in step with
 * those appointments. UpdateEventDateRange turns the range combo's choice into m_startDateEvents
 * and m_endDateEvents, and RefreshEventSearchResults reads those fields to pick appointments and
 * fill ultraDataSourceEvents. Two caches keyed by Appointment are shared: m_eventDataRowCache maps
 * to data rows, and m_eventGridRowCache maps to grid rows and is rebuilt by RefreshEventRowCache
 * after data rows are added. Most methods log through ErrorHandler.StackError and rethrow;
 * RefreshEventList, ForceRefreshEventList and ProcessAppointmentRemoval do not rethrow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;

using Pribedex.Applications.Selmezo.Data;

using DevEnvironment;

namespace Pribedex.Applications.Selmezo
{
	public partial class ControlEventList : LocalizableControl
	{
		/// <summary>
		/// Generates the start and end dates for the appointment list form based on user settings.
		/// Dates not used for "All dates" setting.
		/// </summary>
		private void UpdateEventDateRange()
		{
			try
			{
				// A null combo value leaves both fields unchanged, and so does any text that no
				// case matches, such as "All dates".
				if (ultraComboEditorShowRangeEvents.Value != null)
				{
					DateTime now = DateTime.Today;
					switch (ultraComboEditorShowRangeEvents.Value.ToString())
					{
						case "Today":
							m_startDateEvents = DateTime.Today;
							// 24 * 60 * 60 - 1 is 86399 seconds, so the end is 23:59:59 on the
							// same day as the start.
							m_endDateEvents = m_startDateEvents.AddSeconds(24 * 60 * 60 - 1);
							break;
						case "Tomorrow":
							m_startDateEvents = DateTime.Today.AddDays(1);
							m_endDateEvents = m_startDateEvents.AddSeconds(24 * 60 * 60 - 1);
							break;
						case "This week":
							// The end falls six days and 23:59:59 after the week start returned by
							// Utilities.GetFirstDayOfWeek, which covers seven calendar days.
							m_startDateEvents = Utilities.GetFirstDayOfWeek(DateTime.Today);
							m_endDateEvents = m_startDateEvents.Add(new TimeSpan(6, 23, 59, 59));
							break;
						case "The next 7 days":
							m_startDateEvents = DateTime.Today;
							// The end falls seven whole days plus 23:59:59 after today's midnight,
							// so "The next 7 days" spans eight calendar days. The other "next N
							// days" cases below follow the same rule.
							m_endDateEvents = m_startDateEvents.Add(new TimeSpan(7, 23, 59, 59));
							break;
						case "The next 14 days":
							m_startDateEvents = DateTime.Today;
							m_endDateEvents = m_startDateEvents.Add(new TimeSpan(14, 23, 59, 59));
							break;
						case "The next 31 days":
							m_startDateEvents = DateTime.Today;
							m_endDateEvents = m_startDateEvents.Add(new TimeSpan(31, 23, 59, 59));
							break;
						case "The next 90 days":
							m_startDateEvents = DateTime.Today;
							m_endDateEvents = m_startDateEvents.Add(new TimeSpan(90, 23, 59, 59));
							break;
						case "The next 180 days":
							m_startDateEvents = DateTime.Today;
							m_endDateEvents = m_startDateEvents.Add(new TimeSpan(180, 23, 59, 59));
							break;
						case "The next 365 days":
							m_startDateEvents = DateTime.Today;
							m_endDateEvents = m_startDateEvents.Add(new TimeSpan(365, 23, 59, 59));
							break;
						case "Previous month":
							// AddMonths handles the year boundary. When the current month is
							// January, the start becomes the first of December in the year before.
							m_startDateEvents = new DateTime(now.Year, now.Month, 1).AddMonths(-1);
							m_endDateEvents = m_startDateEvents.AddMonths(1);
							// The end is the first of the next month minus one second, which gives
							// the last second of the month's final day.
							m_endDateEvents = m_endDateEvents.Subtract(new TimeSpan(0, 0, 1));
							break;
						case "This calendar month":
							m_startDateEvents = new DateTime(now.Year, now.Month, 1);
							m_endDateEvents = m_startDateEvents.AddMonths(1);
							m_endDateEvents = m_endDateEvents.Subtract(new TimeSpan(0, 0, 1));
							break;
						case "This month and the next":
							m_startDateEvents = new DateTime(now.Year, now.Month, 1);
							// Two months forward, minus one second, gives the last second of next
							// month.
							m_endDateEvents = m_startDateEvents.AddMonths(2);
							m_endDateEvents = m_endDateEvents.Subtract(new TimeSpan(0, 0, 1));
							break;
						case "Next month":
							m_startDateEvents = new DateTime(now.Year, now.Month, 1).AddMonths(1);
							m_endDateEvents = m_startDateEvents.AddMonths(1);
							m_endDateEvents = m_endDateEvents.Subtract(new TimeSpan(0, 0, 1));
							break;
						case "This calendar year":
							m_startDateEvents = new DateTime(now.Year, 1, 1);
							// Twelve months from the first of January, minus one second, gives the
							// final second of the year's last day.
							m_endDateEvents = m_startDateEvents.AddMonths(12);
							m_endDateEvents = m_endDateEvents.Subtract(new TimeSpan(0, 0, 1));
							break;
						case "A range of dates":
							// Reads Value to test for emptiness (a combo with no value yet keeps
							// the date read from the settings), but parses Text. If TryParse
							// fails, the out field becomes DateTime.MinValue instead of keeping
							// its earlier value.
							if (Convert.ToString(ultraCalendarComboStartDateEvents.Value).Length > 0)
							{
								Boolean success = DateTime.TryParse(ultraCalendarComboStartDateEvents.Text, out m_startDateEvents);
							}
							if (Convert.ToString(ultraCalendarComboEndDateEvents.Value).Length > 0)
							{
								Boolean success = DateTime.TryParse(ultraCalendarComboEndDateEvents.Text, out m_endDateEvents);
								// Adds 23:59:59 to the parsed value, so a date with no time
								// includes that whole end day.
								m_endDateEvents = m_endDateEvents.Add(new TimeSpan(23, 59, 59));
							}
							break;
						case "The selected dates":
							// The start comes from the first entry of SelectedDateRanges and the
							// end from the last, in the collection's order. With no calendar info
							// or no selection, the range falls back to today.
							if (m_calendarInfo != null && m_calendarInfo.SelectedDateRanges.Count > 0)
							{
								m_startDateEvents = m_calendarInfo.SelectedDateRanges[0].StartDate;
								m_endDateEvents = m_calendarInfo.SelectedDateRanges[m_calendarInfo.SelectedDateRanges.Count - 1].EndDate;
								m_endDateEvents = m_endDateEvents.Add(new TimeSpan(23, 59, 59));
							}
							else
							{
								m_startDateEvents = DateTime.Today;
								m_endDateEvents = m_startDateEvents.AddSeconds(24 * 60 * 60 - 1);
							}
							break;
					}
				}
			}
			catch (Exception e)
			{
				// Logs the error through ErrorHandler.StackError and rethrows it, the same pattern
				// most methods here follow.
				ErrorHandler.StackError(e);
				throw;
			}
		}

		/// <summary>
		/// Returns the grid row that holds this appointment, or null. It checks m_eventGridRowCache
		/// first. On a miss it flattens every row through GetEventRows, scans them, and caches the
		/// match it finds.
		/// </summary>
		private UltraGridRow GetEventRow(Appointment appointment)
		{
			UltraGridRow gridRow = null;
			try
			{
				if (m_eventGridRowCache.ContainsKey(appointment))
				{
					gridRow = m_eventGridRowCache[appointment];
				}
				else if (ultraGridEvents.Rows != null)
				{
					List<UltraGridRow> allRows = new List<UltraGridRow>();

					this.GetEventRows(ultraGridEvents.Rows, ref allRows);

					foreach (UltraGridRow row in allRows)
					{
						// GetCellValue returns object, so == compares references. A row matches
						// only when it holds this exact Appointment instance.
						if (row.GetCellValue(COL_OBJECT) == appointment)
						{
							gridRow = row;
							m_eventGridRowCache.Add(appointment, row);
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}

			return gridRow;
		}

		/// <summary>
		/// Only appointments that already sit in m_eventGridRowCache are refreshed. Any other
		/// appointment is skipped without an error.
		/// </summary>
		public void RefreshEventAppearance(Appointment appointment)
		{
			try
			{
				if (m_eventGridRowCache.ContainsKey(appointment))
				{
					this.RefreshRowAppearance(m_eventGridRowCache[appointment]);
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
		}

		public void RefreshEventRowAppearances()
		{
			try
			{
				if (this.ultraGridEvents != null)
				{
					if (this.ultraGridEvents.Rows != null)
					{
						List<UltraGridRow> allRows = new List<UltraGridRow>();

						// GetEventRows gathers rows from ultraGridEvents.Rows into one flat list,
						// so every row found there gets its appearance refreshed.
						this.GetEventRows(ultraGridEvents.Rows, ref allRows);

						foreach (UltraGridRow row in allRows)
						{
							this.RefreshRowAppearance(row);
						}
					}
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
		}

		/// <summary>
		/// Sets the row's appearance from its appointment. A null row, or a row with no appointment
		/// in COL_OBJECT, is left as it is.
		/// </summary>
		private void RefreshRowAppearance(UltraGridRow row)
		{
			try
			{
				Appointment appointment;

				if (row == null)
				{
					return;
				}

				appointment = (Appointment)row.GetCellValue(COL_OBJECT);

				if (appointment != null)
				{
					if (appointment.Owner != null)
					{
						// An appointment with no appearance, or one with no BackColor set, gets a
						// clone of its owner's HeaderAppearance. This writes to the appointment
						// itself, not only to the row.
						if (appointment.Appearance == null || !appointment.Appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
						{
							appointment.Appearance = (AppearanceBase)appointment.Owner.HeaderAppearance.Clone();
						}
					}

					// Occurrences of a recurring series that are not variances take the series
					// root's appearance. Variances and single appointments use their own
					// appearance.
					if (appointment.RecurringAppointmentRoot != null && !appointment.IsVariance)
					{
						// The row is reassigned only when the back-color alpha or the alpha level
						// differs, or when Utilities.AppearancesAreDifferent reports a difference.
						if (appointment.RecurringAppointmentRoot.Appearance.BackColorAlpha != row.Appearance.BackColorAlpha ||
							appointment.RecurringAppointmentRoot.Appearance.AlphaLevel != row.Appearance.AlphaLevel ||
							Utilities.AppearancesAreDifferent(appointment.RecurringAppointmentRoot.Appearance, row.Appearance))
						{
							row.Appearance = (Infragistics.Win.Appearance)appointment.RecurringAppointmentRoot.Appearance;
						}
					}
					else if (appointment.Appearance.BackColorAlpha != row.Appearance.BackColorAlpha ||
						appointment.Appearance.AlphaLevel != row.Appearance.AlphaLevel ||
						Utilities.AppearancesAreDifferent(appointment.Appearance, row.Appearance))
					{
						row.Appearance = (Infragistics.Win.Appearance)appointment.Appearance;
					}
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
		}

		public void RefreshEventSearchResults(String searchString, String searchField)
		{
			try
			{
				// An empty search string does nothing at all, leaving the grid, the cursor and the
				// tabs as they were.
				if (searchString.Length > 0)
				{
					Cursor.Current = Cursors.WaitCursor;
					// Marks this method as processing. The mark is removed at the end of the
					// method, or in the catch block if an exception occurs.
					AddCurrentProcessing(MethodBase.GetCurrentMethod());
					
					// Writes the computed range back to the date combos, so a later "A range of
					// dates" search starts from what was shown (not taken as the user's edit of a range).
					bool processEvents = m_processEvents;
					// m_processEvents is switched off while the date combos are set, and its
					// earlier value is restored afterward.
					m_processEvents = false;
					ultraCalendarComboStartDateEvents.Value = m_startDateEvents;
					ultraCalendarComboEndDateEvents.Value = m_endDateEvents;
					m_processEvents = processEvents;
					// The search string is stored in lowercase, and each field is lowercased
					// before Contains, which makes the match case-insensitive.
					m_searchStringEvents = searchString.ToLower();
					m_searchFieldEvents = searchField;
					Boolean allDates = false;

					ICollection appointments = null;

					ClearEventRows();

					// "All dates" takes the calendar's whole Appointments collection. Any other
					// choice takes the subset in the computed range across all owners.
					if (ultraComboEditorShowRangeEvents.Value.ToString() == "All dates")
					{
						appointments = m_calendarInfo.Appointments;
						allDates = true;
					}
					else
					{
						appointments = m_calendarInfo.GetAppointmentsInRange(m_startDateEvents, m_endDateEvents, (Owner[])m_calendarInfo.Owners.All);
					}

					ultraGridEvents.ActiveRow = null;
					m_calendarInfo.SelectedAppointments.Clear();

					ResetEventsFilter();

					m_format = ProgramSettings.ReminderDateTimeFormat;
					String culture = "";
					// A setting such as "g, en-US" splits into format "g" and culture "en-US".
					// Without ", " the whole value is the format, and m_culture keeps its earlier
					// value.
					if (m_format.Contains(", "))
					{
						culture = m_format.Substring(m_format.IndexOf(", ") + 2);
						m_format = m_format.Substring(0, m_format.IndexOf(", "));
						m_culture = System.Globalization.CultureInfo.CreateSpecificCulture(culture);
					}

					List<Appointment> newAppointments = new List<Appointment>();

					foreach (Appointment appointment in appointments)
					{
						// Only appointments whose Tag is SerializableEventData are listed.
						// m_excludeEvent is always left out.
						if (appointment.Tag is SerializableEventData && appointment != m_excludeEvent)
						{
							Boolean add = false;
							// "Any text field" matches on subject, location or description. Any
							// searchField value that no branch handles adds nothing.
							if (searchField == "Any text field")
							{
								if (appointment.Subject.ToLower().Contains(m_searchStringEvents) || 
									appointment.Location.ToLower().Contains(m_searchStringEvents) ||
									appointment.Description.ToLower().Contains(m_searchStringEvents))
								{
									add = true;
								}
							}
							else if (searchField == COL_TITLE)
							{
								if (appointment.Subject.ToLower().Contains(m_searchStringEvents))
								{
									add = true;
								}
							}
							else if (searchField == COL_LOCATION)
							{
								if (appointment.Location.ToLower().Contains(m_searchStringEvents))
								{
									add = true;
								}
							}
							else if (searchField == "Details" || searchField == COL_DESCRIPTION)
							{
								if (appointment.Description.ToLower().Contains(m_searchStringEvents))
								{
									add = true;
								}
							}

							if (add)
							{
								UltraDataRow row = ultraDataSourceEvents.Rows.Add(false);
								row.SetCellValue(COL_OBJECT, appointment, false);
								// If an appointment is already cached, the cache keeps the earlier
								// row, even though a new data row is still added.
								if (!m_eventDataRowCache.ContainsKey(appointment))
								{
									m_eventDataRowCache.Add(appointment, row);
								}

								newAppointments.Add(appointment);

								// In "All dates" mode, a recurring root whose range started before
								// today also gets a row for its occurrence on the date that
								// GetDateOfNextOccurrence returns for today.
								if (allDates && appointment.IsRecurringAppointmentRoot)
								{
									DateRecurrence recurrence = (DateRecurrence)appointment.Recurrence;
									if (recurrence.RangeStartDate < DateTime.Today)
									{
										DateTime? nextOccurrence = recurrence.GetDateOfNextOccurrence(DateTime.Today);

										if (nextOccurrence != null)
										{
											using (AppointmentsSubsetCollection occurrences = m_calendarInfo.GetAppointmentsInRange(nextOccurrence.Value.Date, nextOccurrence.Value.Date.AddDays(1), appointment.Owner, true))
											{
												foreach (Appointment occurrence in occurrences)
												{
													// Takes the first occurrence on that day that
													// belongs to this root and is not a variance. A
													// variance already appears as its own appointment.
													if (occurrence.RecurringAppointmentRoot == appointment && !occurrence.IsVariance)
													{
														row = ultraDataSourceEvents.Rows.Add(false);
														row.SetCellValue(COL_OBJECT, occurrence, false);
														if (!m_eventDataRowCache.ContainsKey(occurrence))
														{
															m_eventDataRowCache.Add(occurrence, row);
														}

														newAppointments.Add(occurrence);

														// The chosen occurrence is removed from the subset
														// before the using block disposes the subset.
														occurrences.InternalRemove(occurrence);
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}

					// Rebuilds m_eventGridRowCache now that the data rows exist. GetEventRow below
					// depends on that cache to find the new grid rows.
					RefreshEventRowCache();

					foreach (Appointment appointment in newAppointments)
					{
						if (m_eventDataRowCache.ContainsKey(appointment))
						{
							UltraDataRow row = m_eventDataRowCache[appointment];

							EventData eventData = Utilities.GetEventData(appointment);
							CalendarData calendarData = Utilities.GetCalendarData(appointment.Owner);

							// Passes refreshGrouping as false, so grouping is not redone for each
							// row in this loop.
							this.RefreshEvent(appointment, eventData, row, false);

							// A hidden calendar (or an event not shown, as the list hides it)
							// hides the row. A visible calendar's completed events are hidden
							// only when HideCompletedEvents is set.
							Boolean visible = calendarData.Visible && appointment.Visible;
							if (visible && eventData.Completed)
							{
								visible = !ProgramSettings.HideCompletedEvents;
							}

							// A row with no grid row found keeps its visibility, but its cell
							// values are still filled in.
							UltraGridRow gridRow = this.GetEventRow(appointment);
							if (gridRow != null)
							{
								gridRow.Hidden = !visible;
							}
						}
					}

					// Force column recalculation

					ultraGridEvents.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
					ultraGridEvents.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
					// The list is sorted by start, ascending, after each search.
					ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_START].SortIndicator = SortIndicator.Ascending;

					// Scrolls the active cell into view if there is one, and otherwise the active
					// row.
					RowScrollRegion rsr = ultraGridEvents.ActiveRowScrollRegion;
					if (ultraGridEvents.ActiveCell != null)
					{
						rsr.ScrollCellIntoView(ultraGridEvents.ActiveCell, ultraGridEvents.ActiveColScrollRegion);
					}
					else if (ultraGridEvents.ActiveRow != null)
					{
						rsr.ScrollRowIntoView(ultraGridEvents.ActiveRow);
					}

					this.RefreshEventRowAppearances();

					// Add tab if needed

					Boolean found = false;

					// Tabs are keyed by the lowercased search string. Repeating a search reuses
					// its tab, shows it again, stores the new searchField in its Tag and selects
					// it.
					foreach (UltraTab tab in this.ultraTabStripControlSearchResultsEvents.Tabs)
					{
						if (tab.Key == searchString.ToLower())
						{
							found = true;
							tab.Visible = true;
							tab.Tag = null;
							tab.Tag = searchField;
							this.ultraTabStripControlSearchResultsEvents.SelectedTab = tab;
							break;
						}
					}

					if (!found)
					{
						UltraTab ultraTab = this.ultraTabStripControlSearchResultsEvents.Tabs.Add(searchString.ToLower(), searchString);
						ultraTab.Tag = null;
						ultraTab.Tag = searchField;
						this.ultraTabStripControlSearchResultsEvents.SelectedTab = ultraTab;
					}

					if (ultraTabStripControlSearchResultsEvents.Tabs.Count > 0)
					{
						this.ultraComboEditorTextSearchEvents.ButtonsRight[0].Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.delete_16;
					}

					// Disposes the collection only when it is an AppointmentsSubsetCollection.
					if (appointments as AppointmentsSubsetCollection != null)
					{
						((AppointmentsSubsetCollection)appointments).Dispose();
					}

					RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
				}
			}
			catch (Exception e)
			{
				// On failure the cursor and the processing mark are reset before rethrowing. The
				// finally block resets the cursor on every path.
				Cursor.Current = Cursors.Default;
				RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
				ErrorHandler.StackError(e);
				throw;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Disposes each cached appointment that is no longer in the calendar's Appointments, then
		/// rebuilds the cache from the grid's current rows.
		/// </summary>
		private void RefreshEventRowCache()
		{
			try
			{
				foreach (Appointment appointment in m_eventGridRowCache.Keys)
				{
					if (!m_calendarInfo.Appointments.Contains(appointment))
					{
						appointment.Dispose();
					}
				}

				m_eventGridRowCache.Clear();

				List<UltraGridRow> allRows = new List<UltraGridRow>();

				this.GetEventRows(ultraGridEvents.Rows, ref allRows);

				foreach (UltraGridRow row in allRows)
				{
					Appointment appointment = (Appointment)row.GetCellValue(COL_OBJECT);
					try
					{
						// A duplicate key makes Add throw, and the empty catch swallows it, so the
						// first grid row for an appointment stays in the cache.
						m_eventGridRowCache.Add(appointment, row);
					}
					catch
					{}
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw e;
			}
		}

		private void RefreshGrouping()
		{
			try
			{
				if (ultraGridEvents.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
				{
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw e;
			}
		}

		/// <summary>
		/// Stores the flags and restarts timerRefresh. Errors are logged here but not rethrown.
		/// </summary>
		public void ForceRefreshEventList(Boolean clearSelections, Boolean expandAll)
		{
			try
			{
				m_expandAll = expandAll;
				this.m_clearSelections = clearSelections;
				this.timerRefresh.Stop();
				this.timerRefresh.Start();
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
			}
		}

		private void RefreshEventList(Boolean clearSelections)
		{
			try
			{
				// Acts only when calendar info and grid rows exist and ProcessEvents is true. The
				// timer restarts only when m_dataChangedWhileProcessingDisabled is set.
				if (m_calendarInfo != null && ultraGridEvents.Rows != null && ProcessEvents)
				{
					this.m_clearSelections = clearSelections;
					if (m_dataChangedWhileProcessingDisabled)
					{
						this.timerRefresh.Stop();
						this.timerRefresh.Start();
					}
				}
			}
			catch (ThreadAbortException)
			{
				Cursor.Current = Cursors.Default;
			}
			catch (Exception)
			{
				Cursor.Current = Cursors.Default;
				RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		public void RefreshEvents(List<Appointment> appointments)
		{
		}

		public void RefreshEvent(Appointment appointment)
		{
			try
			{
				// Only an event that already has a row is refreshed; a new event waits for the
				// next list refresh.
				if (appointment != null && m_eventDataRowCache.ContainsKey(appointment))
				{
					this.RefreshEvent(appointment, Utilities.GetEventData(appointment), m_eventDataRowCache[appointment], true);
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
		}

		/// <summary>
		/// Copies the appointment's fields and its EventData into every display column of the data
		/// row. COL_START and COL_END are wrapped in SortableDateTime together with the AllDayEvent
		/// flag, while COL_SORTABLE_DATE keeps the raw start.
		/// </summary>
		private void RefreshEvent(Appointment appointment, EventData eventData, UltraDataRow row, Boolean refreshGrouping)
		{
			try
			{
				row.SetCellValue(COL_TYPE, "Event", false);
				row.SetCellValue(COL_COMPLETED, eventData.Completed, false);
				row.SetCellValue(COL_TITLE, appointment.Subject, false);
				row.SetCellValue(COL_LOCATION, appointment.Location, false);
				// An appointment with no owner shows an empty calendar name.
				row.SetCellValue(COL_CALENDAR, appointment.Owner != null ? appointment.Owner.Name : "", false);
				row.SetCellValue(COL_START, new SortableDateTime(appointment.StartDateTime, appointment.AllDayEvent), false);
				row.SetCellValue(COL_END, new SortableDateTime(appointment.EndDateTime, appointment.AllDayEvent), false);
				row.SetCellValue(COL_DURATION, Utilities.GetDurationString(appointment.StartDateTime, appointment.EndDateTime), false);
				row.SetCellValue(COL_CATEGORY, Utilities.CategoriesToString(eventData.Categories), false);
				row.SetCellValue(COL_PRIORITY, m_mainForm.Priorities.GetPriority(eventData.Priority), false);
				row.SetCellValue(COL_DESCRIPTION, appointment.Description, false);
				row.SetCellValue(COL_SORTABLE_DATE, appointment.StartDateTime, false);

				if (refreshGrouping)
				{
					this.RefreshGrouping();
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
		}


		/// <summary>
		/// Syncs the data source's custom columns with the current event custom fields. First it
		/// removes columns for fields that no longer exist, then it adds new columns and refreshes
		/// the captions, formats and data types of existing ones.
		/// </summary>
		public void UpdateCustomFields()
		{
			try
			{
				List<String> items = new List<string>();

				foreach (CustomField field in m_mainForm.CustomFields.EventFields.Fields)
				{
					items.Add(field.UID);
				}

				// Walks backward because columns are removed during the loop. Columns whose Tag is
				// not a CustomField are never removed.
				for (int i = ultraDataSourceEvents.Band.Columns.Count - 1; i >= 0; i--)
				{
					UltraDataColumn column = ultraDataSourceEvents.Band.Columns[i];

					if (column.Tag as CustomField != null && !items.Contains(column.Key))
					{
						ultraDataSourceEvents.Band.Columns.Remove(column.Key);
					}
				}

				List<String> existingColumns = new List<string>();
				foreach (UltraDataColumn column in ultraDataSourceEvents.Band.Columns)
				{
					if (column.Tag as CustomField != null)
					{
						existingColumns.Add(column.Key);
					}
				}

				foreach (CustomField field in m_mainForm.CustomFields.EventFields.Fields)
				{
					// Fields with an empty UID or an empty Name get no column and no update.
					if (field.UID.Length > 0 && field.Name.Length > 0)
					{
						if (!existingColumns.Contains(field.UID))
						{
							UltraDataColumn column = ultraDataSourceEvents.Band.Columns.Add(field.UID);
							column.Tag = field;
							// Adding the data column is expected to create a matching grid column
							// in band 0 under the same UID key.
							UltraGridColumn gridColumn = ultraGridEvents.DisplayLayout.Bands[0].Columns[field.UID];
							gridColumn.Header.Caption = field.Name;
							gridColumn.Format = field.Format;
							gridColumn.CellActivation = Activation.NoEdit;
							gridColumn.CellClickAction = CellClickAction.RowSelect;
							// A new column stays hidden unless its UID appears in
							// EventListVisibleColumnNames.
							gridColumn.Hidden = !ProgramSettings.EventListVisibleColumnNames.Contains(field.UID);
						}
						else
						{
							foreach (UltraGridBand band in ultraGridEvents.DisplayLayout.Bands)
							{
								UltraGridColumn gridColumn = band.Columns[field.UID];
								if (gridColumn != null)
								{
									gridColumn.Header.Caption = field.Name;
									gridColumn.Format = field.Format;
								}
							}

							Type type = typeof(object);

							foreach (UltraDataColumn column in ultraDataSourceEvents.Band.Columns)
							{
								if (column.Tag == field)
								{
									// Text-like types map to String, Money, Decimal and Percentage
									// to Double, Number to Int32, and date or time types to
									// DateTime. Any other type stays object.
									switch (field.Type)
									{
										case CustomFieldTypeEnum.Text:
										case CustomFieldTypeEnum.EmailAddress:
										case CustomFieldTypeEnum.FileName:
										case CustomFieldTypeEnum.Hyperlink:
										case CustomFieldTypeEnum.PhoneNumber:
											type = typeof(String);
											break;
										case CustomFieldTypeEnum.Money:
										case CustomFieldTypeEnum.Decimal:
										case CustomFieldTypeEnum.Percentage:
											type = typeof(Double);
											break;
										case CustomFieldTypeEnum.Number:
											type = typeof(Int32);
											break;
										case CustomFieldTypeEnum.DateOnly:
										case CustomFieldTypeEnum.DateOnlyWithDay:
										case CustomFieldTypeEnum.Time:
											type = typeof(DateTime);
											break;
									}

									if (column.DataType != type)
									{
										try
										{
											// If the column rejects the new data type, it falls
											// back to object.
											column.DataType = type;
										}
										catch
										{
											column.DataType = typeof(object);
										}
									}
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				ErrorHandler.StackError(e);
				throw e;
			}
		}

		/// <summary>
		/// Removes data rows whose appointment is unassigned, ownerless, disposed or removed. This
		/// runs only while ProcessEvents is true.
		/// </summary>
		public void ProcessAppointmentRemoval()
		{
			if (ProcessEvents)
			{
				try
				{
					// Walks backward so that removing a row does not shift the rows still to be
					// checked.
					for (int i = ultraDataSourceEvents.Rows.Count - 1; i >= 0; i--)
					{
						UltraDataRow row = ultraDataSourceEvents.Rows[i];
						Appointment appointment = (Appointment)row.GetCellValue(COL_OBJECT);

						if (appointment.Owner == m_calendarInfo.Owners.UnassignedOwner || appointment.Owner == null || appointment.Disposed || appointment.IsRemoved)
						{
							// The cell is cleared before the row is removed.
							row.SetCellValue(COL_OBJECT, null);
							ultraDataSourceEvents.Rows.Remove(row);
						}
					}
				}
				catch (Exception error)
				{
					// Errors are shown through ErrorHandler.DisplayError instead of being
					// rethrown.
					ErrorHandler.DisplayError(error);
				}
			}
		}
	}
}
