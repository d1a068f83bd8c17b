/// <summary>
/// Game events for the analytics service.
/// </summary>
public class AnalyticsBH
{
	public static void SendEvent(string _category, string _action, string _label, long _value)
	{
		AnalyticsService.Tracker.Send(_category, _action, _label, _value);
	}
}
