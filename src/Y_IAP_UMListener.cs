using UnityEngine;
#if !UNITY_ANDROID || UNITY_EDITOR
using UnityEngine.Purchasing;
#endif

public class Y_IAP_UMListener : Y_IAP_ListenerBase {

}
