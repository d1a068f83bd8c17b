using UnityEngine;

/// <summary>
/// Inherits only the base defaults: no ad types, empty loads and null textures.
/// </summary>
public class Ad_Admob : CYRETIX.Ad_Base {}
