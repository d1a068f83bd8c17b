/*
 * Plays the game as a player would, using the SceneTest helpers. Each test starts the scene and
 * clicks named objects, letting engine time pass through Wait or each click's wait. It then checks
 * labels, sprite names, audio sources, PlayerPrefs and static flags such as PanelBH.b_Touchable.
 * Panels are picked through PanelsOf, which reads the generated board, so a test chooses a panel
 * by its value rather than by its place. The tests treat 4 as a bomb, 1 as empty, and 2 and 3 as
 * scoring.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	[Fact]
	public void StoryDialogTypesFinishesAndClosesIntoTheGame()
	{
		ToTitle();
		Click("Title_Start", 1.3f);
		string full = "There's something really important";
		// Text("Line1") is the expected prefix here, so the label must be the start of the
		// sentence; with the next check this shows the line is still being typed 1.3 s after
		// Title_Start.
		Assert.StartsWith(Text("Line1"), full);
		Assert.NotEqual(full, Text("Line1"));

		// One click on the dialog completes the typing of every line at once; the later clicks
		// move through the story until the game object is active.
		Click("Dialog", 0.1f);
		Assert.Equal(full, Text("Line1"));
		Assert.Equal("searching these skies for ages now...", Text("Line3"));
		Click("Dialog", 0.1f);
		Assert.Equal("girl_neutral", Get<UISprite>("Face").spriteName);
		Click("Dialog", 0.1f);
		Click("Dialog", 2f);
		Assert.True(Any("Game").activeSelf);
		Assert.Equal("girl_huh", Get<UISprite>("Face").spriteName);
	}

	[Fact]
	public void ALevelStartsWithItsBoardAndBecomesTouchable()
	{
		StartRun();
		Assert.Equal("1", Text("Level"));
		// Values 1 to 4 together name all 25 panels, so every cell of the 5 by 5 board holds one
		// of them; the 4 bombs match level 1 in LevelGenerationTests.
		Assert.Equal(25, PanelsOf(1, 2, 3, 4).Count);
		Assert.Equal(4, PanelsOf(4).Count);
		Assert.Equal(1f, Get<UIPanel>("Panels").alpha);
		Assert.True(CanClick("Pnl_F0C0"));
		// Two seconds after the board becomes touchable, the seconds label reads "02",
		// zero-padded.
		Wait(2.2f);
		Assert.Equal("02", Text("TimerSec"));
	}

	[Fact]
	public void UncoveringATwoOrThreeScoresAndCountsTheCrystal()
	{
		StartRun();
		// Prefers a 3 and falls back to a 2; First throws if the board has neither.
		string panel = PanelsOf(3).FirstOrDefault() ?? PanelsOf(2).First();
		int num = Get<PanelBH>(panel).GetNum();
		Click(panel, 0.1f);
		Assert.True(Get<PanelBH>(panel).IsUncovered());
		Assert.NotNull(Any(panel).transform.Find("Explosion"));
		// The score is the panel's value times 100, so a 3 reads "300".
		Assert.Equal((num * 100).ToString(), Text("Score"));
		Assert.StartsWith("1/", Text(num == 2 ? "Cr2" : "Cr3"));
		Assert.NotNull(Any(panel).transform.Find("Crystal23(Clone)"));

		// A second click on the uncovered panel adds nothing to the score, and after 0.6 s its
		// explosion object is gone.
		Click(panel, 0.6f);
		Assert.Equal((num * 100).ToString(), Text("Score"));
		Assert.Null(Any(panel).transform.Find("Explosion"));
	}

	[Fact]
	public void TheRouletteTestSpinsBothRoulettes()
	{
		StartRun();
		// BTN_Start is sent as a message rather than clicked, so both roulettes spin without the
		// hint prompt; each total must lie from 40 to 59 inclusive.
		Any("HintPanel").SendMessage("BTN_Start");
		Assert.InRange(Get<HintRoulette>("RouletteROW").total, 40, 59);
		Assert.InRange(Get<HintRoulette>("RouletteCOL").total, 40, 59);
	}

	[Fact]
	public void ABombEndsTheRunAndReturnsToTheTitle()
	{
		StartRun();
		Click(PanelsOf(4).First(), 0.5f);
		// Half a second after a bomb, panels can't be touched and a hidden 2 or 3 shows its
		// number; the later 3.5 s wait brings back the title with the panel layer at alpha 0.
		Assert.False(PanelBH.b_Touchable);
		Assert.True(Get<PanelBH>(PanelsOf(2, 3).First()).txt_Num.enabled);
		Wait(3.5f);
		Assert.False(Any("Game").activeSelf);
		Assert.True(CanClick("Title_Start"));
		Assert.Equal(0f, Get<UIPanel>("Panels").alpha);
	}

	[Fact]
	public void ClearingALevelShowsTheSummaryAndNextStartsTheNext()
	{
		StartRun();
		ClearLevel();
		Assert.True(Get<UILabel>("SC_Score").enabled);
		Assert.Equal(Text("Score"), Text("SC_Score"));
		Assert.Equal(PanelsOf(2, 3).Count.ToString(), Text("SC_Panels"));
		// ClearLevel already scored each 2 and 3 at 100 per point, and the bonus repeats that sum,
		// so the summary doubles it: three 2s and two 3s give a bonus of 1200 and an SC_Score of
		// 2400.
		int bonus = PanelsOf(2, 3).Sum(p => Get<PanelBH>(p).GetNum() * 100);
		Assert.True(Get<UILabel>("SC_Bonus").enabled);
		Assert.Equal(bonus.ToString(), Text("SC_Bonus"));
		Assert.Equal((2 * bonus).ToString(), Text("SC_Score"));
		Assert.Contains(AnalyticsService.Tracker.Events, e => e.StartsWith("LevelComplete | LVL 1 "));
		Assert.True(CanClick("SC_Next"));

		Next();
		Assert.Equal("2", Text("Level"));
		Assert.Equal("gate_2", Get<UISprite>("Gate").spriteName);
		Assert.True(PanelBH.b_Touchable);
	}

	[Fact]
	public void AStageClearedAfterTheRunPassesAMinuteShowsItsOwnTime()
	{
		StartRun();
		// The 50 s wait pushes the run's clock past a minute, while level 2 is cleared within
		// about 20 s of its start; a minutes part of 00 with seconds in the teens shows SC_Time
		// counts only this stage.
		Wait(50f);
		ClearLevel();
		Next();
		Wait(15f);
		ClearLevel();
		Assert.StartsWith("00' 1", Text("SC_Time"));
	}

	[Fact]
	public void TheTitleMusicPlaysAtFullVolumeAfterARun()
	{
		StartRun();
		// The bomb click's 4 s wait covers the end of the run; the title music must then be
		// playing at volume 1.
		Click(PanelsOf(4).First(), 4f);
		Assert.True(Get<AudioSource>("Title").isPlaying);
		Assert.Equal(1f, Get<AudioSource>("Title").volume);
	}

	[Fact]
	public void UncoveringAnEmptyPanelLosesThePerfectBonus()
	{
		StartRun();
		// Uncovering one empty panel before clearing adds it to SC_Panels and removes the bonus,
		// so the summary score equals the plain score.
		Click(PanelsOf(1).First(), 0.1f);
		ClearLevel();
		Assert.False(Get<UILabel>("SC_Bonus").enabled);
		Assert.Equal((PanelsOf(2, 3).Count + 1).ToString(), Text("SC_Panels"));
		Assert.Equal(Text("Score"), Text("SC_Score"));
	}

	[Fact]
	public void TheTenthLevelLeadsToTheEndingAndBackToTheTitle()
	{
		StartRun();
		// Next is used only between levels; after level 10 the summary's SC_Next leads into the
		// ending instead.
		for (int level = 1; level <= 10; level++)
		{
			Assert.Equal(level.ToString(), Text("Level"));
			ClearLevel();
			if (level < 10) Next();
		}
		Click("SC_Next", 1f);
		if (GameObject.Find("RatingWindow") != null) Click("Rating_Later");
		// Clicks through the ending dialogs until the thanks label shows and SC_Next can be
		// clicked again.
		PassDialogs(() => Get<UILabel>("End_Thanks").enabled && CanClick("SC_Next"));
		Assert.Equal(Text("Score"), Text("End_Score"));
		Assert.Contains(AnalyticsService.Tracker.Events, e => e.StartsWith("GameClear"));

		Click("SC_Next", 1f);
		if (GameObject.Find("RatingWindow") != null) Click("Rating_Later");
		Wait(4f);
		Assert.False(Any("Game").activeSelf);
		Assert.True(CanClick("Title_Start"));
	}

	[Fact]
	public void MarkingModeStrikesPanelsInsteadOfUncoveringThem()
	{
		StartRun();
		string panel = PanelsOf(4).First();
		// HUD_Mark switches between strike and uncover modes, and ModeDesc names the current one.
		Click("HUD_Mark");
		Assert.True(GameModeMGR.IsMarking());
		Assert.Equal("Strike Mode", Text("ModeDesc"));
		Click(panel);
		Assert.False(Get<PanelBH>(panel).IsUncovered());
		Assert.True(Get<PanelBH>(panel).spr_Mark.enabled);
		// In strike mode each click on a panel toggles its mark and never uncovers it.
		Click(panel);
		Assert.False(Get<PanelBH>(panel).spr_Mark.enabled);

		Click("HUD_Mark");
		Assert.Equal("Uncover Mode", Text("ModeDesc"));
		Click(PanelsOf(1).First());
		Assert.True(Get<PanelBH>(PanelsOf(1).First()).IsUncovered());
	}

	[Fact]
	public void AHintSpinsAndRevealsARowAndAColumnForOneHint()
	{
		StartRun();
		// TutorialSet is set to 2 before the hint, so the 1 seen after Hint_YES must come from the
		// hint flow.
		PlayerPrefs.SetInt("TutorialSet", 2);
		Click("HUD_Hint", 0.6f);
		Assert.Equal("x 2", Text("HintCount"));
		Assert.False(PanelBH.b_Touchable);
		Click("Hint_YES", 1f);
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialSet"));
		Assert.True(CanClick("Hint_Stop"));
		// Ten seconds without clicking Hint_Stop lets both roulettes stop on their own, after
		// which Hint_Stop is no longer clickable.
		Wait(10f);

		HintRoulette row = Get<HintRoulette>("RouletteROW"), col = Get<HintRoulette>("RouletteCOL");
		// For every active panel, its number is shown exactly when its row matches the row
		// roulette's currentNum or its column matches the column roulette's.
		foreach (PanelBH p in Engine.Objects().Select(go => go.GetComponent<PanelBH>()).Where(p => p != null && p.gameObject.activeInHierarchy))
			Assert.Equal(p.GetRow() == row.currentNum || p.GetCol() == col.currentNum, p.txt_Num.enabled);
		Assert.True(PanelBH.b_Touchable);
		Assert.False(CanClick("Hint_Stop"));
	}

	[Fact]
	public void PauseStopsTheTimerContinueResumesAndTitleEndsTheRun()
	{
		StartRun();
		Click("HUD_Pause", 1f);
		Assert.True(CanClick("Pause_Continue"));
		Assert.False(PanelBH.b_Touchable);
		// Pausing halves the music to 0.5, and the seconds label stays frozen until Continue.
		Assert.Equal(0.5f, Get<AudioSource>("BGM").volume);
		string sec = Text("TimerSec");
		Wait(2f);
		Assert.Equal(sec, Text("TimerSec"));

		Click("Pause_Continue", 1f);
		Assert.True(PanelBH.b_Touchable);
		Assert.False(Any("PauseButtons").activeSelf);
		Wait(2f);
		Assert.NotEqual(sec, Text("TimerSec"));

		Click("HUD_Pause", 1f);
		Click("Pause_Title", 1.5f);
		Assert.False(Any("Game").activeSelf);
		Assert.True(CanClick("Title_Start"));
		// Leaving through Pause_Title resets the timer's seconds to "00".
		Assert.Equal("00", Text("TimerSec"));
	}

	[Fact]
	public void OptionsToggleMusicAndSoundAndStoreThem()
	{
		StartRun();
		Assert.True(Get<AudioSource>("BGM").isPlaying);
		Click("HUD_Pause", 1f);
		Click("Options_Main");
		Assert.Equal("musicON", Get<UISprite>("MusicIcon").spriteName);

		// MusicState stores 1 for on and 0 for off, while the later check has AudioState 1 meaning
		// sound off, so the two keys run in opposite senses.
		Click("Options_Music");
		Assert.Equal(0, PlayerPrefs.GetInt("MusicState"));
		Assert.Equal("musicOFF", Get<UISprite>("MusicIcon").spriteName);
		Assert.False(Get<AudioSource>("BGM").isPlaying);
		Click("Options_Music");
		Assert.Equal(1, PlayerPrefs.GetInt("MusicState"));
		Assert.True(Get<AudioSource>("BGM").isPlaying);

		Click("Options_Sound");
		Assert.Equal(1, PlayerPrefs.GetInt("AudioState"));
		Assert.Equal("soundOFF", Get<UISprite>("SoundIcon").spriteName);
		Assert.True(AudioStore.b_Mute);
	}

	[Fact]
	public void ALaunchWithSoundStoredOffPlaysNoSoundOnAClick()
	{
		// Stored before Start so the launch reads it; after the click no object named with the
		// "SFX " prefix may exist.
		PlayerPrefs.SetInt("AudioState", 1);
		Start();
		Click("Intro_YES", 0.05f);
		Assert.DoesNotContain(Engine.Objects(), go => go.name.StartsWith("SFX "));
	}
}
