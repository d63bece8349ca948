using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Represents a virtual-key code to UltraTimelineViewAction mapping that describes behavior.
    /// </summary>
    public class UltraTimelineViewKeyActionMapping : KeyActionMappingBase
    {
        /// <summary>
        /// Constructs a key action mapping.
        /// </summary>
        /// <param name="keyCode">Key code description.</param>
        /// <param name="actionCode">Action description.</param>
        /// <param name="stateDisallowed">State description. This state should not be true when the key is pressed.</param>
        /// <param name="stateRequired">State description. This state should be true when the key is pressed.</param>
        /// <param name="specialKeysDisallowed">SpecialKeys description. These modifer keys should not be down when the key is pressed.</param>
        /// <param name="specialKeysRequired">SpecialKeys description. These modifier keys should be down when the key is pressed.</param>
        public UltraTimelineViewKeyActionMapping( Keys keyCode, UltraTimelineViewAction actionCode, UltraTimelineViewState stateDisallowed, UltraTimelineViewState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired )
            : base( keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired )
        {
        }

        /// <summary>
        /// The action.
        /// </summary>
        public UltraTimelineViewAction ActionCode
        {
            get
            {
                // The base stores the action untyped; this cast assumes it was built from an
                // UltraTimelineViewAction, as the constructor guarantees.
                return (UltraTimelineViewAction)base.ActionCode;
            }
            set
            {
                // Mappings are immutable once built; replace the mapping instead of changing its
                // action.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The state to check is false.
        /// </summary>
        public UltraTimelineViewState StateDisallowed
        {
            get
            {
                // The base keeps state flags as a long; casting back is valid because the
                // constructor widened an UltraTimelineViewState.
                return (UltraTimelineViewState)base.StateDisallowed;
            }
            set
            {
                // Immutable for the same reason as ActionCode.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The state to check is true.
        /// </summary>
        public UltraTimelineViewState StateRequired
        {
            get
            {
                // Same widening round trip as StateDisallowed.
                return (UltraTimelineViewState)base.StateRequired;
            }
            set
            {
                // Immutable for the same reason as ActionCode.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns a descriptive string.
        /// </summary>
        /// <returns>A string.</returns>
        public override string ToString()
        {
            // Example: a Delete mapping prints as "DeleteSelectedAppointments (Delete)".
            return String.Format( "{0} ({1})", this.ActionCode, this.KeyCode );
        }
    }
}
