using System.Linq;
using CYRETIX;
using UnityEngine;
using Xunit;

public class ServiceTests : SceneTest
{
	[Fact]
	public void ASoundPlaysThroughAudioStoreAndNotWhenMuted()
	{
		Start();
		AudioStore.PlayS("UI", "SCshow", 1.5f);
		// The sound is found through a temporary object named after its group and clip, and the
		// test expects that object to be gone after one second.
		AudioSource sfx = Get<AudioSource>("SFX UI/SCshow");
		Assert.True(sfx.isPlaying);
		Assert.Equal("SCshow", sfx.clip.name);
		Assert.Equal(1.5f, sfx.pitch);
		Wait(1f);
		Assert.DoesNotContain(Engine.Objects(), go => go.name == "SFX UI/SCshow");

		// Muting is set after the first sound has ended, so the second PlayS call can only be
		// shown to do nothing by the absence of a new object.
		AudioStore.b_Mute = true;
		AudioStore.PlayS("UI", "SCshow");
		Assert.DoesNotContain(Engine.Objects(), go => go.name == "SFX UI/SCshow");
	}

	[Fact]
	public void ATransitionShowsTheLoadingTextAndCallsItsTarget()
	{
		Start();
		TFGod.instance.TransitionTo("Entering", Any("Fxdemo"), 0.2f, "AfterFade");
		Wait(0.5f);
		Assert.True(Any("LoadingPanel").activeSelf);
		Assert.StartsWith("Entering", Text("Label"));
		Assert.Contains("fade finished", Logs);
		Wait(0.5f);
		Assert.False(Any("LoadingPanel").activeSelf);
	}

	[Fact]
	public void ATextureRoundTripsThroughBase64Text()
	{
		Start();
		Assert.Contains(Logs, l => l.StartsWith("tt -> \n/9j/"));
		Texture2D t2d = new Texture2D(20, 10);
		t2d.SetPixel(3, 4, Color.black);
		// The texture passes through both converter classes, encoding with one and decoding with
		// the other, so the two formats must stay interchangeable in both directions.
		Texture2D back = CYRETIXConvert.T2DfromSTR(YT_Convert.STRfromT2D(t2d));
		Assert.Equal(20, back.width);
		Assert.Equal(10, back.height);
		// Pixel (3, 4) was set to black and must stay dark, while the untouched pixel (15, 2) is
		// expected to stay bright after a second round trip.
		Assert.True(back.GetPixel(3, 4).r < 0.5f);
		Assert.True(YT_Convert.T2DfromSTR(CYRETIXConvert.STRfromT2D(back)).GetPixel(15, 2).r > 0.9f);
	}

	[Fact]
	public void TheTitlesSmallPartsRun()
	{
		ToTitle();
		Assert.Equal(170f, Any("TitleLogo").transform.localPosition.y);
		float x = Get<UITexture>("Clouds").uvRect.x;
		Wait(0.5f);
		Assert.True(Get<UITexture>("Clouds").uvRect.x > x);
		Assert.Matches("^Press START\\.{0,3}$", Text("PressStart"));
		Assert.DoesNotContain(Engine.Objects(), go => go.name == "DebugItem");

		Input.mousePosition = new Vector3(612f, 484f, 0f);
		Wait(0.1f);
		Assert.Equal(new Vector3(100f, 100f, 0f), Any("Cursor").transform.position);

		Click("Title_Help", 0.05f);
		Assert.InRange(Get<UISprite>("Title_Help").width, 160, 199);
	}

	[Fact]
	public void AFlashFadesOutAndAFadeStaysDrawnEachTellingItsTargetOnce()
	{
		Start();
		FXflash flash = new GameObject("Flash").AddComponent<FXflash>();
		flash.SetCallback(Any("Fxdemo"), "AfterFlash");
		flash.Setup(new Texture2D(4, 4), 0.5f);
		Wait(0.3f);
		Assert.InRange(flash.f_Alpha, 0.2f, 0.6f);
		Wait(0.4f);
		Assert.Contains("flash finished", Logs);
		// A destroyed Unity object converts to false, so this checks that the flash removed itself
		// once it finished.
		Assert.False(flash);

		FaderBH fader = Get<FaderBH>("Fader");
		fader.Toggle(true);
		fader.SetupFadeTarget(Any("Fxdemo"), "AfterFade");
		fader.FadeTo(1f, 0.2f);
		Wait(0.5f);
		// Clearing the GUI alpha after the fade has ended and seeing it return to 1 shows that the
		// fader keeps drawing at full opacity.
		GUI.color = new Color(1f, 1f, 1f, 0f);
		Wait(0.1f);
		Assert.Equal(1f, GUI.color.a);
		// Although the fader keeps drawing, the target must be told exactly once.
		Assert.Single(Logs, l => l == "fade finished");
	}

	[Fact]
	public void ChangingTheBannerBeforeTheAdsHaveLoadedKeepsItHidden()
	{
		// The scene is activated without Start, so the ads have not loaded when the banner is
		// changed.
		Engine.Activate(Scene.Build());
		ADCP.instance.ChangeBanner();
		Assert.False(ADCP.instance.IsBannerShown());
	}

	[Fact]
	public void AMessageShowsThenNotifiesItsTarget()
	{
		Start();
		MessageBH.Instance.SetAndShow("Hello", Any("Fxdemo"), "AfterFade");
		Wait(0.8f);
		Assert.Equal("Hello", Text("MessageLabel"));
		Assert.Equal(1f, Any("Message").transform.localScale.y);
		Wait(1f);
		Assert.Contains("fade finished", Logs);
		Assert.Equal(0f, Any("Message").transform.localScale.y);
	}

	[Fact]
	public void AdcpShowsAndHidesABannerAndAnInterstitialsCloseReachesTheCaller()
	{
		Start();
		ADCP adcp = ADCP.instance;
		Assert.True(adcp.HasBanner());
		adcp.ToggleBanner();
		Assert.True(adcp.IsBannerShown());
		Assert.Contains("[admob] banner shown at the bottom", Logs);
		adcp.ToggleBannerPosition(AdPosition.Top);
		Assert.Contains("[admob] banner shown at the top", Logs);
		adcp.ToggleBanner();
		Assert.Contains("[admob] banner hidden", Logs);

		// With the transition ad switched on, the target is not called at 0.5 seconds while the
		// interstitial shows, and is called only after the ad has closed.
		TFGod.instance.SetTransitionAd(true);
		TFGod.instance.TransitionTo("Loading", Any("Fxdemo"), 0f, "AfterFade");
		Wait(0.5f);
		Assert.Contains(Logs, l => l.StartsWith("[admob] showing interstitial ad"));
		Assert.DoesNotContain("fade finished", Logs);
		Wait(2f);
		Assert.Contains("fade finished", Logs);
	}

	[Fact]
	public void AdManagerLoadsTheSquareAdWhoseClickOpensItsLink()
	{
		Start();
		Assert.True(Get<UITexture>("SquareImage").enabled);
		Assert.NotNull(Get<UITexture>("SquareImage").mainTexture);
		Assert.True(AdManagerBH.HasInterstitialAd());
		Click("SquareAD");
		Assert.Equal(ADCP.GetSquareURL(), Application.lastOpenedURL);
		Assert.Equal("square_idle", Get<UISprite>("SquareAD").spriteName);
	}

	[Fact]
	public void AdManagerLoadsNothingWhenAdsAreSwitchedOff()
	{
		// Ads are switched off in PlayerPrefs before Start, so the boot reads this value.
		PlayerPrefs.SetInt("AdStatus", 1);
		Start();
		Wait(1f);
		Assert.False(Get<UITexture>("SquareImage").enabled);
		Assert.Null(Get<UITexture>("SquareImage").mainTexture);
		Assert.False(CanClick("SquareAD"));
	}

	[Fact]
	public void APopUpAdAfterAStageClosesIntoTheNextLevel()
	{
		StartRun();
		ClearLevel();
		Assert.True(Y_Ads.Instance.HasAd(Y_ADType.PopUp, true));
		Any("StageCleared").SendMessage("FadeToShowAd");
		Assert.Contains(Logs, l => l.StartsWith("[yads] showing popup ad"));
		Wait(1f);
		// While the popup ad is open the level stays at 1, and it moves to 2 only after the ad
		// closes.
		Assert.Equal("1", Text("Level"));
		Wait(2f);
		Assert.Contains("[yads] popup ad closed", Logs);
		Assert.Equal("2", Text("Level"));
	}

	[Fact]
	public void TheRatingPromptShowsAtItsLimitAndItsCloseGoesOn()
	{
		// RatingCount is seeded before the run, so that clearing a level and pressing Next shows
		// the rating prompt.
		PlayerPrefs.SetInt("RatingCount", 2);
		StartRun();
		ClearLevel();
		Click("SC_Next", 1f);
		Assert.True(CanClick("Rating_Rate"));
		Click("Rating_Rate", 2f);
		Assert.Equal("https://store.localhost/app/rate", Application.lastOpenedURL);
		Assert.False(AppRating.IsLimitReached());
		Assert.Equal("2", Text("Level"));
	}

	[Fact]
	public void AnUnpaidPurchaseLeavesTheHintsAndAPaidOneAddsThem()
	{
		StartRun();
		// TutorialSet is read here as the hint count: 0 before buying, 5 after a paid purchase,
		// shown as "x 5".
		PlayerPrefs.SetInt("TutorialSet", 0);
		Click("HUD_Hint", 0.6f);
		Click("Hint_More");
		Click("Shop_Buy", 2f);
		Assert.Equal(0, PlayerPrefs.GetInt("TutorialSet"));
		Assert.Contains("[AppStore] hints_pack: not paid", Logs);
		Assert.True(CanClick("Shop_Buy"));

		// Only after the product is marked paid does the second Buy add hints and consume the
		// product.
		StoreBilling.AppStore.MarkPaid("hints_pack");
		Click("Shop_Buy");
		Assert.Equal(5, PlayerPrefs.GetInt("TutorialSet"));
		Assert.Equal("x 5", Text("HintCount"));
		Assert.Contains("[AppStore] consume hints_pack", Logs);
		Assert.True(CanClick("Hint_YES"));
	}

	[Fact]
	public void AVideoGivesAHintWithoutSpendingOne()
	{
		StartRun();
		PlayerPrefs.SetInt("TutorialSet", 0);
		Click("HUD_Hint", 0.6f);
		Click("Hint_More");
		Click("Shop_Video", 3f);
		Assert.Contains("[yads] fullscreen ad closed", Logs);
		Assert.True(CanClick("Hint_Stop"));
		// The hint is given through Hint_Stop while the stored count stays at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("TutorialSet"));
	}
}
