using UnityEngine;

#if !SAMSUNG
using UnityEngine.Purchasing;
#endif

public class Y_IAP : fenrevio_Base {
	public static Y_IAP Instance;
	
	Y_IAP_ListenerBase mListener;
	GameObject go_Target;

	void Awake() {
		if (Instance==null) {
			Instance = this;
		} 

		mListener = transform.GetComponent<Y_IAP_ListenerBase>();
	}

	void Start () {
		if (mListener!=null && CYRETIX.ConnectionMGR.HasInternet) {
			mListener.Init();
		}
	}

	void Update () {
	
	}

	public bool IsInitialized() {
		return mListener.IsInitialized();
	}

	public IAPitem GetItem(string _gameID) {
		return mListener.GetItemFromGameID(_gameID);
	}

	public void BuyItem(string _ID, GameObject _go=null) {
		if (!IsInitialized()) {
			Log("Not initialized!");
			return;
		}

		go_Target = _go;

		mListener.BuyItem(_ID);
	}

	public void BM(string _str) {
		if (go_Target!=null) {
			go_Target.BroadcastMessage(_str);
		}
	}

	public void BMp(string _str, object _result) {
		if (go_Target!=null) {
			go_Target.BroadcastMessage(_str, _result);
		}
	}
}
