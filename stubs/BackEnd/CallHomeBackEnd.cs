// Stand-in for the product's back-end service: the purchase call, which always answers unpaid.
using LANDETRO.WebMonitor.UI.Services.CallHome;

namespace BackEnd
{
    public class CallHomeBackEnd : ICallHomeService
    {
        /// <summary>Nothing is bought and the licence state stays as it is.</summary>
        private const int Unpaid = -1;

        public int BuyNow()
        {
            return Unpaid;
        }
    }
}
