/*
 * Declares four ICS file kinds and three meeting response choices.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum ICSCalendarFileType
    {
        EVENTS,
        TASKS,
        NOTES,
        MEETING
    }
	public enum ICSMeetingResponseType
	{
		ACCEPTED,
		TENTATIVE,
		DECLINED
	}
}
