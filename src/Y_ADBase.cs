/*
 * Base for ad providers that keeps two parallel lists: l_AdTypes, which must be assigned before
 * use, and l_AdStats, one status per type at the same index. PrepareStatuses must run after
 * l_AdTypes is set and starts every status as Asleep; status lookups and HasAd go through
 * GetAdTypeIndex, and the virtual load and show methods are hooks for subclasses.
 */
using UnityEngine;
using System.Collections.Generic;

public class Y_ADBase : fenrevio_Base {

	protected List<Y_ADType> 	l_AdTypes;
	protected List<Y_ADStatus>	l_AdStats;
	protected bool b_ReadyToLoad = false;
	protected bool b_LoadingAds = false;
	protected GameObject go_Target;

	protected void PrepareStatuses() {
		l_AdStats = new List<Y_ADStatus>();
		for(int i=0; i< l_AdTypes.Count; i++) {
			l_AdStats.Add(Y_ADStatus.Asleep);
		}
	}
	public virtual void Init() {
        
    }
	
	public virtual void LoadAd(Y_ADType _adtype) {
		
	}
	
	public virtual void LoadAll() {
        
    }
	
	public virtual void ShowAd(Y_ADType _adtype, GameObject _go = null) {
		Log("ShowAd virtual");
		if(HasAd(_adtype) == false) {
			return;
		}
	}
	
	public virtual void ShowFullScreenAd() {
		if(HasAd(Y_ADType.FullScreen) == false) {
			return;
		}
	}	
	
	protected int GetAdTypeIndex(Y_ADType _type) {
		for(int i=0; i < l_AdTypes.Count; i ++) {
			if(l_AdTypes[i] == _type) {
				return i;
			}
		}
		return -1;
	}
	
	public List<Y_ADType> GetAdTypes() {
		return l_AdTypes;
	}
	
	public List<Y_ADStatus> GetAdStats() {
		return l_AdStats;
	}
	
	/// <summary>
	/// An unlisted type gives index -1, so the list write throws.
	/// </summary>
	protected void SetAdStatus(Y_ADType _type, Y_ADStatus _stat) {
		int i = GetAdTypeIndex(_type);
		l_AdStats[i] = _stat;
	}
	
	public bool IsReadyToLoad() {
		return b_ReadyToLoad;
	}
	
	/// <summary>
	/// True when no status is Loading, including when every type is still Asleep.
	/// </summary>
	public bool IsDoneLoading() {
		return !l_AdStats.Contains(Y_ADStatus.Loading);
	}
	
	public bool HasAd(Y_ADType _adtype, bool _loaded = true) {
		if(l_AdTypes.Contains(_adtype)) {
			int i = GetAdTypeIndex(_adtype);
			if(_loaded) {
				return (l_AdStats[i] == Y_ADStatus.Loaded);
			}else{
				return true;
			}
		}else{
			return false;
		}
	}

    void Update() {
    }
	

}
