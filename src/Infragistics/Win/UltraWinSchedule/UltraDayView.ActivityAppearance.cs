/*
 * Resolves the appearance of several day view parts: time slot descriptors, appointments, all day
 * events and holidays, and the all day event area. Each resolver fills an AppearanceData from a
 * chain of sources. The chain runs through state-specific layers (edit, selected), then item-level
 * appearances, then control-level appearances, then view-style defaults. Application-styling role
 * passes are wrapped before and after the control's own settings, as the role's
 * ResolutionOrderInfo allows. Each step only fills properties that are still requested and not yet
 * set, so earlier sources take precedence. Filled properties are cleared from requestedProps,
 * which the caller gets back with only the bits nobody supplied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinSchedule
{
    public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
    {
        /// <summary>
        /// Resolves the time slot descriptor appearance. The order is the role style, then the
        /// descriptor appearance holder, then the role style again. After that come view-style
        /// colors, the shared control helper, and finally the large-font defaults of
        /// TimeSlotDescriptorUIElement.
        /// </summary>
        internal void ResolveTimeSlotDescriptorAppearance(
            ref AppearanceData appearanceData
        ,   ref AppearancePropFlags requestedProps
        )
        {
            // With no UltraDayViewRole, both role flags stay false and control info stays on, so
            // only the control's own appearances and the defaults are used. role stays null in
            // that case.
            UltraDayViewRole dayViewRole = ComponentRole as UltraDayViewRole;
            bool isRoleDefinedStyleApplicationBefore = false;
            bool isRoleDefinedStyleApplicationAfter = false;
            bool isControlInfoApplication = true;

            // These are the values used if we call roleApp.ResolveAppearance()
            Infragistics.Win.AppStyling.UIRole role = null;
            // roleState is never changed in this method, so both role passes resolve the Normal
            // state.
            Infragistics.Win.AppStyling.RoleState roleState = Infragistics.Win.AppStyling.RoleState.Normal;

            if (dayViewRole != null)
            {
                // The resolution order decides whether role styling is applied before the
                // control's settings, after them, or both. It also decides whether the control's
                // own appearance objects are consulted at all.
                Infragistics.Win.AppStyling.ResolutionOrderInfo roleInfo = dayViewRole.GetResolutionOrderInfo();

                isRoleDefinedStyleApplicationBefore = roleInfo.UseStyleBefore;
                isControlInfoApplication = roleInfo.UseControlInfo;
                isRoleDefinedStyleApplicationAfter = roleInfo.UseStyleAfter;

                role = dayViewRole.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotDescriptor);
            }

            // A before-pass runs first, so role values win over the descriptor appearance. An
            // after-pass only fills what the descriptor appearance left open.
            if (isRoleDefinedStyleApplicationBefore)
            {
                ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearanceData, ref requestedProps);
            }

            // The holder's appearance is only read when HasTimeSlotDescriptorAppearance is true,
            // and only if the resolution order allows control info.
            if (isControlInfoApplication && HasTimeSlotDescriptorAppearance)
            {
                timeSlotDescriptorAppearanceHolder.Appearance.MergeData(ref appearanceData, ref requestedProps);
            }

            if (isRoleDefinedStyleApplicationAfter)
            {
                ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearanceData, ref requestedProps);
            }

            bool isOffice2007 = ViewStyleResolved == ViewStyle.Office2007;
            // colorScheme is null outside Office2007, and it is only dereferenced on Office2007
            // paths.
            Outlook2007ColorScheme colorScheme = isOffice2007 ? CalendarLook.Outlook2007ColorSchemes.DefaultScheme : null;

            // Each default block follows the same test. The property must still be requested, and
            // no earlier source may have set it. For example, with BorderColor requested and unset
            // under Office2007, the scheme's ControlBorderColor is used and the BorderColor bit is
            // cleared.
            AppearancePropFlags localPropFlags = AppearancePropFlags.BorderColor;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearanceData.HasPropertyBeenSet(localPropFlags))
            {
                appearanceData.BorderColor = isOffice2007 ? colorScheme.ControlBorderColor : SystemColors.ControlDark;
                requestedProps &= ~localPropFlags;
            }

            // Under Office2007 the text color defaults to the scheme's ControlBorderColor,
            // matching the border. Other styles fall through to the control ForeColor further
            // down.
            if (isOffice2007)
            {
                localPropFlags = AppearancePropFlags.ForeColor;
                if ((requestedProps & localPropFlags) == localPropFlags &&
                    !appearanceData.HasPropertyBeenSet(localPropFlags))
                {
                    appearanceData.ForeColor = colorScheme.ControlBorderColor;
                    requestedProps &= ~localPropFlags;
                }
            }

            // Background images are dropped from the request before the control helper runs, so no
            // later source can give a descriptor a background image.
            if ((requestedProps & AppearancePropFlags.ImageBackground) != 0)
                requestedProps &= ~AppearancePropFlags.ImageBackground;

            if ((requestedProps & AppearancePropFlags.ImageBackgroundDisabled) != 0)
                requestedProps &= ~AppearancePropFlags.ImageBackgroundDisabled;

            // The helper runs after the view-style border and fore color defaults, so those beat
            // whatever it supplies. It runs before the back color, alpha and font defaults below,
            // so it gets the first chance at those.
            ResolveControlAppearanceHelper(ref appearanceData, ref requestedProps, ComponentRole as UltraDayViewRole);

            // Transparent alpha is only applied when neither BackColor nor its alpha is supplied
            // yet. For example, if a role set BackColor but not the alpha, this block is skipped
            // and the alpha stays requested.
            localPropFlags = AppearancePropFlags.BackColorAlpha;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearanceData.HasPropertyBeenSet(localPropFlags) &&
                (requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
                !appearanceData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearanceData.BackColorAlpha = Alpha.Transparent;
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.BackColor;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearanceData.HasPropertyBeenSet(localPropFlags))
            {
                // If reading the control's BackColor throws, SystemColors.Control is used instead.
                // The bit is cleared either way.
                try
                {
                    appearanceData.BackColor = BackColor;
                }
                catch
                {
                    appearanceData.BackColor = SystemColors.Control;
                }
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.ForeColor;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearanceData.HasPropertyBeenSet(localPropFlags))
            {
                // Same fallback for the fore color: any exception from reading ForeColor yields
                // SystemColors.ControlText.
                try
                {
                    appearanceData.ForeColor = ForeColor;
                }
                catch
                {
                    appearanceData.ForeColor = SystemColors.ControlText;
                }
                requestedProps &= ~localPropFlags;
            }

            // Each font part not yet supplied falls back to the large-font constants of
            // TimeSlotDescriptorUIElement, one property at a time. A font name set earlier is
            // therefore kept, while its size can still come from the constant.
            if ((requestedProps & AppearancePropFlags.FontName) != 0 && !appearanceData.HasPropertyBeenSet(AppearancePropFlags.FontName))
            {
                appearanceData.FontData.Name = Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.LARGE_FONT_NAME;
                requestedProps &= ~AppearancePropFlags.FontName;
            }

            if ((requestedProps & AppearancePropFlags.FontSizeInPoints) != 0 && !appearanceData.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints))
            {
                appearanceData.FontData.SizeInPoints = (float)Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.LARGE_FONT_SIZE;
                requestedProps &= ~AppearancePropFlags.FontSizeInPoints;
            }

            if ((requestedProps & AppearancePropFlags.FontBold) != 0 && !appearanceData.HasPropertyBeenSet(AppearancePropFlags.FontBold))
            {
                appearanceData.FontData.Bold = Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.LARGE_FONT_BOLD;
                requestedProps &= ~AppearancePropFlags.FontBold;
            }

            if ((requestedProps & AppearancePropFlags.FontItalic) != 0 && !appearanceData.HasPropertyBeenSet(AppearancePropFlags.FontItalic))
            {
                appearanceData.FontData.Italic = Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.LARGE_FONT_ITALIC;
                requestedProps &= ~AppearancePropFlags.FontItalic;
            }

            if ((requestedProps & AppearancePropFlags.FontStrikeout) != 0 && !appearanceData.HasPropertyBeenSet(AppearancePropFlags.FontStrikeout))
            {
                appearanceData.FontData.Strikeout = Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.LARGE_FONT_STRIKEOUT;
                requestedProps &= ~AppearancePropFlags.FontStrikeout;
            }

            if ((requestedProps & AppearancePropFlags.FontUnderline) != 0 && !appearanceData.HasPropertyBeenSet(AppearancePropFlags.FontUnderline))
            {
                appearanceData.FontData.Underline = Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.LARGE_FONT_UNDERLINE;
                requestedProps &= ~AppearancePropFlags.FontUnderline;
            }
        }

        /// <summary>
        /// Selection only counts when HideSelection is off. With HideSelection true, a selected
        /// appointment resolves as if unselected.
        /// </summary>
        protected internal override void ResolveAppointmentAppearance(Appointment appointment, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool isClickToAddIndicator)
        {
            bool isSelected = !HideSelection && appointment.IsSelected;

            ResolveAppointmentAppearance(appointment, ref appearance, ref requestedProps, isClickToAddIndicator, isSelected);
        }
    
        /// <summary>
        /// Resolves an appointment's appearance in precedence order. Print font size comes first,
        /// then the edit-mode layers, then the selected layers. The appointment's own appearance
        /// follows, then the normal-state role and CalendarLook appointment layers, then view-style
        /// defaults, the control helper, font and fore color defaults, and last an editor font fit.
        /// </summary>
        internal void ResolveAppointmentAppearance(
            Appointment appointment,
            ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps,
            bool isClickToAddIndicator,
            bool isSelected
        )
        {
            // The edit state comes from the editor info provider, not from the appointment itself.
            bool isEditingAppearance = EditorInfoProvider.IsActivityInEditMode(appointment);
            UltraCalendarLook clook = CalendarLook;

            UltraDayViewRole dayViewRole = ComponentRole as UltraDayViewRole;

            bool isRoleDefinedStyleApplicationBefore = false;
            bool isRoleDefinedStyleApplicationAfter = false;

            bool isControlInfoApplication = true;

            // These are the values used if we call roleApp.ResolveAppearance()
            Infragistics.Win.AppStyling.UIRole role = null;
            Infragistics.Win.AppStyling.RoleState roleState = Infragistics.Win.AppStyling.RoleState.Normal;

            if (dayViewRole != null)
            {
                Infragistics.Win.AppStyling.ResolutionOrderInfo roleInfo = dayViewRole.GetResolutionOrderInfo();

                isRoleDefinedStyleApplicationBefore = roleInfo.UseStyleBefore;
                isControlInfoApplication = roleInfo.UseControlInfo;
                isRoleDefinedStyleApplicationAfter = roleInfo.UseStyleAfter;

                // The role is fetched once, and the same role is resolved with a different
                // roleState for each layer below.
                role = dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleAppointment);
            }

            // In print mode a positive printTimeSlotFontSize is set before any other source and
            // its bit cleared, so it overrides every appearance. A size of zero or less means no
            // override.
            if (IsPrint && printTimeSlotFontSize > 0.0f
                && (requestedProps & AppearancePropFlags.FontSizeInPoints) != 0)
            {
                appearance.FontData.SizeInPoints = printTimeSlotFontSize;
                requestedProps &= ~(Infragistics.Win.AppearancePropFlags.FontSizeInPoints);
            }

            // Edit-mode layers come first, so edit settings beat selected, item and control
            // appearances for the properties they set.
            if (isEditingAppearance)
            {
                roleState = Infragistics.Win.AppStyling.RoleState.EditMode;

                if (isRoleDefinedStyleApplicationBefore)
                {
                    ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                }

                if (isControlInfoApplication && HasEditAppearance)
                {
                    EditAppearance.MergeData(ref appearance, ref requestedProps);
                }

                if (isRoleDefinedStyleApplicationAfter)
                {
                    ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                }
            }

            // The selected layers run after edit mode, so a selected appointment in edit mode only
            // takes selected values for properties the edit layers left open.
            if (isSelected)
            {
                roleState = Infragistics.Win.AppStyling.RoleState.Selected;

                if (isRoleDefinedStyleApplicationBefore)
                {
                    ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                }

                if (isControlInfoApplication && clook.HasSelectedAppointmentAppearance)
                {
                    clook.SelectedAppointmentAppearance.MergeData(ref appearance, ref requestedProps);
                }

                if (isRoleDefinedStyleApplicationAfter)
                {
                    ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                }
            }

            // The appointment's own appearance sits below the state layers but above the
            // normal-state role and CalendarLook layers. It is skipped entirely when control info
            // is off.
            if (isControlInfoApplication)
            {
                appointment.ResolveAppearance(ref appearance, ref requestedProps);
            }

            // roleState is reset to Normal, because it may still hold EditMode or Selected from
            // the blocks above.
            roleState = Infragistics.Win.AppStyling.RoleState.Normal;

            if (isRoleDefinedStyleApplicationBefore)
            {
                ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
            }

            if (CalendarLook.HasAppointmentAppearance)
            {
                if (isControlInfoApplication && clook.HasAppointmentAppearance)
                {
                    clook.AppointmentAppearance.MergeData(ref appearance, ref requestedProps);
                }
            }

            if (isRoleDefinedStyleApplicationAfter)
            {
                ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
            }

            bool useOffice2007Colors = ViewStyleResolved == ViewStyle.Office2007;
            Outlook2007ColorSchemeCollection colorSchemes = useOffice2007Colors ? clook.Outlook2007ColorSchemes : null;
            // Per-owner color schemes only apply when the view is grouped. With NoGrouping the
            // owner is null and the default scheme is used.
            Owner owner = GroupingStyle != DayViewGroupingStyle.NoGrouping ? appointment.Owner : null;
            // colorScheme is only dereferenced inside Office2007 conditions. The ternaries below
            // keep the non-Office2007 paths away from it.
            Outlook2007ColorScheme colorScheme = useOffice2007Colors ? (owner != null ? owner.GetResolvedOutlook2007ColorScheme(colorSchemes) : colorSchemes.DefaultScheme) : null;

            AppearancePropFlags localPropFlags = AppearancePropFlags.BackColor;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                // Default back color comes from the scheme's AppointmentBackColor under
                // Office2007, and from SystemColors.Window otherwise.
                appearance.BackColor = useOffice2007Colors ? colorScheme.AppointmentBackColor : SystemColors.Window;
                requestedProps &= ~localPropFlags;
            }

            if (useOffice2007Colors)
            {
                localPropFlags = AppearancePropFlags.BackColor2;
                if ((requestedProps & localPropFlags) == localPropFlags &&
                    !appearance.HasPropertyBeenSet(localPropFlags))
                {
                    appearance.BackColor2 = colorScheme.AppointmentBackColor2;
                    requestedProps &= ~localPropFlags;
                }
            }

            localPropFlags = AppearancePropFlags.BorderColor;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                // Under Office2007 a selected appointment gets a black border, while an unselected
                // one gets the scheme's border color. Other styles always use WindowText.
                appearance.BorderColor = useOffice2007Colors ? (isSelected ? Color.Black : colorScheme.AppointmentBorderColor) : SystemColors.WindowText;
                requestedProps &= ~localPropFlags;
            }

            if (useOffice2007Colors)
            {
                localPropFlags = AppearancePropFlags.BackGradientStyle;
                if ((requestedProps & localPropFlags) == localPropFlags &&
                    !appearance.HasPropertyBeenSet(localPropFlags))
                {
                    // An appointment being edited gets a flat background. Otherwise the vertical
                    // gradient between BackColor and BackColor2 is used.
                    appearance.BackGradientStyle = (isEditingAppearance) ? GradientStyle.None : GradientStyle.Vertical;
                    requestedProps &= ~localPropFlags;
                }
            }

            localPropFlags = AppearancePropFlags.TextHAlign;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.TextHAlign = HAlign.Left;
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.TextVAlign;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                if (useOffice2007Colors)
                {
                    // Under Office2007, text is top-aligned when SpansMultipleTimeSlots reports
                    // true for the current TimeSlotInterval, and centered vertically otherwise.
                    // Other styles always align it to the top.
                    bool isMutiTimSlot = SpansMultipleTimeSlots(appointment, TimeSlotInterval);
                    appearance.TextVAlign = isMutiTimSlot ? VAlign.Top : VAlign.Middle;
                }
                else
                {
                    appearance.TextVAlign = VAlign.Top;
                }

                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.ImageHAlign;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.ImageHAlign = HAlign.Left;
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.ImageVAlign;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.ImageVAlign = VAlign.Top;
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.ImageBackground;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                // A null background image is written and the bit cleared, so later sources such as
                // the control helper cannot add one.
                appearance.ImageBackground = null;
                requestedProps &= ~localPropFlags;
            }

            // Office2007 defaults appointment text to bold unless an earlier source set FontBold.
            if (useOffice2007Colors &&
                (requestedProps & AppearancePropFlags.FontBold) == AppearancePropFlags.FontBold &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold))
            {
                appearance.FontData.Bold = DefaultableBoolean.True;
                requestedProps &= ~AppearancePropFlags.FontBold;
            }

            // The disabled background image bit is cleared without writing any value, so it stays
            // unset and no later source fills it.
            localPropFlags = AppearancePropFlags.ImageBackgroundDisabled;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                requestedProps &= ~localPropFlags;
            }

            // The control helper runs after the appointment layout defaults, but before the font,
            // fore color and trimming defaults, so it can still supply those.
            ResolveControlAppearanceHelper(ref appearance, ref requestedProps, dayViewRole);

            localPropFlags = AppearancePropFlags.FontName;
            if ((localPropFlags & requestedProps) == localPropFlags && !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.FontData.Name = Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement.FONT_NAME;
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.FontSizeInPoints;
            if ((localPropFlags & requestedProps) == localPropFlags && !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.FontData.SizeInPoints = (float)Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement.FONT_SIZE;
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.ForeColor;
            if ((localPropFlags & requestedProps) == localPropFlags && !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.ForeColor = SystemColors.WindowText;
                requestedProps &= ~localPropFlags;
            }

            // Text trimming only gets a default under Office2007. For other styles the bit stays
            // requested and is returned to the caller.
            localPropFlags = AppearancePropFlags.TextTrimming;
            if ((localPropFlags & requestedProps) == localPropFlags && !appearance.HasPropertyBeenSet(localPropFlags))
            {
                if (useOffice2007Colors)
                {
                    appearance.TextTrimming = TextTrimming.EllipsisPathWithLineLimit;
                    requestedProps &= ~localPropFlags;
                }
            }

            // This runs last, after every source has contributed. The element being edited is null
            // when the provider returns no editor, and it is passed on as such.
            if (isEditingAppearance)
            {
                EmbeddableEditorBase editor = EditorInfoProvider.GetEditor(appointment);
                EmbeddableUIElementBase elementBeingEdited = editor != null ? editor.ElementBeingEdited : null;

                InPlaceApptEditManager.EnsureFontFitsInEditor(ref appearance, elementBeingEdited);
            }
        }
    
        /// <summary>
        /// Convenience overload that includes edit-mode appearance.
        /// </summary>
        internal void ResolveAllDayEventAppearance(
            object allDayEvent
        ,   ref AppearanceData  appearance
        ,   ref AppearancePropFlags  requestedProps
        )
        {
            ResolveAllDayEventAppearance(allDayEvent, ref appearance, ref requestedProps, true);
        }
    
        /// <summary>
        /// Passes zero as the excluded set, so every requested property may still be filled by the
        /// defaults.
        /// </summary>
        internal void ResolveAllDayEventAppearance(
            object allDayEvent
        ,   ref AppearanceData  appearance
        ,   ref AppearancePropFlags  requestedProps
        ,   bool includeEditAppearance
        )
        {
            AppearancePropFlags excludedProps = (AppearancePropFlags)0;
            ResolveAllDayEventAppearance(allDayEvent, ref appearance, ref requestedProps, includeEditAppearance, ref excludedProps);
        }

        /// <summary>
        /// Resolves an all day event, which may be an Appointment or a Holiday. Each type has its
        /// own role, selected handling and item appearances. Afterwards excludedProps is removed
        /// from the request, and view-style and generic defaults are merged in. An object of any
        /// other type skips both branches, so only the defaults below apply, with Office2007 then
        /// taking the holiday colors.
        /// </summary>
        internal void ResolveAllDayEventAppearance(
            object allDayEvent,
            ref AppearanceData  appearance
        ,   ref AppearancePropFlags  requestedProps,
            bool includeEditAppearance,
            ref AppearancePropFlags excludedProps
        )
        {
            UltraDayViewRole dayViewRole = ComponentRole as UltraDayViewRole;
            bool isRoleDefinedStyleApplicationBefore = false;
            bool isRoleDefinedStyleApplicationAfter = false;

            bool isControlInfoApplication = true;

            // These are the values used if we call roleApp.ResolveAppearance()
            Infragistics.Win.AppStyling.UIRole role = null;
            Infragistics.Win.AppStyling.RoleState roleState = Infragistics.Win.AppStyling.RoleState.Normal;

            if (dayViewRole != null)
            {
                Infragistics.Win.AppStyling.ResolutionOrderInfo roleInfo = dayViewRole.GetResolutionOrderInfo();

                isRoleDefinedStyleApplicationBefore = roleInfo.UseStyleBefore;
                isControlInfoApplication = roleInfo.UseControlInfo;
                isRoleDefinedStyleApplicationAfter = roleInfo.UseStyleAfter;
            }

            UltraCalendarLook calendarLook = CalendarLook;
            ViewStyle  viewStyle = ViewStyleResolved;

            IEmbeddableEditorOwner editorOwner = this;
            Appointment appointment = allDayEvent as Appointment;
            Holiday holiday = allDayEvent as Holiday;
            // Selection reads IsSelected directly, without the HideSelection check used for timed
            // appointments.
            bool isSelected    = (appointment != null && appointment.IsSelected) || (holiday != null && holiday.IsSelected);
            // Edit state is only possible for appointments. Holidays are never treated as editing.
            bool isEditing     = appointment != null && editorOwner.IsActivityInEditMode(appointment);

            if (appointment != null)
            {
                // dayViewRole is used without a null test. If the component role is not an
                // UltraDayViewRole, this call throws a NullReferenceException.
                role = dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleAllDayEvent);

                //Edit
                if (includeEditAppearance && isEditing)
                {
                    // In edit mode the alignment is forced to left and middle whenever requested.
                    // It is written before any role or edit appearance, and without checking
                    // whether a value was already set.
                    if ((requestedProps & AppearancePropFlags.TextHAlign) == AppearancePropFlags.TextHAlign)
                    {
                        appearance.TextHAlign = HAlign.Left;
                        requestedProps &= ~AppearancePropFlags.TextHAlign;
                    }
                    if ((requestedProps & AppearancePropFlags.TextVAlign) == AppearancePropFlags.TextVAlign)
                    {
                        appearance.TextVAlign = VAlign.Middle;
                        requestedProps &= ~AppearancePropFlags.TextVAlign;
                    }
                    roleState = Infragistics.Win.AppStyling.RoleState.EditMode;

                    if (isRoleDefinedStyleApplicationBefore)
                    {
                        ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                    }

                    if (isControlInfoApplication && HasEditAppearance)
                    {
                        EditAppearance.MergeData(ref appearance, ref requestedProps);
                    }

                    if (isRoleDefinedStyleApplicationAfter)
                    {
                        ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                    }
                }

                //Selected
                if (isSelected)
                {
                    roleState = Infragistics.Win.AppStyling.RoleState.Selected;

                    if (isRoleDefinedStyleApplicationBefore)
                    {
                        ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                    }

                    if (isControlInfoApplication && calendarLook.HasSelectedAppointmentAppearance)
                    {
                        calendarLook.SelectedAppointmentAppearance.MergeData(ref appearance, ref requestedProps);
                    }

                    if (isRoleDefinedStyleApplicationAfter)
                    {
                        ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                    }

                    // Inside the selected block a default back color is chosen if no selected
                    // layer supplied one, so it wins over item and control appearances. When not
                    // editing it is Control under Office2003 or VisualStudio2005 and White
                    // otherwise. When editing it is Window.
                    if ((requestedProps & AppearancePropFlags.BackColor) != 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        if (!isEditing)
                        {
                            if (viewStyle == ViewStyle.Office2003 || viewStyle == ViewStyle.VisualStudio2005)
                            {
                                appearance.BackColor = SystemColors.Control;
                            }
                            else
                            {
                                appearance.BackColor = Color.White;
                            }
                        }
                        else
                        {
                            appearance.BackColor = SystemColors.Window;
                        }
                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }
                }

                //Item Look
                if (isControlInfoApplication && appointment.HasAppearance)
                {
                    appointment.ResolveAppearance(ref appearance, ref requestedProps);
                }

                // The all day event appearance is merged before the general appointment
                // appearance, so it takes precedence for all day appointments.
                if (isControlInfoApplication && calendarLook.HasAllDayEventAppearance)
                {
                    calendarLook.AllDayEventAppearance.MergeData(ref appearance, ref requestedProps);
                }

                roleState = Infragistics.Win.AppStyling.RoleState.Normal;

                if (isRoleDefinedStyleApplicationBefore)
                {
                    ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                }

                if (isControlInfoApplication && calendarLook.HasAppointmentAppearance)
                {
                    // The general CalendarLook appointment appearance is the lowest explicit
                    // source for all day appointments, falling between the two normal-state role
                    // passes.
                    calendarLook.AppointmentAppearance.MergeData(ref appearance, ref requestedProps);
                }
                if (isRoleDefinedStyleApplicationAfter)
                {
                    ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                }

            }
            else if (holiday != null)
            {
                // dayViewRole is used here too without a null test, so a role of another type
                // makes this call throw.
                role = dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleHoliday);

                //edit for holidays are not supported

                if (isSelected)
                {
                    roleState = Infragistics.Win.AppStyling.RoleState.Selected;

                    if (isRoleDefinedStyleApplicationBefore)
                    {
                        ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                    }

                    // Holidays use the selected holiday appearance, not the selected appointment
                    // one. Edit layers are never applied to them.
                    if ((isControlInfoApplication && CalendarLook.HasSelectedHolidayAppearance))
                    {
                        calendarLook.SelectedHolidayAppearance.MergeData(ref appearance, ref requestedProps);
                    }

                    if (isRoleDefinedStyleApplicationAfter)
                    {
                        ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                    }
                    // Same selected back color fallback as for appointments, without the editing
                    // case.
                    if ((requestedProps & AppearancePropFlags.BackColor) != 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        if (viewStyle == ViewStyle.Office2003 || viewStyle == ViewStyle.VisualStudio2005)
                        {
                            appearance.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            appearance.BackColor = Color.White;
                        }
                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }
                }

                //Item Look
                if (isControlInfoApplication && holiday.HasAppearance)
                {
                    // The holiday's own appearance comes before the CalendarLook holiday
                    // appearance, so per-holiday settings win.
                    holiday.Appearance.MergeData(ref appearance, ref requestedProps);
                }

                roleState = Infragistics.Win.AppStyling.RoleState.Normal;

                if (isRoleDefinedStyleApplicationBefore)
                {
                    ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                }

                if (isControlInfoApplication && calendarLook.HasHolidayAppearance)
                {
                    calendarLook.HolidayAppearance.MergeData(ref appearance, ref requestedProps);
                }
                if (isRoleDefinedStyleApplicationAfter)
                {
                    ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
                }
            }


            // Excluded properties are removed only after the explicit sources have run. They can
            // therefore still come from roles and appearances, but never from the defaults below.
            // For example, excluding BackColor leaves it unset unless some appearance supplied it.
            requestedProps &= ~excludedProps;

            // A single defaultAppearance is reused for every merge below. Values set in the
            // Office2007 block stay in it, and only BackColor and BorderColor are overwritten
            // before the next merge.
            AppearanceData defaultAppearance = new AppearanceData();

            if (ViewStyleResolved == ViewStyle.Office2007)
            {
                // Rely on the owner's color scheme to resolve the all day appearance
                Owner owner = appointment != null && GroupingStyle != DayViewGroupingStyle.NoGrouping ? appointment.Owner : null;
                Outlook2007ColorSchemeCollection outlookColorTable = calendarLook.Outlook2007ColorSchemes;
                Outlook2007ColorScheme outlookColorScheme = owner != null ? owner.GetResolvedOutlook2007ColorScheme(outlookColorTable) : outlookColorTable.DefaultScheme;

                // Depending on whether it is an appointment or a holiday, we will get different colors.
                //
                if (appointment != null)
                {
                    defaultAppearance.BackColor = outlookColorScheme.AppointmentBackColor;
                    defaultAppearance.BackColor2 = outlookColorScheme.AppointmentBackColor2;
                    defaultAppearance.BorderColor = isSelected ? Color.Black : outlookColorScheme.AppointmentBorderColor;
                }
                else
                {
                    defaultAppearance.BackColor = outlookColorScheme.HolidayBackColor;
                    defaultAppearance.BackColor2 = outlookColorScheme.HolidayBackColor2;
                    defaultAppearance.BorderColor = isSelected ? Color.Black : outlookColorScheme.HolidayBorderColor;
                }

                // The gradient is flat while editing or in high contrast mode. Otherwise it is
                // vertical.
                defaultAppearance.BackGradientStyle = isEditing || Utilities.IsHighContrast ? Infragistics.Win.GradientStyle.None : Infragistics.Win.GradientStyle.Vertical;
                defaultAppearance.FontData.Bold = DefaultableBoolean.True;
                // The Office2007 defaults merge first, so scheme colors take precedence over the
                // generic back and border defaults set next.
                AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
            }

            // Note the inversion against the selected fallback above. Unselected items default to
            // White under Office2003 or VisualStudio2005, and to Control otherwise.
            if (viewStyle == ViewStyle.Office2003 || viewStyle == ViewStyle.VisualStudio2005)
            {
                defaultAppearance.BackColor = Color.White;
            }
            else
            {
                defaultAppearance.BackColor = SystemColors.Control;
            }

            defaultAppearance.BorderColor = SystemColors.WindowFrame;

            // Unless a source says otherwise, all day event text is centered both ways, and images
            // sit at the top left.
            defaultAppearance.TextHAlign = HAlign.Center;
            defaultAppearance.TextVAlign = VAlign.Middle;

            defaultAppearance.ImageHAlign = HAlign.Left;
            defaultAppearance.ImageVAlign = VAlign.Top;

            AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);

            // The helper runs between the two merges. It loses to the color and alignment
            // defaults, but gets first chance at fore color, font and alpha before the final
            // merge.
            ResolveControlAppearanceHelper(ref appearance, ref requestedProps, dayViewRole);

            defaultAppearance.ForeColor = SystemColors.WindowText;
            defaultAppearance.FontData.Name = Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement.FONT_NAME;
            defaultAppearance.FontData.SizeInPoints = (float)Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement.FONT_SIZE;
            // Both alpha properties default to UseAlphaLevel for all day events.
            defaultAppearance.BackColorAlpha = Alpha.UseAlphaLevel;
            defaultAppearance.ForegroundAlpha = Alpha.UseAlphaLevel;

            AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
        }
    
        /// <summary>
        /// Resolves the all day event area appearance from the role, then the control's
        /// AllDayEventAreaAppearance, then view-style defaults and the control helper. Font
        /// properties are never resolved here.
        /// </summary>
        internal void ResolveAllDayEventAreaAppearance(
            ref AppearanceData appearance
        ,   ref AppearancePropFlags requestedProps
        )
        {
            UltraDayViewRole dayViewRole = ComponentRole as UltraDayViewRole;
            bool isRoleDefinedStyleApplicationBefore = false;
            bool isRoleDefinedStyleApplicationAfter = false;
            bool isControlInfoApplication = true;

            // These are the values used if we call roleApp.ResolveAppearance()
            Infragistics.Win.AppStyling.UIRole role = null;
            Infragistics.Win.AppStyling.RoleState roleState = Infragistics.Win.AppStyling.RoleState.Normal;

            if (dayViewRole != null)
            {
                Infragistics.Win.AppStyling.ResolutionOrderInfo roleInfo = dayViewRole.GetResolutionOrderInfo();

                isRoleDefinedStyleApplicationBefore = roleInfo.UseStyleBefore;
                isControlInfoApplication = roleInfo.UseControlInfo;
                isRoleDefinedStyleApplicationAfter = roleInfo.UseStyleAfter;

                role = dayViewRole.GetRole(DayViewApplicationStylingRole.DayViewAllDayEventArea);
            }

            UltraCalendarLook calendarLook = CalendarLook;
            ViewStyle  viewStyle = ViewStyleResolved;
            bool isOffice2003                       = viewStyle == ViewStyle.Office2003;
            bool isVisualStudio                     = viewStyle == ViewStyle.VisualStudio2005;

            // All font bits are removed from the request up front, so no role, appearance or
            // default below sets a font. Those bits come back to the caller cleared, not filled.
            requestedProps &= ~(AppearancePropFlags.FontName |
                                AppearancePropFlags.FontBold |
                                AppearancePropFlags.FontItalic |
                                AppearancePropFlags.FontUnderline |
                                AppearancePropFlags.FontStrikeout |
                                AppearancePropFlags.FontSizeInPoints);

            // 1. Apply Role
            if (isRoleDefinedStyleApplicationBefore)
            {
                ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
            }

            // 2. Apply Control.
            if (isControlInfoApplication && HasAllDayEventAreaAppearance)
            {
                AllDayEventAreaAppearance.MergeData(ref appearance, ref requestedProps);
            }

            if (isRoleDefinedStyleApplicationAfter)
            {
                ApplicationStylingUtilities.ResolveAppearance(role, roleState, ref appearance, ref requestedProps);
            }

            // 3. Get defaults.
            AppearancePropFlags localPropFlags = (AppearancePropFlags)0;

            // The VisualStudio2005 default reads the toolbox group header color from the
            // VisualStudio2005 color table. All other styles use ControlDark.
            localPropFlags = AppearancePropFlags.BackColor;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.BackColor = isVisualStudio ? ((VisualStudioBaseColorTable)VisualStudio2005ColorTable.Colors).ToolboxGroupHeaderBackColor : SystemColors.ControlDark;
                requestedProps &= ~localPropFlags;
            }


            localPropFlags = AppearancePropFlags.BorderColor;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                // Office2003 and VisualStudio2005 get a WindowText border. Any other style gets
                // ControlDarkDark.
                appearance.BorderColor = (isOffice2003 || isVisualStudio) ? SystemColors.WindowText : SystemColors.ControlDarkDark;
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.BackColorAlpha;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.BackColorAlpha = Alpha.UseAlphaLevel;
                requestedProps &= ~localPropFlags;
            }

            localPropFlags = AppearancePropFlags.BackGradientStyle;
            if ((requestedProps & localPropFlags) == localPropFlags &&
                !appearance.HasPropertyBeenSet(localPropFlags))
            {
                appearance.BackGradientStyle = GradientStyle.None;
                requestedProps &= ~localPropFlags;
            }

            // Background images are stripped before the helper so the area never gets one from it.
            if ((requestedProps & AppearancePropFlags.ImageBackground) != 0)
                requestedProps &= ~AppearancePropFlags.ImageBackground;

            if ((requestedProps & AppearancePropFlags.ImageBackgroundDisabled) != 0)
                requestedProps &= ~AppearancePropFlags.ImageBackgroundDisabled;

            ResolveControlAppearanceHelper(ref appearance, ref requestedProps, dayViewRole);
        }

        /// <summary>
        /// Resolves the all day event area for a single day and owner, without application-style
        /// roles. Office2007 uses the owner's color scheme, keyed on selection and whether the date
        /// is today. Other styles use the selected visible day appearance and fixed colors.
        /// </summary>
        internal void ResolveAllDayEventAreaAppearance(
            ref AppearanceData appearance
        ,   ref AppearancePropFlags requestedProps
        ,   System.DateTime date
        ,   Owner owner
        ,   bool isSelected
        )
        {
            UltraCalendarLook calendarLook = CalendarLook;

            //the AllDayEventArea background for day view is set by legacy code to Transparent. As a result, didn't want to touch that code.
            //todays date also has an colored background.  For these reasons, we do not use our role application code here

            bool isOffice2007                     = ViewStyleResolved == ViewStyle.Office2007;
            // The date must match DateTime.Today exactly, including time. A date carrying a time
            // of day after midnight never counts as today.
            bool isToday                          = date == System.DateTime.Today;
            Outlook2007ColorSchemeCollection colorSchemes = calendarLook.Outlook2007ColorSchemes;
            // colorScheme is null unless the view style is Office2007, and it is only read inside
            // Office2007 branches.
            Outlook2007ColorScheme colorScheme     = isOffice2007 ? owner != null ? owner.GetResolvedOutlook2007ColorScheme(colorSchemes) : colorSchemes.DefaultScheme : null;

            if (isOffice2007)
            {
                // Under Office2007 the back color depends only on selection, and the border only
                // on whether the date is today.
                if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
                    !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                {
                    appearance.BackColor = isSelected ? colorScheme.SelectedAllDayEventAreaBackColor
                        : colorScheme.AllDayEventAreaBackColor;
                    requestedProps &= ~AppearancePropFlags.BackColor;
                }

                if ((requestedProps & AppearancePropFlags.BorderColor) == AppearancePropFlags.BorderColor &&
                    !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                {
                    appearance.BorderColor = isToday ? colorScheme.CurrentDayBorderColor : colorScheme.DayBorderColor;
                    requestedProps &= ~AppearancePropFlags.BorderColor;
                }
            }
            else
            {
                if (isSelected)
                {
                    // For a selected day outside Office2007, the selected visible day appearance
                    // has first say over all properties.
                    if (HasSelectedVisibleDayAppearance)
                    {
                        SelectedVisibleDayAppearance.MergeData(ref appearance, ref requestedProps);
                    }

                    if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        // This branch only runs outside Office2007, so isOffice2007 is always
                        // false here and the colour is always white.
                        appearance.BackColor = isOffice2007 ? colorScheme.SelectedAllDayEventAreaBackColor
                            : Color.White;
                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }

                    // The flat gradient is written whenever no source has set a gradient style,
                    // even if BackGradientStyle was not requested.
                    if (!appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                    {
                        appearance.BackGradientStyle = GradientStyle.None;
                        requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                    }

                    // Resetting.
                    if ((requestedProps & AppearancePropFlags.ImageBackground) != 0)
                        requestedProps &= ~AppearancePropFlags.ImageBackground;

                    if ((requestedProps & AppearancePropFlags.ImageBackgroundDisabled) != 0)
                        requestedProps &= ~AppearancePropFlags.ImageBackgroundDisabled;

                    // Merge the current appearance as well. We need this becasue
                    // of the nuke nature of the all day event area resolve appearance
                    if (HasAppearance)
                    {
                        // The control's own Appearance is merged last, so it only fills properties
                        // the selected-day handling left open.
                        this.Appearance.MergeData(ref appearance, ref requestedProps);
                    }
                }
                else
                {
                    // Unselected days outside Office2007 get a transparent back color, so whatever
                    // is drawn behind shows through.
                    if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        appearance.BackColor = Color.Transparent;
                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the appearance values for the hour element
        /// </summary>
        internal void ResolveHourElementAppearance(
            ref AppearanceData appearance
        ,   ref AppearancePropFlags requestedProps
        )
        {
            // Passes true as the third argument of the three-argument overload.
            ResolveHourElementAppearance(ref appearance, ref requestedProps, true);
        }
    }
}
