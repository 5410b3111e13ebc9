using System;
using System.IO;
using Xunit;
using UnityEngine;

// One class: the engine's and the ad plug-in's stand-ins hold shared state, so no two tests run at once.
public class GameTests {
	// Runs frames with a button held; returns what the ad plug-in wrote meanwhile.
	static string Run (MonoBehaviour game, string button, int frames) {
		var console = new StringWriter ();
		// Console.Out is replaced for the whole process and not restored; a new writer per call
		// makes the returned text cover only these frames.
		Console.SetOut (console);
		for (int i = 0; i < frames; i++) {
			Program.Frame (game, button);
		}
		return console.ToString ();
	}

	[Fact]
	public void MainStarts () {
		var game = (Main) Program.Load ("Main");
		Assert.Equal ((10, 650, 1800, 720), (game.X, game.Y, game.nX, game.nY));
		Run (game, null, 1);
		// Each Label entry is its text followed by the Rect's ToString, here " (50,300 400x50)".
		Assert.Contains ("生命值：100% (50,300 400x50)", GUI.screen);
		Assert.Contains ("分数：0 (1720,300 400x50)", GUI.screen);
		Assert.Contains ("不可以两个按键同时按！！！ (50,370 600x50)", GUI.screen);
		// DrawTexture entries start with the texture's name, which Load set to its field's name,
		// so "ImagenHp" is a Texture field of Main.
		Assert.Contains ("ImagenHp (0,1010 1920x70)", GUI.screen);
		Assert.Contains ("ImageL (10,650 80x140)", GUI.screen);
	}

	[Fact]
	public void MainRunsAndStopsAtTheEdges () {
		var game = (Main) Program.Load ("Main");
		game.cv = 2;
		// Starting from 10, three frames holding 右 end at 70: 20 per frame in this case.
		Run (game, "右", 3);
		Assert.Equal (70, game.X);
		Run (game, "左", 1);
		Run (game, null, 1);
		Assert.Contains ("ImageL (50,650 80x140)", GUI.screen);
		game.nX = 900;
		game.X = 1835;
		Run (game, "右", 1);
		Assert.Equal (1840, game.X);
		game.X = 5;
		Run (game, "左", 1);
		Assert.Equal (0, game.X);
	}

	[Fact]
	public void MainJumpsOnceAtATimeAndScoresOnceOverTheEnemy () {
		var game = (Main) Program.Load ("Main");
		Run (game, "跳", 11);
		Assert.Contains ("ImageL (10,525 80x140)", GUI.screen);
		Run (game, "跳", 9);
		Run (game, null, 1);
		Assert.Equal ((650, 0), (game.Y, game.UP));
		Run (game, "跳", 1);
		game.nX = 60;
		Run (game, null, 19);
		Assert.Equal ((100, 9, 1), (game.Hp, game.nHp, game.s));
	}

	[Fact]
	public void MainSwingsHitOnlyTheEnemyFacedAndOnceASwing () {
		var game = (Main) Program.Load ("Main");
		// A button's entry is "[text]" and it answers true only in frames where that text is held.
		Run (game, "攻击", 1);
		Assert.Contains ("ImageM (-1910,720 1920x50)", GUI.screen);
		Assert.Equal (10, game.nHp);
		Run (game, null, 9);
		Run (game, "右", 1);
		Run (game, "攻击", 10);
		Assert.Contains ("ImageM (100,720 1920x50)", GUI.screen);
		Assert.Contains (GUI.screen, entry => entry.StartsWith ("伤害！"));
		Assert.Equal ((9, 1, 0), (game.nHp, game.s, game.a));
		Run (game, null, 1);
		Assert.DoesNotContain ("ImageM (100,720 1920x50)", GUI.screen);
	}

	[Fact]
	public void MainKillRaisesTheLevel () {
		var game = (Main) Program.Load ("Main");
		game.Aspace = true;
		game.nHp = 1;
		Run (game, "攻击", 1);
		Assert.Equal ((2, 10, 110), (game.cv, game.nHp, game.Hp));
	}

	[Fact]
	public void MainEnemyChasesAndThrowsThePlayer () {
		var game = (Main) Program.Load ("Main");
		game.cv = 2;
		Run (game, null, 1);
		Assert.Equal (1774, game.nX);
		game.nX = 100;
		Run (game, null, 1);
		Assert.Equal ((90, 1840), (game.Hp, game.X));
		game.X = 500;
		game.nX = 380;
		Run (game, null, 1);
		Assert.Equal ((406, true), (game.nX, game.nAspace));
		Run (game, null, 1);
		Assert.Equal ((80, 0), (game.Hp, game.X));
	}

	[Fact]
	public void MainGameOverKeepsTheBestScore () {
		// The stored best lives in a static dictionary shared by all tests, so it is reset to 0
		// before relying on it.
		PlayerPrefs.SetInt ("_S", 0);
		var game = (Main) Program.Load ("Main");
		game.s = 3;
		game.Hp = 0;
		Run (game, null, 1);
		// Whole-list equality: the game-over frame shows these three entries and nothing else.
		Assert.Equal (new[] { "新纪录! (830,370 400x500)", "最高分：3 (770,680 600x500)", "[再来一次]" }, GUI.screen);
		Assert.Equal (3, PlayerPrefs.GetInt ("_S"));
		// Holding the text of the on-screen button presses it, since Button compares its text with
		// GUI.held.
		Run (game, "再来一次", 1);
		Assert.Equal ((100, false), (game.Hp, game.si));
		game.s = 2;
		game.Hp = 0;
		Run (game, null, 1);
		Assert.Equal (new[] { "垃圾！ (830,370 400x500)", "当前分：2 (770,520 600x500)", "最高分：3 (770,680 600x500)", "[再来一次]" }, GUI.screen);
		Assert.Equal (3, PlayerPrefs.GetInt ("_S"));
	}

	[Fact]
	public void MainShowsTheBannerAndOneInterstitialAGameOver () {
		var game = (Main) Program.Load ("Main");
		// Two frames give one banner line: the stub prints only while no banner is up since the
		// last initAdmob.
		Assert.Equal ("admob: banner defaultBanner shown at TOP_CENTER\n", Run (game, null, 2));
		game.Hp = 0;
		// Three game-over frames give one interstitial, because showing clears the stub's ready
		// flag.
		Assert.Equal ("admob: interstitial shown\n", Run (game, null, 3));
	}

	[Fact]
	public void XXXRunsAndJumps () {
		var game = (XXX) Program.Load ("XXX");
		Run (game, "右", 3);
		Assert.Equal (70, game.X);
		game.nX = 500;
		game.X = 990;
		Run (game, "右", 1);
		Assert.Equal (1000, game.X);
		game.X = 5;
		Run (game, "左", 1);
		Assert.Equal (0, game.X);
		Run (game, "跳", 11);
		Assert.Contains ("ImageL (0,925 80x140)", GUI.screen);
		Run (game, null, 10);
		Assert.Equal ((1050, 0), (game.Y, game.UP));
	}

	[Fact]
	public void XXXScoresEachTickAndTheEnemySpeedsUpAndTurns () {
		var game = (XXX) Program.Load ("XXX");
		Run (game, null, 1);
		Assert.Equal ((1, 1000), (game.s, game.nX));
		Assert.Contains ("1 (0,380 600x500)", GUI.screen);
		game.X = 500;
		game.s = 199;
		game.nX = 5;
		Run (game, null, 1);
		Assert.Equal ((200, 3, -25, true), (game.s, game.cv, game.nX, game.nAspace));
		game.nX = 1005;
		Run (game, null, 1);
		Assert.Equal ((1035, false), (game.nX, game.nAspace));
	}

	[Fact]
	public void XXXCaughtOnTheGroundEndsTheGame () {
		PlayerPrefs.SetInt ("_S", 0);
		var game = (XXX) Program.Load ("XXX");
		Run (game, "跳", 1);
		game.nX = 100;
		Run (game, null, 5);
		Assert.False (game.si);
		game.Y = 1050;
		game.UP = 0;
		game.nX = 100;
		Assert.Equal ("admob: interstitial shown\n", Run (game, null, 1));
		// The best saved here is 7 since _S was reset to 0 at the start.
		Assert.Equal (new[] { "新纪录! (0,370 400x500)", "最高分：7 (0,680 1000x500)", "[再来一次]" }, GUI.screen);
		Assert.Equal (7, PlayerPrefs.GetInt ("_S"));
		Run (game, "再来一次", 1);
		Assert.Equal ((false, 0), (game.si, game.s));
		// Raising the stored best above the next score makes the next game over show 垃圾！ with both
		// current and best lines.
		PlayerPrefs.SetInt ("_S", 50);
		game.nX = 100;
		Run (game, null, 1);
		Assert.Equal (new[] { "垃圾！ (0,370 400x500)", "当前分：1 (0,520 1000x500)", "最高分：50 (0,680 1000x500)", "[再来一次]" }, GUI.screen);
	}
}
