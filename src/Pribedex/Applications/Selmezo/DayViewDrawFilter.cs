/*
 * Restyles schedule day and week view elements as the Infragistics controls paint them.
 * GetPhasesToFilter picks the paint phases to intercept for each element type. DrawElement sends
 * each of those phases to InitAppearance, which edits the draw parameters' appearance or draws
 * straight onto the Graphics. It then returns false, so the control still paints the element with
 * the edited appearance. All lookups of categories, locations, priorities and days go through the
 * static main form, so MainForm must be set before any view paints. Exceptions are swallowed at
 * every level, so a failure leaves the element with its default look.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.Misc;

using Pribedex.Applications.Selmezo.Data;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace Pribedex.Applications.Selmezo
{
	public class DayViewDrawFilter : IUIElementDrawFilter
	{
		/// <summary>
		/// Write-only hook for the shared main form. Until it is assigned, InitAppearance returns
		/// at once and every element keeps its default appearance.
		/// </summary>
		public static FormMain MainForm
		{
			set { m_mainForm = value; }
		}

		private static FormMain m_mainForm = null;

		/// <summary>
		/// Static 2-pixel pens shared by every paint call. The black pen outlines selected items on
		/// ordinary styles, and the white one is used when the control's style library name
		/// contains "Midnight".
		/// </summary>
		private static Pen m_borderPenBlack = new Pen(Color.Black,2);
		private static Pen m_borderPenWhite = new Pen(Color.White,2);
		
		/// <summary>
		/// Same color that the current time indicator element is given, so the line drawn across
		/// today's time slot matches it.
		/// </summary>
		private static Pen m_currentTimeColor = new Pen(Color.FromArgb(255, 84, 38), 2);

		/// <summary>
		/// Dispatches on the element's runtime type, and only the first matching branch runs. Each
		/// branch acts only in the phases GetPhasesToFilter asked for that type. It is called once
		/// per requested phase, so branches that do not check DrawPhase run more than once per
		/// paint.
		/// </summary>
		protected static void InitAppearance(ref UIElementDrawParams drawParams)
		{			
			try
			{
				// Without an element there is nothing to style, and without the main form none of
				// the category, location, priority or day lookups can work.
				if (drawParams.Element == null || m_mainForm == null)
					return;

				//handle apointments and allday events with empty apperance
				//they were setting up as black/black with default green (TodayShade) background
				if (drawParams.AppearanceData.BackColor.A == 0 && drawParams.AppearanceData.ForeColor.R == 0 &&
					drawParams.AppearanceData.ForeColor.G == 0 && drawParams.AppearanceData.ForeColor.B == 0)
				{
					//get the appointment from the contect
					Appointment item = drawParams.Element.GetContext(typeof(Appointment), true) as Appointment;
					// A recurring occurrence that is not a variance shares the root's settings, so
					// the root's appearance is checked instead of the occurrence's.
					if (item != null)
					{
						//check if this is a recurring appointment and see if this is a copy of the recurring appt
						//if so use the appointment apperance and ignore the item's (instance) apperance
						if (!item.IsVariance && item.RecurringAppointmentRoot != null)
							item = item.RecurringAppointmentRoot;
					}

					// item may now be the recurring root, not the instance taken from the
					// element's context.
					if (item != null)
					{
						// Forecolor becomes white only when the appointment's own appearance is
						// also empty (transparent back, black fore) and both the control's style
						// library and the desktop theme name contain "Midnight". Otherwise the
						// black text is left alone.
						if (item.Appearance.BackColor.A == 0 && item.Appearance.ForeColor.R == 0 &&
							item.Appearance.ForeColor.G == 0 && item.Appearance.ForeColor.B == 0)
						{
							UltraControlBase uctl = drawParams.Element.Control as UltraControlBase;
							if (uctl != null)
							{
								if (uctl.StyleLibraryName.Contains("Midnight"))
								{
									if (ProgramSettings.ThemeFileDesktop.Contains("Midnight"))
									{
										drawParams.AppearanceData.ForeColor = Color.White;
									}
								}
							}
						}
					}
				}
				
				// Shrinks the indicator to a 2-pixel strip along its bottom edge. For example, a
				// rect with top 100 and height 10 becomes top 108, height 2.
				if (drawParams.Element is CurrentTimeIndicatorUIElement)
				{
					drawParams.Element.Rect = new Rectangle(drawParams.Element.Rect.Left, drawParams.Element.Rect.Bottom - 2, drawParams.Element.Rect.Width, 2);

					drawParams.AppearanceData.BackColor = Color.FromArgb(255, 84, 38);
					drawParams.AppearanceData.BorderColor = Color.FromArgb(255, 84, 38);
					drawParams.AppearanceData.BackGradientStyle = GradientStyle.Vertical;
				}
				else if (drawParams.Element is AllDayEventAreaDayUIElement)//need transparent overlay for allday background
				{
					// With an owner in context, the all-day cell takes the owner's header color
					// with its lightness forced to 0.8. Hue and saturation are kept, so a dark
					// header yields a pale tint of the same color.
					Owner ownr = drawParams.Element.GetContext(typeof(Owner), true) as Owner;
					if (ownr != null)
					{
						Color bkcolor = ownr.HeaderAppearance.BackColor;
						RGBHSL.HSL hslColor = RGBHSL.RGB_to_HSL(bkcolor);
						hslColor.L = 0.8;
						bkcolor = RGBHSL.HSL_to_RGB(hslColor);

						drawParams.AppearanceData.BackColor = bkcolor;
						drawParams.AppearanceData.BackColor2 = bkcolor;
					}
					else
					{
						// Without an owner, only a child form whose MDI parent is the desktop
						// calendar, under a Midnight desktop theme, gets a black background.
						Form frmMain = drawParams.Element.Control.FindForm();
						if (frmMain != null && frmMain.MdiParent is FormDesktopCalendar)
						{
							if (ProgramSettings.ThemeFileDesktop.Contains("Midnight"))
							{
								drawParams.AppearanceData.BackGradientStyle = GradientStyle.Vertical;
								drawParams.AppearanceData.BackColor = Color.FromArgb(0, 0, 0);
							}
						}

						// Runs after the Midnight step, so today's configured color wins over the
						// black background for today's cell.
						if (ProgramSettings.CurrentDateUsesColorFlag)
						{
							if (((AllDayEventAreaDayUIElement)drawParams.Element).Date == DateTime.Today)
							{
								drawParams.AppearanceData.BackColor = ProgramSettings.CurrentDateUsesColorValue;
								drawParams.AppearanceData.BackColor2 = ProgramSettings.CurrentDateUsesColorValue;
							}
						}
					}
				}

				else if (drawParams.Element is AppointmentUIElement)
				{
					Appointment item = drawParams.Element.GetContext(typeof(Appointment), true) as Appointment;
					// Unselected appointments pass through untouched, since only the selection
					// outline is drawn here.
					if (item != null && item.Selected)
					{
						// The outline is drawn after the element has painted itself, so the
						// element's own background does not cover it.
						if (drawParams.DrawPhase == DrawPhase.AfterDrawElement)
						{
							Pen pen = m_borderPenBlack;
							// Chooses the pen by control type. A day view or week view on a
							// Midnight style gets white, and any other control keeps black.
							if (drawParams.Element.Control is ControlDayView)
							{
								if (((ControlDayView)drawParams.Element.Control).StyleLibraryName.Contains("Midnight"))
								{
									pen = m_borderPenWhite;
								}
							}
							else if (drawParams.Element.Control is UltraWeekView && ((UltraWeekView)drawParams.Element.Control).StyleLibraryName.Contains("Midnight"))
							{
								pen = m_borderPenWhite;
							}

							drawParams.AppearanceData.BorderColor = pen.Color;
							drawParams.AppearanceData.BorderAlpha = Alpha.Opaque;

							Graphics g = drawParams.Graphics;
							// Insets the rectangle by one pixel on each side so the 2-pixel pen
							// stays within the element. For example, 10,20,100,30 becomes
							// 11,21,98,28.
							Rectangle rect = new Rectangle(drawParams.Element.Rect.X + 1, drawParams.Element.Rect.Y + 1, drawParams.Element.Rect.Width - 2, drawParams.Element.Rect.Height - 2);
							g.DrawRectangle(pen, rect);
						}
					}
				}
				else if (drawParams.Element is AllDayEventUIElement)
				{
					Appointment item = drawParams.Element.GetContext(typeof(Appointment), true) as Appointment;
					// All-day events get the same selection outline as timed appointments. They
					// are then colored by the current view type.
					if (item != null)
					{
						if (item.Selected)
						{
							if (drawParams.DrawPhase == DrawPhase.AfterDrawElement)
							{
								Pen pen = m_borderPenBlack;
								if (drawParams.Element.Control is ControlDayView)
								{
									if (((ControlDayView)drawParams.Element.Control).StyleLibraryName.Contains("Midnight"))
									{
										pen = m_borderPenWhite;
									}
								}
								else if (drawParams.Element.Control is UltraWeekView && ((UltraWeekView)drawParams.Element.Control).StyleLibraryName.Contains("Midnight"))
								{
									pen = m_borderPenWhite;
								}

								drawParams.AppearanceData.BorderColor = pen.Color;
								drawParams.AppearanceData.BorderAlpha = Alpha.Opaque;

								Graphics g = drawParams.Graphics;
								Rectangle rect = new Rectangle(drawParams.Element.Rect.X + 1, drawParams.Element.Rect.Y + 1, drawParams.Element.Rect.Width - 2, drawParams.Element.Rect.Height - 2);
								g.DrawRectangle(pen, rect);
							}
						}

						// This switch runs in every requested phase whether or not the item is
						// selected, so the coloring is already applied when BeforeDrawElement
						// paints the background.
						switch (ProgramSettings.CalendarItemViewType)
						{
							case CalendarItemViewType.CALENDARS:
								{
									// Task items, and any item whose owner is the task calendar,
									// keep their existing look in calendar mode.
									if (!(item.Tag is SerializableTaskData))
									{
										if (!(item.Owner.Tag is SerializableTaskCalendarData))
										{
											//this will intentionally skip anythig tied to the task calendar** (so
											//each task on the task calendar doesn't have it's own color because the
											//item it owns is colored

											//need to make an exception for notes, because the calendar holds the note item (since it doesn't contain it subitems, yet)
											if (item.Tag is SerializableNoteData)
											{
												// A note with its own custom appearance shows the
												// item's appearance. Otherwise it takes the colors
												// of its calendar header.
												if (Utilities.GetNoteData(item).CustomAppearance != null)
												{
													drawParams.AppearanceData.BackColor = item.Appearance.BackColor;
													drawParams.AppearanceData.BackColor2 = item.Appearance.BackColor2;
													drawParams.AppearanceData.BackGradientStyle = item.Appearance.BackGradientStyle;
													drawParams.AppearanceData.ForeColor = item.Appearance.ForeColor;
												}
												else
												{
													//set the appearance to the header color
													if (item.Owner != null)
													{
														drawParams.AppearanceData.BackColor = item.Owner.HeaderAppearance.BackColor;
														drawParams.AppearanceData.BackColor2 = item.Owner.HeaderAppearance.BackColor2;
														drawParams.AppearanceData.BackGradientStyle = item.Owner.HeaderAppearance.BackGradientStyle;
														drawParams.AppearanceData.ForeColor = item.Owner.HeaderAppearance.ForeColor;
													}
												}
											}
											else
											{
												// Events without data or without a custom appearance
												// fall back to the owner's header colors, when there
												// is an owner.
												EventData data = Utilities.GetEventData(item);
												if (data != null && data.CustomAppearance != null)
												{
													drawParams.AppearanceData.BackColor = item.Appearance.BackColor;
													drawParams.AppearanceData.BackColor2 = item.Appearance.BackColor2;
													drawParams.AppearanceData.BackGradientStyle = item.Appearance.BackGradientStyle;
													drawParams.AppearanceData.ForeColor = item.Appearance.ForeColor;
												}
												else
												{
													//set the appearance to the header color
													if (item.Owner != null)
													{
														drawParams.AppearanceData.BackColor = item.Owner.HeaderAppearance.BackColor;
														drawParams.AppearanceData.BackColor2 = item.Owner.HeaderAppearance.BackColor2;
														drawParams.AppearanceData.BackGradientStyle = item.Owner.HeaderAppearance.BackGradientStyle;
														drawParams.AppearanceData.ForeColor = item.Owner.HeaderAppearance.ForeColor;
													}
												}
											}
										}
									}
								}
								break;

							case CalendarItemViewType.CATEGORIES:
								{
									// Category mode. The item's tag type decides which data object
									// supplies the category list.
									List<Category> lstCats = null;
									if (item.Tag is SerializableTaskData)
									{
										TaskData task = Utilities.GetTaskData(item);
										lstCats = m_mainForm.Categories.GetCategories(task.Categories);
									}
									else if (item.Tag is SerializableNoteData)
									{
										NoteData note = Utilities.GetNoteData(item);
										lstCats = m_mainForm.Categories.GetCategories(note.Categories);
									}
									else
									{
										EventData ev = Utilities.GetEventData(item);
										lstCats = m_mainForm.Categories.GetCategories(ev.Categories);
									}
									// The first visible category in list order supplies all four
									// colors. If none is visible, the appearance is left as it
									// was.
									foreach (Category cat in lstCats)
									{
										if (cat.Visible)
										{
											drawParams.AppearanceData.BackColor = Color.FromArgb(255, cat.BackColorR, cat.BackColorG, cat.BackColorB);
											drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, cat.BackColorR2, cat.BackColorG2, cat.BackColorB2);
											drawParams.AppearanceData.BackGradientStyle = (GradientStyle)cat.GradientStyle;
											drawParams.AppearanceData.ForeColor = Color.FromArgb(255, cat.ForeColorR, cat.ForeColorG, cat.ForeColorB);

											break; // just 1st one
										}
									}
								}
								break;

							case CalendarItemViewType.LOCATIONS:
								{
									EventLocation loc = null;
									if (item.Tag is SerializableEventData)
									{
										// Location colors apply only to event-tagged items, and
										// only when the matched location is visible.
										loc = m_mainForm.Locations.GetLocation(item.Location);

										if (loc.Visible)
										{
											drawParams.AppearanceData.BackColor = Color.FromArgb(255, loc.BackColorR, loc.BackColorG, loc.BackColorB);
											drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, loc.BackColorR2, loc.BackColorG2, loc.BackColorB2);
											drawParams.AppearanceData.BackGradientStyle = (GradientStyle)loc.GradientStyle;
											drawParams.AppearanceData.ForeColor = Color.FromArgb(255, loc.ForeColorR, loc.ForeColorG, loc.ForeColorB);
										}
									}
								}
								break;

							// Any view type other than the three above is handled as priority.
							// Items that are neither tasks nor events leave priority null and stay
							// uncolored.
							default: //PRIORITY
								{
									Priority priority = null;
									if (item.Tag is SerializableTaskData)
									{
										TaskData task = Utilities.GetTaskData(item);
										priority = m_mainForm.Priorities.GetPriority(task.Priority);
									}
									else if (item.Tag is SerializableEventData)
									{
										EventData ev = Utilities.GetEventData(item);
										priority = m_mainForm.Priorities.GetPriority(ev.Priority);
									}

									if (priority != null && priority.Visible)
									{
										drawParams.AppearanceData.BackColor = Color.FromArgb(255, priority.BackColorR, priority.BackColorG, priority.BackColorB);
										drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, priority.BackColorR2, priority.BackColorG2, priority.BackColorB2);
										drawParams.AppearanceData.BackGradientStyle = (GradientStyle)priority.GradientStyle;
										drawParams.AppearanceData.ForeColor = Color.FromArgb(255, priority.ForeColorR, priority.ForeColorG, priority.ForeColorB);
									}
								}
								break;
						}
					}
				}
				else if (drawParams.Element is EditorWithTextDisplayTextUIElement)
				{
				}
				else if (drawParams.Element is ClickToAddAppointmentUIElement)
				{
					//get the main text ui element
					TextUIElement tUI = (TextUIElement)drawParams.Element.GetDescendant(typeof(TextUIElement));
					// The prompt text is rewritten on every paint from the default calendar's tag.
					// A task calendar asks for a task, a note calendar for a note, and anything
					// else for an event.
					if (tUI != null)
					{
						//get the default calendar
						Owner def = m_mainForm.DefaultCalendar;
						if (def.Tag is SerializableTaskCalendarData)
						{
							tUI.Text = SR.GetString("CLICK_TO_ADD_A_TASK");
						}
						else if (def.Tag is SerializableNoteCalendarData)
						{
							tUI.Text = SR.GetString("CLICK_TO_ADD_A_NOTE");
						}
						else
						{
							tUI.Text = SR.GetString("CLICK_TO_ADD_AN_EVENT");
						}
					}
				}
				else if (drawParams.Element is TimeSlotUIElement)
				{
					// The today highlight is set before the slot paints its background, so
					// appointments drawn later sit on top of it.
					if (drawParams.DrawPhase == DrawPhase.BeforeDrawElement) //set the background color before the event are drawn
					{
						//only make complete times slots get highlight for calendar date times.
						if (ProgramSettings.CurrentDateUsesColorFlag)
						{
							if (((TimeSlotUIElement)drawParams.Element).Date == DateTime.Today)
							{
								drawParams.AppearanceData.BackColor = ProgramSettings.CurrentDateUsesColorValue;
								drawParams.AppearanceData.BackColor2 = ProgramSettings.CurrentDateUsesColorValue;
							}
						}
					}
					else if (drawParams.DrawPhase == DrawPhase.AfterDrawChildElements)
					{
						// The time line is drawn after the child elements, so it shows above any
						// appointments in today's slot.
						if (((TimeSlotUIElement)drawParams.Element).Date == DateTime.Today)
						{
							TimeSlot item = drawParams.Element.GetContext(typeof(TimeSlot), true) as TimeSlot;

							TimeSpan tSpan = DateTime.Now.TimeOfDay;
							// Minutes since midnight, rounded to the nearest whole minute. For
							// example, 10:15:40 gives 615.67, which becomes 616.
							int currTime = Convert.ToInt32(tSpan.TotalMinutes);

							if (item != null)
							{
								// The line is drawn only in the slot whose start and end, in
								// minutes of the day, contain the current minute. Both bounds are
								// inclusive.
								if (item.StartTime.TimeOfDay.TotalMinutes <= currTime)
								{
									if (item.EndTime.TimeOfDay.TotalMinutes >= currTime)
									{
										Graphics g = drawParams.Graphics;
										double startWork = item.StartTime.TimeOfDay.TotalMinutes;
										// Adding one minute to the end keeps a time exactly on the
										// slot's end minute from landing on the bottom edge.
										double maxWork = item.EndTime.TimeOfDay.TotalMinutes + 1; //approx for the end ... the if statement throws out the effect of the last one
										double h1 = drawParams.Element.Rect.Top;
										double h2 = drawParams.Element.Rect.Bottom;
										// Maps the minute linearly onto the slot's height and
										// lifts it by one pixel. Take a slot from 600 to 630 (max
										// 631), top 200, bottom 220, at minute 615: 200 + 20*15/31
										// = 209.68, which rounds to 210, and minus one gives 209.
										int offset = Convert.ToInt32(h1 + ((h2 - h1) * (currTime - startWork) / (maxWork - startWork))) - 1;

										g.DrawLine(m_currentTimeColor, drawParams.Element.Rect.Left + 1, offset, drawParams.Element.Rect.Right - 1, offset);
									}
								}
							}
						}
					}
				}
				else if ((drawParams.Element is DayOfWeekTextUIElement) || (drawParams.Element is DayHeaderUIElement))
				{
					Day item = null;
					if (drawParams.Element is DayOfWeekTextUIElement)
					{
						// The weekday text element has no date of its own, so the date is read
						// from the day header that contains it.
						DayHeaderUIElement dUI = (DayHeaderUIElement)drawParams.Element.GetAncestor(typeof(DayHeaderUIElement));
						DayOfWeekTextUIElement textUI = (DayOfWeekTextUIElement)drawParams.Element;
						DateTime theDate = dUI.Date;
						item = m_mainForm.CalendarInfo.GetDay(theDate, true);
					}
					else //DayHeaderUIElement
					{
						DateTime theDate = ((DayHeaderUIElement)drawParams.Element).Date;
						item = m_mainForm.CalendarInfo.GetDay(theDate, true);
					}

					if (item != null)
					{
						// The weekend color takes precedence. The per-weekday advanced colors
						// apply only when the weekend flag is off.
						if (ProgramSettings.WeekendDateUsesColorFlag)
						{
							if ((item.DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday) || (item.DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday))
							{
								drawParams.AppearanceData.ForeColor = ProgramSettings.WeekendDateUsesColorValue;
							}
						}
						else if (ProgramSettings.DatesUseAdvancedColors)
						{
							switch (item.DayOfWeek.DayOfTheWeek)
							{
								case (DayOfWeekEnum.Sunday):
									drawParams.AppearanceData.ForeColor = ProgramSettings.SundayUsesColorValue;
									break;
								case (DayOfWeekEnum.Monday):
									drawParams.AppearanceData.ForeColor = ProgramSettings.MondayUsesColorValue;
									break;
								case (DayOfWeekEnum.Tuesday):
									drawParams.AppearanceData.ForeColor = ProgramSettings.TuesdayUsesColorValue;
									break;
								case (DayOfWeekEnum.Wednesday):
									drawParams.AppearanceData.ForeColor = ProgramSettings.WednesdayUsesColorValue;
									break;
								case (DayOfWeekEnum.Thursday):
									drawParams.AppearanceData.ForeColor = ProgramSettings.ThursdayUsesColorValue;
									break;
								case (DayOfWeekEnum.Friday):
									drawParams.AppearanceData.ForeColor = ProgramSettings.FridayUsesColorValue;
									break;
								case (DayOfWeekEnum.Saturday):
									drawParams.AppearanceData.ForeColor = ProgramSettings.SaturdayUsesColorValue;
									break;
							}
						}



						// Appointment-based coloring runs after the weekday colors, so it can
						// override the forecolor they set.
						if (ProgramSettings.ColorDateNumbersUsingEventAppearance)
						{
							//NOTE: This base the color on the First Calendar (visible by index). 

							AppointmentsSubsetCollection subsetCollection = item.Appointments;

							//get appointment that has the highest priority color
							//loop & get the ones that have a valid tag
							if (subsetCollection.Count > 0)
							{
								CalendarItemViewType appointmentView = ProgramSettings.CalendarItemViewType;
								Appointment item1 = null;

								// Maps each calendar to its position in the owners collection, so
								// that a lower index means higher precedence.
								Dictionary<Owner, int> owners = new Dictionary<Owner, int>();
								//get list of calendars..in order, so we can force orther of these colors in "day" mode
								for (int i = 0; i < Utilities.CalendarInfo.Owners.Count; i++)
								{
									Owner ownr = Utilities.CalendarInfo.Owners[i];
									owners.Add(ownr, i); //store calendars in index order
								}

								// Picks a visible appointment that has a tag. The first one found
								// is the starting choice, and a later one replaces it only when
								// its owner has a lower index. Ties keep the earlier appointment.
								foreach (Appointment item2 in subsetCollection)
								{
									//get the first one that is visible and has a tag.
									if (item2.Visible && item2.Tag != null)
									{
										if (item1 == null) //set a place holder
											item1 = item2;
										else if (owners.ContainsKey(item2.Owner) && owners[item2.Owner] < owners[item1.Owner])
										{
											item1 = item2;
										}
									}
								}

								if (item1 != null)
								{
									switch (appointmentView)
									{
										case (CalendarItemViewType.CALENDARS):
											// In calendar mode the header is colored only by
											// event-tagged appointments. If the chosen item is a
											// task or a note, the colors are left unchanged.
											if (item1.Tag != null && item1.Tag is SerializableEventData)
											{
												if (Utilities.GetEventData(item1).CustomAppearance != null)
												{
													drawParams.AppearanceData.BackColor = item1.Appearance.BackColor;
													drawParams.AppearanceData.BackColor2 = item1.Appearance.BackColor2;
													drawParams.AppearanceData.BackGradientStyle = item1.Appearance.BackGradientStyle;
													drawParams.AppearanceData.ForeColor = item1.Appearance.ForeColor;
												}
												else
												{
													if (item1.Owner != null)
													{
														drawParams.AppearanceData.BackColor = item1.Owner.HeaderAppearance.BackColor;
														drawParams.AppearanceData.BackColor2 = item1.Owner.HeaderAppearance.BackColor2;
														drawParams.AppearanceData.BackGradientStyle = item1.Owner.HeaderAppearance.BackGradientStyle;
														drawParams.AppearanceData.ForeColor = item1.Owner.HeaderAppearance.ForeColor;
													}
												}
											}
											break;

										// Same first-visible-category rule as for all-day events,
										// applied to the chosen appointment.
										case (CalendarItemViewType.CATEGORIES):
											{
												List<Category> lstCats = null;
												if (item1.Tag is SerializableTaskData)
												{
													TaskData task = Utilities.GetTaskData(item1);
													lstCats = m_mainForm.Categories.GetCategories(task.Categories);
												}
												else if (item1.Tag is SerializableNoteData)
												{
													NoteData note = Utilities.GetNoteData(item1);
													lstCats = m_mainForm.Categories.GetCategories(note.Categories);
												}
												else
												{
													EventData ev = Utilities.GetEventData(item1);
													lstCats = m_mainForm.Categories.GetCategories(ev.Categories);
												}

												foreach (Category cat in lstCats)
												{
													if (cat.Visible)
													{
														drawParams.AppearanceData.BackColor = Color.FromArgb(255, cat.BackColorR, cat.BackColorG, cat.BackColorB);
														drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, cat.BackColorR2, cat.BackColorG2, cat.BackColorB2);
														drawParams.AppearanceData.BackGradientStyle = (GradientStyle)cat.GradientStyle;
														drawParams.AppearanceData.ForeColor = Color.FromArgb(255, cat.ForeColorR, cat.ForeColorG, cat.ForeColorB);

														break; // just 1st one
													}
												}
											}
											break;

										case (CalendarItemViewType.LOCATIONS):
											{
												EventLocation loc = null;
												if (item1.Tag is SerializableEventData)
												{
													loc = m_mainForm.Locations.GetLocation(item1.Location);
													if (loc.Visible)
													{
														drawParams.AppearanceData.BackColor = Color.FromArgb(255, loc.BackColorR, loc.BackColorG, loc.BackColorB);
														drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, loc.BackColorR2, loc.BackColorG2, loc.BackColorB2);
														drawParams.AppearanceData.BackGradientStyle = (GradientStyle)loc.GradientStyle;
														drawParams.AppearanceData.ForeColor = Color.FromArgb(255, loc.ForeColorR, loc.ForeColorG, loc.ForeColorB);
													}
												}
											}
											break;

										default: //PRIORITY
											{
												Priority priority = null;
												if (item1.Tag is SerializableTaskData)
												{
													TaskData task = Utilities.GetTaskData(item1);
													priority = m_mainForm.Priorities.GetPriority(task.Priority);
												}
												else if (item1.Tag is SerializableEventData)
												{
													EventData ev = Utilities.GetEventData(item1);
													priority = m_mainForm.Priorities.GetPriority(ev.Priority);
												}

												if (priority != null && priority.Visible)
												{
													drawParams.AppearanceData.BackColor = Color.FromArgb(255, priority.BackColorR, priority.BackColorG, priority.BackColorB);
													drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, priority.BackColorR2, priority.BackColorG2, priority.BackColorB2);
													drawParams.AppearanceData.BackGradientStyle = (GradientStyle)priority.GradientStyle;
													drawParams.AppearanceData.ForeColor = Color.FromArgb(255, priority.ForeColorR, priority.ForeColorG, priority.ForeColorB);
												}
											}
											break;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Entry point that Infragistics calls for each phase GetPhasesToFilter requested. Any
		/// exception thrown during styling is caught here as well.
		/// </summary>
		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			try
			{
				InitAppearance(ref drawParams);
			}
			catch (Exception)
			{
			}

			// Returning false lets the control carry on with its default drawing, now using the
			// modified appearance data.
			return false;
		}

		/// <summary>
		/// Tells the control which paint phases to route through DrawElement for each element type.
		/// </summary>
		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			try
			{
				// Both phases are needed for appointments: before, so the background coloring
				// takes effect, and after, so the selection outline lands on top.
				if (drawParams.Element is AppointmentUIElement || drawParams.Element is AllDayEventUIElement)
				{
					return DrawPhase.BeforeDrawElement | DrawPhase.AfterDrawElement;
				}

				if (drawParams.Element is TimeSlotUIElement)
				{
					// Time slots need the before phase for the today background and the
					// after-children phase for the time line.
					return DrawPhase.BeforeDrawElement | DrawPhase.AfterDrawChildElements;
				}

				// Text elements are listed here but have no branch of their own in InitAppearance.
				// They get only the shared empty-appearance handling at its start.
				if (drawParams.Element is DayOfWeekTextUIElement || drawParams.Element is DayHeaderUIElement ||
					drawParams.Element is EditorWithTextDisplayTextUIElement ||
					drawParams.Element is AllDayEventAreaDayUIElement ||
					drawParams.Element is ClickToAddAppointmentUIElement ||
					drawParams.Element is TextUIElement ||
					drawParams.Element is CurrentTimeIndicatorUIElement)
				{
					return DrawPhase.BeforeDrawElement;
				}

			}
			catch (Exception)
			{
			}

			// Any other element type, or a failure above, is not filtered at all.
			return DrawPhase.None;
		}
	}
}
