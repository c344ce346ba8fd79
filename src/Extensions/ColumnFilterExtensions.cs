namespace LANDETRO.WebMonitor.UI.Services.Extensions
{
    using LANDETRO.WebMonitor.UI.Services.Converters;
    using global::LANDETRO.WebMonitor.UI.Services.Quarantine;
    using Models;

    /// <summary>
    /// A collection of extensions that work for <see cref="ColumnFilter" />.
    /// </summary>
    public static class ColumnFilterExtensions
    {
        /// <summary>
        /// Creates a <see cref="ColumnFilter" />
        /// </summary>
        /// <param name="columnFilter">The filter.</param>
        /// <param name="filter">The given filter.</param>
        /// <returns>A <see cref="ColumnFilter" /> object.</returns>
        public static ColumnFilter FromFilter(this ColumnFilter columnFilter, Filter filter)
        {
            // The supplied columnFilter is ignored and a new instance is built from the user
            // filter alone.
            return new ColumnFilter
                        {
                            NameFilter = filter.Name,
                            PolicyType = filter.PolicyTypeId > 0 ? QuarantineServiceConverter.ToPolicyType(filter.PolicyTypeId) : (Quarantine.PolicyType?)null,
                            UserName = filter.Username,
                            DateRange = filter.DateRange != null ?
                                        new LANDETRO.WebMonitor.UI.Services.Quarantine.DateRange
                                        {
                                            End = filter.DateRange.EndDate,
                                            Start = filter.DateRange.StartDate
                                        } : null
                        };
        }
    }
}
