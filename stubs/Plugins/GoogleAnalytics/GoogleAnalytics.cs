// Stand-in for the Google Analytics v4 plug-in's GoogleAnalytics component (the service is not available here): events are dropped.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake()
	{
		instance = this;
	}

	public void LogEvent(string eventCategory, string eventAction)
	{
	}
}
