using System.Linq;
using UnityEngine;
using Xunit;

// the engine's state is static: the tests of one class run one at a time, each from a fresh main menu
public class Tests {
	Host host = new Host();

	static int Count(string output, string drawn) { return output.Split('\n').Count(l => l.StartsWith(drawn)); }

	string LevelsMenu(int progress = 0) {
		PlayerPrefs.SetInt("level2", progress);
		return host.Command("tap 700 240");
	}

	[Fact]
	public void MainMenuDrawsAndPlayOpensTheLevelsMenu() {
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
		foreach (var band in new[] { (9, 0), (10, 1), (29, 1), (30, 2), (49, 2), (50, 3) }) {
			host = new Host();
			Assert.Equal(band.Item2, Count(LevelsMenu(band.Item1), "draw StarActiveTexture"));
		}
	}

	[Fact]
	public void AnUnlockedLevelLoadsAndALockedOneDoesNot() {
		LevelsMenu();
		Assert.DoesNotContain("load level", host.Command("tap 380 210"));
		string output = host.Command("tap 235 210");
		Assert.Contains("draw loading", output);
		Assert.Contains("scene 2 loaded", output);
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

	[Fact]
	public void TyreOnGroundCrashesThePlayerCar() {
		GameObject tyre = new GameObject("Tyre");
		tyre.AddComponent<tryecollision>();
		foreach (string tag in new[] { "trafic", "ground" }) {
			GameObject other = new GameObject(tag) { tag = tag };
			PlayerCar_Script.isCrashed = false;
			tyre.SendMessage("OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { otherCollider = other.AddComponent<Collider>() } } });
			Assert.Equal(tag == "ground", PlayerCar_Script.isCrashed);
		}
	}
}
