/*
 * Holds per-platform rating URLs; with no overrides, IsReady stays false.
 */
using UnityEngine;
using SimpleJSON;

public class AppRatingSetup : CompSetup
{
    public string Android_URL  = string.Empty;
    public string IOS_URL  = string.Empty;
    public string Amazon_URL  = string.Empty;
    public string WP8_URL  = string.Empty;
}
