/*
 * Fetches product build status through a service client and copies its fields into the UI's own
 * ProductStatus model, opening and closing a new client on each call.
 */
using System;
using LANDETRO.WebMonitor.UI.Services.ProductStatus;
using ServiceModels = LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class ProductStatusService
    {
        public ServiceModels.ProductStatus GetProductStatus()
        {
            ProductStatusServiceClient client = new ProductStatusServiceClient();
            try
            {
                client.Open();

                ProductStatus.ProductStatus status = client.GetProductStatus();
                // Close runs before the result is built, so a failing close lands in the catch and
                // aborts the client.
                client.Close();

                return new ServiceModels.ProductStatus
                {
                    NewBuildAvailable = status.NewBuildAvailable,
                    NewBuildIsMajor = status.NewBuildIsMajor,
                    NewBuildProductVersion = status.NewBuildProductVersion,
                    NewBuildVersion = status.NewBuildVersion,
                    NewBuildUrl = status.NewBuildUrl
                };
            }
            catch (Exception)
            {
                // Abort drops the client without a graceful close, then the original exception is
                // rethrown to the caller.
                client.Abort();
                throw;
            }
        }
    }
}
