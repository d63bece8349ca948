/*
 * Customizes how Infragistics schedule views build appointment elements. BeforeCreateChildElements
 * tells the control which elements should skip their default child creation. AddTextUIElement puts
 * a custom text element inside an appointment element and then lays out the elements around it
 * again. It picks a font from the overrides or the appointment's appearance and measures the text
 * against the width left before any symbol indicator. It then sizes the text and the appointment
 * element, moves overlapping multi-day appointments apart, restacks single-day appointments in the
 * day, adds a more-activity indicator when text runs past the day, and removes the default editor
 * and time elements. Both members read the shared m_overrides object, and whether it is set
 * changes several of these steps.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using MonthViewSingle = Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using MonthViewMulti = Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using WeekView = Infragistics.Win.UltraWinSchedule.WeekView;

namespace Pribedex.Applications.Selmezo
{
	public partial class MonthViewSingleCreationFilter : IUIElementCreationFilter
	{
		bool m_desktopCalendarMode;
		/// <summary>
		/// When set, the font size comes from it first, the symbol-indicator width trim is skipped,
		/// text is measured at device DPI with a negative padding, and HideOverflow can act on week
		/// and day elements. When null, the logical-pixel path is used.
		/// </summary>
		MonthViewCreationOverrides m_overrides;

		private static string STRING_SPACE = " ";

		public MonthViewSingleCreationFilter(bool desktopCalendarMode, MonthViewCreationOverrides overrides)
		{
			m_desktopCalendarMode = desktopCalendarMode;
			m_overrides = overrides;
		}

		
		/// <summary>
		/// Builds a text element for the appointment, adds it to parent and resizes parent to fit.
		/// It then adjusts sibling appointment rectangles in the enclosing week, day or week-view
		/// area. left and availableWidth are the starting x and width for the text; left may be
		/// moved past a continuation arrow.
		/// </summary>
		private void AddTextUIElement(Infragistics.Win.UIElement parent, string text, Appointment appointment, bool wrapText, MonthViewDetailLevel detailLevel, int availableWidth, int left)
		{
			try
			{
				float fontSize = 9;

				TextUIElement textElement = new TextUIElement(parent, text);

				FontStyle fontStyle = FontStyle.Regular;

				// A recurring occurrence has a root, so the appointment is looked up by its id and
				// the stored appointment's appearance is used. If the lookup returns null, the
				// occurrence itself is used.
				string apptId = Utilities.GetItemId(appointment);

				Appointment dbappt = appointment;
				if(appointment.RecurringAppointmentRoot != null)
				{
					dbappt = Utilities.GetAppointmentFromId(apptId);
				}
				if(dbappt == null)
				{
					dbappt = appointment;
				}

				HAlign horzAlign = dbappt.Appearance.TextHAlign;

				// Font size precedence with overrides: override FontSize, then the appointment's
				// size, then 9. Without overrides: the appointment's size, then the owner's header
				// size, then 9. For example, overrides with FontSize 0 and an appointment size of
				// 11 give 11, and the header size is never consulted.
				if(m_overrides != null)
				{
					if(m_overrides.FontSize > 0)
					{ fontSize = m_overrides.FontSize; }
					else if (dbappt.Appearance.FontData.SizeInPoints > 0)
					{
						fontSize = dbappt.Appearance.FontData.SizeInPoints;
					}								
				}
				else if (dbappt.Appearance.FontData.SizeInPoints > 0)
				{
					fontSize = dbappt.Appearance.FontData.SizeInPoints;
				}
				else if (dbappt.Owner.HeaderAppearance.FontData.SizeInPoints > 0)
				{
					fontSize = dbappt.Owner.HeaderAppearance.FontData.SizeInPoints;
				}

				if (dbappt.Appearance.FontData.Bold == DefaultableBoolean.True)
				{
					fontStyle = fontStyle | FontStyle.Bold;
				}
				if (dbappt.Appearance.FontData.Italic == DefaultableBoolean.True)
				{
					fontStyle = fontStyle | FontStyle.Italic;
				}
				if (dbappt.Appearance.FontData.Underline == DefaultableBoolean.True)
				{
					fontStyle = fontStyle | FontStyle.Underline;
				}

				Font font = null;

				// If building the font from the appearance's font name throws, the system caption
				// font's name is used with the same size and style.
				try
				{
					font = new System.Drawing.Font(dbappt.Appearance.FontData.Name, fontSize, fontStyle);
				}
				catch
				{
					font = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.Name, fontSize, fontStyle);
				}

				int width = availableWidth;

				SymbolCharactersUIElement indicator = parent.GetDescendant(typeof(SymbolCharactersUIElement)) as SymbolCharactersUIElement;

				// Without overrides, and at any detail level other than LOW, the text stops at the
				// symbol indicator, with a minimum width of 1. For example, indicator left 150 and
				// left 40 give width 110; indicator left 30 gives -10, which becomes 1. An
				// indicator at x 0, or none, leaves availableWidth.
				if(m_overrides == null)
				{							
					if(detailLevel != MonthViewDetailLevel.LOW)
					{	
						int indicatorLeft = 0;
						if(indicator != null)
						{
							indicatorLeft = indicator.Rect.Left;
						}

						if (indicatorLeft != 0)
						{
							width = indicatorLeft - left;

							if(width < 1)
							{
								width = 1;
							}
						}
					}
				}

				// A multi-day appointment whose text starts at its default 2 px inset is shifted
				// right past a "From" continuation arrow, so the text is not drawn over it. The
				// width is not reduced.
				if(parent is MultiDayAppointmentUIElement)
				{
					if(left == parent.Rect.X + 2)
					{
						DateContinuationUIElement continuation = parent.GetDescendant(typeof(DateContinuationUIElement)) as DateContinuationUIElement;

						if(continuation != null && continuation.From)
						{
							left = continuation.Rect.Right;
						}
					}
				}
							

				// The main form's graphics object is used only to read DPI and to measure the
				// text.
				using (Graphics canvas = Utilities.MainForm.CreateGraphics())
				{
					int measurePadding = 0;
					
					// The padding scales with DPI and is rounded up toward zero. At 96 DPI it is
					// -14 for a week view and -4 otherwise; at 120 DPI the week-view value is
					// ceiling(-17.5) = -17.
					if(m_overrides != null)
					{
						if(parent.Control is UltraWeekView)
						{
							measurePadding = Convert.ToInt32(System.Math.Ceiling(-14F * canvas.DpiX / 96));
						}
						else
						{
							measurePadding = Convert.ToInt32(System.Math.Ceiling(-4F * canvas.DpiX / 96));
						}			
						
					}

					
					SizeF textSize;
					
					// With overrides, the logical width is converted to device pixels before the
					// padding is applied, and the measured height is converted back to logical
					// units. For example, width 100 in a week view at 144 DPI measures against 150
					// - 21 = 129. Without overrides, measurePadding is 0 and width is used as is.
					if(m_overrides != null)
					{
						textSize = DrawUtility.MeasureString(canvas, text, font, Convert.ToInt32(((double)width * ((double)canvas.DpiX / (double)96)) + measurePadding));
						textSize.Height = textSize.Height * ((float)96 / (float)canvas.DpiY);
					}
					else
					{				
						textSize = DrawUtility.MeasureString(canvas, text, font, width + measurePadding);
					}

                    int top = parent.Rect.Y;

                    // Wrapped text takes the measured height plus 5, and parent takes that same
                    // height at its existing top. Multi-day appointments and non-wrapping text
                    // stay on one line at parent's current height. In both cases the text sits 2
                    // px below parent's top.
                    if (wrapText && !(parent is MultiDayAppointmentUIElement))
                    {
                        textElement.Rect = new Rectangle(left, top + 2, width, (int)textSize.Height + 5);
                        textElement.MultiLine = true;
                        textElement.WrapText = true;
                        textElement.TextVAlign = VAlign.Middle;
                        parent.Rect = new Rectangle(parent.Rect.X, top, parent.Rect.Width, (int)textSize.Height + 5);
                    }
                    else
                    {
                        textElement.Rect = new Rectangle(left, top + 2, width, parent.Rect.Height);
                        textElement.MultiLine = false;
                        textElement.WrapText = false;
                        textElement.TextVAlign = VAlign.Middle;
                        parent.Rect = new Rectangle(parent.Rect.X, top, parent.Rect.Width, parent.Rect.Height);
                    }

                    parent.ChildElements.Add(textElement);
                            
                    // A week ancestor means a month view and takes the first branch; otherwise the
                    // week-view area is searched in the else branch.
                    WeekUIElement weekElement = parent.GetAncestor(typeof(WeekUIElement)) as WeekUIElement;
					DayUIElement dayElement = parent.GetAncestor(typeof(DayUIElement)) as DayUIElement;

                    if (weekElement != null)
                    {
                        List<Rectangle> repositioned = new List<Rectangle>();

                        // Children are walked from last to first. Only siblings that overlap
                        // parent horizontally are considered.
                        for (int i = weekElement.ChildElements.Count - 1; i >= 0; i--)
                        {
                            UIElement sibling = weekElement.ChildElements[i];

                            int p1Left = parent.Rect.X;
                            int p1Right = parent.Rect.X + parent.Rect.Width;
                            int p2Left = sibling.Rect.X;
                            int p2Right = sibling.Rect.X + sibling.Rect.Width;

                            if (Utilities.SegmentsIntersect(p1Left, p1Right, p2Left, p2Right))
                            {
                                if (sibling is MultiDayAppointmentUIElement && sibling != parent)
                                {
                                    Appointment appt = sibling.GetContext(typeof(Appointment)) as Appointment;


                                    if (!appt.IsRemoved && !appt.Disposed)
                                    {
                                        // If either vertical range starts inside the other, top
                                        // moves to 1 px below the sibling. When neither overlaps,
                                        // top keeps its last value when parent is reassigned. Each
                                        // multi-day rectangle handled here is recorded so that the
                                        // day restack below can avoid it.
                                        if (parent.Rect.Y >= sibling.Rect.Y && parent.Rect.Y < sibling.Rect.Y + sibling.Rect.Height)
                                        {
                                            top = sibling.Rect.Y + sibling.Rect.Height + 1;
                                        }
                                        else if (sibling.Rect.Y >= parent.Rect.Y && sibling.Rect.Y < parent.Rect.Y + parent.Rect.Height)
                                        {
                                            top = sibling.Rect.Y + sibling.Rect.Height + 1;
                                            
                                        }
                                        parent.Rect = new Rectangle(parent.Rect.X, top, parent.Rect.Width, parent.Rect.Height);

                                        repositioned.Add(sibling.Rect);
                                    }
                                }
                                else if (sibling is DayUIElement && dayElement != null)
                                {
                                    // Restacks the day's appointments: the first stays where it
                                    // is, and each following one is placed 1 px below the previous
                                    // one. For example, a first bottom at 40 puts the next (height
                                    // 18) at 41 and makes top 60.
                                    top = 0;

                                    foreach(UIElement uie in dayElement.ChildElements)
                                    {
                                        if(uie is MonthViewSingle.AppointmentUIElement)
                                        {
                                            if(top == 0)
                                            {
                                                top = uie.Rect.Bottom + 1;
                                                
                                            }
                                            else
                                            {
                                                uie.Rect = new Rectangle(uie.Rect.X, top, uie.Rect.Width, uie.Rect.Height);
                                                top += uie.Rect.Height + 1;
                                            }

                                            
                                            // Any restacked appointment that vertically overlaps a
                                            // multi-day rectangle recorded so far is pushed 1 px
                                            // below it. Later appointments in the day continue
                                            // from that new bottom.
                                            for (int i2 = repositioned.Count - 1; i2 >= 0; i2--)
                                            {
                                                Rectangle rect = repositioned[i2];

                                                if (Utilities.SegmentsIntersect(uie.Rect.Top, uie.Rect.Bottom, rect.Top, rect.Bottom))
                                                {
                                                    uie.Rect = new Rectangle(uie.Rect.X, rect.Bottom + 1, uie.Rect.Width, uie.Rect.Height);
                                                    top = uie.Rect.Bottom + 1;
                                                }

                                            }

                                        }

                                    }
     
                                }
                            }
                        }
                    }
                    else
                    {
					    // Week-view counterpart of the month-view layout. Parent is reassigned for
					    // every intersecting multi-day sibling, even a removed one, and the
					    // restack records no multi-day rectangles to avoid.
					    WeekView.WeekAreaUIElement weekAreaElement = parent.GetAncestor(typeof(WeekView.WeekAreaUIElement)) as WeekView.WeekAreaUIElement;
					    WeekView.DayUIElement weekDayElement = parent.GetAncestor(typeof(WeekView.DayUIElement)) as WeekView.DayUIElement;

					    if (weekAreaElement != null)
					    {
						    for(int i = weekAreaElement.ChildElements.Count - 1; i >= 0; i--)
						    {					
							    UIElement sibling = weekAreaElement.ChildElements[i];

							    int p1Left = parent.Rect.X;
							    int p1Right = parent.Rect.X + parent.Rect.Width;
							    int p2Left = sibling.Rect.X;
							    int p2Right = sibling.Rect.X + sibling.Rect.Width;

							    if(Utilities.SegmentsIntersect(p1Left, p1Right, p2Left, p2Right))
							    {
								    if(sibling is MultiDayAppointmentUIElement && sibling != parent)
								    {
									    Appointment appt = sibling.GetContext(typeof(Appointment)) as Appointment;

									    if(!appt.IsRemoved && !appt.Disposed)
									    {
										    if (parent.Rect.Y >= sibling.Rect.Y && parent.Rect.Y < sibling.Rect.Y + sibling.Rect.Height)
										    {
											    top = sibling.Rect.Y + sibling.Rect.Height + 1;
										    }
										    else if (sibling.Rect.Y >= parent.Rect.Y && sibling.Rect.Y < parent.Rect.Y + parent.Rect.Height)
										    {											    
											    top = sibling.Rect.Y + sibling.Rect.Height + 1;											    
										    }
									    }
									    parent.Rect = new Rectangle(parent.Rect.X, top, parent.Rect.Width, parent.Rect.Height);									    
								    }
                                    else if (sibling is WeekView.DayUIElement && weekDayElement != null)
								    {
									    top = 0;

									    foreach(UIElement uie in weekDayElement.ChildElements)
									    {
										    if(uie is MonthViewSingle.AppointmentUIElement)
										    {
											    if(top == 0)
											    {
												    top = uie.Rect.Bottom + 1;												    
											    }
											    else
											    {
												    uie.Rect = new Rectangle(uie.Rect.X, top, uie.Rect.Width, uie.Rect.Height);
												    top += uie.Rect.Height + 1;
											    }
										    }
									    }
								    }
							    }
						    }
					    }
                    }

					if(dayElement != null && weekElement != null)
					{
						// When the text's bottom passes the day's bottom by more than 5 px, a
						// single more-activity indicator is added for that date. An indicator
						// already in the week with the same date prevents a second one.
						if(textElement.Rect.Bottom > dayElement.Rect.Bottom + 5)
						{
							bool alreadyExists = false;

							DateTime date = dayElement.Date;

							foreach(UIElement e in weekElement.ChildElements)
							{
								if(e is Office2007MoreActivityIndicatorUIElement && ((Office2007MoreActivityIndicatorUIElement)e).Date == date)
								{
									alreadyExists = true;
									break;
								}
							}
							
							if(alreadyExists == false)
							{
								Office2007MoreActivityIndicatorUIElement element = new Office2007MoreActivityIndicatorUIElement(weekElement, date);
								// A 13x9 indicator sits 18 px left of the day's right edge and 14
								// px above its bottom; for a day with right 200 and bottom 100 it
								// lands at (182, 86).
								element.Rect = new Rectangle(dayElement.Rect.Right - 18, dayElement.Rect.Bottom - 14, 13, 9);
								weekElement.ChildElements.Add(element);
							}
						}
					}
				
					textElement.TextHAlign = horzAlign;


                    // The default editor text element is removed unless it is being edited, as are
                    // the time-range and multi-day time elements, so only the custom text element
                    // shows.
                    EditorWithTextUIElement editorText = parent.GetDescendant(typeof(EditorWithTextUIElement)) as EditorWithTextUIElement;

                    if (editorText != null && !editorText.IsInEditMode)
                    {
                        parent.ChildElements.Remove(editorText);
                        editorText.Dispose();
                        editorText = null;
                    }
                    

                    SingleDayAppointmentTimeRangeUIElement timeRange = parent.GetDescendant(typeof(SingleDayAppointmentTimeRangeUIElement)) as SingleDayAppointmentTimeRangeUIElement;

                    if (timeRange != null)
                    {
                        parent.ChildElements.Remove(timeRange);
                        timeRange.Dispose();
                        timeRange = null;
                    }

                    MultiDayAppointmentTimeUIElement multiDayAppointmentTime = parent.GetDescendant(typeof(MultiDayAppointmentTimeUIElement)) as MultiDayAppointmentTimeUIElement;

                    if (multiDayAppointmentTime != null)
                    {
                        parent.ChildElements.Remove(multiDayAppointmentTime);
                        multiDayAppointmentTime.Dispose();
                        multiDayAppointmentTime = null;
                    }


                    // The font is only passed to MeasureString, so it is disposed once measuring
                    // is done.
                    font.Dispose();
					font = null;
				}
				
			}
			catch (Exception ex)
			{
				// The error is passed to ErrorHandler.StackError and then rethrown to the caller.
				ErrorHandler.StackError(ex);
				
				throw ex;
			}
		}

		/// <summary>
		/// Returning true tells the control that child creation was handled, so the element's
		/// default children are not created. Week-number elements, and week and day elements under
		/// HideOverflow, return false, as does anything not matched. An editor text element that is
		/// not in edit mode returns true. Errors are shown through ErrorHandler and the method
		/// falls through to false.
		/// </summary>
		bool IUIElementCreationFilter.BeforeCreateChildElements(Infragistics.Win.UIElement parent)
		{
			try
			{
				if(parent is EditorWithTextDisplayTextUIElement || parent is AppointmentTimeTextUIElement)
				{
					return true; //hide icon and time
				}
				else if(parent is MonthViewSingle.WeekNumberUIElement || parent is MonthViewMulti.WeekNumberUIElement)
				{
					return false;
				}
				else if(m_overrides != null && m_overrides.HideOverflow)
				{
					if(parent is MonthViewSingle.WeekUIElement || parent is MonthViewSingle.DayUIElement)
					{					
						return false;
					}			
				}
			
				if(parent is EditorWithTextUIElement && !((EditorWithTextUIElement)parent).IsInEditMode)
				{
					return true;					
				}				
					
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}

			return false;
		}
	}
}
