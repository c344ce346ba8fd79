/*
 * Converts a UI Filter into the data-layer SearchDataFilter and can later remove its user
 * restriction. FromFilter narrows by user and engine only for positive IDs, then checks the
 * requested user against the users the viewer may see.
 */
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.Dal;
using LANDETRO.WebMonitor.UI.Services.Models;
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Extensions
{
    public static class SearchDataFilterExtensions
    {
        /// <summary>
        /// Builds a new filter from filter alone. A positive UserId or SearchEngineId becomes a
        /// one-item include list, a value of zero or less leaves it null, and Exclude starts empty.
        /// </summary>
        public static SearchDataFilter FromFilter(this SearchDataFilter dataFilter, Filter filter)
        {
            SearchDataFilter result = new SearchDataFilter()
            {
                DateRange = filter.DateRange.ToDalDateRange(),
                Include = new BasicSearchDataFilter()
                {
                    UserIDs = filter.UserId > 0 ? new List<int>() { filter.UserId } : null,
                    EngineIDs = filter.SearchEngineId > 0 ? new List<int>() { filter.SearchEngineId } : null,
                    SearchTerms = null
                },
                Exclude = new BasicSearchDataFilter(),
                NameFilter = filter.Name,
            };

            //if special rights are not specified, all users should be returned

            if (filter.ViewDataForUsers != null)
            {
                result.Include.UserIDs = result.Include.UserIDs ?? new List<int>();
                // A single requested user stays only if the viewer may see them. For example,
                // UserId 5 with ViewDataForUsers {3,4} ends as [-1], while UserId 5 with {5,7}
                // stays [5].
                if (result.Include.UserIDs.Count == 1) //set filter on specified users
                {
                    if (!filter.ViewDataForUsers.Contains(result.Include.UserIDs.ElementAt(0)))
                    {
                        result.Include.UserIDs.Clear();
                        result.Include.UserIDs.Add(-1); //return no results
                    }
                }
                else
                {
                    // Reached when no positive UserId was given, so the include list becomes the
                    // visible users; {3,4} gives [3,4].
                    result.Include.UserIDs.AddRange(filter.ViewDataForUsers.Select(uid => (int) uid));
                }
            }

            return result;
        }

        /// <summary>
        /// Changes the given filter in place and returns the same instance. A filter without
        /// Include is returned unchanged.
        /// </summary>
        public static SearchDataFilter RemoveUsersFilter(this SearchDataFilter dataFilter)
        {
            if (dataFilter.Include != null)
            {
                dataFilter.Include.UserIDs = null;
            }
            return dataFilter;
        }
    }
}
