using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.Extensions;
using LANDETRO.WebMonitor.UI.Services.Quarantine;
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceModel = LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services
{
    /// <summary>
    /// Each method creates, opens and closes its own client, so nothing is shared between calls. On
    /// any exception the channel is aborted, not closed, and the exception is rethrown to the
    /// caller unchanged.
    /// </summary>
    public class QuarantineService
    {
        /// <summary>
        /// Approves quarantine items.
        /// </summary>
        /// <param name="itemIds">A list of quarantine item ids to approve.</param>
        /// <param name="validUntil">A <see cref="DateTime"/> value that specifies when the approval should expire.</param>
        /// <returns><c>true</c> if all quarantine items were succesfully approved; otherwise <c>false</c>.</returns>
        public bool ApproveQuarantineItems(IEnumerable<int> itemIds, DateTime? validUntil)
        {
            QuarantineServiceClient client = new QuarantineServiceClient();

            try
            {
                bool status = false;
                client.Open();

                // When there are no ids the service is not called and false is returned, but the
                // channel is still opened and closed.
                if (!itemIds.IsNullOrEmpty())
                {
                    // The ids are materialised into a list because the service contract takes a
                    // list, not a lazy sequence.
                    status = client.ApproveQuarantineItems(itemIds.ToList(), validUntil);
                }

                client.Close();

                return status;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Approves all quarantine items.
        /// </summary>
        /// <param name="validUntil">A <see cref="DateTime"/> value that specifies when the approval should expire.</param>
        /// <returns><c>true</c> if all quarantine items were succesfully approved; otherwise <c>false</c>.</returns>
        public bool ApproveAllQuarantineItems(DateTime? validUntil)
        {
            QuarantineServiceClient client = new QuarantineServiceClient();

            try
            {
                bool status = false;
                client.Open();

                // Unlike ApproveQuarantineItems, there is no input to check, so the service is
                // always called.
                status = client.ApproveAllQuarantineItems(validUntil);

                client.Close();

                return status;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Deletes quarantine items.
        /// </summary>
        /// <param name="itemIds">A list of quarantine item ids to delete.</param>
        /// <returns><c>true</c> if all quarantine items were succesfully deleted; otherwise <c>false</c>.</returns>
        public bool DeleteQuarantineItems(IEnumerable<int> itemIds)
        {
            QuarantineServiceClient client = new QuarantineServiceClient();

            try
            {
                bool status = false;
                client.Open();

                // Same empty-input rule as approval: nothing is sent and false comes back.
                if (!itemIds.IsNullOrEmpty())
                {
                    status = client.DeleteQuarantineItems(itemIds.ToList());
                }

                client.Close();

                return status;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Deletes all quarantine items.
        /// </summary>
        /// <returns><c>true</c> if all quarantine items were succesfully deleted; otherwise <c>false</c>.</returns>
        public bool DeleteAllQuarantineItems()
        {
            QuarantineServiceClient client = new QuarantineServiceClient();

            try
            {
                bool status = false;
                client.Open();

                // Removes every item regardless of any filter.
                status = client.DeleteAllQuarantineItems();

                client.Close();

                return status;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets a list of quarantine items based on filter criteria.
        /// </summary>
        /// <param name="filter">The filter criteria for quarantine items.</param>
        /// <returns>A list of quarantine items matching the filter criteria.</returns>
        public IEnumerable<ServiceModel.QuarantineItem> GetQuarantineItems(ServiceModel.Filter filter)
        {
            QuarantineServiceClient client = new QuarantineServiceClient();

            try
            {
                client.Open();

                // The column filter, the page and the sort all go to the server, so the returned
                // list is a single sorted page, not the full result.
                List<QuarantineItem> quarantineItems = client.GetQuarantineItems(
                    new ColumnFilter().FromFilter(filter),
                    filter.PageInfo.ToQuarantinePageInfo(),
                    new SortInfo()
                        {
                            SortColumn = QuarantineServiceConverter.ToSortColumn(filter.SortColumn),
                            SortDirection = QuarantineServiceConverter.ToSortOrder(filter.SortOrder)
                        }
                    );
                client.Close();

                // The projection is deferred, but it runs over a list that is already in memory,
                // so enumerating it after Close needs no connection. Each enumeration builds new
                // model objects.
                return quarantineItems.IsNullOrEmpty()
                           ? Enumerable.Empty<ServiceModel.QuarantineItem>()
                           : quarantineItems.Select(r => new ServiceModel.QuarantineItem
                               {
                                   ExpiryDate = r.ExpiryDate,
                                   FileName = r.FileName,
                                   Id = r.ID,
                                   InsertionDate = r.InsertionDate,
                                   IP = r.IP,
                                   PolicyType = QuarantineServiceConverter.ToPolicyType(r.PolicyType),
                                   Reason = r.Reason,
                                   Url = r.URL,
                                   UserName = r.UserName
                               });
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the number of quarantine items matching the filter criteria.
        /// </summary>
        /// <param name="filter">The filter criteria for quarantine items.</param>
        /// <returns>The number of quarantine items matching the filter criteria.</returns>
        public int GetQuarantineItemsCount(ServiceModel.Filter filter)
        {
            QuarantineServiceClient client = new QuarantineServiceClient();

            try
            {
                int quarantineItemsCount = 0;
                client.Open();

                // Only the column filter is sent. Paging and sorting are ignored, so this gives
                // the total matching count used to size the pages from GetQuarantineItems.
                quarantineItemsCount = client.GetQuarantineItemsCount(new ColumnFilter().FromFilter(filter));
                client.Close();

                return quarantineItemsCount;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets a list of quarantine statistics for specific column.
        /// </summary>
        /// <param name="filter">The quarantine report filter.</param>
        /// <returns>List of quarantine statistics.</returns>
        public IEnumerable<ServiceModel.QuarantineStatistic> GetQuarantineStatistics (ServiceModel.Filter filter)
        {
            QuarantineServiceClient client = new QuarantineServiceClient();

            try
            {
                client.Open();

                // Same filter, paging and sort as the item list, plus filter.Type to choose which
                // column the statistics are grouped by.
                List<FilterItem> statistics = client.GetFilterItems(
                    new ColumnFilter().FromFilter(filter),
                    filter.PageInfo.ToQuarantinePageInfo(),
                    new SortInfo()
                        {
                            SortColumn = QuarantineServiceConverter.ToSortColumn(filter.SortColumn),
                            SortDirection = QuarantineServiceConverter.ToSortOrder(filter.SortOrder)
                        },
                    QuarantineServiceConverter.ToFilterGroupByColumn(filter.Type)
                    );
                client.Close();

                // An empty or missing result becomes an empty sequence, so callers never get null.
                return statistics.IsNullOrEmpty()
                           ? Enumerable.Empty<ServiceModel.QuarantineStatistic>() 
                           : statistics.Select(r => new ServiceModel.QuarantineStatistic
                           {
                               Download = r.Download,
                               Filter = r.Filter,
                               Name = r.Name,
                               Quarantined = r.Quarantined,
                               Security = r.Security
                           });
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the number of quarantine statistics for a specified column matching the filter criteria.
        /// </summary>
        /// <param name="filter">The filter criteria for quarantine statistics.</param>
        /// <returns>The number of quarantine statistics matching the filter criteria.</returns>
        public int GetQuarantineStatisticsCount(ServiceModel.Filter filter)
        {
            QuarantineServiceClient client = new QuarantineServiceClient();

            try
            {
                int statisticsCount = 0;
                client.Open();

                // The grouping column must match the one passed to GetQuarantineStatistics, or the
                // count will not match the pages.
                statisticsCount = client.GetFilterItemsCount(
                    new ColumnFilter().FromFilter(filter),
                    QuarantineServiceConverter.ToFilterGroupByColumn(filter.Type));
                client.Close();

                return statisticsCount;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }
    }
}
