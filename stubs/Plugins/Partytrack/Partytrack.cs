// Stand-in for the Partytrack attribution plugin: tracking only, so every call is accepted and does nothing.
public static class Partytrack
{
	public static void openDebugInfo() {}
	public static void start(int appId, string appKey) {}
	public static void setConfigure(string eventName, string eventId) {}
	public static void sendEvent(string eventName) {}
	public static void sendPayment(string itemName, int itemNum, string currency, double price) {}
}
