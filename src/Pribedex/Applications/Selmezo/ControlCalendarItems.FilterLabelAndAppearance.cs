/*
 * Keeps the calendar side panel of ControlCalendarItems in step with the schedule data it filters.
 * UpdateFilterLabel reads the check states of the calendar tree and of the category, priority and
 * location lists. From them it bolds the tabs that hide something and builds a localized summary
 * sentence. When nothing is filtered it makes hidden owners and appointments visible again. Other
 * methods copy stored colours, fonts and icons onto tree nodes and list items, push checkbox state
 * into owner visibility and owner order, and start in-place renaming. They share m_calendarInfo,
 * the tree and lists, and the m_leftImagesInfo and checked-count fields.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinEditors;
using Pribedex.Applications.Selmezo.Properties;

using Resources = Pribedex.Applications.Selmezo.Properties.Resources;
namespace Pribedex.Applications.Selmezo
{
    public partial class ControlCalendarItems : LocalizableControl
    {
        /// <summary>
        /// Rebuilds the filter summary from current check states, so it must run after any checkbox
        /// change. For example, with two calendars and one category unchecked it yields FILTERING,
        /// 2, CALENDARS_LC, AND, 1, CATEGORY_LC and a final period. An empty result both hides the
        /// filter panel and restores visibility of everything the filter had hidden.
        /// </summary>
        public void UpdateFilterLabel()
        {
            try
            {
                // White label text is forced only when the utility asks for it; app styling is
                // turned off so the theme cannot override the colour. The else branch hands the
                // colours back to the theme.
                if (Utilities.ForceWhiteEditorLabels())
                {
                    ultraLabelFilter.UseAppStyling = false;
                    ultraLabelFilter.Appearance.ForeColor = Color.WhiteSmoke;

                    ultraLabelCalendar.Appearance.ForeColor = Color.WhiteSmoke;
                }
                else
                {
                    ultraLabelFilter.UseAppStyling = true;
                    ultraLabelFilter.Appearance.ResetForeColor();

                    ultraLabelCalendar.Appearance.ResetForeColor();
                }

                // Despite the name, each counter tallies items whose state is exactly Unchecked,
                // meaning filtered out. Indeterminate group states are not seen here because only
                // the child calendar nodes are walked.
                int checkedCalendarCount = 0;

                foreach (UltraTreeNode parentNode in ultraTreeCalendars.Nodes)
                {
                    foreach (UltraTreeNode calendarNode in parentNode.Nodes)
                    {
                        if (calendarNode.CheckedState == CheckState.Unchecked)
                        {
                            checkedCalendarCount++;
                        }
                    }
                }

                // A tab is bolded when at least one of its items is unchecked, marking it as an
                // active filter source; the same rule repeats for each list below.
                if (checkedCalendarCount > 0)
                {
                    ultraTabControl.Tabs["Calendars"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    ultraTabControl.Tabs["Calendars"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                int checkedCategoryCount = 0;

                foreach (UltraListViewItem item in ultraListViewCategories.Items)
                {
                    if (item.CheckState == CheckState.Unchecked)
                    {
                        checkedCategoryCount++;
                    }
                }

                if (checkedCategoryCount > 0)
                {
                    ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                int checkedPriorityCount = 0;

                foreach (UltraListViewItem item in ultraListViewPriorities.Items)
                {
                    if (item.CheckState == CheckState.Unchecked)
                    {
                        checkedPriorityCount++;
                    }
                }

                if (checkedPriorityCount > 0)
                {
                    ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                int checkedLocationCount = 0;

                foreach (UltraListViewItem item in ultraListViewLocations.Items)
                {
                    if (item.CheckState == CheckState.Unchecked)
                    {
                        checkedLocationCount++;
                    }
                }

                if (checkedLocationCount > 0)
                {
                    ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                // With no unchecked item in any of the four sources the label is cleared. The
                // empty text is later the signal to restore visibility and hide the panel.
                if ((checkedCalendarCount == 0) && (checkedCategoryCount == 0) && (checkedPriorityCount == 0) && (checkedLocationCount == 0))
                {
                    ultraLabelFilter.Text = "";
                }
                else
                {
                    // Each present part is appended as count, space, singular or plural noun and a
                    // separator. Calendars, categories and priorities end with ", " and a location
                    // part ends with "." because it is always last. A count of 1 picks the
                    // singular resource key.
                    String filterMessage = SR.GetString("FILTERING") + " ";

                    if (checkedCalendarCount > 0)
                    {
                        if (checkedCalendarCount == 1)
                        {
                            filterMessage += "1 " + SR.GetString("CALENDAR_LC") + ", ";
                        }
                        else
                        {
                            filterMessage += checkedCalendarCount.ToString() + " " + SR.GetString("CALENDARS_LC") + ", ";
                        }
                    }

                    if (checkedCategoryCount > 0)
                    {
                        if (checkedCategoryCount == 1)
                        {
                            filterMessage += "1 " + SR.GetString("CATEGORY_LC") + ", ";
                        }
                        else
                        {
                            filterMessage += checkedCategoryCount.ToString() + " " + SR.GetString("CATEGORIES_LC") + ", ";
                        }
                    }

                    if (checkedPriorityCount > 0)
                    {
                        if (checkedPriorityCount == 1)
                        {
                            filterMessage += "1 " + SR.GetString("PRIORITY_LC") + ", ";
                        }
                        else
                        {
                            filterMessage += checkedPriorityCount.ToString() + " " + SR.GetString("PRIORITIES_LC") + ", ";
                        }
                    }

                    if (checkedLocationCount > 0)
                    {
                        if (checkedLocationCount == 1)
                        {
                            filterMessage += "1 " + SR.GetString("LOCATION_LC") + ".";
                        }
                        else
                        {
                            filterMessage += checkedLocationCount.ToString() + " " + SR.GetString("LOCATIONS_LC") + ".";
                        }
                    }

                    // Drops the dangling ", " left when the last present part is not a location,
                    // e.g. "… 2 calendars, 1 category, " becomes "… 2 calendars, 1 category".
                    if (filterMessage.EndsWith(", "))
                    {
                        filterMessage = filterMessage.Substring(0, filterMessage.Length - 2);
                    }
                    // Joins the parts with the AND text. With exactly one ", " (two parts) the
                    // comma is replaced, e.g. "1 calendar, 2 locations." becomes "1 calendar AND 2
                    // locations.". With three or more parts only the last ", " gets AND after it,
                    // and that comma is kept.
                    if (filterMessage.Contains(", "))
                    {
                        if (filterMessage.IndexOf(", ") == filterMessage.LastIndexOf(", "))
                        {
                            filterMessage = filterMessage.Replace(", ", " " + SR.GetString("AND") + " ");
                        }
                        else
                        {
                            filterMessage = filterMessage.Substring(0, filterMessage.LastIndexOf(", ") + 1) + " " +
                                            SR.GetString("AND") + " " + filterMessage.Substring(filterMessage.LastIndexOf(", ") + 1);
                        }
                    }

                    // Adds the closing period when no location part ended the sentence.
                    if (!filterMessage.EndsWith(".")) filterMessage += ".";

                    ultraLabelFilter.Text = filterMessage;
                }

                // Restoring after the filter is cleared: calendar event processing is switched off
                // while many Visible flags change, and the earlier setting is saved so it can be
                // put back afterwards.
                if (ultraLabelFilter.Text.Length == 0)
                {
                    bool oldProcessEvents = m_mainForm.DesktopCalendar.ProcessEvents;
                    m_mainForm.DesktopCalendar.ProcessEvents = false;
                    FormMain.AddCurrentProcessing(MethodInfo.GetCurrentMethod());

                    foreach (Owner owner in m_calendarInfo.Owners)
                    {
                        // Skips the unassigned owner and owners with an empty name, so only named
                        // calendars are made visible again.
                        if ((owner != null) &&
                            (owner != m_calendarInfo.Owners.UnassignedOwner) &&
                            (owner != null) && (owner.Name.Length > 0))
                        {
                            if (!owner.Visible) owner.Visible = true;
                        }
                    }

                    foreach (Appointment appointment in m_calendarInfo.Appointments)
                    {
                        // Only hidden appointments tagged with SerializableEventData are touched.
                        // When completed events are to be hidden, completed ones stay hidden.
                        // Removed appointments are never made visible.
                        if (!appointment.Visible && (appointment.Tag is SerializableEventData))
                        {
                            if (ProgramSettings.HideCompletedEvents)
                            {
                                if (!Utilities.GetEventData(appointment).Completed && !appointment.Visible)
                                {
                                    appointment.Visible = !appointment.IsRemoved;
                                }
                            }
                            else if (!appointment.Visible)
                            {
                                appointment.Visible = !appointment.IsRemoved;
                            }
                        }
                    }

                    FormMain.RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
                    m_mainForm.DesktopCalendar.ProcessEvents = oldProcessEvents;
                }

                // The filter panel shows only while the label has text.
                ultraPanelFilter.Visible = (ultraLabelFilter.Text.Length > 0);
            }
            catch (Exception e)
            {
                // On failure processing state is unwound and event processing is forced back on
                // rather than restored to the saved value, then the exception is logged and
                // rethrown.
                FormMain.RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
                m_mainForm.DesktopCalendar.ProcessEvents = true;
                ErrorHandler.StackError(e);
                throw;
            }
        }

        /// <summary>
        /// Styles one calendar node, whose Tag holds the calendar key. Nodes whose Tag is not a
        /// string, such as group nodes, are left unchanged. LeftImages is cleared first so repeated
        /// calls do not pile up icons. The node ends up with a type icon (except for task and note
        /// calendars) followed by a 24-pixel selection marker.
        /// </summary>
        private void UpdateCalendarNodeAppearance(UltraTreeNode calendarNode)
        {
            try
            {
                if (calendarNode.Tag is string)
                {
                    Owner calendar = Utilities.GetCalendar(m_calendarInfo, (string)calendarNode.Tag);

                    calendarNode.LeftImages.Clear();

                    // Task and note calendars skip colour and icon styling. They still get the
                    // selection marker below.
                    if (!(calendar.Tag is SerializableTaskCalendarData) &&
                        !(calendar.Tag is SerializableNoteCalendarData))
                    {
                        CalendarData calendarData = Utilities.GetCalendarData(calendar);

                        // Each old appearance is disposed before being replaced, so repeated
                        // restyling does not leave the previous Infragistics appearance objects
                        // undisposed.
                        if (calendarNode.Override.NodeAppearance != null)
                        {
                            calendarNode.Override.NodeAppearance.Dispose();
                            calendarNode.Override.NodeAppearance = null;
                        }
                        calendarNode.Override.NodeAppearance = (Infragistics.Win.AppearanceBase)calendar.HeaderAppearance.Clone();

                        if (calendarNode.Override.ActiveNodeAppearance != null)
                        {
                            calendarNode.Override.ActiveNodeAppearance.Dispose();
                            calendarNode.Override.ActiveNodeAppearance = null;
                        }
                        // Active, selected and hot-tracking appearances are cloned from the node
                        // appearance, so the node keeps the calendar header colours in every
                        // interaction state instead of the tree defaults.
                        calendarNode.Override.ActiveNodeAppearance = (Infragistics.Win.AppearanceBase)
                            calendarNode.Override.NodeAppearance.Clone();

                        if (calendarNode.Override.SelectedNodeAppearance != null)
                        {
                            calendarNode.Override.SelectedNodeAppearance.Dispose();
                            calendarNode.Override.SelectedNodeAppearance = null;
                        }
                        calendarNode.Override.SelectedNodeAppearance = (Infragistics.Win.AppearanceBase)
                            calendarNode.Override.NodeAppearance.Clone();

                        if (calendarNode.Override.HotTrackingNodeAppearance != null)
                        {
                            calendarNode.Override.HotTrackingNodeAppearance.Dispose();
                            calendarNode.Override.HotTrackingNodeAppearance = null;
                        }
                        calendarNode.Override.HotTrackingNodeAppearance = (Infragistics.Win.AppearanceBase)
                            calendarNode.Override.NodeAppearance.Clone();

                        // Alpha 255 makes all four appearances fully opaque, whatever alpha the
                        // cloned header appearance carried.
                        calendarNode.Override.NodeAppearance.AlphaLevel = (short)255;
                        calendarNode.Override.ActiveNodeAppearance.AlphaLevel = (short)255;
                        calendarNode.Override.SelectedNodeAppearance.AlphaLevel = (short)255;
                        calendarNode.Override.HotTrackingNodeAppearance.AlphaLevel = (short)255;

                        calendarNode.Override.NodeStyle = NodeStyle.CheckBox;

                        // The type icon is chosen in priority order: subscribed first, then
                        // Google, then a plain calendar. The choice is recorded in
                        // m_leftImagesInfo under the calendar ID so other code can tell which icon
                        // a node shows.
                        if (calendarData.Subscribe != null)
                        {
                            calendarNode.LeftImages.Add(Resources.calendar_subscribed_16x16);
                            m_leftImagesInfo[calendarData.CalendarID] = IMAGE_SUBSCRIBED;
                        }
                        else if (GoogleCalendar.IsGoogleCalendar(calendar))
                        {
                            calendarNode.LeftImages.Add(Resources.calendar_google_16x16);
                            m_leftImagesInfo[calendarData.CalendarID] = IMAGE_GOOGLE;
                        }
                        else
                        {
                            calendarNode.LeftImages.Add(Resources.calendar_16x16);
                            m_leftImagesInfo[calendarData.CalendarID] = IMAGE_NORMAL;
                        }
                        // Clears any image the hot-tracking clone copied from the header
                        // appearance.
                        calendarNode.Override.HotTrackingNodeAppearance.Image = null;
                    }

                    // The active node gets an arrow. Others get an empty image of the same size,
                    // which keeps node text aligned.
                    if (calendarNode.IsActive)
                    {
                        calendarNode.LeftImages.Add(Resources.arrow_selected24);
                    }
                    else
                    {
                        calendarNode.LeftImages.Add(Resources.empty24);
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
        /// Copies a category's stored style onto its list item. Each colour is built from stored
        /// RGB bytes with full alpha and passed through GetFriendlyColor. The stored gradient value
        /// is cast directly to the Infragistics enum, so it must match that enum's numbering.
        /// </summary>
        private void UpdateCategoryAppearance(UltraListViewItem item, Category category)
        {
            try
            {
                item.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(255, category.BackColorR,
                                                                                        category.BackColorG, category.BackColorB));

                item.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(255, category.BackColorR2,
                                                                                         category.BackColorG2, category.BackColorB2));

                item.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(255, category.ForeColorR,
                                                                                        category.ForeColorG, category.ForeColorB));

                item.Appearance.BackGradientStyle = (Infragistics.Win.GradientStyle)category.GradientStyle;

                item.Appearance.FontData.Name = category.FontName;
                item.Appearance.FontData.SizeInPoints = category.FontSize;

                // Font flags are reset to False before the stored flags are applied. Re-running
                // after a flag is cleared therefore turns bold, italic or underline off again.
                item.Appearance.FontData.Bold = DefaultableBoolean.False;
                item.Appearance.FontData.Italic = DefaultableBoolean.False;
                item.Appearance.FontData.Underline = DefaultableBoolean.False;

                // The border uses the two back colours crossed over: BorderColor takes BackColor2
                // and BorderColor2 takes BackColor.
                item.Appearance.BorderColor = item.Appearance.BackColor2;
                item.Appearance.BorderColor2 = item.Appearance.BackColor;

                item.Appearance.TextHAlign = HAlign.Left;

                if (category.FontBold)
                {
                    item.Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                if (category.FontItalic)
                {
                    item.Appearance.FontData.Italic = DefaultableBoolean.True;
                }
                if (category.FontUnderline)
                {
                    item.Appearance.FontData.Underline = DefaultableBoolean.True;
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

        /// <summary>
        /// Same styling steps as for categories, applied from a Priority's stored colours, gradient
        /// and font settings.
        /// </summary>
        private void UpdatePriorityAppearance(UltraListViewItem item, Priority priority)
        {
            try
            {
                item.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(255, priority.BackColorR,
                                                                                        priority.BackColorG, priority.BackColorB));

                item.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(255, priority.BackColorR2,
                                                                                         priority.BackColorG2, priority.BackColorB2));

                item.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(255, priority.ForeColorR,
                                                                                        priority.ForeColorG, priority.ForeColorB));

                item.Appearance.BackGradientStyle = (Infragistics.Win.GradientStyle)priority.GradientStyle;

                item.Appearance.FontData.Name = priority.FontName;
                item.Appearance.FontData.SizeInPoints = priority.FontSize;

                item.Appearance.FontData.Bold = DefaultableBoolean.False;
                item.Appearance.FontData.Italic = DefaultableBoolean.False;
                item.Appearance.FontData.Underline = DefaultableBoolean.False;

                item.Appearance.BorderColor = item.Appearance.BackColor2;
                item.Appearance.BorderColor2 = item.Appearance.BackColor;

                item.Appearance.TextHAlign = HAlign.Left;

                if (priority.FontBold)
                {
                    item.Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                if (priority.FontItalic)
                {
                    item.Appearance.FontData.Italic = DefaultableBoolean.True;
                }
                if (priority.FontUnderline)
                {
                    item.Appearance.FontData.Underline = DefaultableBoolean.True;
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

        /// <summary>
        /// Same styling steps as for categories, applied from an EventLocation's stored colours,
        /// gradient and font settings.
        /// </summary>
        private void UpdateLocationAppearance(UltraListViewItem item, EventLocation location)
        {
            try
            {
                item.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(255, location.BackColorR,
                                                                                        location.BackColorG, location.BackColorB));

                item.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(255, location.BackColorR2,
                                                                                         location.BackColorG2, location.BackColorB2));

                item.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(255, location.ForeColorR,
                                                                                        location.ForeColorG, location.ForeColorB));

                item.Appearance.BackGradientStyle = (Infragistics.Win.GradientStyle)location.GradientStyle;

                item.Appearance.FontData.Name = location.FontName;
                item.Appearance.FontData.SizeInPoints = location.FontSize;

                item.Appearance.FontData.Bold = DefaultableBoolean.False;
                item.Appearance.FontData.Italic = DefaultableBoolean.False;
                item.Appearance.FontData.Underline = DefaultableBoolean.False;

                item.Appearance.BorderColor = item.Appearance.BackColor2;
                item.Appearance.BorderColor2 = item.Appearance.BackColor;

                item.Appearance.TextHAlign = HAlign.Left;

                if (location.FontBold)
                {
                    item.Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                if (location.FontItalic)
                {
                    item.Appearance.FontData.Italic = DefaultableBoolean.True;
                }
                if (location.FontUnderline)
                {
                    item.Appearance.FontData.Underline = DefaultableBoolean.True;
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

        /// <summary>
        /// Recomputes each group node's tri-state check from its children and refreshes the
        /// control-wide m_calendarsChecked and m_calendarsUnchecked totals.
        /// </summary>
        public void UpdateCalendarCheckboxes()
        {
            try
            {
                AddCurrentProcessing(MethodInfo.GetCurrentMethod());
                // The totals are reset first because they are summed across all groups in this
                // pass.
                m_calendarsChecked = 0;
                m_calendarsUnchecked = 0;

                foreach (UltraTreeNode parentNode in ultraTreeCalendars.Nodes)
                {
                    int groupCalendarsChecked = 0;
                    int groupCalendarsUnchecked = 0;

                    foreach (UltraTreeNode calendarNode in parentNode.Nodes)
                    {
                        // Anything not Checked, Indeterminate included, counts as unchecked.
                        if (calendarNode.CheckedState == CheckState.Checked)
                        {
                            ++groupCalendarsChecked;
                            ++m_calendarsChecked;
                        }
                        else
                        {
                            ++groupCalendarsUnchecked;
                            ++m_calendarsUnchecked;
                        }
                    }

                    // All children checked gives Checked, all unchecked gives Unchecked, a mix
                    // gives Indeterminate. For example, 2 of 3 checked gives Indeterminate. A
                    // group with no children matches the first test (0 == 0) and becomes Checked.
                    if (groupCalendarsChecked == parentNode.Nodes.Count)
                    {
                        parentNode.CheckedState = CheckState.Checked;
                    }
                    else if (groupCalendarsUnchecked == parentNode.Nodes.Count)
                    {
                        parentNode.CheckedState = CheckState.Unchecked;
                    }
                    else
                    {
                        parentNode.CheckedState = CheckState.Indeterminate;
                    }
                }
                RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

        /// <summary>
        /// Pushes each calendar node's checkbox into the matching owner's visibility. Database
        /// updates are suspended for the whole pass. The finally block resumes them on normal exit,
        /// on the early return, and when an exception is rethrown.
        /// </summary>
        private void UpdateCalendarVisibility()
        {
            try
            {
            Database.Instance.SuspendUpdates();

            foreach (UltraTreeNode parentNode in ultraTreeCalendars.Nodes)
            {
                foreach (UltraTreeNode calendarNode in parentNode.Nodes)
                {
                    if (calendarNode.Tag is string)
                    {
                        Owner calendar = Utilities.GetCalendar(m_calendarInfo, (string)calendarNode.Tag);
                        // Calendar keys that no longer resolve to an owner are skipped.
                        if (calendar != null)
                        {
                            // Task and note calendars are always hidden in this view whatever
                            // their checkbox says.
                            if (calendar.Tag is SerializableTaskCalendarData)
                            {
                                calendar.Visible = false;
                            }
                            else if (calendar.Tag is SerializableNoteCalendarData)
                            {
                                calendar.Visible = false;
                            }
                            else
                            {
                                CalendarData calendarData = Utilities.GetCalendarData(calendar);
                                // Both the schedule owner and its stored CalendarData get the same
                                // flag, so the choice is kept with the calendar data as well as
                                // shown. An Indeterminate node counts as hidden.
                                calendar.Visible = calendarNode.CheckedState == CheckState.Checked;
                                calendarData.Visible = calendarNode.CheckedState == CheckState.Checked;
                            }
                        }
                    }
                }
            }
            return;
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
                }
            finally
            {
                Database.Instance.ResumeUpdates();
            }
        }

        /// <summary>
        /// Reorders m_calendarInfo.Owners to follow the tree's top-to-bottom order of calendar
        /// nodes. The calendars are first collected in tree order, and unresolvable keys are
        /// skipped.
        /// </summary>
        private void UpdateCalendarOrder()
        {
            try
            {
            List<Owner> calendars = new List<Owner>();

            foreach (UltraTreeNode parentNode in ultraTreeCalendars.Nodes)
            {
                foreach (UltraTreeNode calendarNode in parentNode.Nodes)
                {
                    if (calendarNode.Tag is string)
                    {
                        Owner calendar = Utilities.GetCalendar(m_calendarInfo, (string)calendarNode.Tag);
                        if (calendar != null) calendars.Add(calendar);
                    }
                }
            }

            // Walks the list by index and swaps whenever the owner at that index differs. For
            // example, tree order B, A, C against owners A, B, C swaps at index 0 to give B, A, C;
            // indexes 1 and 2 then already match. The loop only runs over the collected calendars,
            // so owners not in the tree are never compared.
            for (int i = 0; i < calendars.Count; i++)
            {
                if (calendars[i] != m_calendarInfo.Owners[i])
                {
                    m_calendarInfo.Owners.SwapOwners(calendars[i], m_calendarInfo.Owners[i]);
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
        /// Starts in-place editing on the first selected node with a string Tag, which marks a
        /// calendar node. The break keeps it to one editor even when several nodes are selected.
        /// </summary>
        public void RenameSelectedCalendar()
        {
            try
            {
            foreach (UltraTreeNode groupNode in ultraTreeCalendars.SelectedNodes)
            {
                if (groupNode.Tag is string)
                {
                    groupNode.BeginEdit();
                        break;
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
        /// Starts in-place editing on the first selected node with a null Tag, which marks a group
        /// node. Only one editor is opened.
        /// </summary>
        public void RenameSelectedGroup()
        {
            try
            {
                foreach (UltraTreeNode groupNode in ultraTreeCalendars.SelectedNodes)
                {
                if (groupNode.Tag == null)
                {
                    groupNode.BeginEdit();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
                }
        }
    }
}
