/*
 * Declares promotion and release-note records and a choice of clock display. VersionData keeps
 * Release and Date as strings, and its Changes list is null in a default instance.
 */
using System;
using System.Collections.Generic;

namespace Pribedex.Applications.Selmezo
{
    public struct PromotionData
    {
        public string Name;
        public string Description;
        public string CouponCode;
        public DateTime BeginDate;
        public DateTime EndDate;
    }

	public struct VersionData
	{
		public string Release;
		public string Date;

		public List<string> Changes;
	}

	public enum ClockType
	{
		NONE,
		DIGITAL,
		ANALOG
	}
}
