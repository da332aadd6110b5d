/*
 * Plays level 1 and steers the bike with touches, keys and input axes. It checks the motor speed,
 * the body's kinematic flag, Constants.Instance fields, the printed output and the save files.
 * Motor speed is read from WheelJoint2D.jointSpeed, which in the stub holds the motor's set speed.
 * The stub's body then moves along x at -speed × Deg2Rad × 0.35 per second. Most tests start
 * through Game.AtLevel, so the camera zoom is already over.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// These properties look the bike up again on each read, so they follow a reloaded level.
	/// </summary>
	static WheelJointCarMovement Bike { get { return Game.Get<WheelJointCarMovement>("CarBody"); } }
	static Rigidbody2D Body { get { return Game.Get<Rigidbody2D>("CarBody"); } }
	static float MotorSpeed { get { return Game.Get<WheelJoint2D>("CarBody").jointSpeed; } }

	[Fact]
	public void LevelStartMakesTheCarAtMotorposZoomsInThenShowsTheLabels()
	{
		Game game = new Game();
		game.Run("tap baslabuton", "tap bolum1", "tap Button1");
		Assert.Equal(Game.At("motorpos"), Game.At("Car"));
		Assert.True(Body.isKinematic);
		Assert.DoesNotContain("Tap to Start", game.Run("wait 10", "show"));
		// Ten frames in, the main camera is still zooming in. By frame 60 it is at 6 and the
		// labels are shown.
		Assert.True(Game.Get<Camera>("Main Camera").orthographicSize > 6);
		string shown = game.Run("wait 50", "show");
		Assert.Equal(6, Game.Get<Camera>("Main Camera").orthographicSize);
		Assert.Equal(7.5f, Game.Get<Camera>("Parallax_camera").orthographicSize);
		Assert.Contains("label \"Tap to Start\"", shown);
		Assert.Contains("label \"Level : 1\"", shown);
		Assert.Contains("label \"Time : 0\"", shown);
		Assert.Contains("label \"Best : 5\"", shown);

		string dir = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(dir + "/lang.txt", "tr");
		// A lang.txt holding "tr" switches the in-level labels to Turkish.
		shown = Game.AtLevel(1, dir).Run("show");
		Assert.Contains("label \"Başlamak için dokunun\"", shown);
		Assert.Contains("label \"Bölüm : 1\"", shown);
	}

	[Fact]
	public void ATouchInTheLowerHalfOrAnArrowKeyStartsTheRunAndTheClock()
	{
		Game game = Game.AtLevel();
		// A touch at y 600 doesn't start the run. One at y 100 does, and it also starts
		// oyunzamani.
		game.Run("touch 1000 600");
		Assert.True(Body.isKinematic);
		game.Run("touch 300 100", "wait 50");
		Assert.False(Body.isKinematic);
		Assert.True(Constants.Instance.tus);
		// After the run starts, the clock reaches about 1.04 over 50 frames, within 0.03.
		Assert.Equal(1.04f, Constants.Instance.oyunzamani, 0.03f);

		game = Game.AtLevel();
		game.Run("key RightArrow");
		Assert.False(Body.isKinematic);
		Assert.DoesNotContain("Tap to Start", game.Run("show"));
	}

	[Fact]
	public void TouchOrAxisAcceleratesTheLeftHalfBrakesAndVerticalTilts()
	{
		Game game = Game.AtLevel();
		game.Run("touch 1000 100 50");
		// Holding the right-hand touch for 50 frames spins the wheel beyond -2000 and carries the
		// bike past x 5. A touch at x 200 brakes the wheel to 0.
		Assert.True(MotorSpeed < -2000);
		Assert.True(Game.At("CarBody").x > 5);
		game.Run("touch 200 100");
		Assert.Equal(0, MotorSpeed);

		game = Game.AtLevel();
		game.Run("key UpArrow", "axis Horizontal 1", "wait 10");
		// Full throttle gives -600. Letting go lets it decay by 10 over ten frames, to -590.
		Assert.Equal(-600, MotorSpeed, 1);
		game.Run("axis Horizontal 0", "wait 10");
		Assert.Equal(-590, MotorSpeed, 1);
		game.Run("axis Vertical -1", "wait 5");
		// A Vertical axis of -1 tilts the bike to between 5 and 90 degrees, while z stays within
		// ±1.
		Assert.InRange(Game.At("CarBody").z, -1, 1);
		Assert.InRange(Game.Get<Transform>("CarBody").eulerAngles.z, 5, 90);
	}

	[Fact]
	public void CoastingOnASlopeRollsDownhill()
	{
		Game game = Game.AtLevel();
		game.Run("key UpArrow");
		Game.Get<Transform>("CarBody").eulerAngles = new Vector3(0, 0, -10);
		game.Run("wait 10");
		// Nose down at -10 degrees, the coasting wheel settles at -24.07. Through the stub this is
		// 24.07 × 0.01745 × 0.35, about 0.147 units per second to the right, which the next check
		// sees as a growing x.
		Assert.Equal(-24.07f, MotorSpeed, 0.05f);
		float x = Game.At("CarBody").x;
		game.Run("wait 10");
		Assert.True(Game.At("CarBody").x > x);

		game = Game.AtLevel();
		game.Run("key UpArrow");
		Game.Get<Transform>("CarBody").eulerAngles = new Vector3(0, 0, 10);
		game.Run("wait 10");
		// The opposite slope gives the opposite motor speed, 24.07.
		Assert.Equal(24.07f, MotorSpeed, 0.05f);
	}

	[Fact]
	public void BrakingStopsTheWheelInOneStep()
	{
		Game game = Game.AtLevel();
		game.Run("key UpArrow", "axis Horizontal 1", "wait 50", "axis Horizontal -1", "wait 1");
		// A Horizontal axis of -1 zeroes the wheel within one frame, and it stays at 0.
		Assert.Equal(0, MotorSpeed);
		game.Run("wait 5");
		Assert.Equal(0, MotorSpeed);
	}

	[Fact]
	public void SpinIsDampedByTheSurfaceUnderTheWheels()
	{
		// Retags the ground, sets the bike's angle, gives the body an angular velocity of 100 and
		// runs one frame.
		float SpinAfterAStep(string groundTag, float noseUp)
		{
			Game game = Game.AtLevel();
			game.Run("key UpArrow");
			GameObject.Find("ground").tag = groundTag;
			Game.Get<Transform>("CarBody").eulerAngles = new Vector3(0, 0, noseUp);
			Body.angularVelocity = 100;
			game.Run("wait 1");
			return Body.angularVelocity;
		}
		// The stub adds torque × Rad2Deg × dt to the angular velocity, so a torque of -k × 100
		// lowers it by k × step. The expected values therefore mean damping factors of 0 on flat
		// untagged ground, 0.05 on "yay", 0.01 on "dg0" and 0.2 when tilted 10 degrees on untagged
		// ground.
		float step = Time.deltaTime * Mathf.Rad2Deg * 100;
		Assert.Equal(100, SpinAfterAStep("Untagged", 0), 0.01f);
		Assert.Equal(100 - 0.05f * step, SpinAfterAStep("yay", 0), 0.01f);
		Assert.Equal(100 - 0.01f * step, SpinAfterAStep("dg0", 0), 0.01f);
		Assert.Equal(100 - 0.2f * step, SpinAfterAStep("Untagged", 10), 0.01f);
		// On "yay" the factor stays 0.05 even when tilted.
		Assert.Equal(100 - 0.05f * step, SpinAfterAStep("yay", 10), 0.01f);
	}

	[Fact]
	public void EngineSoundStartsOnTheFirstTouchFollowsTheWheelAndStopsAtTheFinish()
	{
		// The sound is turned on at the title through "sesbuton" before the level opens.
		Game game = Game.AtLevel(1, null, "tap sesbuton");
		AudioSource sound = Game.Get<AudioSource>("CarBody");
		game.Run("touch 1000 100 10");
		Assert.True(sound.isPlaying);
		// The pitch starts at 1.7 and later follows the wheel, reaching 6000 × 0.0004 = 2.4.
		Assert.Equal(1.7f, sound.pitch);
		game.Run("touch 1000 100 100");
		Assert.Equal(6000 * 0.0004f, sound.pitch, 0.01f);
		game.Run("touch 1000 100 100");
		Assert.True(Constants.Instance.karnegosterimde);
		Assert.False(sound.isPlaying);

		game = Game.AtLevel();
		game.Run("touch 1000 100 10");
		// Without the sound tap, the engine never plays.
		Assert.False(Game.Get<AudioSource>("CarBody").isPlaying);
	}

	[Fact]
	public void FinishShowsAnAdAndTheReportCardAndSavesTheStars()
	{
		Game game = Game.AtLevel();
		string printed = game.Run("touch 1000 100 200", "show");
		// Exactly one line of output announces the ad, so it is shown once per finish.
		Assert.Single(printed.Split('\n'), l => l.StartsWith("interstitial ad shown"));
		Assert.Contains("text leveltext \"CONGRATULATIONS\"", printed);
		Assert.Contains("image karneyildiz1 yildiz1", printed);
		Assert.Contains("image karneyildiz3 yildiz1", printed);
		Assert.True(Body.isKinematic);
		Assert.Equal("3", File.ReadAllLines(game.Dir + "/kayit.txt")[0]);

		game.Run("tap listebuton");
		// After going back to the list, Button1's third star is lit.
		Assert.Contains("image Button1/yildiz13 yildiz1", game.Run("show"));
	}

	[Fact]
	public void ASlowerRunKeepsTheStarsSaved()
	{
		Game game = Game.AtLevel(1, Game.WithKayit(3));
		// At a Horizontal axis of 0.2 the finish is slow enough for one star. The 3 saved earlier
		// stays in kayit.txt.
		string shown = game.Run("key UpArrow", "axis Horizontal 0.2", "wait 400", "show");
		Assert.Contains("text leveltext \"CONGRATULATIONS\"", shown);
		Assert.Equal(1, Bike.num);
		Assert.Contains("image karneyildiz1 yildiz1", shown);
		Assert.Contains("image karneyildiz2 yildizbos", shown);
		Assert.Equal("3", File.ReadAllLines(game.Dir + "/kayit.txt")[0]);
	}

	[Fact]
	public void ReportCardButtonsOpenTheNextLevelTheSameLevelOrTheList()
	{
		Game game = Game.AtLevel();
		game.Run("touch 1000 100 200", "tap ileributon");
		// The next-level button leads from level 1 to "level12". Restart keeps that scene and
		// leaves the body kinematic again.
		Assert.Equal("level12", Application.loadedLevelName);
		game.Run("tap restartbuton");
		Assert.Equal("level12", Application.loadedLevelName);
		Assert.True(Body.isKinematic);
		game.Run("tap listebuton");
		Assert.Equal("Secim", Application.loadedLevelName);
		// From Button8, the last level of the group, the next-level button leads back to the group
		// screen.
		game.Run("tap Button8", "tap ileributon");
		Assert.Equal("Ana_sayfa", Application.loadedLevelName);
	}

	[Fact]
	public void AFlippedBikeEndsTheRunAndTheLevelReloadsTwoSecondsLater()
	{
		Game game = Game.AtLevel();
		game.Run("key UpArrow", "axis Vertical 1");
		int frames = 0;
		// Waits up to 200 frames for the flip to set oyunsonu.
		while (!Constants.Instance.oyunsonu && frames++ < 200)
			game.Run("wait 1");
		Assert.True(Constants.Instance.oyunsonu);
		game.Run("axis Vertical 0", "wait 98");
		Assert.False(Body.isKinematic);
		// The body is still dynamic 98 frames after the end and is reset by frame 100: kinematic,
		// back at "motorpos", with oyunsonu cleared.
		game.Run("wait 2");
		Assert.True(Body.isKinematic);
		Assert.Equal(Game.At("motorpos"), Game.At("Car"));
		Assert.False(Constants.Instance.oyunsonu);
	}

	[Fact]
	public void CrashProbesEndTheRunOnlyWhenBellyRoofOrAFlippedCornerTouchTheGround()
	{
		// Lowers the body by drop (a negative drop raises it), sets its angle and runs one frame
		// before reading oyunsonu.
		bool Crashed(float drop, float angle)
		{
			Game game = Game.AtLevel();
			game.Run("key UpArrow");
			Transform body = Game.Get<Transform>("CarBody");
			body.position = body.position - new Vector3(0, drop, 0);
			body.eulerAngles = new Vector3(0, 0, angle);
			game.Run("wait 1");
			return Constants.Instance.oyunsonu;
		}
		Assert.False(Crashed(0, 0));
		Assert.False(Crashed(0, 30));
		Assert.True(Crashed(0.2f, 0));
		Assert.True(Crashed(0, 180));
		Assert.True(Crashed(-0.1f, 150));
		Assert.True(Crashed(-0.16f, 240));
		// At 240 degrees, raising the body 0.16 still crashes, but lowering it 0.12 does not.
		Assert.False(Crashed(0.12f, 240));
	}

	[Fact]
	public void TheDeathZoneShowsAnAdAndReloadsButNotUnderTheReportCard()
	{
		Game game = Game.AtLevel();
		string printed = game.Run("key UpArrow", "axis Vertical -1", "wait 60");
		Assert.Contains("interstitial ad shown", printed);
		Assert.True(Body.isKinematic);
		Assert.Equal(Game.At("motorpos"), Game.At("Car"));

		game = Game.AtLevel();
		game.Run("key UpArrow");
		// With the report card showing, reaching "olum" doesn't reload, and the body stays
		// dynamic.
		Constants.Instance.karnegosterimde = true;
		Game.Get<Transform>("CarBody").position = Game.At("olum");
		game.Run("wait 1");
		Assert.False(Body.isKinematic);
	}

	[Fact]
	public void EscapeInALevelOpensTheLevelScreen()
	{
		Game game = Game.AtLevel();
		game.Run("key Escape");
		Assert.Equal("Secim", Application.loadedLevelName);
	}

	[Fact]
	public void DebugTextShowsFalseBeforeTheStartThenTheSizes()
	{
		Game game = new Game();
		game.Run("tap baslabuton", "tap bolum1", "tap Button1", "wait 1");
		Assert.Equal("False", Game.Get<Text>("debugtext").text);
		game.Run("wait 60");
		Assert.True(Constants.Instance.yg > 0);
		// Once yg is set, debugtext joins it with three fixed figures.
		Assert.Equal(Constants.Instance.yg + "    72   1280   96", Game.Get<Text>("debugtext").text);
	}

	[Fact]
	public void BestTimeIsWrittenIntoRekorTxt()
	{
		Game game = Game.AtLevel();
		game.Run("touch 1000 100 200");
		Bike.rekor_kaydet();
		string[] lines = File.ReadAllLines(game.Dir + "/rekor.txt");
		Assert.Equal(48, lines.Length);
		// The rekor.txt line at index 1 holds this run's time, and the next line holds 5, the same
		// as the "Best : 5" label.
		Assert.Equal(Bike.gecenzaman, float.Parse(lines[1]));
		Assert.Equal("5", lines[2]);
	}
}
