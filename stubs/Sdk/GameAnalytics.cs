// Stand-in for the GameAnalytics SDK: design events are reported on the device output.
using StandIn;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void NewDesignEvent(string eventName)
        {
            Device.Print("analytics", eventName);
        }
    }
}
