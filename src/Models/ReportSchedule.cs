/*
 * Holds the settings for running a report once, daily, weekly or monthly, with one group of fields
 * per mode. ScheduleEnabled and ScheduleType sit beside every group, so all groups coexist and
 * nothing here clears the ones the chosen mode does not use. The daily, weekly and monthly groups
 * each carry an interval, a time of day and an end flag with an end date; weekly runs add seven
 * day flags and monthly runs add twelve month flags. No value is checked, so intervals may be zero
 * or negative and end dates may fall before any run.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ReportSchedule
    {
        public bool ScheduleEnabled
		{
			get;
			set;
		}

        public ReportScheduleType ScheduleType
		{
			get;
			set;
		}

        public DateTime RunOnceDateTime
		{
			get;
			set;
		}

        /// <summary>
        /// Reads 0 when never set; no lower bound is enforced.
        /// </summary>
        public int RunDailyInterval
		{
			get;
			set;
		}

        public DateTime RunDailyHour
		{
			get;
			set;
		}

        /// <summary>
        /// The end date below is stored apart from this flag, so it can keep a value while the flag
        /// is false.
        /// </summary>
        public bool RunDailyEnds
		{
			get;
			set;
		}

        public DateTime RunDailyEndsDate
		{
			get;
			set;
		}

        public int RunWeeklyInterval
		{
			get;
			set;
		}

        /// <summary>
        /// The seven day flags are independent booleans; all may be false at once, since nothing
        /// here requires one to be set.
        /// </summary>
        public bool RunWeeklyRepeatMonday
        {
            get;
            set;
        }

        public bool RunWeeklyRepeatTuesday
        {
            get;
            set;
        }

        public bool RunWeeklyRepeatWednesday
        {
            get;
            set;
        }

        public bool RunWeeklyRepeatThursday
        {
            get;
            set;
        }

        public bool RunWeeklyRepeatFriday
        {
            get;
            set;
        }

        public bool RunWeeklyRepeatSaturday
        {
            get;
            set;
        }

        public bool RunWeeklyRepeatSunday
        {
            get;
            set;
        }

        /// <summary>
        /// Like RunDailyHour and RunMonthlyRepeatTime, this is a full DateTime, so its date part is
        /// stored along with the time.
        /// </summary>
        public DateTime RunWeeklyRepeatTime
        {
            get;
            set;
        }

        public bool RunWeeklyRepeatEnds
		{
			get;
			set;
		}

        public DateTime RunWeeklyEndsDate
		{
			get;
			set;
		}

        public int RunMonthlyInterval
		{
			get;
			set;
		}

        /// <summary>
        /// Twelve independent month flags, mirroring the weekly day flags; any combination,
        /// including none, is allowed by this class.
        /// </summary>
        public bool RunMonthlyRepeatJanuary
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatFebruary
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatMarch
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatApril
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatMay
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatJune
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatJuly
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatAugust
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatSeptember
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatOctober
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatNovember
        {
            get;
            set;
        }

        public bool RunMonthlyRepeatDecember
        {
            get;
            set;
        }

        public DateTime RunMonthlyRepeatTime
		{
			get;
			set;
		}

        public bool RunMonthlyRepeatEnds
		{
			get;
			set;
		}

        public DateTime RunMonthlyEndsDate
		{
			get;
			set;
		}
    }
}
