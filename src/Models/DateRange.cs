/*
 * Holds a start and end date and copies them into the range types of the Dal and Reporter
 * namespaces, which take the same two values as Start and End.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class DateRange
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public Dal.DateRange ToDalDateRange()
        {
            return new Dal.DateRange
                {
                    Start = StartDate,
                    End = EndDate,
                };
        }

        public Reporter.DateRange ToReporterDateRange()
        {
            return new Reporter.DateRange()
                {
                    Start = StartDate,
                    End = EndDate
                };
        }

        /// <summary>
        /// Ignores this instance's own dates and builds a new range from the argument: 14:30 on any
        /// day gives 00:00:00.000 to 23:59:59.999 of that day, so the end is inclusive.
        /// </summary>
        public DateRange OneDayDateRange(DateTime dateTime)
        {
            return new DateRange
                {
                    StartDate = dateTime.Date,
                    EndDate = dateTime.Date.AddDays(1).AddMilliseconds(-1)
                };
        }

        /// <summary>
        /// This is EndDate minus StartDate, so a one-day range measures one millisecond under 24
        /// hours, and the result is negative when the end comes first.
        /// </summary>
        public TimeSpan TimeSpan
        {
            get
            {
                return EndDate - StartDate;
            }
        }
    }
}
