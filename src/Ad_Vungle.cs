using UnityEngine;

/// <summary>
/// Same as the base class until its members are filled in.
/// </summary>
public class Ad_Vungle : CYRETIX.Ad_Base {

}
