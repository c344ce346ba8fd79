/*
 * Converts a 1-based page number and a page size into the start-record and record-count form used
 * by the Dal and Quarantine paging types.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class PageInfo
    {
        public int Page { get; set; }
        public int PageSize { get; set; }

        /// <summary>
        /// StartRecord is 1-based: page 3 with size 20 gives (3-1)*20+1 = 41, while page 0 gives 1
        /// - PageSize.
        /// </summary>
        public Dal.PageInfo ToDalPageInfo()
        {
            return new Dal.PageInfo
                {
                    RecordCount = PageSize,
                    StartRecord = (((Page - 1) * PageSize)+1),
                };
        }

        public Quarantine.PageInfo ToQuarantinePageInfo()
        {
            return new Quarantine.PageInfo()
                {
                    RecordCount = PageSize,
                    StartRecord = (((Page)-1) * PageSize)+1
                };
        }
    }
}
