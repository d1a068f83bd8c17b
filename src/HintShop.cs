/*
 * Sells extra hints by purchase or by a full-screen video, and reports each outcome to the object
 * last passed to Toggle. BTN_Buy and BTN_Video give this object to Y_IAP and Y_Ads as the
 * receiver, so their results arrive as the OnItemPurchased, OnPurchaseFailed and
 * OnFullScreenClosed messages.
 */
using UnityEngine;

/// <summary>
/// More hints: buy a hint pack, or watch a video for one hint; the caller hears of each outcome.
/// </summary>
public class HintShop : MonoBehaviour {

	public static HintShop Instance;

	public GameObject go_Window;
	public string str_PackID = "hints";
	public int i_PackSize = 5;

	GameObject go_Target;

	void Awake() {
		Instance = this;
		go_Window.SetActive(false);
	}

	public void Toggle(bool b, GameObject go = null) {
		if (go != null) {
			// A null go keeps the earlier target, so a Toggle(false) with no object still leaves
			// later messages going to the last opener.
			go_Target = go;
		}
		go_Window.SetActive(b);
	}

	void BTN_Buy() {
		if (!Y_IAP.Instance.IsInitialized()) {
			MessageBH.Instance.SetAndShow("The store can't be reached.", null, string.Empty);
			return;
		}
		Y_IAP.Instance.BuyItem(Y_IAP.Instance.GetItem(str_PackID).StoreID, gameObject);
	}

	void OnItemPurchased(IAPpurchase _purchase) {
		// Adds the pack to the stored count. For example, 3 saved plus i_PackSize 5 gives 8; with
		// nothing saved yet it starts from 0.
		PlayerPrefs.SetInt("TutorialSet", PlayerPrefs.GetInt("TutorialSet", 0) + i_PackSize);
		Y_IAP.Instance.GetComponent<Y_IAP_ListenerBase>().ConsumeItem(_purchase.id);
		Toggle(false);
		go_Target.SendMessage("OnGotDLC");
	}

	void OnPurchaseFailed() {
		MessageBH.Instance.SetAndShow("The purchase was not completed.", null, string.Empty);
	}

	void BTN_Video() {
		if (Y_Ads.Instance.HasAd(Y_ADType.FullScreen, true)) {
			Y_Ads.Instance.ShowAd(Y_ADType.FullScreen, gameObject);
		} else {
			Y_Ads.Instance.LoadAd(Y_ADType.FullScreen);
			MessageBH.Instance.SetAndShow("No video right now, try again soon.", null, string.Empty);
		}
	}

	void OnFullScreenClosed() {
		Toggle(false);
		go_Target.SendMessage("OnGotVideoHint");
	}

	void BTN_Close() {
		Toggle(false);
		go_Target.SendMessage("OnHintWindowClosed");
	}
}
