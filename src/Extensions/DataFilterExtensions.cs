namespace LANDETRO.WebMonitor.UI.Services.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using Common.Extensions;
    using Converters;
    using Dal;
    using Models;
    using ActionType = Dal.ActionType;
    using PolicyType = Dal.PolicyType;

    /// <summary>
    /// A collection of extensions methods for the <see cref="DataFilter" />.
    /// </summary>
    public static class DataFilterExtensions
    {
        /// <summary>
        /// Fills a <see cref="DataFilter"/> structure using the given filter.
        /// </summary>
        /// <param name="dataFilter">The data filter.</param>
        /// <param name="filter">The given filter.</param>
        /// <param name="defaultActionType">The default action type for when this is not defined in the filter. Defaults to <see cref="ActionType.All"/>.</param>
        /// <param name="defaultPolicyType">The default policy type for when this is not defined in the filter.</param>
        /// <returns>A data filter containing data from the given filter.</returns>
        public static DataFilter FromFilter(this DataFilter dataFilter, Filter filter, ActionType? defaultActionType = null, PolicyType? defaultPolicyType = null)
        {
            // The receiver instance is ignored; a fresh filter is always built from the user
            // filter. Each id is included only when it is positive, and zero or a negative value
            // leaves that list null, meaning no restriction.
            DataFilter filterFromFilter = new DataFilter
            {
                DateRange = filter.DateRange.ToDalDateRange(),
                Include = new BasicDataFilter
                {
                    Action = ActionType.All,
                    CategoryIds = filter.CategoryId > 0 ? new List<long> { filter.CategoryId } : null,
                    DomainIds = filter.DomainId > 0 ? new List<long> { filter.DomainId } : null,
                    PolicyIds = filter.PolicyId > 0 ? new List<long> { filter.PolicyId } : null,
                    SiteIds = filter.SiteId > 0 ? new List<long> { filter.SiteId } : null,
                    UserIds = filter.UserId > 0 ? new List<long> { filter.UserId } : null,
                    VirusIds = filter.VirusId > 0 ? new List<long> { filter.VirusId } : null
                },
                NameFilter = filter.Name,
            };

            // When ViewDataForUsers is set, the visible users restrict the result set. A single
            // selected user is kept only if that user is permitted.
            if (filter.ViewDataForUsers != null)
            {
                filterFromFilter.Include.UserIds = filterFromFilter.Include.UserIds ?? new List<long>();
                if (filterFromFilter.Include.UserIds.Count == 1)
                {
                    // this user can only see data for the selected users
                    if (!filter.ViewDataForUsers.Contains(filterFromFilter.Include.UserIds.ElementAt(0)))
                    {
                        filterFromFilter.Include.UserIds.Clear();
                        // The id -1 replaces a forbidden user. This keeps the list non-empty, so
                        // the restriction is not dropped and that user's data is not shown.
                        filterFromFilter.Include.UserIds.Add(-1);
                    }
                }
                else
                {
                    // With no single selected user, the list is empty at this point and becomes
                    // exactly the permitted users. If ViewDataForUsers is empty, the list stays
                    // empty.
                    filterFromFilter.Include.UserIds.AddRange(filter.ViewDataForUsers);
                }
            }

            // An explicit PolicyActionId takes precedence over the caller's default. With neither
            // set, the action stays All.
            if (filter.PolicyActionId > 0)
            {
                filterFromFilter.Include.Action = filter.PolicyActionId.ToActionType();
            }
            else if (defaultActionType != null)
            {
                filterFromFilter.Include.Action = defaultActionType.Value;
            }

            // Same precedence for the policy type: the user filter first, then the default,
            // otherwise the type is left unset.
            if (filter.PolicyTypeId > 0)
            {
                filterFromFilter.Include.PolicyType = DalServiceConverter.ToPolicyType(filter.PolicyTypeId);
            }
            else if (defaultPolicyType != null)
            {
                filterFromFilter.Include.PolicyType = defaultPolicyType.Value;
            }

            return filterFromFilter;
        }

        /// <summary>
        /// Changes the action type to what resides in the filter PolicyActionId if it is greater than the action type.
        /// </summary>
        /// <param name="dataFilter">The existing filter structure.</param>
        /// <param name="filter">The filter to use to search for the changes.</param>
        /// <returns>A cloned filter with inclusion filters changed.</returns>
        public static DataFilter ChangeActionIfFilterPolicyActionIdIsGreaterThanCurrent(this DataFilter dataFilter, Filter filter)
        {
            // The filter is cloned first, so the caller's DataFilter is never modified.
            DataFilter dalFilter = dataFilter.Clone();

            if (filter.PolicyActionId > 0)
            {
                if (dalFilter.Include != null)
                {
                    // The current action is replaced only when the user's id is strictly greater
                    // than the current action converted to a policy action id. A lower or equal id
                    // leaves the action as it is.
                    if (filter.PolicyActionId > dalFilter.Include.Action.ToPolicyActionId())
                    {
                        dalFilter.Include.Action = filter.PolicyActionId.ToActionType();
                    }
                }
                else
                {
                    // With no Include part yet, the user's action is applied unconditionally.
                    dalFilter.Include = new BasicDataFilter();
                    dalFilter.Include.Action = filter.PolicyActionId.ToActionType();
                }
            }

            return dalFilter;
        }

        /// <summary>
        /// Clones the DataFilter and set the action to <paramref name="actionType"/>.
        /// </summary>
        /// <param name="dataFilter">The data filter.</param>
        /// <param name="actionType">Type of the action to set.</param>
        /// <returns>A new instance of <see cref="DataFilter"/> with the action set.</returns>
        public static DataFilter With(this DataFilter dataFilter, ActionType actionType)
        {
            // Clones before changing anything, as every With overload does. This lets one base
            // filter be reused for several queries with different actions.
            DataFilter filter = dataFilter.Clone();
            if (filter.Include == null)
            {
                filter.Include = new BasicDataFilter();
            }

            // The action is always overwritten, even if the source filter had a user-selected
            // action.
            filter.Include.Action = actionType;
            return filter;
        }

        /// <summary>
        /// Clones the DataFilter and set the policy type to <paramref name="policyType"/>.
        /// </summary>
        /// <param name="dataFilter">The data filter.</param>
        /// <param name="policyType">Type of the policy to set.</param>
        /// <returns>
        /// A new instance of <see cref="DataFilter" /> with the policy type set.
        /// </returns>
        public static DataFilter With(this DataFilter dataFilter, PolicyType policyType)
        {
            DataFilter filter = dataFilter.Clone();
            if (filter.Include == null)
            {
                filter.Include = new BasicDataFilter();
            }

            filter.Include.PolicyType = policyType;
            return filter;
        }

        /// <summary>
        /// Clones the DataFilter and set the date range to <paramref name="dateRange"/>.
        /// </summary>
        /// <param name="dataFilter">The data filter.</param>
        /// <param name="dateRange">The date range to use to filter.</param>
        /// <returns>
        /// A new instance of <see cref="DataFilter" /> with the date range set.
        /// </returns>
        public static DataFilter With(this DataFilter dataFilter, Models.DateRange dateRange)
        {
            DataFilter filter = dataFilter.Clone();
            // The date range is replaced outright and needs no Include part, so none is created
            // here.
            filter.DateRange = dateRange.ToDalDateRange();
            return filter;
        }

        /// <summary>
        /// Clones the DataFilter and set the bandwidth contraints to <paramref name="bandwidthContraints" />.
        /// </summary>
        /// <param name="dataFilter">The data filter.</param>
        /// <param name="bandwidthContraints">The bandwidth contraints.</param>
        /// <returns>A new instance of <see cref="DataFilter" /> with the bandwidth contraints set.</returns>
        public static DataFilter With(this DataFilter dataFilter, BandwidthConstraints bandwidthContraints)
        {
            DataFilter filter = dataFilter.Clone();
            if (filter.Include == null)
            {
                filter.Include = new BasicDataFilter();
            }

            filter.Include.BandwidthConstraints = bandwidthContraints;
            return filter;
        }

        /// <summary>
        /// Clones the DataFilter and adds the entity id to the ids of the specified <paramref name="entityType" />.
        /// </summary>
        /// <param name="dataFilter">The data filter.</param>
        /// <param name="entityId">The entity id.</param>
        /// <param name="entityType">Type of the entity.</param>
        /// <returns>A new instance of <see cref="DataFilter" /> with the entity id set.</returns>
        public static DataFilter With(this DataFilter dataFilter, long entityId, EntityType entityType)
        {
            DataFilter filter = dataFilter.Clone();
            if (filter.Include == null)
            {
                filter.Include = new BasicDataFilter();
            }

            // Ids are appended to any existing list, so adding to a list that already holds ids
            // narrows to several entities rather than replacing them. Duplicates are not checked,
            // and entity types other than the five listed are silently ignored.
            switch (entityType)
            {
                case EntityType.User:
                    if (filter.Include.UserIds == null)
                    {
                        filter.Include.UserIds = new List<long> { entityId };
                    }
                    else
                    {
                        filter.Include.UserIds.Add(entityId);
                    }

                    break;
                case EntityType.Site:
                    if (filter.Include.SiteIds == null)
                    {
                        filter.Include.SiteIds = new List<long> { entityId };
                    }
                    else
                    {
                        filter.Include.SiteIds.Add(entityId);
                    }

                    break;
                case EntityType.Category:
                    if (filter.Include.CategoryIds == null)
                    {
                        filter.Include.CategoryIds = new List<long> { entityId };
                    }
                    else
                    {
                        filter.Include.CategoryIds.Add(entityId);
                    }

                    break;
                case EntityType.Domain:
                    if (filter.Include.DomainIds == null)
                    {
                        filter.Include.DomainIds = new List<long> { entityId };
                    }
                    else
                    {
                        filter.Include.DomainIds.Add(entityId);
                    }

                    break;
                case EntityType.Policy:
                    if (filter.Include.PolicyIds == null)
                    {
                        filter.Include.PolicyIds = new List<long> { entityId };
                    }
                    else
                    {
                        filter.Include.PolicyIds.Add(entityId);
                    }

                    break;
            }

            return filter;
        }

        /// <summary>
        /// Replaces the user ids with the users that meet the filter's viewData restrictions.
        /// </summary>
        /// <param name="dataFilter">The existing filter structure.</param>
        /// <param name="filter">The filter to use to search for the changes.</param>
        /// <returns>A cloned filter whose user ids are the users specified in the filter.ViewDataForUsers.</returns>
        public static DataFilter RemoveUsersFilter(this DataFilter dataFilter, Filter filter)
        {
            DataFilter dalFilter = dataFilter.Clone();
            // With no Include part there is nothing to replace, so the clone is returned
            // unchanged.
            if (dalFilter.Include != null)
            {
                // Any selected user ids are discarded and replaced with the permitted users. A
                // null ViewDataForUsers gives an empty list rather than null.
                dalFilter.Include.UserIds = (filter.ViewDataForUsers ?? Enumerable.Empty<long>()).ToList();
            }

            return dalFilter;
        }

        /// <summary>
        /// Removes the policy id,type and action filters.
        /// </summary>
        /// <param name="dataFilter">The existing filter structure.</param>
        /// <returns>A cloned filter without the policy id,type and action from the filter.Include.</returns>
        public static DataFilter RemovePolicyFilters(this DataFilter dataFilter)
        {
            DataFilter dalFilter = dataFilter.Clone();
            if (dalFilter.Include != null)
            {
                // Resetting the action to All, rather than to null, removes the action restriction
                // while keeping the field set.
                dalFilter.Include.Action = ActionType.All;
                dalFilter.Include.PolicyIds = null;
                dalFilter.Include.PolicyType = null;
            }

            return dalFilter;
        }
    }
}
