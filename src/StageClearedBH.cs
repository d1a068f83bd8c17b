/*
 * Stage-clear and ending window. Setup or SetupEnding fills the labels and sends an analytics
 * event, and b_Ending records which layout to use. ShowWindow slides the window in and grows it
 * from 42x42 to 500x350. It then reveals labels on staggered delays with a sound each, and finally
 * slides in the Next button and re-enables touch. NEXTclicked slides the window out. Then comes
 * the app-rating prompt or sometimes a pop-up ad, and every route ends in resetWindow, which hands
 * control back to GameController.AfterStageClear.
 */
using UnityEngine;

public class StageClearedBH : MonoBehaviour 
{
	public GameController m_GC;
	public UISprite UI_Window;
	 
	private Vector2 v2size;
	private Vector2 v2goal;
	private Vector3 v3size;

	public UILabel[] UI_SC;
	public UILabel[] UI_Bnrs;
	public UILabel[] UI_Nums;
	public ButtonBH BTN_next;
	public GameObject go_ShareBTN;
	
	private float f_HideY = -600f;

	private bool b_Zoom;
	private bool b_Bonus;

	public UILabel F_Title;
	public UILabel[] F_Bnrs;
	public UILabel[] F_Nums;
	public UILabel F_Thanks;

	public bool b_Ending;

	public string str_Share = string.Empty;

	private void Awake()
	{
		HideAllLabels();
	}

	/// <summary>
	/// Expects at least two entries in UI_SC, F_Bnrs and F_Nums, and at least four in UI_Bnrs and
	/// UI_Nums.
	/// </summary>
	void HideAllLabels()
	{
		F_Title.enabled = false;
		F_Thanks.enabled = false;
		
		for(int i = 0; i < 4; i++)
		{
			if(i < 2)
			{
				UI_SC[i].enabled = false;
				F_Bnrs[i].enabled = false;
				F_Nums[i].enabled = false;
			}
			
			UI_Bnrs[i].enabled = false;
			UI_Nums[i].enabled = false;
		}
	}
	
	public void Setup(int currLvl, int min, int sec, int pnum, int bonus, int totalsc)
	{
		b_Bonus = false;
		
		// Only a positive bonus shows the bonus row and adds " Perfect!" to the analytics summary.
		if(bonus > 0)
		{
			b_Bonus = true;
		}
		
		UI_SC[1].text = currLvl.ToString();
		
		string str = string.Empty;
		
		// Pads both parts to two digits. For example, 3 minutes 7 seconds becomes "03' 07''".
		if(min < 10)
			str += ("0" + min.ToString());
		else
			str += (min.ToString());
		
		str += "' ";
		
		if(sec < 10)
			str += ("0" + sec.ToString());
		else
			str += (sec.ToString());
		
		str += "''";
		
		UI_Nums[0].text = str;
		
		UI_Nums[1].text = pnum.ToString();
		
		if(b_Bonus)
		{
			UI_Nums[2].text = bonus.ToString();
		}
		
		UI_Nums[3].text = totalsc.ToString();

		string bonSTR = (b_Bonus) ? " Perfect!":string.Empty;
		string summary = "LVL " + currLvl + " | Time: " + str + " | Panels: " + pnum + bonSTR;
		AnalyticsBH.SendEvent("LevelComplete", summary, string.Empty, 0);
	}

	public void SetupEnding(int min, int sec, int score)
	{
		b_Ending = true;

		string str = string.Empty;
		
		if(min < 10)
			str += ("0" + min.ToString());
		else
			str += (min.ToString());
		
		str += "' ";
		
		if(sec < 10)
			str += ("0" + sec.ToString());
		else
			str += (sec.ToString());
		
		str += "''";
		
		F_Nums[0].text = str;
		
		F_Nums[1].text = score.ToString();

		string summary = "Time: " + str + " | Final Score: " + score;
		AnalyticsBH.SendEvent("GameClear", summary, string.Empty, 0);
	}

	public void ShowWindow()
	{
		iTween.MoveTo(gameObject, iTween.Hash("y", 0f, "time", 0.5f, "oncomplete", "enlargeWindow"));
	}

	private void enlargeWindow()
	{
		// v2size is kept so that resetWindow can shrink the window back to 42x42. It is assigned
		// only here.
		v2size = new Vector2(42, 42);
		v2goal = new Vector2(500, 350);
		v3size = UI_Window.transform.localScale;

		iTween.ValueTo( gameObject, iTween.Hash("from", v2size, "to", v2goal, 
		                                        "oncomplete", "OnWindowShowed",
		                                        "time", 0.35f, 
		                                        "onupdatetarget", gameObject, 
		                                        "onupdate", "OnEnlarging") );
	}
	private void OnEnlarging(Vector2 _v2)
	{
		v3size.x = _v2.x;
		v3size.y = _v2.y;

		UI_Window.width = (int)_v2.x;
		UI_Window.height = (int)_v2.y;
	}

	private void OnWindowShowed()
	{
		if(!b_Ending)
		{
			// In the normal layout, labels appear at 0, 1, 1.5, 2 (bonus row only) and 2.5
			// seconds. The Next button follows at 2.75s.
			ShowLabelWithDelay(UI_SC[0], 0.0f);
			ShowLabelWithDelay(UI_SC[1], 0.0f);

			ShowLabelWithDelay(UI_Bnrs[0], 1.0f);
			ShowLabelWithDelay(UI_Nums[0], 1.0f);
			
			ShowLabelWithDelay(UI_Bnrs[1], 1.5f);
			ShowLabelWithDelay(UI_Nums[1], 1.5f);
			
			if(b_Bonus)
			{
				ShowLabelWithDelay(UI_Bnrs[2], 2.0f);
				ShowLabelWithDelay(UI_Nums[2], 2.0f);
			}

			ShowLabelWithDelay(UI_Bnrs[3], 2.5f);
			ShowLabelWithDelay(UI_Nums[3], 2.5f);

			// Touch stays off until the Next button has arrived at local y -165; OnNextShown then
			// turns it back on.
			iTween.MoveTo(BTN_next.gameObject, iTween.Hash("y", -165f, "isLocal", true, "time", 0.2f, "delay", 2.75f, "oncomplete", "OnNextShown", "oncompletetarget", gameObject));
		}
		else
		{
			// In the ending layout, the credits music starts at 0.35 volume, and the button
			// arrives sooner, at 2.25s.
			MusicStore.ChangeTo("credits");
			MusicStore.SetVolume(0.35f);
			MusicStore.Play();
				
			ShowLabelWithDelay(F_Title, 0.0f);
			
			ShowLabelWithDelay(F_Bnrs[0], 1.0f);
			ShowLabelWithDelay(F_Nums[0], 1.0f);
			
			ShowLabelWithDelay(F_Bnrs[1], 1.5f);
			ShowLabelWithDelay(F_Nums[1], 1.5f);
			
			ShowLabelWithDelay(F_Thanks, 2.0f);
			
			iTween.MoveTo(BTN_next.gameObject, iTween.Hash("y", -165f, "isLocal", true, "time", 0.2f, "delay", 2.25f, "oncomplete", "OnNextShown", "oncompletetarget", gameObject));
		}
	}

	private void OnNextShown()
	{
		TFGod.ToggleTouch(true);
	}
	
	private void ShowLabelWithDelay(UILabel _lbl, float _delay)
	{
		// The sound is delayed 0.1s more than the label, which matches the end of the 0.1s scale
		// tween that triggers ShowLabel.
		AudioStore.PlayS("UI", "SCshow", 1f, _delay + 0.1f);
		// The scale tween serves as a timer: on completion it messages ShowLabel on this object
		// with the label as its parameter.
		iTween.ScaleTo(_lbl.gameObject, iTween.Hash("time", 0.1f, "delay", _delay, "oncompletetarget", gameObject, "oncomplete", "ShowLabel", "oncompleteparams", _lbl));
	}
	
	private void ShowLabel(UILabel _lbl)
	{
		_lbl.enabled = true;
	}

	public void NEXTclicked()
	{
		// Touch is blocked while the window slides out and through the rating or ad flow that
		// follows.
		TFGod.ToggleTouch(false);

		AudioStore.PlayS("TITLE", "BTNclick");
		
		iTween.MoveTo(gameObject, iTween.Hash("y", f_HideY, "isLocal", true, "time", 0.5f, "delay", 0.2f, "oncomplete", "OnHidden"));
	}

	private void OnHidden()
	{
		
		AppRating.AddToCount();
	
		// Once the rating limit is reached, the rating prompt takes priority over ads.
		if(AppRating.IsLimitReached())
		{
			AppRating.Toggle(true, gameObject);	
		}
		else
		{
			System.Random rnd = new System.Random();
			// Returns 0, 1 or 2, so an ad is tried on about one exit in three, and only with
			// internet and a ready pop-up. Otherwise, the next pop-up is loaded and the window
			// resets at once.
			int i = rnd.Next(0,3);
	
			if(i == 0 && CYRETIX.ConnectionMGR.HasInternet && Y_Ads.Instance.HasAd(Y_ADType.PopUp, true))
			{
				FadeToShowAd();
			}
			else
			{
				Y_Ads.Instance.LoadAd(Y_ADType.PopUp);
				resetWindow();
			}
		}
	}

	/// <summary>
	/// The rating close, pop-up close and FadeFromFull handlers all finish through resetWindow.
	/// </summary>
	private void OnAppRatingClosed()
	{
		resetWindow();
	}

	private void FadeToShowAd()
	{
		Y_Ads.Instance.ShowAd(Y_ADType.PopUp, gameObject);
	}
	private void OnPopUpClosed()
	{
		resetWindow();
	}
	private void FadeFromFull()
	{
		resetWindow();
	}

	private void BTN_Share()
	{
	}
	
	/// <summary>
	/// Clears b_Ending, shrinks the window, hides the labels and buttons, and returns control to
	/// GameController.
	/// </summary>
	private void resetWindow()
	{
		b_Ending = false;

		UI_Window.width = (int)v2size.x;
		UI_Window.height = (int)v2size.y;
	
		HideAllLabels();
		iTween.MoveTo(BTN_next.gameObject, iTween.Hash("y", -600f, "isLocal", true, "time", 0f));
	
		go_ShareBTN.SetActive(false);
	
		BTN_next.Reset();
		
		m_GC.AfterStageClear();
	}
	
	/// <summary>
	/// Unlike resetWindow, this neither resizes the window nor notifies GameController.
	/// </summary>
	public void Reset()
	{		
		HideAllLabels();
		iTween.MoveTo(BTN_next.gameObject, iTween.Hash("y", -600f, "isLocal", true, "time", 0f));

		BTN_next.Reset();
	}
}
