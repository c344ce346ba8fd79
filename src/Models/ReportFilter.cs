/*
 * Carries the selection criteria for a report: a date range plus paired include and exclude lists
 * for users, groups, categories, websites, policies, policy actions and types, engines, search
 * terms and content types. Every member is a plain auto-property, so no rule ties DateRangeStart
 * to DateRangeEnd or keeps one value out of both lists of a pair; such checks fall to whoever
 * reads the filter.
 */
using System.Collections.Generic;
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ReportFilter
    {
        public ReportDateRangeType DateRangeType
		{
			get;
			set;
		}

        /// <summary>
        /// Defaults to DateTime.MinValue when never set; nothing here requires it to precede
        /// DateRangeEnd.
        /// </summary>
        public DateTime DateRangeStart 
		{
			get;
			set;
		}

        public DateTime DateRangeEnd 
		{
			get;
			set;
		}

        public ReportOnData ReportOn
		{
			get;
			set;
		}

        /// <summary>
        /// Each list starts null rather than empty, so enumerating one without a null check throws.
        /// </summary>
        public IEnumerable<string> IncludeUsers
		{
			get;
			set;
		}

        public IEnumerable<string> ExcludeUsers
		{
			get;
			set;
		}

        public IEnumerable<string> IncludeGroups 
		{
			get;
			set;
		}

        public IEnumerable<string> ExcludeGroups 
		{
			get;
			set;
		}


        public IEnumerable<string> IncludeCategories 
		{
			get;
			set;
		}

        public IEnumerable<string> ExcludeCategories 
		{
			get;
			set;
		}

        public IEnumerable<string> IncludeWebsites 
		{
			get;
			set;
		}

        public IEnumerable<string> ExcludeWebsites 
		{
			get;
			set;
		}

        public IEnumerable<string> IncludePolicies 
		{
			get;
			set;
		}

        public IEnumerable<string> ExcludePolicies 
		{
			get;
			set;
		}

        /// <summary>
        /// Unlike most lists here, policy actions and policy types hold enum values instead of
        /// strings.
        /// </summary>
        public IEnumerable<ReportPolicyAction> IncludePolicyActions
		{
			get;
			set;
		}

        public IEnumerable<ReportPolicyAction> ExcludePolicyActions
		{
			get;
			set;
		}

        public IEnumerable<ReportPolicyType> IncludePolicyTypes
		{
			get;
			set;
		}

        public IEnumerable<ReportPolicyType> ExcludePolicyTypes
		{
			get;
			set;
		}

        public IEnumerable<string> IncludeEngines 
		{
			get;
			set;
		}

        public IEnumerable<string> ExcludeEngines 
		{
			get;
			set;
		}

        public IEnumerable<string> IncludeSearchTerms 
		{
			get;
			set;
		}

        public IEnumerable<string> ExcludeSearchTerms 
		{
			get;
			set;
		}

        public IEnumerable<string> IncludeContentTypes
        {
            get;
            set;
        }

        public IEnumerable<string> ExcludeContentTypes
        {
            get;
            set;
        }
    }
}
