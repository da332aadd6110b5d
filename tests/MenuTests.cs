/*
 * Drives the group screen ("Ana_sayfa") and the level screen ("Secim") by tapping named objects,
 * swiping and pressing keys. Each test checks the scene that loads (Application.loadedLevelName),
 * the "show" output, Constants.Instance flags and the save files. Save data is preset through
 * Game.WithKayit, which gives 48 level entries read in groups of eight, as the star totals show.
 * Swipe tests also read Splash's fields directly to check the scroll limits.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartOpensTheGroupScreenWithStarsPerGroupAndLocks()
	{
		// Eight entries of 3 fill group 1, which gives "24/24" (8 × 3) for group 1 and "0/24" for
		// group 2.
		Game game = new Game(Game.WithKayit(3, 3, 3, 3, 3, 3, 3, 3));
		string shown = game.Run("tap baslabuton", "show");
		Assert.Equal("Ana_sayfa", Application.loadedLevelName);
		Assert.Contains("text bolum1/Text \"24/24\"", shown);
		Assert.Contains("text bolum2/Text \"0/24\"", shown);
		// Group 2 has no lock image, while group 3's lock image sits exactly over its button.
		Assert.DoesNotContain("yasakbuton2", shown);
		Assert.Contains("image yasakbuton3", shown);
		Assert.Equal(Game.At("bolum3"), Game.At("yasakbuton3"));
	}

	[Fact]
	public void LocksFollowTheFirstUnplayedLevel()
	{
		// Opens the group screen with the given star counts and reads kilit2 to kilit6, with 1
		// meaning the flag is set.
		int[] Locked(params int[] stars)
		{
			new Game(Game.WithKayit(stars)).Run("tap baslabuton");
			Constants c = Constants.Instance;
			return new[] { c.kilit2, c.kilit3, c.kilit4, c.kilit5, c.kilit6 }.Select(k => k ? 1 : 0).ToArray();
		}
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Locked());
		// The first zero entry is level 8, which is still in group 1, so every later group stays
		// locked. A star on level 9 doesn't help.
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Locked(1, 1, 1, 1, 1, 1, 1, 0, 1));
		// Thirty-one entries of 2 make the first unplayed level 32, in group 4, so groups 2 to 4
		// open. The star count itself doesn't matter.
		Assert.Equal(new[] { 0, 0, 0, 1, 1 }, Locked(Enumerable.Repeat(2, 31).ToArray()));
		Assert.Equal(new[] { 0, 0, 0, 0, 1 }, Locked(Enumerable.Repeat(1, 39).ToArray()));
		// With forty entries of 1 the first unplayed level is 41, in group 6, so all five locks
		// are off.
		Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Locked(Enumerable.Repeat(1, 40).ToArray()));
	}

	[Fact]
	public void SwipeSlidesTheGroupsEasingOutAndThePositionIsKeptForTheNextVisit()
	{
		Game game = new Game();
		game.Run("tap baslabuton");
		float start = Game.At("bolum1").x;
		// A swipe from x 900 to x 800 drags the groups left, and bolum1's x is then sampled on
		// each of 40 frames.
		game.Run("swipe 900 300 800 300");
		float[] x = Enumerable.Range(0, 40).Select(i => { game.Run("wait 1"); return Game.At("bolum1").x; }).ToArray();
		Assert.True(x[39] < start);
		// The first frame moves farther than the step between frames 20 and 21, which is the
		// ease-out. By frames 38 and 39 the scroll has stopped.
		Assert.True(start - x[0] > x[20] - x[21]);
		Assert.Equal(x[38], x[39]);

		game.Run("tap bolum1", "key Escape");
		Assert.Equal("Ana_sayfa", Application.loadedLevelName);
		// After visiting the level screen and pressing Escape, bolum1 comes back at the same x, so
		// the scroll position outlives the scene change.
		Assert.Equal(x[39], Game.At("bolum1").x);
	}

	[Fact]
	public void SwipesStopAtTheLimits()
	{
		Game game = new Game();
		game.Run("tap baslabuton");
		Splash splash = Game.Get<Splash>("Splash");
		game.Run("swipe 300 300 900 300", "wait 60");
		// Swiping right stops btx at ekranbasi, and four left swipes bring it to ekransonu, no
		// farther.
		Assert.Equal(splash.ekranbasi, splash.btx);
		for (int i = 0; i < 4; i++)
			game.Run("swipe 900 300 300 300", "wait 60");
		Assert.Equal(splash.ekransonu, splash.btx);
		Assert.Equal(4 * Screen.width / 8 - splash.ekransonu, Game.At("bolum1").x);

		game = new Game();
		// Screen.width is static and is set before the tap, so the group screen lays itself out
		// for the 3200-wide screen.
		Screen.width = 3200;
		game.Run("tap baslabuton", "swipe 2000 300 1000 300", "wait 200");
		splash = Game.Get<Splash>("Splash");
		Assert.False(splash.solakaydir);
		Assert.Equal(1, splash.butonsira);
		float left = Game.At("bolum1").x;
		game.Run("swipe 1000 300 2000 300", "wait 200");
		Assert.True(Game.At("bolum1").x > left);
	}

	[Fact]
	public void AGroupOpensOnlyWhenUnlockedAndNotDuringASwipe()
	{
		Game game = new Game(Game.WithKayit(3, 3, 3, 3, 3, 3, 3, 3));
		// Group 3 is still locked with only group 1 complete, so tapping it leaves the scene
		// unchanged.
		game.Run("tap baslabuton", "tap bolum3");
		Assert.Equal("Ana_sayfa", Application.loadedLevelName);

		// A touch that begins at x 900 and moves to x 850 is a drag in progress, so the tap on
		// group 2 that follows is ignored.
		Input.touches = new[] { new Touch { position = new Vector2(900, 300), phase = TouchPhase.Began } };
		game.Run("wait 1");
		Input.touches = new[] { new Touch { position = new Vector2(850, 300), phase = TouchPhase.Moved } };
		game.Run("wait 1");
		Input.touches = new Touch[0];
		game.Run("tap bolum2");
		Assert.Equal("Ana_sayfa", Application.loadedLevelName);

		// A zero-length swipe ends the drag state, and the same tap then opens "Secim" with grup
		// 2.
		game.Run("swipe 900 300 900 300", "tap bolum2");
		Assert.Equal("Secim", Application.loadedLevelName);
		Assert.Equal(2, Constants.Instance.grup);
	}

	[Fact]
	public void EscapeOnTheGroupScreenOpensTheTitle()
	{
		Game game = new Game();
		game.Run("tap baslabuton", "key Escape");
		Assert.Equal("ilksayfa", Application.loadedLevelName);
	}

	[Fact]
	public void LevelScreenLaysOutButtonsShowsTheGroupsStarsAndMakesTheSaveFiles()
	{
		Game game = new Game();
		string shown = game.Run("tap baslabuton", "tap bolum1", "show");
		// With no save files, the level screen writes kayit.txt as 48 "0" lines and rekor.txt as
		// 48 "100" lines.
		Assert.Equal(Enumerable.Repeat("0", 48), File.ReadAllLines(game.Dir + "/kayit.txt"));
		Assert.Equal(Enumerable.Repeat("100", 48), File.ReadAllLines(game.Dir + "/rekor.txt"));
		// 24 empty-star images means 8 buttons with 3 stars each.
		Assert.Equal(24, shown.Split('\n').Count(l => l.StartsWith("image Button") && l.EndsWith("yildizbos")));
		Assert.Contains("text Button8/Text8 \"8\"", shown);
		// Sizes are in units of a thirteenth of the screen width: Button1 is at 2 units, Button8
		// at 11, and each button is 2 units wide. Button1 sits above Button5.
		float bx = Screen.width / 13f;
		Assert.Equal(2 * bx, Game.At("Button1").x, 0.01f);
		Assert.Equal(11 * bx, Game.At("Button8").x, 0.01f);
		Assert.True(Game.At("Button1").y > Game.At("Button5").y);
		Assert.Equal(2 * bx, Game.Get<RectTransform>("Button4").sizeDelta.x, 0.01f);
	}

	[Fact]
	public void StarsAreLitUpToTheCountAndAtMostThree()
	{
		// Group 2 reads entries 9 to 13, which hold 0, 1, 2, 3 and 4.
		Game game = new Game(Game.WithKayit(3, 3, 3, 3, 3, 3, 3, 3, 0, 1, 2, 3, 4));
		game.Run("tap baslabuton", "tap bolum2");
		string Lit(int button) => string.Concat(Enumerable.Range(1, 3).Select(s => Game.Get<Image>("yildiz" + button + s).sprite.name == "yildiz1" ? "*" : "-"));
		// A star counts as lit when its sprite is named "yildiz1". The entry 4 lights only three
		// stars.
		Assert.Equal(new[] { "---", "*--", "**-", "***", "***" }, Enumerable.Range(1, 5).Select(Lit));
	}

	[Fact]
	public void ResettingProgressWritesFortyEightZeros()
	{
		Game game = new Game(Game.WithKayit(3, 2, 1));
		game.Run("tap baslabuton", "tap bolum1");
		Game.Get<buton>("Secim").durum_kaydet();
		// Only the first 48 lines are compared, so the file may carry more lines after them.
		Assert.Equal(Enumerable.Repeat("0", 48), File.ReadAllLines(game.Dir + "/kayit.txt").Take(48));
	}

	[Fact]
	public void EscapeOnTheLevelScreenOpensTheGroupScreen()
	{
		Game game = new Game();
		game.Run("tap baslabuton", "tap bolum1", "key Escape");
		Assert.Equal("Ana_sayfa", Application.loadedLevelName);
	}

	[Fact]
	public void ALevelButtonOpensThatLevelOfTheChosenGroup()
	{
		Game game = new Game(Game.WithKayit(3, 3, 3, 3, 3, 3, 3, 3));
		game.Run("tap baslabuton", "tap bolum2", "tap Button3");
		Assert.Equal("level23", Application.loadedLevelName);
		// Button3 of group 2 gives bolumno 11, that is 8 levels of group 1 plus 3.
		Assert.Equal(11, Game.Get<WheelJointCarMovement>("CarBody").bolumno);
	}
}
