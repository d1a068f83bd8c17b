/*
 * AdClicked logs and opens sURL, a single URL shared by every instance.
 */
using UnityEngine;

public class MoreGamesBTN : MonoBehaviour
{
    public static string sURL;

    void AdClicked()
    {
        St.Log("AdClicked! " + sURL);
        Application.OpenURL(sURL);
    }
}
