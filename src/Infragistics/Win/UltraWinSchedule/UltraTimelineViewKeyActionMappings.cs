/*
 * Holds the timeline view's keyboard bindings, where each entry ties a key and a set of modifier
 * keys to an action and is guarded by state bits that must be set or must be clear.
 * LoadDefaultMappings builds the built-in table and adds it entry by entry, and a protected
 * override supplies a second table that pairs actions with state bits. The typed enumerator and
 * the indexer both call VerifyMappingsAreLoaded before reading, then cast the base class's untyped
 * storage to the timeline mapping type. Writing through the indexer is refused, so entries change
 * only through base-class methods such as Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Collection of UltraTimelineViewKeyActionMapping objects.
    /// </summary>
    public class UltraTimelineViewKeyActionMappings : KeyActionMappingsBase, IEnumerable<UltraTimelineViewKeyActionMapping>
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the collection;
        /// the argument is passed to the base constructor unchanged.
        /// </summary>
        internal UltraTimelineViewKeyActionMappings()
            : base( 10 )
        {
        }

        /// <summary>
        /// Refreshes the collection with the default Key to Action mapping table.
        /// </summary>
        public override void LoadDefaultMappings()
        {
            // Each entry is built as (key, action, state that must be clear, state that must be
            // set, modifiers that must be up, modifiers that must be down). One key can appear
            // several times and be told apart by modifiers and state. For example, Home with Ctrl
            // down, Shift and Alt up, MultipleOwners set and AppointmentEditing clear gives
            // FirstVisibleOwner. Plain Home with ActivitySelected clear gives
            // SelectDateTimeRangeFirst. Plain Return with AppointmentEditing set gives
            // ExitEditModeSave.
            UltraTimelineViewKeyActionMapping[] defaultMappings = new UltraTimelineViewKeyActionMapping[] {
                new UltraTimelineViewKeyActionMapping( Keys.Home, UltraTimelineViewAction.FirstVisibleOwner, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.MultipleOwners, SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl),
                new UltraTimelineViewKeyActionMapping( Keys.End, UltraTimelineViewAction.LastVisibleOwner, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.MultipleOwners, SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl),
                new UltraTimelineViewKeyActionMapping( Keys.Up, UltraTimelineViewAction.PreviousVisibleOwner, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.MultipleOwners, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Down, UltraTimelineViewAction.NextVisibleOwner, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.MultipleOwners, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),

                new UltraTimelineViewKeyActionMapping( Keys.Next, UltraTimelineViewAction.PageDown, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.NonVisibleOwners, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Prior, UltraTimelineViewAction.PageUp, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.NonVisibleOwners, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Home, UltraTimelineViewAction.SelectDateTimeRangeFirst, UltraTimelineViewState.ActivitySelected, UltraTimelineViewState.None, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.End, UltraTimelineViewAction.SelectDateTimeRangeLast, UltraTimelineViewState.ActivitySelected, UltraTimelineViewState.None, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Left, UltraTimelineViewAction.SelectDateTimeRangePrevious, UltraTimelineViewState.ActivitySelected, UltraTimelineViewState.DateTimeRangeSelected, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Left, UltraTimelineViewAction.SelectDateTimeRangePreviousFromActivity, UltraTimelineViewState.AppointmentEditing | UltraTimelineViewState.DateTimeRangeSelected, UltraTimelineViewState.ActivitySelected, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Right, UltraTimelineViewAction.SelectDateTimeRangeNextFromActivity, UltraTimelineViewState.AppointmentEditing | UltraTimelineViewState.DateTimeRangeSelected, UltraTimelineViewState.ActivitySelected, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Right, UltraTimelineViewAction.SelectDateTimeRangeNext, UltraTimelineViewState.ActivitySelected, UltraTimelineViewState.DateTimeRangeSelected, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),

                new UltraTimelineViewKeyActionMapping( Keys.Left, UltraTimelineViewAction.ExtendSelectedDateTimeRangeBackward, UltraTimelineViewState.ActivitySelected, UltraTimelineViewState.DateTimeRangeSelected, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift),
                new UltraTimelineViewKeyActionMapping( Keys.Right, UltraTimelineViewAction.ExtendSelectedDateTimeRangeForward, UltraTimelineViewState.ActivitySelected, UltraTimelineViewState.DateTimeRangeSelected, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift),

                new UltraTimelineViewKeyActionMapping( Keys.Return, UltraTimelineViewAction.AutoCreateAppointment, UltraTimelineViewState.ActivitySelected | UltraTimelineViewState.ActiveOwnerLocked, UltraTimelineViewState.DateTimeRangeSelected | UltraTimelineViewState.AutoAppointmentCreate, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Space, UltraTimelineViewAction.AutoCreateAppointment, UltraTimelineViewState.ActivitySelected | UltraTimelineViewState.ActiveOwnerLocked, UltraTimelineViewState.DateTimeRangeSelected | UltraTimelineViewState.AutoAppointmentCreate, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Return, UltraTimelineViewAction.LaunchAppointmentDialog, UltraTimelineViewState.AppointmentEditing | UltraTimelineViewState.DateTimeRangeSelected, UltraTimelineViewState.SingleAppointmentSelected | UltraTimelineViewState.AutoAppointmentDialog, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),

                // Edit Mode Related
                new UltraTimelineViewKeyActionMapping( Keys.F2, UltraTimelineViewAction.EnterEditMode,UltraTimelineViewState.AppointmentEditing | UltraTimelineViewState.ActiveOwnerLocked, UltraTimelineViewState.SingleAppointmentSelected, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Return, UltraTimelineViewAction.ExitEditModeSave, UltraTimelineViewState.None, UltraTimelineViewState.AppointmentEditing, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.F2, UltraTimelineViewAction.ExitEditModeSave, UltraTimelineViewState.None, UltraTimelineViewState.AppointmentEditing, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Escape, UltraTimelineViewAction.ExitEditModeCancel, UltraTimelineViewState.None, UltraTimelineViewState.AppointmentEditing, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                
                new UltraTimelineViewKeyActionMapping( Keys.Delete, UltraTimelineViewAction.DeleteSelectedAppointments, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.OnlyAppointmentsSelected, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),

                new UltraTimelineViewKeyActionMapping( Keys.Tab, UltraTimelineViewAction.SelectNextActivity, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.TabKeyNavigatesNext, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Tab, UltraTimelineViewAction.SelectPreviousActivity, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.TabKeyNavigatesPrevious, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift),
                new UltraTimelineViewKeyActionMapping( Keys.Tab, UltraTimelineViewAction.SelectFirstActivity, UltraTimelineViewState.AppointmentEditing | UltraTimelineViewState.ActivitySelected, UltraTimelineViewState.TabKeyNavigatesNext, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None),
                new UltraTimelineViewKeyActionMapping( Keys.Tab, UltraTimelineViewAction.SelectLastActivity, UltraTimelineViewState.AppointmentEditing | UltraTimelineViewState.ActivitySelected, UltraTimelineViewState.TabKeyNavigatesPrevious, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift),

                new UltraTimelineViewKeyActionMapping( Keys.Right, UltraTimelineViewAction.ScrollHorizontalForward, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.None, SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl),
                new UltraTimelineViewKeyActionMapping( Keys.Left, UltraTimelineViewAction.ScrollHorizontalBackward, UltraTimelineViewState.AppointmentEditing, UltraTimelineViewState.None, SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl),
                new UltraTimelineViewKeyActionMapping( Keys.Up, UltraTimelineViewAction.ScrollVerticalUp, UltraTimelineViewState.AppointmentEditing,UltraTimelineViewState.None, SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl),
                new UltraTimelineViewKeyActionMapping( Keys.Down, UltraTimelineViewAction.ScrollVerticalDown, UltraTimelineViewState.AppointmentEditing,UltraTimelineViewState.None, SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl)
                };

            // Entries are added one at a time in array order through the base Add. This method
            // removes nothing before adding.
            foreach ( UltraTimelineViewKeyActionMapping mapping in defaultMappings )
                base.Add( mapping );
        }

        /// <summary>
        /// Creates the ActionStateMappingsCollection to determine which bits to chear before adding the mapping.
        /// </summary>
        /// <returns>Newly created collection.</returns>
        protected override KeyActionMappingsBase.ActionStateMappingsCollection CreateActionStateMappingsCollection()
        {
            // Each entry is built as (action, state bits, state bits), with the bits cast to long
            // to match the base type. A zero means no bits. For most actions the two values repeat
            // the disallowed and required states of the matching key entries above. For example,
            // ExitEditModeSave gets (0, AppointmentEditing), which matches its key entries that
            // disallow nothing and require AppointmentEditing. Some entries list fewer bits than
            // their key entries do. AutoCreateAppointment lists only ActivitySelected, while its
            // key entries disallow ActivitySelected together with ActiveOwnerLocked.
            KeyActionMappingsBase.ActionStateMapping[] array = new KeyActionMappingsBase.ActionStateMapping[] {
                   new ActionStateMapping( UltraTimelineViewAction.FirstVisibleOwner, (long)UltraTimelineViewState.AppointmentEditing, 0),
                   new ActionStateMapping( UltraTimelineViewAction.LastVisibleOwner, (long)UltraTimelineViewState.AppointmentEditing, 0),
                   new ActionStateMapping( UltraTimelineViewAction.PreviousVisibleOwner, (long)UltraTimelineViewState.AppointmentEditing, 0),
                   new ActionStateMapping( UltraTimelineViewAction.NextVisibleOwner, (long)UltraTimelineViewState.AppointmentEditing, 0),

                   new ActionStateMapping( UltraTimelineViewAction.SelectDateTimeRangeFirst, (long)UltraTimelineViewState.ActivitySelected, 0),
                   new ActionStateMapping( UltraTimelineViewAction.SelectDateTimeRangeLast, (long)UltraTimelineViewState.ActivitySelected, 0),
                   new ActionStateMapping( UltraTimelineViewAction.SelectDateTimeRangePrevious, (long)UltraTimelineViewState.ActivitySelected, (long)UltraTimelineViewState.DateTimeRangeSelected),
                   new ActionStateMapping( UltraTimelineViewAction.SelectDateTimeRangeNext, (long)UltraTimelineViewState.ActivitySelected, (long)UltraTimelineViewState.DateTimeRangeSelected),
 
                   new ActionStateMapping( UltraTimelineViewAction.ExtendSelectedDateTimeRangeBackward, (long)UltraTimelineViewState.ActivitySelected, (long)UltraTimelineViewState.DateTimeRangeSelected),
                   new ActionStateMapping( UltraTimelineViewAction.ExtendSelectedDateTimeRangeForward, (long)UltraTimelineViewState.ActivitySelected, (long)UltraTimelineViewState.DateTimeRangeSelected),
                   new ActionStateMapping( UltraTimelineViewAction.ClearSelectedDateTimeRange, (long)UltraTimelineViewState.ActivitySelected, (long)UltraTimelineViewState.DateTimeRangeSelected),
                   new ActionStateMapping( UltraTimelineViewAction.AutoCreateAppointment, (long)UltraTimelineViewState.ActivitySelected, (long)(UltraTimelineViewState.DateTimeRangeSelected | UltraTimelineViewState.AutoAppointmentCreate)),
                   new ActionStateMapping( UltraTimelineViewAction.LaunchAppointmentDialog, (long)(UltraTimelineViewState.AppointmentEditing | UltraTimelineViewState.DateTimeRangeSelected), (long)(UltraTimelineViewState.SingleAppointmentSelected | UltraTimelineViewState.AutoAppointmentDialog)),

                   new ActionStateMapping( UltraTimelineViewAction.ExitEditModeSave, 0, (long)UltraTimelineViewState.AppointmentEditing),
                   new ActionStateMapping( UltraTimelineViewAction.ExitEditModeCancel, 0, (long)UltraTimelineViewState.AppointmentEditing),

                   new ActionStateMapping( UltraTimelineViewAction.DeleteSelectedAppointments, (long)UltraTimelineViewState.AppointmentEditing, (long)UltraTimelineViewState.OnlyAppointmentsSelected),
                   new ActionStateMapping( UltraTimelineViewAction.SelectDateTimeRangePreviousFromActivity, (long)UltraTimelineViewState.DateTimeRangeSelected, (long)UltraTimelineViewState.ActivitySelected),
                   new ActionStateMapping( UltraTimelineViewAction.SelectDateTimeRangeNextFromActivity, (long)UltraTimelineViewState.DateTimeRangeSelected, (long)UltraTimelineViewState.ActivitySelected),
                   new ActionStateMapping( UltraTimelineViewAction.SelectNextActivity, (long)UltraTimelineViewState.AppointmentEditing, (long)UltraTimelineViewState.TabKeyNavigatesNext),
                   new ActionStateMapping( UltraTimelineViewAction.SelectPreviousActivity, (long)UltraTimelineViewState.AppointmentEditing, (long)UltraTimelineViewState.TabKeyNavigatesPrevious),
                   new ActionStateMapping( UltraTimelineViewAction.SelectFirstActivity, (long)UltraTimelineViewState.AppointmentEditing, (long)UltraTimelineViewState.TabKeyNavigatesNext),
                   new ActionStateMapping( UltraTimelineViewAction.SelectLastActivity, (long)UltraTimelineViewState.AppointmentEditing, (long)UltraTimelineViewState.TabKeyNavigatesPrevious)
                };

            // The array is wrapped in the collection type that the base class expects from this
            // override.
            return new ActionStateMappingsCollection( array );
        }

        #region IEnumerator Interface implementation

        /// <summary>
        /// This is an explicit interface implementation, so a foreach over a variable of this
        /// class's own type may use a different GetEnumerator. This typed version is reached when
        /// the collection is treated as IEnumerable of UltraTimelineViewKeyActionMapping, for
        /// example by LINQ.
        /// </summary>
        IEnumerator<UltraTimelineViewKeyActionMapping> IEnumerable<UltraTimelineViewKeyActionMapping>.GetEnumerator()
        {
            // Because the method is an iterator, this check does not run when GetEnumerator is
            // called. It runs on the first MoveNext.
            this.VerifyMappingsAreLoaded();

            // Items are read by index from the base class's ArrayList instead of through that
            // list's own enumerator.
            ArrayList list = this.List;
            // The index starts at zero and walks the list in the order the mappings were added.
            int i = 0;
            // Count is read again on every pass rather than once at the start.
            while ( i < list.Count )
            {
                // The as cast gives null for any stored item that is not a timeline mapping, so
                // that item is yielded as null instead of throwing.
                UltraTimelineViewKeyActionMapping mapping = list[i] as UltraTimelineViewKeyActionMapping;
                // The index moves on before the yield, so when the iterator resumes it continues
                // from the next item.
                i++;

                // Each mapping is handed to the caller as soon as it is read.
                yield return mapping;
            }
        }
        #endregion

        /// <summary>
        /// Indexer.
        /// </summary>
        public new UltraTimelineViewKeyActionMapping this[int index]
        {
            // The new indexer hides the base indexer and returns the typed mapping, so callers
            // need no cast.
            get
            {
                // Like the enumerator, indexed reads first make sure the mappings are loaded.
                base.VerifyMappingsAreLoaded();

                // GetItem's result is cast with as, which gives null for an item of another type.
                // What an out-of-range index does depends on GetItem.
                return base.GetItem( index ) as UltraTimelineViewKeyActionMapping;
            }
            // The setter exists only because the indexer is declared read-write. It never stores
            // anything.
            set
            {
                // Replacing an item by index is refused, which matches the typed property setters
                // on UltraTimelineViewKeyActionMapping that also throw NotSupportedException.
                throw new NotSupportedException();
            }
        }
    }
}
