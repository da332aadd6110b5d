/*
 * Checks the title scene that a fresh Game opens: the texts in English or Turkish, the layout, the
 * sound and language buttons, help, the "More Games" link, the rolling bike with its camera and
 * background, and the loading screen. Settings are read from and written to ses.txt and lang.txt
 * in the game's data folder. Reopening a Game on the same folder shows what a restart reads back.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests
{
	[Fact]
	public void TitleScreenShowsTheEnglishTextsLaysOutButtonsAndMakesSesTxt()
	{
		Game game = new Game();
		string shown = game.Run("show");
		Assert.Contains("text yaristext \"Bike Race Extreme\"", shown);
		Assert.Contains("text langbutton/Text \"Language\"", shown);
		Assert.Contains("text morebutton/Text \"More Games\"", shown);
		Assert.Contains("text taptext \"Tap to Start\"", shown);
		Assert.Contains("image sesbuton hoparlor_kapali", shown);
		// The first start writes ses.txt with "0", and the sound icon shows off.
		Assert.Equal("0", game.Saved("ses.txt"));
		// These are exact screen positions and sizes, compared with no tolerance.
		Assert.Equal(new Vector3(1152, 592, 0), Game.At("sesbuton"));
		Assert.Equal(128, Game.Get<RectTransform>("helpbutton").sizeDelta.x);
		Assert.Equal(new Vector3(640, 360, 0), Game.At("baslabuton"));
	}

	[Fact]
	public void TitleIsTurkishWhenLangTxtSaysTr()
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		// A trailing newline after "tr" still selects Turkish.
		File.WriteAllText(dir + "/lang.txt", "tr\n");
		string shown = new Game(dir).Run("show");
		Assert.Contains("text yaristext \"Motor Yarışı\"", shown);
		Assert.Contains("text langbutton/Text \"Dil\"", shown);
		Assert.Contains("text taptext \"Başlamak için dokunun\"", shown);
	}

	[Fact]
	public void SoundButtonTogglesSavesAndIsReadBackOnTheNextStart()
	{
		Game game = new Game();
		Assert.Contains("image sesbuton hoparlor_acik", game.Run("tap sesbuton", "show"));
		Assert.Equal("1", game.Saved("ses.txt"));
		Assert.True(Constants.Instance.sesvar);

		// A second Game on the same folder reads "1" back and starts with the sound on.
		Game again = new Game(game.Dir);
		Assert.Contains("image sesbuton hoparlor_acik", again.Run("show"));
		Assert.True(Constants.Instance.sesvar);
		Assert.Contains("image sesbuton hoparlor_kapali", again.Run("tap sesbuton", "show"));
		Assert.Equal("0", again.Saved("ses.txt"));
		Assert.False(Constants.Instance.sesvar);

		// An empty ses.txt reads as sound off and leaves the button where it was.
		File.WriteAllText(game.Dir + "/ses.txt", "");
		Game empty = new Game(game.Dir);
		Assert.Contains("image sesbuton hoparlor_kapali", empty.Run("show"));
		Assert.Equal(new Vector3(1152, 592, 0), Game.At("sesbuton"));
	}

	[Fact]
	public void LanguageButtonPutsTheFlagsBesideItThenHidesThem()
	{
		Game game = new Game();
		game.Run("tap langbutton");
		// The first tap puts the Turkish flag at x 294.4, y 592 and the English flag at y 462. A
		// second tap moves both to negative x.
		Assert.Equal(294.4f, Game.At("turkflagbutton").x, 0.01f);
		Assert.Equal(592, Game.At("turkflagbutton").y);
		Assert.Equal(462, Game.At("engflagbutton").y);
		game.Run("tap langbutton");
		Assert.True(Game.At("turkflagbutton").x < 0);
		Assert.True(Game.At("engflagbutton").x < 0);
	}

	[Fact]
	public void ChoosingALanguageSavesItSwitchesTheTextsAndHidesTheFlags()
	{
		Game game = new Game();
		string shown = game.Run("tap langbutton", "tap turkflagbutton", "show");
		Assert.Equal("tr", game.Saved("lang.txt"));
		Assert.Contains("text yaristext \"Motor Yarışı\"", shown);
		Assert.Contains("text morebutton/Text \"Diğer Oyunlar\"", shown);
		Assert.True(Game.At("turkflagbutton").x < 0);

		shown = game.Run("tap langbutton", "tap engflagbutton", "show");
		// English is saved as an empty lang.txt, since Saved trims the text it reads.
		Assert.Equal("", game.Saved("lang.txt"));
		Assert.Contains("text yaristext \"Bike Race Extreme\"", shown);
		Assert.Contains("text morebutton/Text \"More Games\"", shown);
	}

	[Fact]
	public void MoreAppsOpensTheStoreAddress()
	{
		// The link opens as a printed "open" line holding the store address.
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Sample+Studio", new Game().Run("tap morebutton"));
	}

	[Fact]
	public void HelpShowsInTheChosenLanguageAndEscapeClosesItBeforeItQuits()
	{
		Game game = new Game();
		// Help shows "bike_help1", and tapping the help image hides it.
		Assert.Contains("image yardimbuton bike_help1", game.Run("tap helpbutton", "show"));
		game.Run("tap yardimbuton");
		Assert.DoesNotContain("yardimbuton", game.Run("show"));

		// After the Turkish flag is chosen, help shows "bike_help1tr".
		Assert.Contains("image yardimbuton bike_help1tr", game.Run("tap turkflagbutton", "tap helpbutton", "show"));
		game.Run("key Escape");
		Assert.DoesNotContain("yardimbuton", game.Run("show"));
		// The first Escape only closes help. The second sets Host.quit.
		Assert.False(Host.quit);
		game.Run("key Escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void CameraFollowsTheRollingBikeWhichIsMovedBackPastYol4AndTheBackgroundScrolls()
	{
		Game game = new Game();
		game.Run("wait 100");
		// After 100 frames the camera's x matches the car's.
		Assert.Equal(Game.At("Car").x, Game.At("Main Camera").x, 0.01f);
		Vector2 back = Game.Get<Renderer>("background").material.mainTextureOffset;
		Vector2 front = Game.Get<Renderer>("foreground").material.mainTextureOffset;
		Assert.True(back.x > 0);
		// The foreground texture scrolls three times as far as the background.
		Assert.Equal(3 * back.x, front.x, 0.01f);

		float farthest = 0;
		for (int i = 0; i < 600; i++)
		{
			game.Run("wait 1");
			farthest = System.Math.Max(farthest, Game.At("Car").x);
		}
		Assert.True(farthest > Game.At("yol4").x);
		// Over 600 frames the car passes "yol4" and is then put back below x 20.
		Assert.True(Game.At("Car").x < 20);
	}

	[Fact]
	public void OneLoadingScreenLivesAcrossScenesHiddenUnlessShown()
	{
		Game game = new Game();
		// Exactly one object carries LoadingScreen.
		LoadingScreen first = Host.Objects.Select(o => o.GetComponent<LoadingScreen>()).Single(l => l != null);
		Image image = first.GetComponent<Image>();
		game.Run("wait 1");
		Assert.False(image.enabled);
		LoadingScreen.show();
		Assert.True(image.enabled);
		game.Run("wait 1");
		// show() turns the image on, and one frame later it is off again.
		Assert.False(image.enabled);

		Application.LoadLevel("ilksayfa");
		game.Run("wait 2");
		// After another scene loads, the same LoadingScreen instance remains, still hidden.
		Assert.Same(first, Host.Objects.Select(o => o.GetComponent<LoadingScreen>()).Single(l => l != null));
		Assert.False(image.enabled);
	}
}
