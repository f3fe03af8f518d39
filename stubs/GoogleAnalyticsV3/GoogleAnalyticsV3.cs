// Stand-in for the analytics plugin, which can't be had here: no network; each hit that it would
// send is written to standard output instead.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public static GoogleAnalyticsV3 instance;

    public GoogleAnalyticsV3()
    {
        instance = this;
    }

    public void StartSession()
    {
        print("analytics: session start");
    }

    public void LogScreen(string title)
    {
        print("analytics: screen " + title);
    }

    public void LogEvent(string category, string action, string label, long value)
    {
        print("analytics: event " + category + " / " + action + " / " + label + " / " + value);
    }
}
