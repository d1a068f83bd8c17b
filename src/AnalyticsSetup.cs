/*
 * Holds per-platform analytics IDs and names; it overrides nothing from CompSetup, so IsReady
 * returns false.
 */
using UnityEngine;
using SimpleJSON;

public class AnalyticsSetup : CompSetup
{
    GameObject go_Analytics;
    public string Android_ID  = string.Empty;
    public string Android_Name  = string.Empty;
    public string IOS_ID  = string.Empty;
    public string IOS_Name  = string.Empty;
    public string Amazon_ID  = string.Empty;
    public string Amazon_Name  = string.Empty;
    public string WP8_ID  = string.Empty;
    public string WP8_Name  = string.Empty;
}
