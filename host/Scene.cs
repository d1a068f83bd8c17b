/*
 * Builds the whole scene in code and returns its root switched off, so every reference between
 * components is filled before any of them runs. Helpers make named objects at local positions
 * (Obj), child labels (Label), sprites on an existing object (Sprite), Resources clips (Clip) and
 * buttons with their message (Button). Build sets up the boot services, the inactive templates and
 * the UI root with its screens, then the game screen. It ends by giving PlatformSetup the
 * LordPanel object. Object names matter to the console, since click finds objects by name and Show
 * prints them.
 */
using UnityEngine;

/// <summary>
/// The game's one scene, built in code as its scene file would hold it: objects named, components
/// added and the fields the inspector sets filled, under an inactive root. Art and sound are blank
/// placeholders.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Parents before positioning, so the position is local to the parent, and sets the active flag
	/// last; an object made active still counts as inactive while any ancestor, such as the root,
	/// is off.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, bool active = true, float x = 0f, float y = 0f)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The label sits on its own child object, named by name, so its object is not the one passed
	/// in; enabled false hides the label while its text stays set.
	/// </summary>
	static UILabel Label(GameObject parent, string name, string text, bool enabled = true)
	{
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		label.enabled = enabled;
		return label;
	}

	/// <summary>
	/// Unlike Label, this adds the sprite to the object given rather than to a new child.
	/// </summary>
	static UISprite Sprite(GameObject go, string spriteName, bool enabled = true)
	{
		UISprite sprite = go.AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		sprite.enabled = enabled;
		return sprite;
	}

	/// <summary>
	/// Resources.Load returns null when nothing is found at SFX/name, and the as cast also yields
	/// null for an asset that is not an AudioClip.
	/// </summary>
	static AudioClip Clip(string name) { return Resources.Load("SFX/" + name) as AudioClip; }

	/// <summary>A button: box collider, background sprite, label, and the message it sends.</summary>
	static ButtonBH Button(GameObject parent, string name, string text, GameObject target, string function, bool holded = false, float y = 0f)
	{
		GameObject go = Obj(name, parent, true, 0f, y);
		go.AddComponent<BoxCollider>();
		ButtonBH button = go.AddComponent<ButtonBH>();
		button.m_Box = go.GetComponent<BoxCollider>();
		button.UI_BG = Sprite(go, "button_idle");
		button.UI_Label = Label(go, name + "_Label", text);
		button.f_SizeX = 200f;
		button.f_SizeY = 60f;
		button.go_target = target;
		button.functionName = function;
		button.b_Holded = holded;
		button.str_SectionSound = "TITLE";
		button.str_SoundToPlay = "BTNclick";
		return button;
	}

	public static GameObject Build()
	{
		// Built inactive so no component on any descendant runs before every field below is set.
		GameObject root = Obj("Scene", null, false);

		// ---- Boot: platform setups and services
		GameObject boot = Obj("Boot", root);
		boot.AddComponent<CYRETIX_Parent>();
		PlatformSetup platform = boot.AddComponent<PlatformSetup>();
		boot.AddComponent<AdSetup>();
		boot.AddComponent<AnalyticsSetup>();
		AppRatingSetup ratingSetup = boot.AddComponent<AppRatingSetup>();
		// Read by AppRating.BTN_Rate, which opens this address when Rate is clicked.
		ratingSetup.Android_URL = "https://store.localhost/app/rate";

		GameObject adcpGO = Obj("ADCP", boot);
		ADCP adcp = adcpGO.AddComponent<ADCP>();
		adcp.BannerPosition = CYRETIX.AdPosition.Bottom;
		adcpGO.AddComponent<Ad_Admob>().enabled = false;
		adcpGO.AddComponent<Ad_Vungle>().enabled = false;
		// The ad components under ADCP, and ADCP itself, are all left disabled here.
		adcp.enabled = false;

		AdManagerBH adManager = Obj("AdManager", boot).AddComponent<AdManagerBH>();
		adManager.b_Wait4ADCP = true;
		adManager.b_NeedSquare = true;
		adManager.b_AutoShowSquare = true;
		adManager.b_NeedInterstitial = true;

		Obj("Y_Ads", boot).AddComponent<Y_Ads>();
		GameObject iap = Obj("Y_IAP", boot);
		iap.AddComponent<Y_IAP>();
		iap.AddComponent<Y_IAP_UMListener>();

		GameObject transition = Obj("Transition", boot);
		transition.AddComponent<TransitionManager>();
		GameObject loading = Obj("LoadingPanel", transition);
		loading.AddComponent<UIPanel>();
		Label(loading, "Label", "Loading");
		loading.AddComponent<LoadingPanelBH>();

		Obj("DebugItem", boot).AddComponent<DebugItem>();

		// ---- Prefabs, under an inactive holder
		GameObject prefabs = Obj("Prefabs", root, false);

		GameObject panel = Obj("Panel", prefabs);
		panel.AddComponent<BoxCollider>();
		PanelBH panelBH = panel.AddComponent<PanelBH>();
		panelBH.spr_Panel = Sprite(panel, "panel_covered");
		// Empty and disabled at the start; Show lists any Num label under its parent's name.
		panelBH.txt_Num = Label(panel, "Num", string.Empty, false);
		panelBH.spr_Mark = Sprite(Obj("Mark", panel), "panel_mark", false);

		GameObject explosion = Obj("Explosion", prefabs);
		explosion.AddComponent<ExplosionBH>().UI_Main = Sprite(explosion, "expl0", false);

		GameObject crystal = Obj("Crystal23", prefabs);
		crystal.AddComponent<ParticleSystem>();
		crystal.AddComponent<ParticleAD>();

		// ---- UI root: camera, touch, music, screens
		GameObject ui = Obj("UI Root", root);
		UICamera uicam = ui.AddComponent<UICamera>();
		Camera camera = ui.AddComponent<Camera>();
		ui.AddComponent<PlatformCamera>();
		TFGod tfgod = ui.AddComponent<TFGod>();
		tfgod.uicam = uicam;
		AudioSource bgm = Obj("BGM", ui).AddComponent<AudioSource>();
		bgm.loop = true;
		tfgod.mainBGM = bgm;
		MouseController mouse = ui.AddComponent<MouseController>();
		mouse.m_Camera = camera;
		mouse.UI_Mouse = Sprite(Obj("Cursor", ui), "mouse_cursor");

		// Starts inactive; GameController.FadeToGameOver switches it on with Toggle(true) before
		// calling FadeTo.
		FaderBH fader = Obj("Fader", ui, false).AddComponent<FaderBH>();
		// The same texture is handed to the music prompt's own fader below.
		fader.t2d_Fade = Resources.Load<Texture2D>("fade");

		// Story dialog
		GameObject dialogGO = Obj("Dialog", ui, true, 0f, -500f);
		// Disabled at the start and given to DialogBH as m_Box.
		dialogGO.AddComponent<BoxCollider>().enabled = false;
		DialogBH dialog = dialogGO.AddComponent<DialogBH>();
		dialog.m_Box = dialogGO.GetComponent<BoxCollider>();
		dialog.go_BG = Obj("DialogBG", dialogGO);
		Sprite(dialog.go_BG, "dialog_bg");
		dialog.UI_Face = Sprite(Obj("Face", dialogGO), "help_innerwin");
		dialog.a_Click = Clip("dialog_next");
		dialog.a_Exit = Clip("dialog_close");
		// Three line labels, each carrying an SDLine that points back at the dialog through
		// m_spcbh.
		dialog.l_Lines = new SDLine[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject line = Label(dialogGO, "Line" + (i + 1), string.Empty).gameObject;
			dialog.l_Lines[i] = line.AddComponent<SDLine>();
			dialog.l_Lines[i].m_spcbh = dialog;
		}

		// Music prompt
		GameObject introGO = Obj("Intro", ui, false);
		IntroBH intro = introGO.AddComponent<IntroBH>();
		// The prompt's own cover: it goes with the prompt when the title switches the prompt off.
		intro.m_Fader = Obj("IntroFader", introGO, false).AddComponent<FaderBH>();
		intro.m_Fader.t2d_Fade = fader.t2d_Fade;
		intro.UI_Label = Label(introGO, "IntroLabel", "Play with music?");
		intro.a_Click = Clip("intro_yes");
		// Both answers are sent to the prompt's own object, which holds IntroBH.
		Button(introGO, "Intro_YES", "YES", introGO, "YESClicked", false, -100f);
		Button(introGO, "Intro_NO", "NO", introGO, "NOClicked", false, -180f);

		// Title
		GameObject titleGO = Obj("Title", ui, false);
		TitleBH title = titleGO.AddComponent<TitleBH>();
		AudioSource titleMusic = titleGO.AddComponent<AudioSource>();
		titleMusic.clip = Resources.Load("Music/title") as AudioClip;
		titleMusic.loop = true;
		title.m_MC = titleGO.AddComponent<MusicController>();
		// Title and prompt refer to each other; the title also reaches the dialog, fader and help
		// through the fields set below.
		intro.m_Title = title;
		title.m_Intro = intro;
		title.m_Fader = fader;
		title.m_Dialog = dialog;
		title.a_StartClick = Clip("title_start");
		title.a_Exit = Clip("title_exit");
		title.go_Title = Obj("TitleLogo", titleGO, true, 0f, 150f);
		Sprite(title.go_Title, "title_logo");
		iPad_Edition ipad = title.go_Title.AddComponent<iPad_Edition>();
		ipad.v3Pos = new Vector3(0f, 20f, 0f);
		ipad.v3Size = Vector3.one;
		title.go_Title.AddComponent<IOSResizer>();
		title.go_Buttons = Obj("TitleButtons", titleGO, true, 0f, -100f);
		title.go_Buttons.AddComponent<IOSMover>();
		// Only the Start button is kept in a field; Help is reached only through its message.
		title.BTN_Start = Button(title.go_Buttons, "Title_Start", "START", titleGO, "StartClicked");
		Button(title.go_Buttons, "Title_Help", "HELP", titleGO, "HelpClicked", false, -80f);
		GameObject clouds = Obj("Clouds", titleGO);
		clouds.AddComponent<UITexture>();
		MovingClouds moving = clouds.AddComponent<MovingClouds>();
		moving.f_Amount = 0.002f;
		moving.f_limit = 1f;
		LowCloudManager low = Obj("LowClouds", titleGO).AddComponent<LowCloudManager>();
		low.c1 = Obj("LowCloud1", low.gameObject).AddComponent<UITexture>();
		low.c2 = Obj("LowCloud2", low.gameObject).AddComponent<UITexture>();
		low.c3 = Obj("LowCloud3", low.gameObject).AddComponent<UITexture>();
		low.c4 = Obj("LowCloud4", low.gameObject).AddComponent<UITexture>();
		low.c5 = Obj("LowCloud5", low.gameObject).AddComponent<UITexture>();
		LoadingLabelBH pressStart = Label(titleGO, "PressStart", "Press START").gameObject.AddComponent<LoadingLabelBH>();
		pressStart.str_InitText = "Press START";

		// Help, three tabs
		GameObject helpGO = Obj("Help", ui, false, 1000f, 0f);
		HelpBH help = helpGO.AddComponent<HelpBH>();
		title.m_Help = help;
		help.a_Click = Clip("help_tab");
		help.UI_N1 = Obj("HelpPage1", helpGO).AddComponent<UIPanel>();
		// Only the first page starts active; the other two are inactive children.
		help.UI_N2 = Obj("HelpPage2", helpGO, false).AddComponent<UIPanel>();
		help.UI_N3 = Obj("HelpPage3", helpGO, false).AddComponent<UIPanel>();
		Label(help.UI_N1.gameObject, "HelpText1", "Uncover every 2 and 3 on the board.");
		Label(help.UI_N2.gameObject, "HelpText2", "The sliders give each row's and column's sum and bombs.");
		Label(help.UI_N3.gameObject, "HelpText3", "A bomb ends the run. Clear ten levels.");
		// These three tabs are the only buttons in the scene built with holded true.
		help.BTN1 = Button(helpGO, "Help_Tab1", "BASICS", helpGO, "B1", true);
		help.BTN2 = Button(helpGO, "Help_Tab2", "SLIDERS", helpGO, "B2", true);
		help.BTN3 = Button(helpGO, "Help_Tab3", "BOMBS", helpGO, "B3", true);
		Button(helpGO, "Help_Exit", "BACK", helpGO, "BEXIT", false, -200f);

		// How to play (the first launch's tutorial)
		GameObject htpGO = Obj("HTP", ui, true, 0f, 1500f);
		HTP htp = htpGO.AddComponent<HTP>();
		htp.go_Intro = introGO;
		htp.BG = Sprite(htpGO, "htp_bg");
		htp.PNL1 = Obj("HTPPage1", htpGO).AddComponent<UIPanel>();
		htp.PNL2 = Obj("HTPPage2", htpGO, false).AddComponent<UIPanel>();
		htp.PNL3 = Obj("HTPPage3", htpGO, false).AddComponent<UIPanel>();
		Label(htp.PNL1.gameObject, "HTPText1", "Click panels to uncover them. Find every 2 and 3.");
		Label(htp.PNL2.gameObject, "HTPText2", "Hints reveal a row and a column.");
		Label(htp.PNL3.gameObject, "HTPText3", "Strike mode marks panels you think are bombs.");
		// HTP takes each tab's background sprite (UI_BG), not the button component.
		htp.BTN1 = Button(htpGO, "HTP_Basics", "BASICS", htpGO, "BTN_Basics").UI_BG;
		htp.BTN2 = Button(htpGO, "HTP_Snitch", "HINTS", htpGO, "BTN_Snitch").UI_BG;
		htp.BTN3 = Button(htpGO, "HTP_Mode", "MODES", htpGO, "BTN_Mode").UI_BG;
		Button(htpGO, "HTP_Close", "CLOSE", htpGO, "BTN_Close", false, -200f);

		// Square ad with its "more games" link
		GameObject square = Obj("SquareAD", ui, true, 300f, -200f);
		// The collider and image texture start disabled. The SpriteBTN on this object names
		// square_idle and square_press and sends AdClicked back to the same object.
		square.tag = "squareAD";
		square.AddComponent<BoxCollider>().enabled = false;
		Sprite(square, "square_idle");
		SquareAdBH squareAd = square.AddComponent<SquareAdBH>();
		squareAd.UI_Image = Obj("SquareImage", square).AddComponent<UITexture>();
		squareAd.UI_Image.enabled = false;
		square.AddComponent<MoreGamesBTN>();
		SpriteBTN squareBTN = square.AddComponent<SpriteBTN>();
		squareBTN.spriteNames = new string[] { "square_idle", "square_press" };
		squareBTN.go_Target = square;
		squareBTN.functionName = "AdClicked";

		// Rating prompt
		GameObject ratingGO = Obj("AppRating", ui);
		AppRating rating = ratingGO.AddComponent<AppRating>();
		rating.m_Setup = ratingSetup;
		// AppRating.Awake hides this window; AppRating.Toggle shows it later and switches touch
		// along with it.
		rating.go_Window = Obj("RatingWindow", ratingGO);
		Label(rating.go_Window, "RatingText", "Enjoying the game? Rate it!");
		// Rate and Later send BTN_Rate and BTN_Later to the AppRating object; Rate sets RatingDone
		// and Later resets RatingCount.
		Button(rating.go_Window, "Rating_Rate", "RATE", ratingGO, "BTN_Rate");
		Button(rating.go_Window, "Rating_Later", "LATER", ratingGO, "BTN_Later", false, -80f);

		// Message pop-up
		GameObject messageGO = Obj("Message", ui);
		// A y scale of 0 flattens the pop-up to zero height at the start.
		messageGO.transform.localScale = new Vector3(1f, 0f, 1f);
		MessageBH message = messageGO.AddComponent<MessageBH>();
		message.UI_Panel = messageGO.AddComponent<UIPanel>();
		message.UI_Label = Label(messageGO, "MessageLabel", string.Empty);

		// Texture to text, and the effects' demo receiver
		Texture2D sample = new Texture2D(8, 8);
		for (int i = 0; i < 8; i++) sample.SetPixel(i, i, Color.black);
		Obj("IMGxSTR", ui).AddComponent<IMGxSTR>().tt = sample;
		Obj("Fxdemo", ui).AddComponent<Fxdemo>();

		// ---- The game
		GameObject gameGO = Obj("Game", ui, false);
		GameController gc = gameGO.AddComponent<GameController>();
		gameGO.AddComponent<GameTest>();
		// Title and controller refer to each other; GameController.AfterGameOverFade moves the
		// title back to y 0 before calling its StartTitle.
		title.m_GC = gc;
		gc.m_Title = title;
		gc.m_Dialog = dialog;
		gc.m_Fader = fader;

		GateBH gate = Obj("Gate", gameGO, true, 0f, 300f).AddComponent<GateBH>();
		// Starts on gate_1; GateBH.SetLevel renames the sprite to gate_ plus the level for each
		// level.
		gate.UI_Gate = Sprite(gate.gameObject, "gate_1");

		// One guide, inactive at the start, is shared by both slider templates.
		GameObject guide = Obj("Guide", gameGO, false);
		Sprite(guide, "slider_guide");
		// The slider templates go under the inactive Prefabs holder, like the panel.
		GameObject sliderV = Obj("SliderV", prefabs);
		GameObject sliderH = Obj("SliderH", prefabs);
		foreach (GameObject slider in new GameObject[] { sliderV, sliderH })
		{
			SliderBH sl = slider.AddComponent<SliderBH>();
			// The vertical template gets sliderPV and the horizontal one sliderPH.
			sl.spr_Panel = Sprite(slider, slider == sliderV ? "sliderPV" : "sliderPH");
			sl.txt_Num = Label(slider, "Num", "0");
			sl.go_Guide = guide;
		}

		GameObject panelsGO = Obj("Panels", gameGO);
		PanelManager pm = panelsGO.AddComponent<PanelManager>();
		pm.m_UIPanel = panelsGO.AddComponent<UIPanel>();
		// The board starts transparent. HUDManager.OnPanelsFaded makes panels touchable and starts
		// the timer only when it is passed an alpha of 1 or more.
		pm.m_UIPanel.alpha = 0f;
		pm.go_Panel = panel;
		pm.go_SliderV = sliderV;
		pm.go_SliderH = sliderH;
		// The particle system from the inactive Crystal23 template, not a copy.
		pm.ps_GetCr23 = crystal.GetComponent<ParticleSystem>();
		gc.m_PM = pm;

		GameObject timerGO = Obj("Timer", gameGO, true, 300f, 300f);
		TimerBH timer = timerGO.AddComponent<TimerBH>();
		timer.UI_Min = Label(timerGO, "TimerMin", "00");
		timer.UI_Sec = Label(timerGO, "TimerSec", "00");
		gc.m_Timer = timer;

		CrystalMGR crystals = Obj("Crystals", gameGO, true, -300f, 300f).AddComponent<CrystalMGR>();
		crystals.lbl_Cr2 = Label(crystals.gameObject, "Cr2", "0/0");
		// Both show 0/0 until CrystalMGR.Setup writes found over count, for example 1/4 after one
		// CR2 panel out of four is found.
		crystals.lbl_Cr3 = Label(crystals.gameObject, "Cr3", "0/0");

		GameObject modeGO = Obj("GameMode", gameGO, true, 300f, -300f);
		GameModeMGR mode = modeGO.AddComponent<GameModeMGR>();
		mode.lbl_desc = Label(modeGO, "ModeDesc", "Uncover Mode");
		mode.ui_icon = Sprite(Obj("ModeIcon", modeGO), "lupa");
		mode.BG = Sprite(modeGO, "mode_bg");

		GameObject hudGO = Obj("HUD", gameGO);
		HUDManager hud = hudGO.AddComponent<HUDManager>();
		hud.m_GC = gc;
		hud.m_Timer = timer;
		hud.lbl_Score = Label(hudGO, "Score", "0");
		hud.lbl_Level = Label(hudGO, "Level", "1");
		hud.go_Explosion = explosion;
		pm.m_HUD = hud;
		gc.m_HUD = hud;
		// Pause goes to the Game object (GameController.TogglePause), Hint to the HUD
		// (HUDManager.BTN_Hint) and Mode to the mode manager.
		Button(hudGO, "HUD_Pause", "PAUSE", gameGO, "TogglePause", false, 300f);
		Button(hudGO, "HUD_Hint", "HINT", hudGO, "BTN_Hint", false, 240f);
		Button(hudGO, "HUD_Mark", "MODE", modeGO, "ToggleMarkFromBTN", false, 180f);

		// Hints
		GameObject hintGO = Obj("HintPanel", gameGO);
		HintPanel hint = hintGO.AddComponent<HintPanel>();
		// The window starts inactive and holds two button groups; NO and BACK both send BTN_NO.
		hint.go_Window = Obj("HintWindow", hintGO, false);
		hint.lbl_Num = Label(hint.go_Window, "HintCount", "x 0");
		hint.go_YNbuttons = Obj("HintYN", hint.go_Window);
		Button(hint.go_YNbuttons, "Hint_YES", "USE HINT", hintGO, "BTN_YES");
		Button(hint.go_YNbuttons, "Hint_NO", "NO", hintGO, "BTN_NO", false, -80f);
		hint.go_GetHintsBTNs = Obj("HintGet", hint.go_Window);
		Button(hint.go_GetHintsBTNs, "Hint_More", "GET MORE", hintGO, "BTN_More");
		Button(hint.go_GetHintsBTNs, "Hint_Back", "BACK", hintGO, "BTN_NO", false, -80f);
		hint.go_Roulette = Obj("Roulette", hintGO);
		hint.hr_ROW = Obj("RouletteROW", hint.go_Roulette).AddComponent<HintRoulette>();
		// The row runs from y 130 to y -130 in moves of -65, four moves across five positions; the
		// column below does the same along x, from -130 to 130.
		hint.hr_ROW.v3_LimitStart = new Vector3(-180f, 130f, 0f);
		hint.hr_ROW.v3_Move = new Vector3(0f, -65f, 0f);
		hint.hr_ROW.v3_LimitEnd = new Vector3(-180f, -130f, 0f);
		hint.hr_COL = Obj("RouletteCOL", hint.go_Roulette).AddComponent<HintRoulette>();
		hint.hr_COL.v3_LimitStart = new Vector3(-130f, 180f, 0f);
		hint.hr_COL.v3_Move = new Vector3(65f, 0f, 0f);
		hint.hr_COL.v3_LimitEnd = new Vector3(130f, 180f, 0f);
		foreach (HintRoulette hr in new HintRoulette[] { hint.hr_ROW, hint.hr_COL })
		{
			Sprite(hr.gameObject, "roulette");
			hr.str_Area = "GAME";
			hr.str_SFX = "RouletteStep";
		}
		// Only the Stop button's object is kept.
		hint.go_StopBTN = Button(hintGO, "Hint_Stop", "STOP", hintGO, "BTN_StopRoulette", false, -250f).gameObject;
		RouletteTest rouletteTest = hintGO.AddComponent<RouletteTest>();
		rouletteTest.rROW = hint.hr_ROW;
		rouletteTest.rCOL = hint.hr_COL;

		GameObject shopGO = Obj("HintShop", gameGO);
		HintShop shop = shopGO.AddComponent<HintShop>();
		shop.go_Window = Obj("ShopWindow", shopGO);
		Button(shop.go_Window, "Shop_Buy", "BUY 5 HINTS", shopGO, "BTN_Buy");
		Button(shop.go_Window, "Shop_Video", "WATCH A VIDEO", shopGO, "BTN_Video", false, -80f);
		Button(shop.go_Window, "Shop_Close", "CLOSE", shopGO, "BTN_Close", false, -160f);

		// Pause and options
		GameObject pauseGO = Obj("Pause", gameGO);
		PauseScreenBH pause = pauseGO.AddComponent<PauseScreenBH>();
		pause.m_GC = gc;
		pause.m_Fader = fader;
		pause.UI_Panel = pauseGO.AddComponent<UIPanel>();
		// The pause panel starts at alpha 0, with its background disabled and its button group
		// inactive.
		pause.UI_Panel.alpha = 0f;
		pause.UI_BG = Sprite(Obj("PauseBG", pauseGO), "pause_bg", false);
		pause.a_Yes = Clip("yes");
		pause.a_No = Clip("no");
		pause.go_BTNS = Obj("PauseButtons", pauseGO, false);
		pause.BTN_continue = Button(pause.go_BTNS, "Pause_Continue", "CONTINUE", pauseGO, "ContinueClicked");
		pause.BTN_title = Button(pause.go_BTNS, "Pause_Title", "TITLE", pauseGO, "TitleClicked", false, -80f);
		gc.m_Pause = pause;
		// Options sits inside the pause screen, 200 units below it.
		GameObject optionsGO = Obj("Options", pauseGO, true, 0f, -200f);
		Options options = optionsGO.AddComponent<Options>();
		Button(optionsGO, "Options_Main", "OPTIONS", optionsGO, "BTN_Main");
		options.ui_Panel = Obj("OptionsPanel", optionsGO).AddComponent<UIPanel>();
		options.ui_Music = Sprite(Obj("MusicIcon", options.ui_Panel.gameObject), "musicON");
		options.ui_SFX = Sprite(Obj("SoundIcon", options.ui_Panel.gameObject), "soundON");
		Button(options.ui_Panel.gameObject, "Options_Music", "MUSIC", optionsGO, "BTN_Music", false, -80f);
		Button(options.ui_Panel.gameObject, "Options_Sound", "SOUND", optionsGO, "BTN_Sound", false, -160f);

		// Stage cleared and ending window
		GameObject scGO = Obj("StageCleared", gameGO, true, 0f, -600f);
		StageClearedBH sc = scGO.AddComponent<StageClearedBH>();
		sc.m_GC = gc;
		sc.UI_Window = Sprite(Obj("SCWindow", scGO), "sc_window");
		// Stage summary: the title and the level, then four captions matched by position to four
		// values (time, panels, bonus, score).
		sc.UI_SC = new UILabel[] { Label(scGO, "SC_Stage", "STAGE CLEAR"), Label(scGO, "SC_Level", "1") };
		sc.UI_Bnrs = new UILabel[] { Label(scGO, "SC_TimeText", "Time"), Label(scGO, "SC_PanelsText", "Panels"), Label(scGO, "SC_BonusText", "Perfect bonus"), Label(scGO, "SC_ScoreText", "Score") };
		// Value labels start empty, so Show leaves them out until they are filled.
		sc.UI_Nums = new UILabel[] { Label(scGO, "SC_Time", string.Empty), Label(scGO, "SC_Panels", string.Empty), Label(scGO, "SC_Bonus", string.Empty), Label(scGO, "SC_Score", string.Empty) };
		sc.F_Title = Label(scGO, "End_Title", "ALL LEVELS CLEAR");
		// Ending window: two captions matched to two values, total time and final score.
		sc.F_Bnrs = new UILabel[] { Label(scGO, "End_TimeText", "Total time"), Label(scGO, "End_ScoreText", "Final score") };
		sc.F_Nums = new UILabel[] { Label(scGO, "End_Time", string.Empty), Label(scGO, "End_Score", string.Empty) };
		sc.F_Thanks = Label(scGO, "End_Thanks", "Thanks for playing!");
		// NEXT sits 600 below the window's own origin, and the window itself starts 600 below the
		// centre.
		sc.BTN_next = Button(scGO, "SC_Next", "NEXT", scGO, "NEXTclicked", false, -600f);
		sc.go_ShareBTN = Obj("SC_Share", scGO, false);
		gc.m_SC = sc;
		hud.m_SC = sc;

		// ---- The object that holds LordPanel starts the game once the boot is done
		GameObject lordGO = Obj("LordPanel", ui, false);
		LordPanel lord = lordGO.AddComponent<LordPanel>();
		lordGO.AddComponent<LordPanelBH>();
		lord.uicam = uicam;
		// The music prompt's object is passed both as go_AudioCheck and as go_Intro.
		lord.go_AudioCheck = introGO;
		lord.go_Intro = introGO;
		lord.go_Tutorial = htpGO;
		lord.go_Title = titleGO;
		// PlatformSetup receives the LordPanel object as go_Game.
		platform.go_Game = lordGO;

		// The root is still inactive here; Main hands it to Engine.Activate.
		return root;
	}
}
