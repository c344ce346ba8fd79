// Stand-in for the product's back-end service: the update check, the newest published build against the installed one.
using System;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.ProductStatus;

namespace BackEnd
{
    public class ProductStatusBackEnd : IProductStatusService
    {
        /// <summary>The newest build of data/builds.csv (build, product version, download address).</summary>
        public ProductStatus GetProductStatus()
        {
            var newest = Data.Rows("builds.csv").OrderByDescending(r => Version.Parse(r[0])).First();
            return new ProductStatus
                {
                    NewBuildAvailable = Version.Parse(newest[0]) > Version.Parse(GeneralSettingsBackEnd.Application[1]),
                    NewBuildIsMajor = newest[1] != GeneralSettingsBackEnd.Application[2],
                    NewBuildVersion = newest[0],
                    NewBuildProductVersion = newest[1],
                    NewBuildUrl = newest[2]
                };
        }
    }
}
