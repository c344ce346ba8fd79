/*
 * Holds one set of activity figures: request counts, user counts and rank, first, last and
 * peak-day times, and two chart series. Every member is a plain auto-property with no logic, so
 * any link between the values is up to whoever fills the object.
 */
using System;
using System.Collections.Generic;
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ActivityNuggets
    {

        public int RequestCount
        {
            get;
            set;
        }

        public int RequestCountAverage
        {
            get;
            set;
        }


        public int FilteredUsersCount
        {
            get;
            set;
        }

        public int UserRank
        {
            get;
            set;
        }

        public int AllUsersCount
        {
            get;
            set;
        }

        public DateTime PeakDay
        {
            get;
            set;
        }

        public DateTime FirstRequest
        {
            get;
            set;
        }

        public DateTime LastRequest
        {
            get;
            set;
        }

        public int PeakDayRequestCount
        {
            get;
            set;
        }

        public int ProjectedRequestCount
        {
            get;
            set;
        }

        /// <summary>
        /// Both chart sequences are null until a caller assigns them, so check them before
        /// enumerating.
        /// </summary>
        public IEnumerable<ChartData> AllActivityChartData
        {
            get;
            set;
        }

        public IEnumerable<ChartData> FilteredActivityChartData
        {
            get;
            set;
        }
    }
}
