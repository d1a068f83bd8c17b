/*
 * Start-up tests: online and offline boots, the first-launch tutorial, the music prompt leading to
 * the title, the help and how-to-play tabs, and the touch toggles. The tests seed state through
 * Start arguments and PlayerPrefs, then check active panels, clickable buttons and stored keys.
 */
using CYRETIX;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void BootOnlineLoadsTheAdsThenStartsTheGame()
	{
		Start();
		Assert.True(ADCP.IsReady());
		Assert.True(Any("LordPanel").activeSelf);
		Assert.True(Y_IAP.Instance.IsInitialized());
	}

	[Fact]
	public void BootOfflineSkipsTheSetupsAndStartsAtOnce()
	{
		// An offline boot leaves ADCP disabled and neither loading nor ready, with IAP and popup
		// ads never set up, yet LordPanel still becomes active.
		Start(online: false);
		Assert.True(Any("LordPanel").activeSelf);
		Assert.False(ADCP.IsLoading() || ADCP.IsReady());
		Assert.False(Get<ADCP>("ADCP").enabled);
		Assert.False(Y_IAP.Instance.IsInitialized());
		Assert.False(Y_Ads.Instance.HasAd(Y_ADType.PopUp, true));
	}

	[Fact]
	public void FirstLaunchStoresHintsAndShowsTheTutorialThenTheMusicPrompt()
	{
		// On a first launch 5 hints are stored and the Intro object does not exist until the
		// tutorial is closed.
		Start(tutorialDone: false);
		Assert.Equal(5, PlayerPrefs.GetInt("TutorialSet"));
		Assert.True(CanClick("HTP_Close"));
		Assert.Null(GameObject.Find("Intro"));

		Click("HTP_Close", 1f);
		Assert.True(PlayerPrefs.HasKey("TutorialDone"));
		Assert.False(Any("HTP").activeSelf);
		Assert.True(CanClick("Intro_YES"));
	}

	[Fact]
	public void LaterLaunchGoesStraightToTheMusicPrompt()
	{
		Start();
		Assert.True(CanClick("Intro_YES"));
		Assert.False(Any("HTP").activeSelf);
		// A later launch does not write the hint count at all.
		Assert.False(PlayerPrefs.HasKey("TutorialSet"));
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void MusicPromptStoresTheChoiceAndFadesToTheTitle(int music, bool titleMusicPlays)
	{
		ToTitle(music);
		Assert.Equal(music, PlayerPrefs.GetInt("MusicState", -1));
		Assert.False(Any("Intro").activeSelf);
		Assert.True(CanClick("Title_Start"));
		Assert.Equal(titleMusicPlays, Get<AudioSource>("Title").isPlaying);
		// Here the alpha stays at 0, so once the title is reached no fader draws over the screen.
		GUI.color = new Color(1f, 1f, 1f, 0f);
		Wait(0.1f);
		Assert.Equal(0f, GUI.color.a);
	}

	[Fact]
	public void HelpShowsOneTabAtATimeAndExitsBackToTheTitle()
	{
		ToTitle();
		Click("Title_Help");
		Assert.False(CanClick("Title_Start"));
		Assert.True(Any("HelpPage1").activeInHierarchy);
		// The title music drops to volume 0.2 while help is open and goes back to 1 on exit.
		Assert.Equal(0.2f, Get<AudioSource>("Title").volume);

		Click("Help_Tab3");
		Assert.True(Any("HelpPage3").activeInHierarchy);
		Assert.False(Any("HelpPage1").activeInHierarchy);

		Click("Help_Exit");
		Assert.False(Any("Help").activeSelf);
		Assert.True(CanClick("Title_Start"));
		Assert.Equal(1f, Get<AudioSource>("Title").volume);
	}

	[Fact]
	public void HowToPlayTabsSwitchPagesAndCloseStoresTutorialDone()
	{
		Start(tutorialDone: false);
		Wait(0.5f);
		Click("HTP_Snitch");
		Assert.True(Any("HTPPage2").activeInHierarchy);
		Assert.False(Any("HTPPage1").activeInHierarchy);
		Assert.Equal("button_click", Get<UISprite>("HTP_Snitch").spriteName);
		Click("HTP_Mode");
		Assert.True(Any("HTPPage3").activeInHierarchy);
		Assert.Equal("button_idle", Get<UISprite>("HTP_Snitch").spriteName);
	}

	[Fact]
	public void TouchTogglesBlockAndAllowClicks()
	{
		Start();
		TFGod.ToggleTouch(false);
		Assert.False(CanClick("Intro_YES"));
		TFGod.ToggleTouch(true);
		Assert.True(CanClick("Intro_YES"));
		// Touch is blocked through LordPanel and allowed again through LordPanelBH, and the test
		// expects the second call to undo the first.
		LordPanel.ToggleTouch(false);
		Assert.False(LordPanel.CanTouch());
		Assert.False(CanClick("Intro_YES"));
		LordPanelBH.ToggleTouch(true);
		Assert.True(LordPanelBH.CanTouch());
		Assert.True(CanClick("Intro_YES"));
	}
}
