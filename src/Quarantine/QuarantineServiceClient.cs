/*
 * WCF client proxy for the quarantine service: each method hands its arguments unchanged to the
 * channel that ClientBase builds for IQuarantineService and returns what the service answers, so
 * filtering, paging and sorting all happen in the service. The list calls take a ColumnFilter, a
 * PageInfo window and a SortInfo. Each list call has a count call that takes the same filter, so a
 * caller can size its pages before asking for them. Approve and delete act either on a list of
 * item ids or, in the variants without ids, take no item list at all.
 */
namespace LANDETRO.WebMonitor.UI.Services.Quarantine {

    public partial class QuarantineServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.Quarantine.IQuarantineService>, LANDETRO.WebMonitor.UI.Services.Quarantine.IQuarantineService {

        public System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.Quarantine.QuarantineItem> GetQuarantineItems(LANDETRO.WebMonitor.UI.Services.Quarantine.ColumnFilter columnFilter, LANDETRO.WebMonitor.UI.Services.Quarantine.PageInfo pageInfo, LANDETRO.WebMonitor.UI.Services.Quarantine.SortInfo sortInfo) {
            // A fault from the service surfaces here as an exception rather than as a return
            // value.
            return base.Channel.GetQuarantineItems(columnFilter, pageInfo, sortInfo);
        }

        public int GetQuarantineItemsCount(LANDETRO.WebMonitor.UI.Services.Quarantine.ColumnFilter columnFilter) {
            return base.Channel.GetQuarantineItemsCount(columnFilter);
        }

        public System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.Quarantine.FilterItem> GetFilterItems(LANDETRO.WebMonitor.UI.Services.Quarantine.ColumnFilter columnFilter, LANDETRO.WebMonitor.UI.Services.Quarantine.PageInfo pageInfo, LANDETRO.WebMonitor.UI.Services.Quarantine.SortInfo sortInfo, LANDETRO.WebMonitor.UI.Services.Quarantine.FilterGroupByColumn groupByColumn) {
            return base.Channel.GetFilterItems(columnFilter, pageInfo, sortInfo, groupByColumn);
        }

        public int GetFilterItemsCount(LANDETRO.WebMonitor.UI.Services.Quarantine.ColumnFilter columnFilter, LANDETRO.WebMonitor.UI.Services.Quarantine.FilterGroupByColumn groupByColumn) {
            return base.Channel.GetFilterItemsCount(columnFilter, groupByColumn);
        }

        public bool DeleteQuarantineItems(System.Collections.Generic.List<int> itemIDs) {
            return base.Channel.DeleteQuarantineItems(itemIDs);
        }

        public bool DeleteAllQuarantineItems() {
            return base.Channel.DeleteAllQuarantineItems();
        }

        /// <summary>
        /// until may be null and is forwarded as is; no default time is chosen on this side.
        /// </summary>
        public bool ApproveQuarantineItems(System.Collections.Generic.List<int> itemIDs, System.Nullable<System.DateTime> until) {
            return base.Channel.ApproveQuarantineItems(itemIDs, until);
        }

        public bool ApproveAllQuarantineItems(System.Nullable<System.DateTime> until) {
            return base.Channel.ApproveAllQuarantineItems(until);
        }
    }
}
