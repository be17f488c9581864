/*
 * Drives the example host as a player would, through text commands, and checks the lines it
 * returns and the engine's static state. Each test gets a fresh Host from the field initializer,
 * which loads the main menu and runs a frame. The constructor then clears both crash flags, since
 * static state outlives every test object. Helpers reach the levels menu and a level by tapping
 * fixed screen points, so one moved button changes many tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// the engine's state is static: the tests of one class run one at a time, each from a fresh main menu
public class Tests {
	Host host = new Host();

	public Tests() { dumperscript.isCrashed = PlayerCar_Script.isCrashed = false; }

	/// <summary>
	/// Taps the first level's button. The host holds an asynchronous load back one frame, so
	/// Command's two frames still end with scene 2 loaded.
	/// </summary>
	void Level() {
		LevelsMenu();
		host.Command("tap 235 210");
	}

	static Vector3 Position(string name) { return GameObject.Find(name).transform.position; }

	static Color Colour(string name) { return GameObject.Find(name).GetComponent<Renderer>().material.color; }

	/// <summary>
	/// Matches by prefix, so "button LevelsMenu/locked" counts each locked button whatever its
	/// rectangle.
	/// </summary>
	static int Count(string output, string drawn) { return output.Split('\n').Count(l => l.StartsWith(drawn)); }

	/// <summary>
	/// Stores the progress value under level2 before tapping Play at 700,240, so the levels menu
	/// sees it from its first frame.
	/// </summary>
	string LevelsMenu(int progress = 0) {
		PlayerPrefs.SetInt("level2", progress);
		return host.Command("tap 700 240");
	}

	[Fact]
	public void MainMenuDrawsAndPlayOpensTheLevelsMenu() {
		// One frame's wait returns what that frame drew, here the main menu's buttons.
		Assert.Contains("button MainMenu/Start-off (661, 213, 126, 55)", new Host().Command("wait 0.1"));
		Assert.Contains("scene LevelsMenu loaded", host.Command("tap 700 240"));
	}

	[Fact]
	public void MoreGamesOpensTheStore() {
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Sample+Studio", host.Command("tap 700 360"));
	}

	[Fact]
	public void AboutOpensAndBackClosesIt() {
		Assert.Contains("draw aboutUs", host.Command("tap 700 170"));
		Assert.DoesNotContain("aboutUs", host.Command("tap 50 450"));
	}

	[Fact]
	public void QuitDialogOpensClosesAndQuits() {
		Assert.Contains("draw quitmenu", host.Command("key Escape"));
		Assert.DoesNotContain("quitmenu", host.Command("key Escape"));
		host.Command("key Escape");
		Assert.DoesNotContain("quitmenu", host.Command("tap 480 330"));
		host.Command("key Escape");
		Assert.Contains("quit", host.Command("tap 300 330"));
		Assert.True(Application.quit);
	}

	[Fact]
	public void TapsBesideEveryButtonDoNothing() {
		host.Command("wait 0.1");
		// A tap's output equals a plain frame's only if it asked for nothing and drew the same.
		// The first wait flushes the one-time scene load line.
		Assert.Equal(host.Command("wait 0.1"), host.Command("tap 400 50"));
		LevelsMenu();
		Assert.Equal(host.Command("wait 0.1"), host.Command("tap 620 240"));
	}

	[Fact]
	public void LevelsMenuShowsBannerMusicLocksAndStars() {
		string output = LevelsMenu(35);
		Assert.Contains("ad: a banner would show here", output);
		Assert.Contains("music plays", output);
		Assert.Equal(5, Count(output, "button LevelsMenu/locked"));
		Assert.Equal(2, Count(output, "draw StarActiveTexture"));
	}

	[Fact]
	public void StarsFollowTheSavedProgressBands() {
		// Each pair is the saved progress and the stars expected. Each band edge, 10, 30 and 50,
		// is checked from both sides.
		foreach (var band in new[] { (9, 0), (10, 1), (29, 1), (30, 2), (49, 2), (50, 3) }) {
			host = new Host();
			Assert.Equal(band.Item2, Count(LevelsMenu(band.Item1), "draw StarActiveTexture"));
		}
	}

	[Fact]
	public void AnUnlockedLevelLoadsAndALockedOneDoesNot() {
		LevelsMenu();
		// 380,210 is the second level's button, which is locked at progress 0.
		Assert.DoesNotContain("load level", host.Command("tap 380 210"));
		string output = host.Command("tap 235 210");
		Assert.Contains("draw loading", output);
		Assert.Contains("scene 2 loaded", output);
		host = new Host();
		LevelsMenu();
		// Set after the menu is already showing, and the same tap then loads scene 3.
		PlayerPrefs.SetInt("LockedLevel1", 1);
		Assert.Contains("scene 3 loaded", host.Command("tap 380 210"));
	}

	[Fact]
	public void PageButtonsSwitchPages() {
		LevelsMenu();
		Assert.Contains("button level11Texture", host.Command("tap 750 120"));
		Assert.Contains("button LevelsMenu/level1 ", host.Command("tap 40 440"));
	}

	[Fact]
	public void BackButtonAndBackKeyReturnToTheMainMenu() {
		LevelsMenu();
		Assert.Contains("scene MainMenu loaded", host.Command("tap 60 30"));
		LevelsMenu();
		Assert.Contains("scene MainMenu loaded", host.Command("key Escape"));
	}

	/// <summary>
	/// A row gives the cargo, the other collider's tag, the exact PlayerPrefs key expected (the
	/// barrel's has a trailing space) and the delay in seconds.
	/// </summary>
	[Theory]
	[InlineData("Barrel", "ground", "Barrel ", 1.2)]
	[InlineData("WoodCrate", "ground", "WoodCrate", 1)]
	[InlineData("Crate", "trafic", "WoodCrate", 1)]
	public void CargoCrashesTheDumperOnceItsTimeHasPassed(string cargo, string tag, string key, double seconds) {
		Level();
		host.Command("hit " + cargo + " " + tag);
		// With a delay of 1.2, the hit's two frames plus a wait of 0.9 reach 1.1 s, still short of
		// it. The later wait of 0.5 brings the total to 1.6 s.
		Assert.DoesNotContain(key, host.Command("wait " + (seconds - 0.3)));
		Assert.False(dumperscript.isCrashed);
		Assert.Contains("PlayerPrefs \"" + key + "\" = 1", host.Command("wait 0.5"));
		Assert.True(dumperscript.isCrashed);
	}

	[Fact]
	public void TyreOnGroundCrashesThePlayerCar() {
		Level();
		host.Command("hit Tyre ground");
		Assert.True(PlayerCar_Script.isCrashed);
	}

	[Fact]
	public void TraficEnteringTheFinishCompletesTheLevel() {
		Level();
		Assert.Contains("draw complete (110, 110, 500, 500)", host.Command("enter Finish trafic"));
	}

	[Fact]
	public void OtherTagsChangeNothing() {
		Level();
		// Each object gets the tag its script does not react to.
		foreach (string contact in new[] { "hit Barrel trafic", "hit WoodCrate trafic", "hit Crate ground", "hit Tyre trafic" }) host.Command(contact);
		Assert.DoesNotContain("draw complete", host.Command("enter Finish ground"));
		Assert.DoesNotContain("PlayerPrefs", host.Command("wait 2"));
		Assert.False(dumperscript.isCrashed || PlayerCar_Script.isCrashed);
	}

	[Fact]
	public void MenuItemsLightUpLoadTheLevelsMenuAndQuit() {
		host.Command("mouse Play over");
		Assert.Equal(Color.red, Colour("Play"));
		host.Command("mouse Play off");
		Assert.Equal(Color.white, Colour("Play"));
		Assert.Contains("scene 1 loaded", host.Command("mouse Play click"));
		new Host().Command("mouse Quit click");
		Assert.True(Application.quit);
	}

	[Fact]
	public void ATouchOnAnObjectMovesTheMarkerAndOnEmptyScreenNothing() {
		Level();
		// 400,240 is the screen centre, world (0,0) under the camera, where no box lies. For
		// 160,144 the host flips y to 336, giving world (-5,2), the barrel.
		host.Command("touch began 400 240");
		Assert.Equal(new Vector3(5, -2, 0), Position("Marker"));
		host.Command("touch began 160 144");
		Assert.Equal(new Vector3(-5, 2, -1), Position("Marker"));
	}

	[Fact]
	public void AFingerDragsAnObjectUntilItIsLifted() {
		Level();
		// 208 maps to world x (208-400)*10/480 = -4, where the dragged barrel ends. Once the
		// finger is lifted, a move to 300 leaves it there.
		host.Command("touch moved 160 144");
		host.Command("touch moved 208 100");
		Assert.Equal(-4, Position("Barrel").x, 3);
		host.Command("touch ended 208 100");
		host.Command("touch moved 300 100");
		Assert.Equal(-4, Position("Barrel").x, 3);
	}
}
