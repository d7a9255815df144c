using IOSPay;
using UnityEngine;
using Utils;

namespace object_c
{
    /// <summary>
    /// The game's side of the iOS purchase bridge, on the "Singleton" root of the App Store version:
    /// asks the bridge for the orders paid but not delivered, and forgets delivered ones.
    /// </summary>
    public class ObjectCCallback : MonoBehaviour
    {
        public static void IOSPay_GetLostOrder()
        {
            string[] orders = IOSPayBridge.GetLostOrders();
            LogSys.Log("IOSPay lost orders: " + string.Join(",", orders) + " (" + orders.Length + ")");
        }

        public static void IOSPay_DelOrderNum(string order)
        {
            IOSPayBridge.DelOrderNum(order);
        }
    }
}
