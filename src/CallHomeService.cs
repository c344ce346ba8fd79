/*
 * Makes a single BuyNow call through a remote call-home client and returns its integer result
 * unchanged, aborting the client and rethrowing on any failure.
 */
using System;
using LANDETRO.WebMonitor.UI.Services.CallHome;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class CallHomeService
    {
        public int BuyNow()
        {
            var callhomeService = new CallHomeServiceClient();
            try
            {
                callhomeService.Open();
                var result = callhomeService.BuyNow();
                callhomeService.Close();
                return result;
            }
            catch (Exception)
            {
                callhomeService.Abort();
                throw;
            }
        }
    }
}
