using UnityEngine;
using Xunit;

public class MechanismTests
{
	/// <summary>
	/// Each level of group 1 is started with Game.AtLevel, then the bike ("CarBody") or a box is
	/// placed by setting its world position, a number of frames is run with "wait", and the test
	/// reads where "platform" and "anahtar" end up. No physics push is needed to place the bike,
	/// because Move writes the transform directly. Every test builds its own level, and the helpers
	/// look objects up by name on each read, so the objects always come from the newest scene.
	/// Level numbers 1 to 8 each exercise a different mechanism.
	/// </summary>
	static Vector3 Platform { get { return Game.At("platform"); } }
	static Vector3 Switch { get { return Game.At("anahtar"); } }

	/// <summary>
	/// Sets the world position with z forced to 0 and skips the physics step entirely, so the
	/// object is simply at the new spot on the next frame.
	/// </summary>
	static void Move(string name, float x, float y)
	{
		GameObject.Find(name).transform.position = new Vector3(x, y, 0);
	}

	/// <summary>
	/// Requires exact equality after ten more frames, so even a tiny leftover drift of the platform
	/// fails the test.
	/// </summary>
	static void AssertPlatformStaysPut(Game game)
	{
		Vector3 at = Platform;
		game.Run("wait 10");
		Assert.Equal(at, Platform);
	}

	[Fact]
	public void DrivingThroughTheSwitchPushesThePlatformAndLowersTheSwitch()
	{
		Game game = Game.AtLevel(1);
		game.Run("touch 1000 100 100", "wait 30");
		Assert.True(Game.At("CarBody").x > 30);
		// The platform started at x 25 (see Pushed below), so it has to move more than 0.2 along x
		// while its y stays exactly at 3.
		Assert.True(Platform.x > 25.2f);
		Assert.Equal(3, Platform.y);
		// The switch only has to come within 0.015 of the "anahtarhedef" marker, not reach it
		// exactly.
		Assert.Equal(Game.At("anahtarhedef").y, Switch.y, 0.015f);
	}

	[Fact]
	public void HareketPushesRightThenUpThenFastRightWhicheverTagIsFoundFirst()
	{
		// Starts level 1 fresh on each call, retags the platform, and can add a second object
		// tagged "hareketli_saga". It sets the bike down at (20, 0.6), runs ten frames, and
		// returns the platform's offset from (25, 3, 0).
		Vector3 Pushed(string tag, bool alsoRight)
		{
			Game game = Game.AtLevel(1);
			GameObject.Find("platform").tag = tag;
			if (alsoRight)
				new GameObject("other").tag = "hareketli_saga";
			Move("CarBody", 20, 0.6f);
			game.Run("wait 10");
			return Platform - new Vector3(25, 3, 0);
		}
		// With these offsets over ten frames, "hareketli_saga" moves the platform 0.1 to the
		// right, "hareketli_yukari" moves it 0.05 up, and "hareketli_saga_hizli" moves it 0.5 to
		// the right, five times the plain rate.
		Assert.Equal(0.1f, Pushed("hareketli_saga", false).x, 0.001f);
		Assert.Equal(0.05f, Pushed("hareketli_yukari", false).y, 0.001f);
		Assert.Equal(0.5f, Pushed("hareketli_saga_hizli", false).x, 0.001f);
		// With another object tagged "hareketli_saga" also present, the platform tagged
		// "hareketli_yukari" does not move at all: the first tag found decides, and it isn't the
		// platform's.
		Assert.Equal(Vector3.zero, Pushed("hareketli_yukari", true));
	}

	[Fact]
	public void TheBikeOnTheWeightSwitchLowersThePlatformAndLeavingLetsItRise()
	{
		Game game = Game.AtLevel(2);
		// Bike at x 20 sits on the weight switch, and the platform sinks from 3 to 2. At x 23 the
		// bike is off the switch, so the platform rises above 3 and then stays still.
		Move("CarBody", 20, 0.6f);
		game.Run("wait 10");
		Assert.Equal(2, Platform.y, 0.01f);
		Move("CarBody", 23, 0.6f);
		game.Run("wait 10");
		Assert.True(Platform.y > 3);
		AssertPlatformStaysPut(game);
	}

	[Fact]
	public void TheBoxPressesTheWeightSwitchInsteadOfTheBike()
	{
		Game game = Game.AtLevel(2);
		// With nothing on the switch the platform holds at 3. The box "kutu" at x 20 lowers it to
		// 2, and at x 21.6 the box no longer presses the switch.
		game.Run("wait 10");
		Assert.Equal(3, Platform.y);
		Move("kutu", 20, 0.4f);
		game.Run("wait 10");
		Assert.Equal(2, Platform.y, 0.01f);
		Move("kutu", 21.6f, 0.4f);
		game.Run("wait 10");
		Assert.True(Platform.y > 3);
	}

	[Fact]
	public void ThePressedSwitchRaisesThePlatform()
	{
		Game game = Game.AtLevel(3);
		Move("CarBody", 20, 0.6f);
		game.Run("wait 5");
		// After five frames the platform has risen from 3 to 3.5. It then settles no more than
		// 0.21 above "platformhedef".
		Assert.Equal(3.5f, Platform.y, 0.01f);
		game.Run("wait 30");
		Assert.InRange(Platform.y, Game.At("platformhedef").y, Game.At("platformhedef").y + 0.21f);
		Assert.Equal(Game.At("anahtarhedef").y, Switch.y, 0.001f);
		AssertPlatformStaysPut(game);
	}

	[Fact]
	public void ThePlatformDropsTowardItsTargetWhileTheBikeStaysNear()
	{
		Game game = Game.AtLevel(4);
		Move("CarBody", 20, 0.6f);
		game.Run("wait 5");
		// Here the platform moves the other way: from 3 to 2.5 in five frames, then to between
		// 0.89 and 1.
		Assert.Equal(2.5f, Platform.y, 0.01f);
		game.Run("wait 30");
		Assert.InRange(Platform.y, 0.89f, 1);
		Assert.Equal(Game.At("anahtarhedef").y, Switch.y, 0.001f);

		game = Game.AtLevel(4);
		Move("CarBody", 20, 0.6f);
		game.Run("wait 5");
		// Taking the bike to x 22.5 after five frames stops the drop, and the platform stays at
		// 2.5.
		Move("CarBody", 22.5f, 0.6f);
		game.Run("wait 5");
		Assert.Equal(2.5f, Platform.y, 0.01f);
	}

	[Fact]
	public void TheFastPlatformSlidesLeftWhileTheSwitchGoesDownAndBackOrUntilTheBikeIsTwoUnitsPast()
	{
		Game game = Game.AtLevel(5);
		Move("CarBody", 20, 0.6f);
		game.Run("wait 10");
		// After ten frames the platform has slid left from 25 to 24.5, five times faster than in
		// level 4.
		Assert.Equal(24.5f, Platform.x, 0.01f);
		Assert.True(Switch.y < 0.1f);
		game.Run("wait 50");
		Assert.True(Platform.x < 22.5f);
		// x 21.9 here and x 22.1 below sit on either side of 22, that is 20 + 2. Only the nearer
		// position lets the slide go on until the switch comes back up.
		Move("CarBody", 21.9f, 0.6f);
		game.Run("wait 40");
		Assert.True(Switch.y >= 0.1f);
		AssertPlatformStaysPut(game);

		game = Game.AtLevel(5);
		Move("CarBody", 20, 0.6f);
		game.Run("wait 10");
		Move("CarBody", 22.1f, 0.6f);
		game.Run("wait 10");
		Assert.Equal(24.5f, Platform.x, 0.01f);
	}

	[Fact]
	public void ThePlatformTurnsUpToItsLimitAndTheSwitchLowers()
	{
		Game game = Game.AtLevel(6);
		Move("CarBody", 20, 0.6f);
		game.Run("wait 10");
		// The platform has turned 3.6 degrees after ten frames. After 210 frames in all it rests
		// between 60 and 60.5 degrees.
		Assert.Equal(3.6f, Game.Get<Transform>("platform").eulerAngles.z, 0.01f);
		game.Run("wait 200");
		Assert.InRange(Game.Get<Transform>("platform").eulerAngles.z, 60, 60.5f);
		Assert.Equal(Game.At("anahtarhedef").y, Switch.y, 0.001f);
	}

	[Fact]
	public void CratesNamedCrateTurnDynamicOnceTheRunStarts()
	{
		Game game = Game.AtLevel(7);
		// An extra kinematic object tagged "Crate" is added, named "Crate (1)".
		GameObject other = new GameObject("Crate (1)");
		other.tag = "Crate";
		other.AddComponent<Rigidbody2D>().isKinematic = true;
		game.Run("wait 10");
		Assert.All(GameObject.FindGameObjectsWithTag("Crate"), c => Assert.True(c.GetComponent<Rigidbody2D>().isKinematic));
		game.Run("key RightArrow", "wait 1");
		// Once the run starts, exactly three Crate-tagged bodies become dynamic, while the added
		// object stays kinematic, so the tag alone doesn't decide.
		Assert.Equal(3, System.Array.FindAll(GameObject.FindGameObjectsWithTag("Crate"), c => !c.GetComponent<Rigidbody2D>().isKinematic).Length);
		Assert.True(other.GetComponent<Rigidbody2D>().isKinematic);
	}

	[Fact]
	public void ObstaclesSpinFasterAndWrapAndCircleTheOrigin()
	{
		Game game = Game.AtLevel(8);
		Transform spinner = Game.Get<Transform>("engel1");
		// Returns one frame's turn of "engel1" in degrees. Adding 360 and taking the result modulo
		// 360 counts a step from 359 to 1 as 2 rather than -358.
		float Step()
		{
			float before = spinner.eulerAngles.z;
			game.Run("wait 1");
			return (spinner.eulerAngles.z - before + 360) % 360;
		}
		float early = Step();
		game.Run("wait 1000");
		Assert.True(Step() > early + 0.9f);
		game.Run("wait 2100");
		// After about 3100 frames the per-frame turn has dropped back below 0.1 degrees, the wrap
		// named in the test.
		Assert.True(Step() < 0.1f);

		Vector3 circler = Game.At("engel2");
		// "engel2" starts 4 units from the origin.
		Assert.Equal(4, Mathf.Sqrt(circler.x * circler.x + circler.y * circler.y), 0.001f);
		game.Run("wait 10");
		Vector3 later = Game.At("engel2");
		// The cross product of the old and new positions is negative, so "engel2" moves clockwise
		// around the origin.
		Assert.True(circler.x * later.y - circler.y * later.x < 0);
	}
}
