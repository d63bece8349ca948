/*
 * Builds the appearance of each day view element (hour, minute and time zone labels, day headers,
 * owner headers, time slots and days) by layering sources into an AppearanceData. Each resolver
 * reads a resolution order from the component role when one is present, applying application
 * styling before control settings, the control's own appearance objects, and styling after them.
 * Without a role, only control settings are used. Every merge fills only properties still flagged
 * in requestedProps, and each default clears its flag once set, so earlier sources take precedence
 * over later ones. Most resolvers call ResolveControlAppearanceHelper near the end so that
 * leftover properties fall back to control-level values. A few internal properties expose the
 * active owner's lock state, the auto-created appointment and a column group scroll bar that is
 * reconfigured on every read.
 */
#region Using directives

using System;
using System.ComponentModel.Design;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
//using Infragistics.Win.UltraWinSchedule.WeekView;
//using Infragistics.Win.UltraWinSchedule.MonthView;
using Infragistics.Win.UltraWinSchedule.TimelineView;
//using Infragistics.Win.UltraWinSchedule.ListView;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Design;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinScrollBar;

#endregion  // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView Class
	/// <summary>
	/// The UltraDayView class allows users to display information in day view calendar format.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region Methods

		#region Private/Internal Methods

		/// <summary>
		/// Resolves an hour label in a fixed order: styling before, TimeSlotDescriptorAppearance,
		/// styling after, font defaults, then the control helper. The large font is requested only
		/// when both allowLargeFont and UseLargeFontOnHourElement are true.
		/// </summary>
		internal void ResolveHourElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool allowLargeFont)
		{
			// The as cast yields null when the component role is not an UltraDayViewRole. In that
			// case the defaults below leave styling off and control info on.
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;

			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole uiRole = null;
			RoleState state = RoleState.Normal;

			if (null != role)
			{
				// The three flags come from the role's resolution order. Hour, minute and time
				// zone labels all share the time slot descriptor styling role.
				ResolutionOrderInfo resolutionOrder = role.GetResolutionOrderInfo();
				useStyleBefore = resolutionOrder.UseStyleBefore;
				useControlInfo = resolutionOrder.UseControlInfo;
				useStyleAfter = resolutionOrder.UseStyleAfter;
				uiRole = role.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotDescriptor);
			}

			// uiRole is null only when role is null, and then useStyleBefore and useStyleAfter
			// stay false, so styling is never resolved against a null role here.
			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Regardless of which TimeSlotDescriptor is being displayed, always use the DayView's appearance object
			// in case its been assigned.
			if (useControlInfo && 
				this.HasTimeSlotDescriptorAppearance)
				this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);

			// Styling applied after control info can only fill properties that neither the earlier
			// styling nor TimeSlotDescriptorAppearance already resolved.
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Newly introduced flag UseLargeFontOnHourElement is needed for date and time elements. To show the date bold
			HourUIElement.SetFontAppearanceDefaults(allowLargeFont && this.UseLargeFontOnHourElement, ref appearance, ref requestedProps);

			// Whatever is still requested after the font defaults is filled from the control-level
			// appearance for this role.
			this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, role);
		}

		/// <summary>
		/// Uses the same layering as ResolveHourElementAppearance, except that the font defaults
		/// never use the large font.
		/// </summary>
		internal void ResolveMinuteElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;

			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole uiRole = null;
			RoleState state = RoleState.Normal;

			// The role lookup is repeated in each resolver, so every element reads the current
			// resolution order at the moment it is resolved.
			if (null != role)
			{
				ResolutionOrderInfo resolutionOrder = role.GetResolutionOrderInfo();
				useStyleBefore = resolutionOrder.UseStyleBefore;
				useControlInfo = resolutionOrder.UseControlInfo;
				useStyleAfter = resolutionOrder.UseStyleAfter;
				uiRole = role.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotDescriptor);
			}

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Regardless of which TimeSlotDescriptor is being displayed, always use the DayView's appearance object
			// in case its been assigned.
			if (useControlInfo && 
				this.HasTimeSlotDescriptorAppearance)
				this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);
			// This styling pass runs after TimeSlotDescriptorAppearance, so it only supplies
			// properties that appearance object left unset.
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Passing false keeps minute labels at the normal font size whatever
			// UseLargeFontOnHourElement is set to.
			HourUIElement.SetFontAppearanceDefaults(false, ref appearance, ref requestedProps);

			// Falls back to the control-level appearance for any property the earlier layers left
			// unresolved.
			this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, role);
		}

		/// <summary>
		/// Resolves a time zone label with the same layering as the minute label. It then adds
		/// alignment and trimming defaults before the control helper, and an Office2007 fore color
		/// after it.
		/// </summary>
		internal void ResolveTimeZoneLabelElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;

			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole uiRole = null;
			RoleState state = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resolutionOrder = role.GetResolutionOrderInfo();
				useStyleBefore = resolutionOrder.UseStyleBefore;
				useControlInfo = resolutionOrder.UseControlInfo;
				useStyleAfter = resolutionOrder.UseStyleAfter;
				uiRole = role.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotDescriptor);
			}

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Regardless of which TimeSlotDescriptor is being displayed, always use the DayView's appearance object
			// in case its been assigned.
			if (useControlInfo && 
				this.HasTimeSlotDescriptorAppearance)
				this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Normal-size font defaults, as for minute labels.
			HourUIElement.SetFontAppearanceDefaults(false, ref appearance, ref requestedProps);

			// We are going to add the defaults here, because the factory class for this element 
			// is in the calendar assembly which does not have access to the UIElement.DoesHAlignMergeWithVAlign 
			// method. So we need to bake theses values here.
			if( (requestedProps & AppearancePropFlags.TextHAlign) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign) )
			{
				// Each default is applied only if the property is still requested and unset.
				// Clearing the flag afterwards stops ResolveControlAppearanceHelper from
				// overriding it, so a time zone label not otherwise styled ends up left- and
				// bottom-aligned with character trimming.
				appearance.TextHAlign = HAlign.Left;
				requestedProps = requestedProps & ~AppearancePropFlags.TextHAlign;
			}

			if( (requestedProps & AppearancePropFlags.TextVAlign) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign) )
			{
				appearance.TextVAlign = VAlign.Bottom;
				requestedProps = requestedProps & ~AppearancePropFlags.TextVAlign;
			}

			if( (requestedProps & AppearancePropFlags.TextTrimming) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.TextTrimming) )
			{
				appearance.TextTrimming = Infragistics.Win.TextTrimming.Character;
				requestedProps = requestedProps & ~AppearancePropFlags.TextTrimming;
			}

			// Runs after the alignment defaults, so it cannot replace them. It does run before the
			// Office2007 fore color below.
			this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, role);

			// The scheme is fetched only for Office2007 and is otherwise null. It is dereferenced
			// only inside a branch that first checks office2007Color, so the null case is never
			// touched.
			bool office2007Color = this.ViewStyleResolved == ViewStyle.Office2007;
			Outlook2007ColorScheme scheme = office2007Color ? CalendarLook.Outlook2007ColorSchemes.DefaultScheme : null;

			if (office2007Color &&
				(requestedProps & AppearancePropFlags.ForeColor) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
			{
				// Because this runs after the control helper, the scheme's border color is used as
				// fore color only if the helper left ForeColor unresolved.
				appearance.ForeColor = scheme.ControlBorderColor;
				requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
			}
		}

		/// <summary>
		/// Called to resolve the appearance of a day header.
		/// </summary>
		/// <param name="date">The date that identifies the day header</param>
		/// <param name="appearance">An <see cref="AppearanceData"/> object whose non-default property values are resolved</param>
		/// <param name="requestedProps">Indicates which properties are to be resolved</param>
		internal void ResolveDayHeaderAppearance(System.DateTime date, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Convenience overload that resolves a day header with no owner and without hot
			// tracking.
			this.ResolveDayHeaderAppearance(date, ref appearance, ref requestedProps, null, false);
		}

		/// <summary>
		/// Called to resolve the appearance of a day header.
		/// </summary>
		/// <param name="date">The date that identifies the day header</param>
		/// <param name="appearance">An <see cref="AppearanceData"/> object whose non-default property values are resolved</param>
		/// <param name="requestedProps">Indicates which properties are to be resolved</param>
		/// <param name="owner">The owner for which to resolve the appearance</param>
		/// <param name="isHotTracking">Indicates if the element is being hot tracked</param>
		protected internal override void ResolveDayHeaderAppearance(System.DateTime date, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking)
		{
			// Layers hot tracking and today appearances, date-specific look settings, view-style
			// defaults, the control helper, and finally alignment, color and font defaults.
			UltraCalendarLook calendarLook = this.CalendarLook;
			ViewStyle viewStyle = this.ViewStyleResolved;
			bool office2003 = viewStyle == ViewStyle.Office2003;
			bool vs2005 = viewStyle == ViewStyle.VisualStudio2005;
			// Only the date portion is compared, so any time of day on today's date counts as
			// today. ResolveDayAppearance compares the full DateTime instead.
			bool isToday = date.Date == DateTime.Today;

			bool office2007 = viewStyle == ViewStyle.Office2007;

			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;

			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole uiRole = null;
			RoleState state = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resolutionOrder = role.GetResolutionOrderInfo();
				useStyleBefore = resolutionOrder.UseStyleBefore;
				useControlInfo = resolutionOrder.UseControlInfo;
				useStyleAfter = resolutionOrder.UseStyleAfter;
				// Today's header uses the current-day header styling role; every other date uses
				// the plain day header role.
				uiRole = isToday
					? role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDayHeader)
					: role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader);
			}

			// The hot-tracked layers are merged first so they win over the normal-state layers
			// below, which can only fill properties still requested.
			if (isHotTracking)
			{
				state = RoleState.HotTracked;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

				if (useControlInfo &&
					calendarLook.HasDayHeaderHotTrackingAppearance)
					calendarLook.DayHeaderHotTrackingAppearance.MergeData(ref appearance, ref requestedProps);

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);
			}

			// Resets to Normal so the second pass supplies whatever the hot-tracked pass left
			// unresolved.
			state = RoleState.Normal;

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// TodayHeaderAppearance applies only when the header's date is today.
			if (isToday &&
				useControlInfo &&
				calendarLook.HasTodayHeaderAppearance)
				calendarLook.TodayHeaderAppearance.MergeData(ref appearance, ref requestedProps);

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Themed defaults for today's header apply only in the Office2003 or VisualStudio2005
			// view styles while themes are active. They give it a vertical gradient.
			if (isToday &&
				!office2007 &&
                (office2003 || vs2005) &&
				this.ThemesActive)
			{
				if ((requestedProps & AppearancePropFlags.BackColor) != 0 &&
					!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
				{
					// Office2003 starts from SystemColors.Control, and its second color is derived
					// from that same color. VisualStudio2005 takes both colors from its color
					// table.
					appearance.BackColor = office2003
						? SystemColors.Control
						: VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;

					requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
				}

				if ((requestedProps & AppearancePropFlags.BackColor2) != 0 &&
					!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
				{
					appearance.BackColor2 = office2003
						? Outlook2003Colors.GetTodayHeaderBackColor2(SystemColors.Control)
						: VisualStudio2005ColorTable.Colors.HighlightMouseDownGradientLight;

					requestedProps = requestedProps & ~AppearancePropFlags.BackColor2;
				}

				if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 &&
					!appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
				{
					appearance.BackGradientStyle = GradientStyle.Vertical;
					requestedProps = requestedProps & ~AppearancePropFlags.BackGradientStyle;
				}
			}

			// DateTime.MinValue skips the per-date look resolution, since no specific date is
			// being drawn.
			if (useControlInfo &&
				date != DateTime.MinValue)
			{
				calendarLook.ResolveDayViewDayHeaderAppearance(date, ref appearance, ref requestedProps);
			}

			// The general DayHeaderAppearance comes after the date-specific settings, so those
			// settings take precedence over it.
			if (useControlInfo &&
				this.CalendarLook.HasDayHeaderAppearance)
				calendarLook.DayHeaderAppearance.MergeData(ref appearance, ref requestedProps);

			AppearancePropFlags resolveProp;
			// Office2007 defaults are built into a separate AppearanceData from a color scheme.
			// They are then merged, which fills only properties still requested.
			if (office2007)
			{
				Outlook2007ColorSchemeCollection schemes = calendarLook.Outlook2007ColorSchemes;
				bool ownerWithinDate = this.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate;
				// With no owner, or with OwnerWithinDate grouping, the default scheme is used;
				// otherwise the owner's resolved scheme is used.
				Outlook2007ColorScheme scheme = owner == null || ownerWithinDate
					? schemes.DefaultScheme
					: owner.GetResolvedOutlook2007ColorScheme(schemes);

				AppearanceData scheduleDefaults = new AppearanceData();
				ScheduleDrawUtility.SetDayHeaderAppearancePropertyDefaultValuesOffice2007(scheme, isToday, isHotTracking, ref scheduleDefaults);

				// visibleDays may be null, in which case the day text is treated as empty.
				VisibleDay visDay = this.visibleDays == null ? null : this.visibleDays[date];
				string dayString = visDay != null ? visDay.Text : string.Empty;

				// A non-empty day text format or visible-day text turns off bold in the Office2007
				// defaults. For example, a null dayTextFormat counts as length 0, so bold is then
				// decided by dayString alone.
				if ((this.dayTextFormat != null ? this.dayTextFormat : string.Empty).Length > 0 ||
					(dayString.Length > 0))
				{
					scheduleDefaults.FontData.Bold = DefaultableBoolean.False;
				}

				AppearanceData.Merge(ref appearance, ref scheduleDefaults, ref requestedProps);
			}
			else
			{
				// Set defaults
				resolveProp = AppearancePropFlags.BackColor;
				if ((requestedProps & resolveProp) == resolveProp &&
					!appearance.HasPropertyBeenSet(resolveProp))
				{
					// Non-Office2007 styles: VisualStudio2005 uses a toolbar gradient with a
					// second color, while other styles use a flat SystemColors.Control with no
					// gradient.
					appearance.BackColor = vs2005 ? VisualStudio2005ColorTable.Colors.ToolbarGradientLight : SystemColors.Control;

					requestedProps &= ~resolveProp;
				}

				if (vs2005)
				{
					resolveProp = AppearancePropFlags.BackColor2;
					if ((requestedProps & resolveProp) == resolveProp &&
						!appearance.HasPropertyBeenSet(resolveProp))
					{
						appearance.BackColor2 = VisualStudio2005ColorTable.Colors.ToolbarGradientDark;

						requestedProps &= ~resolveProp;
					}
				}

				resolveProp = AppearancePropFlags.BackColorAlpha;
				if ((requestedProps & resolveProp) == resolveProp &&
					!appearance.HasPropertyBeenSet(resolveProp))
				{
					appearance.BackColorAlpha = Alpha.UseAlphaLevel;

					requestedProps &= ~resolveProp;
				}

				resolveProp = AppearancePropFlags.BackGradientStyle;
				if ((requestedProps & resolveProp) == resolveProp &&
					!appearance.HasPropertyBeenSet(resolveProp))
				{
					appearance.BackGradientStyle = vs2005 ? GradientStyle.Vertical : GradientStyle.None;
					requestedProps = requestedProps & ~resolveProp;
				}

				// Hatch style and image are removed from the request without a value, so neither
				// the control helper nor any later default supplies them for day headers.
				if ((requestedProps & AppearancePropFlags.BackHatchStyle) != 0)
				{
					requestedProps = requestedProps & ~AppearancePropFlags.BackHatchStyle;
				}

				if ((requestedProps & AppearancePropFlags.Image) != 0)
				{
					requestedProps = requestedProps & ~AppearancePropFlags.Image;
				}
			}

			// The control helper runs after the view-style defaults, so those defaults take
			// priority. The alignment, color and font defaults below only fill what the helper
			// leaves.
			this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, role);

			if (useControlInfo)
			{
				// Bold goes to the outer grouping level. Day headers default to bold under
				// OwnerWithinDate, while under DateWithinOwner the bold flag is cleared unset.
				// ResolveOwnerHeaderAppearance applies the mirror rule to owner headers.
				if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
				{
					if ((requestedProps & AppearancePropFlags.FontDataBold) == AppearancePropFlags.FontDataBold &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.FontDataBold))
					{
						appearance.FontData.Bold = DefaultableBoolean.True;
						requestedProps = requestedProps & ~AppearancePropFlags.FontDataBold;
					}
				}
				else if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner)
				{
					requestedProps = requestedProps & ~AppearancePropFlags.FontDataBold;
				}
			}

			resolveProp = AppearancePropFlags.TextHAlign;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				// Office2007 headers align text left and bottom; other styles center the text both
				// ways.
				appearance.TextHAlign = office2007 ? HAlign.Left : HAlign.Center;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.TextVAlign;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.TextVAlign = office2007 ? VAlign.Bottom : VAlign.Middle;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.ImageHAlign;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.ImageHAlign = HAlign.Left;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.ImageVAlign;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.ImageVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.ForeColor;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				// In high contrast mode the fore color is HighlightText rather than ControlText.
				if (Utilities.IsHighContrast)
					appearance.ForeColor = SystemColors.HighlightText;
				else
					appearance.ForeColor = SystemColors.ControlText;

				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.BorderColor;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps = requestedProps & ~resolveProp;
			}

			if ((requestedProps & AppearancePropFlags.FontDataName) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.FontDataName))
			{
				// Font name and size fall back to the DayHeaderUIElement constants, which are also
				// used for owner headers.
				appearance.FontData.Name = DayHeaderUIElement.FONT_NAME;
				requestedProps = requestedProps & ~AppearancePropFlags.FontDataName;
			}

			if ((requestedProps & AppearancePropFlags.FontDataSizeInPoints) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.FontDataSizeInPoints))
			{
				appearance.FontData.SizeInPoints = (float)DayHeaderUIElement.FONT_SIZE;
				requestedProps = requestedProps & ~AppearancePropFlags.FontDataSizeInPoints;
			}
		}

		/// <summary>
		/// Called to resolve the appearance of an owner header.
		/// </summary>
		/// <param name="owner">The owner</param>
		/// <param name="appearance">An <see cref="AppearanceData"/> object whose non-default property values are resolved</param>
		/// <param name="requestedProps">Indicates which properties are to be resolved</param>
		internal void ResolveOwnerHeaderAppearance(Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Resolves an owner header from owner and look appearances, its own alignment and bold
			// defaults, a day header fallback, Office2007 scheme defaults, background defaults,
			// the control helper and final color and font defaults.
			UltraCalendarLook calendarLook = this.CalendarLook;
			bool office2007 = this.ViewStyleResolved == ViewStyle.Office2007;

			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;

			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole uiRole = null;
			RoleState state = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resolutionOrder = role.GetResolutionOrderInfo();
				useStyleBefore = resolutionOrder.UseStyleBefore;
				useControlInfo = resolutionOrder.UseControlInfo;
				useStyleAfter = resolutionOrder.UseStyleAfter;
				uiRole = role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwnerHeader);
			}

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// The owner's own HeaderAppearance is merged before the look-wide
			// OwnerHeaderAppearance, so per-owner settings win.
			if (useControlInfo &&
				null != owner &&
				owner.HasHeaderAppearance)
				owner.HeaderAppearance.MergeData(ref appearance, ref requestedProps);

			if (useControlInfo &&
				calendarLook.HasOwnerHeaderAppearance)
				calendarLook.OwnerHeaderAppearance.MergeData(ref appearance, ref requestedProps);

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Now set whatever property defaults we need, then if there are any properties remaining
			// attempt to resolve them from the Day Header.

			AppearancePropFlags resolveProp = AppearancePropFlags.TextHAlign;
			// Owner header text and images default to centered, unlike day headers, which put
			// images on the left.
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.TextHAlign = HAlign.Center;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.TextVAlign;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.ImageHAlign;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.ImageHAlign = HAlign.Center;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.ImageVAlign;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.ImageVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~resolveProp;
			}

			// This grouping-based bold rule is skipped in Office2007, where the scheme defaults
			// below make only the active owner's header bold.
			if (useControlInfo &&
				!office2007)
			{
				if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner)
				{
					if ((requestedProps & AppearancePropFlags.FontDataBold) == AppearancePropFlags.FontDataBold &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.FontDataBold))
					{
						appearance.FontData.Bold = DefaultableBoolean.True;
						requestedProps = requestedProps & ~AppearancePropFlags.FontDataBold;
					}
				}
				else if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
				{
					requestedProps = requestedProps & ~AppearancePropFlags.FontDataBold;
				}
			}

			// Switches to the day header styling role, so owner header properties still unresolved
			// fall back to day header styling and DayHeaderAppearance.
			uiRole = null != role ? role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader) : null;

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			if (useControlInfo && calendarLook.HasDayHeaderAppearance)
			{
				// The flags in this mask are dropped from the request before the merge. As a
				// result, neither DayHeaderAppearance nor any later step in this method supplies
				// them for owner headers.
				requestedProps = requestedProps & ~(AppearancePropFlags)0x800003DC0L;
				calendarLook.DayHeaderAppearance.MergeData(ref appearance, ref requestedProps);
			}

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			uiRole = null != role ? role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwnerHeader) : null;

			// Office2007 defaults come from the owner's scheme regardless of grouping style, with
			// centered text. Bold is set only for the header of ActiveOwner.
			if (office2007)
			{
				AppearanceData scheduleDefaults = new AppearanceData();

                Outlook2007ColorSchemeCollection schemes = calendarLook.Outlook2007ColorSchemes;
				Outlook2007ColorScheme scheme = owner == null
					? schemes.DefaultScheme
					: owner.GetResolvedOutlook2007ColorScheme(schemes);

				ScheduleDrawUtility.SetDayHeaderAppearancePropertyDefaultValuesOffice2007(scheme, false, false, ref scheduleDefaults);
				scheduleDefaults.TextHAlign = HAlign.Center;

                if (this.ActiveOwner == owner)
                    scheduleDefaults.FontData.Bold = DefaultableBoolean.True;
                else
                    scheduleDefaults.FontData.Bold = DefaultableBoolean.False;

				AppearanceData.Merge(ref appearance, ref scheduleDefaults, ref requestedProps);
			}

			// Flat Control-colored background defaults for whatever the earlier layers left unset.
			// As with day headers, hatch style and image are cleared without a value.
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				appearance.BackColor = System.Drawing.SystemColors.Control;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			}

			if ((requestedProps & AppearancePropFlags.BackColorAlpha) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorAlpha))
			{
				appearance.BackColorAlpha = Alpha.UseAlphaLevel;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColorAlpha;
			}

			if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
			{
				appearance.BackGradientStyle = GradientStyle.None;
				requestedProps = requestedProps & ~AppearancePropFlags.BackGradientStyle;
			}

			if ((requestedProps & AppearancePropFlags.BackHatchStyle) != 0)
			{
				requestedProps = requestedProps & ~AppearancePropFlags.BackHatchStyle;
			}

			if ((requestedProps & AppearancePropFlags.Image) != 0)
			{
				requestedProps = requestedProps & ~AppearancePropFlags.Image;
			}

			// Leftover properties come from the control-level appearance before the final fore
			// color, border and font defaults.
			this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, role);

			resolveProp = AppearancePropFlags.ForeColor;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.ForeColor = SystemColors.ControlText;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.BackColor;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.BackColor = SystemColors.Control;
				requestedProps = requestedProps & ~resolveProp;
			}

			resolveProp = AppearancePropFlags.BorderColor;
			if ((requestedProps & resolveProp) == resolveProp &&
				!appearance.HasPropertyBeenSet(resolveProp))
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps = requestedProps & ~resolveProp;
			}

			if ((requestedProps & AppearancePropFlags.FontDataName) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.FontDataName))
			{
				appearance.FontData.Name = DayHeaderUIElement.FONT_NAME;
				requestedProps = requestedProps & ~AppearancePropFlags.FontDataName;
			}

			if ((requestedProps & AppearancePropFlags.FontDataSizeInPoints) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.FontDataSizeInPoints))
			{
				appearance.FontData.SizeInPoints = (float)DayHeaderUIElement.FONT_SIZE;
				requestedProps = requestedProps & ~AppearancePropFlags.FontDataSizeInPoints;
			}
		}

		/// <summary>
		/// Resolves a time slot. Selected slots take selected appearances; unselected slots take
		/// working or non-working hour appearances. Slot defaults and the control helper fill the
		/// rest.
		/// </summary>
		internal void ResolveTimeSlotAppearance(TimeSlot timeSlot, System.DateTime date, Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The slot's start is its time of day placed on the given date. For example, a date at
			// 00:00 plus a slot starting at 09:30 gives that date at 09:30, which is then tested
			// against the selection.
			DateTime startTime = date.Date;
			startTime = startTime.AddMinutes(timeSlot.StartTime.TimeOfDay.TotalMinutes);

			bool isTimeSlotInWorkingHour = this.IsTimeSlotInWorkingHour(timeSlot, owner, date);
			// When HideSelection is true, selected slots are resolved as unselected.
			bool isInSelectedTimeSlotRange = this.IsDateTimeInSelectedTimeSlotRange(startTime, owner) && !this.HideSelection;

			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;

			bool useStyleBefore = false, useStyleAfter = false, useControlInfo = true;
			UIRole uiRole = null;
			RoleState state = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resolutionOrder = role.GetResolutionOrderInfo();
				useStyleBefore = resolutionOrder.UseStyleBefore;
				useControlInfo = resolutionOrder.UseControlInfo;
				useStyleAfter = resolutionOrder.UseStyleAfter;
				// The styling role follows whether the slot falls in working hours for this owner
				// and date.
				uiRole = isTimeSlotInWorkingHour
					? role.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotWorkingHour)
					: role.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotNonWorkingHour);
			}

			// Recorded before any merge can clear the BorderColor flag, so it reflects whether the
			// caller originally asked for a border color. It is passed on to the slot defaults.
			bool useValueList = (requestedProps & AppearancePropFlags.BorderColor) == AppearancePropFlags.BorderColor;

			// For a selected slot, the owner's and the slot's selected appearances are merged
			// first, ahead of even the styling-before pass. The control's
			// SelectedTimeSlotAppearance comes after them.
			if (isInSelectedTimeSlotRange)
			{
				if (useControlInfo)
				{
					if (null != owner && owner.HasSelectedTimeSlotAppearance)
						owner.SelectedTimeSlotAppearance.MergeData(ref appearance, ref requestedProps);

					if (timeSlot.HasSelectedAppearance)
						timeSlot.SelectedAppearance.MergeData(ref appearance, ref requestedProps);
				}

				state = RoleState.Selected;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

				if (useControlInfo &&
					this.HasSelectedTimeSlotAppearance)
					this.SelectedTimeSlotAppearance.MergeData(ref appearance, ref requestedProps);

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);
			}
			else
			{
				// With an owner, the owner resolves the slot's own appearance. Without one, the
				// slot's working or non-working hour appearance is merged directly.
				if (useControlInfo)
				{
					if (null != owner)
					{
						owner.ResolveTimeSlotAppearance(timeSlot, date, isTimeSlotInWorkingHour, ref appearance, ref requestedProps);
					}
					else
					{
						if (isTimeSlotInWorkingHour)
						{
							if (timeSlot.HasWorkingHourAppearance)
								timeSlot.WorkingHourAppearance.MergeData(ref appearance, ref requestedProps);
						}
						else if (timeSlot.HasNonWorkingHourAppearance)
						{
							timeSlot.NonWorkingHourAppearance.MergeData(ref appearance, ref requestedProps);
						}
					}
				}

				state = RoleState.Normal;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

				// Control-wide working or non-working hour appearances come after the owner and
				// slot ones, so they only fill what those left unset.
				if (useControlInfo)
				{
					if (isTimeSlotInWorkingHour)
					{
						if (this.HasWorkingHourTimeSlotAppearance)
							this.WorkingHourTimeSlotAppearance.MergeData(ref appearance, ref requestedProps);
					}
					else if (this.HasNonWorkingHourTimeSlotAppearance)
					{
						this.NonWorkingHourTimeSlotAppearance.MergeData(ref appearance, ref requestedProps);
					}
				}

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);
			}

			// Hatch style is never resolved for time slots; the flag is cleared before the
			// defaults and the control helper run.
			requestedProps = requestedProps & ~AppearancePropFlags.BackHatchStyle;

			// Slot defaults depend on selection, working hours, the owner and the original border
			// request. The control helper then supplies anything left.
			TimeSlot.GetDefaultAppearancePropertyValues(this, ref appearance, ref requestedProps, useValueList, isInSelectedTimeSlotRange, isTimeSlotInWorkingHour, timeSlot, owner);
			this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, role);
		}
		#endregion //Private/Internal Methods

		/// <summary>
		/// Called by the base class AppearanceHolder to resolve the appearance for an element.
		/// </summary>
		/// <param name="appearance">An <see cref="AppearanceData"/> structure that contains the initial/default appearance data for this object</param>
		/// <param name="requestedProps">A set of flags indicating the requested properties. A flag will be cleared once the property has been set to prevent it from being set by a subsequent resolution.</param>
		/// <param name="date">The date</param>
		/// <param name="owner">The owner, or null if there is none</param>
		internal void ResolveDayAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, System.DateTime date, Owner owner)
		{
			// This is an exact DateTime comparison, so only a date at midnight today selects the
			// current-day role and border color.
			bool isToday = date == System.DateTime.Today;

			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;

			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole uiRole = null;
			RoleState state = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resolutionOrder = role.GetResolutionOrderInfo();
				useStyleBefore = resolutionOrder.UseStyleBefore;
				useControlInfo = resolutionOrder.UseControlInfo;
				useStyleAfter = resolutionOrder.UseStyleAfter;
				uiRole = isToday
					? role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDay)
					: role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDay);
			}

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			UltraCalendarInfo ci = this.CalendarInfo;
			UltraCalendarLook cl = this.CalendarLook;

			if (useControlInfo)
			{
				// Control-level day appearance comes from the calendar look. It is told whether
				// this date is the calendar's active day and whether it falls in an alternate
				// month.
				cl.ResolveDayAppearance(role, date, ref appearance, ref requestedProps, false,
					ci.ActiveDay.Date.Date == date, false,
					UltraScheduleControlBase.IsMonthAlternate(date),
					ci, false);
			}

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearance, ref requestedProps);

			// Office2007 border defaults use the owner's scheme, or the default scheme when there
			// is no owner. Today gets the current-day border color.
			if (this.ViewStyleResolved == ViewStyle.Office2007)
			{
				Outlook2007ColorSchemeCollection schemes = cl.Outlook2007ColorSchemes;
				Outlook2007ColorScheme scheme = owner == null ? schemes.DefaultScheme : owner.GetResolvedOutlook2007ColorScheme(schemes);

				if ((requestedProps & AppearancePropFlags.BorderColor) == AppearancePropFlags.BorderColor &&
					!appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
				{
					appearance.BorderColor = isToday ? scheme.CurrentDayBorderColor : scheme.DayBorderColor;

					requestedProps &= ~AppearancePropFlags.BorderColor;
				}

				if ((requestedProps & AppearancePropFlags.BorderColor2) == AppearancePropFlags.BorderColor2 &&
					!appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor2))
				{
					// BorderColor2 copies BorderColor as resolved at this point, whether it came
					// from an earlier source or from the scheme just above.
					appearance.BorderColor2 = appearance.BorderColor;
					requestedProps &= ~AppearancePropFlags.BorderColor2;
				}
			}
		}

		#region ActiveOwnerLocked

		/// <summary>
		/// Always false under DateWithinOwner grouping. Otherwise it is true only when there is an
		/// active owner and that owner is Locked.
		/// </summary>
		internal bool ActiveOwnerLocked
		{
			get
			{
				if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner)
					return false;

				Owner activeOwner = this.ActiveOwner;

				return null != activeOwner && activeOwner.Locked;
			}
		}

		#endregion //ActiveOwnerLocked	

		#region AutoCreatedAppointment

		internal Appointment AutoCreatedAppointment { get { return autoCreatedAppointment; } }

		#endregion //AutoCreatedAppointment

		#region ColumnGroupScrollBar

		/// <summary>
		/// ConfigureColumnGroupScrollBar runs on every read, so the returned field is brought up to
		/// date before it is handed out.
		/// </summary>
		internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo ColumnGroupScrollBar
		{
			get
			{
				this.ConfigureColumnGroupScrollBar();

				return this.columnGroupScrollBar;
			}
		}
		#endregion //ColumnGroupScrollBar

		#endregion //Methods
	}
	#endregion // UltraDayView Class
}
