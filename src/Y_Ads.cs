/*
 * Loads and shows two ad types, pop-up and full-screen, through one AdSlot each, matched to
 * l_AdTypes by index. Awake builds the slots and statuses, Start requests both types, and Update
 * polls every slot each frame. An arrived ad marks its type Loaded, and a closed ad sends "On" +
 * t_Showing + "Closed" to the object given to ShowAd, when one was given.
 */
using UnityEngine;
using System.Collections.Generic;
using AdNetworks;

/// <summary>
/// Pop-up and full-screen ads; a shown ad's close sends "On" + type + "Closed" to its caller.
/// </summary>
public class Y_Ads : Y_ADBase {
	public static Y_Ads Instance;

	private AdSlot[] a_Slots;
	private Y_ADType t_Showing;

	void Awake() {
		Instance = this;
		Init();
	}

	public override void Init() {
		l_AdTypes = new List<Y_ADType> { Y_ADType.PopUp, Y_ADType.FullScreen };
		a_Slots = new AdSlot[] { new AdSlot("yads", "popup"), new AdSlot("yads", "fullscreen") };
		PrepareStatuses();
		b_ReadyToLoad = true;
	}

	void Start() {
		LoadAll();
	}

	public override void LoadAd(Y_ADType _adtype) {
		if (!CYRETIX.ConnectionMGR.HasInternet || HasAd(_adtype, true)) {
			return;
		}
		a_Slots[GetAdTypeIndex(_adtype)].Request();
		SetAdStatus(_adtype, Y_ADStatus.Loading);
	}

	public override void LoadAll() {
		for (int i = 0; i < l_AdTypes.Count; i++) {
			LoadAd(l_AdTypes[i]);
		}
	}

	public override void ShowAd(Y_ADType _adtype, GameObject _go = null) {
		if (!HasAd(_adtype)) {
			Log("No " + _adtype + " ad loaded");
			return;
		}
		go_Target = _go;
		t_Showing = _adtype;
		a_Slots[GetAdTypeIndex(_adtype)].Show();
		SetAdStatus(_adtype, Y_ADStatus.Asleep);
	}

	void Update() {
		for (int i = 0; i < a_Slots.Length; i++) {
			if (a_Slots[i].PollLoaded()) {
				SetAdStatus(l_AdTypes[i], Y_ADStatus.Loaded);
			}
			if (a_Slots[i].PollClosed() && go_Target != null) {
				// t_Showing holds the last type shown, so for FullScreen the message is
				// OnFullScreenClosed, which HintShop receives.
				go_Target.SendMessage("On" + t_Showing + "Closed");
			}
		}
	}
}
