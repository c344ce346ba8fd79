/*
 * Translates quarantine-related values between the web service models and the backend quarantine
 * model. Policy types go both ways: the backend enum becomes the web enum, and a plain integer id
 * from the web side becomes the backend enum. Sort column, sort order and filter type all go from
 * the web side into backend values used to order and group quarantined items. Each method is a
 * standalone static switch. None of them share state, and each throws ArgumentOutOfRangeException
 * for a value it has no case for.
 */
using System;
using QuarantineModel = LANDETRO.WebMonitor.UI.Services.Quarantine;
using WebServiceModel = LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services.Converters
{
    /// <summary>
    /// Converts between the Web service layer and the web service contract layer.
    /// </summary>
    public static class QuarantineServiceConverter
    {
        /// <summary>
        /// Converts from the backend policytype to the web layer.
        /// </summary>
        /// <param name="policyType">PolicyType.</param>
        /// <returns>the web service policytype.</returns>
        public static WebServiceModel.PolicyType ToPolicyType(QuarantineModel.PolicyType policyType)
        {
                // Paired by name: Filter, Security and Download map to the web members of the same
                // name.
                switch (policyType)
                {
                    case QuarantineModel.PolicyType.Filter:
                        return WebServiceModel.PolicyType.Filter;

                    case QuarantineModel.PolicyType.Security:
                        return WebServiceModel.PolicyType.Security;

                    case QuarantineModel.PolicyType.Download:
                        return WebServiceModel.PolicyType.Download;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        
        /// <summary>
        /// Converts from the web policytype to the backend layer.
        /// </summary>
        /// <param name="policyTypeId">PolicyType.</param>
        /// <returns>the backend policytype.</returns>
        public static QuarantineModel.PolicyType ToPolicyType(int policyTypeId)
        {
                // This overload runs opposite to the one above. Given an int, C# overload
                // resolution selects it, and it returns the backend policy type rather than the
                // web one.
                switch (policyTypeId)
                {
                    // Ids are fixed literals, not a cast, so the result does not depend on the
                    // backend enum's numbering: 1 gives Filter, 2 Security, 3 Download.
                    case 1:
                        return QuarantineModel.PolicyType.Filter;

                    case 2:
                        return QuarantineModel.PolicyType.Security;

                    case 3:
                        return QuarantineModel.PolicyType.Download;

                    default:
                        // Zero, negatives and anything above 3 throw ArgumentOutOfRangeException,
                        // so an unset or out-of-range id fails here.
                        throw new ArgumentOutOfRangeException();
                }
            }
                    
        /// <summary>
        /// Converts between the web layer to the backend layer.
        /// </summary>
        /// <param name="sortColumn">SortColumn.</param>
        /// <returns>the sort column.</returns>
            public static QuarantineModel.SortColumns ToSortColumn(WebServiceModel.SortColumn sortColumn)
            {
                // No web member shares its backend member's name, so the pairing is spelled out:
                // QuarantineDate sorts by Time, QuarantineUrl by URL, QuarantineIp by IP, and the
                // rest drop the Quarantine prefix.
                switch (sortColumn)
                {
                    case WebServiceModel.SortColumn.QuarantineDate:
                        return QuarantineModel.SortColumns.Time;

                    case WebServiceModel.SortColumn.QuarantineDownload:
                        return QuarantineModel.SortColumns.Download;

                    case WebServiceModel.SortColumn.QuarantineFilter:
                        return QuarantineModel.SortColumns.Filter;

                    case WebServiceModel.SortColumn.QuarantineName:
                        return QuarantineModel.SortColumns.Name;

                    case WebServiceModel.SortColumn.QuarantinePolicyType:
                        return QuarantineModel.SortColumns.PolicyType;

                    case WebServiceModel.SortColumn.QuarantineQuarantined:
                        return QuarantineModel.SortColumns.Quarantined;

                    case WebServiceModel.SortColumn.QuarantineSecurity:
                        return QuarantineModel.SortColumns.Security;

                    case WebServiceModel.SortColumn.QuarantineUrl:
                        return QuarantineModel.SortColumns.URL;

                    case WebServiceModel.SortColumn.QuarantineIp:
                        return QuarantineModel.SortColumns.IP;

                    default:
                        // Nine web sort columns are handled; any other value throws rather than
                        // falling back to a default column.
                        throw new ArgumentOutOfRangeException();
                }
            }

        /// <summary>
        /// Converts between the web layer to the backend layer.
        /// </summary>
        /// <param name="sortOrder">SortOrder.</param>
        /// <returns>the sortOrder.</returns>
            public static QuarantineModel.SortOrder ToSortOrder(WebServiceModel.SortOrder sortOrder)
            {
                // Each web order maps to the backend member with a Sort prefix; Default stays a
                // distinct value, SortDefault, rather than becoming Ascending.
                switch (sortOrder)
                {
                    case WebServiceModel.SortOrder.Default:
                        return QuarantineModel.SortOrder.SortDefault;

                    case WebServiceModel.SortOrder.Ascending:
                        return QuarantineModel.SortOrder.SortAscending;

                    case WebServiceModel.SortOrder.Descending:
                        return QuarantineModel.SortOrder.SortDescending;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
           
            /// <summary>
            /// Converts from the web service layer to the backend layer.
            /// </summary>
            /// <param name="filterType">Filter type.</param>
            /// <returns>The column to group quarantined items by.</returns>
            public static QuarantineModel.FilterGroupByColumn ToFilterGroupByColumn(WebServiceModel.FilterType filterType)
            {
                // Only two filter types are handled: Users groups by UserName and Policies by
                // PolicyType; any other filter type reaches the throw below.
                switch (filterType)
                {
                    case WebServiceModel.FilterType.Users:
                        return QuarantineModel.FilterGroupByColumn.UserName;

                    case WebServiceModel.FilterType.Policies:
                        return QuarantineModel.FilterGroupByColumn.PolicyType;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
