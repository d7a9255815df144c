// Stand-in for the native iOS purchase bridge (the store side of in-app purchases). Nothing was
// bought, so it holds no unfinished ("lost") order: it answers unpaid.
using System.Collections.Generic;

namespace IOSPay
{
    public static class IOSPayBridge
    {
        private static readonly List<string> lostOrders = new List<string>();

        /// <summary>Order numbers paid but not yet delivered: none without a purchase.</summary>
        public static string[] GetLostOrders() { return lostOrders.ToArray(); }

        /// <summary>Forgets a delivered order.</summary>
        public static void DelOrderNum(string order) { lostOrders.Remove(order); }
    }
}
