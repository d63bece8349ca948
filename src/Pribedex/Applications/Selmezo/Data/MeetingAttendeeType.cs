namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The part an attendee takes in a meeting.
    /// </summary>
    public enum MeetingAttendeeType
    {
        Required = 0,
        Optional = 1,
        Resource = 2
    }
}
