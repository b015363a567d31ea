/*
 * Each test restarts the controls scene with Play.Start, feeds axis and button input and waits
 * with Play.Do, then reads transforms by name with Play.Get. Angles wrap into 0 to 360, so a turn
 * of minus 45 degrees reads as 315. The last Assert.Equal argument is the number of decimal places
 * compared.
 */
using UnityEngine;
using Xunit;

public class ControlsTests
{
	[Fact]
	public void MouseTurnsTheCamera ()
	{
		Play.Start ("controls");
		Play.Do ("axis Mouse X 1", "axis Mouse Y 1", "wait 0.1");
		Vector3 cam = Play.Get<Transform> ("camera").localEulerAngles;
		Assert.Equal (315, cam.x, 1);
		Assert.Equal (135, cam.y, 1);
		Assert.Equal (45, Play.Get<Transform> ("mouseLookX").localEulerAngles.y, 1);
		Assert.Equal (315, Play.Get<Transform> ("mouseLookY").localEulerAngles.x, 1);
	}

	[Fact]
	public void MouseLookPitchStopsAt60 ()
	{
		Play.Start ("controls");
		Play.Do ("axis Mouse Y 1", "wait 1");
		// 300 is minus 60 wrapped, the pitch limit; reversing the axis for a second ends at the
		// opposite limit, 60.
		Assert.Equal (300, Play.Get<Transform> ("camera").localEulerAngles.x, 1);
		Assert.Equal (300, Play.Get<Transform> ("mouseLookY").localEulerAngles.x, 1);
		Assert.Equal (0, Play.Get<Transform> ("mouseLookX").localEulerAngles.x, 1);
		Play.Do ("axis Mouse Y -1", "wait 1");
		Assert.Equal (60, Play.Get<Transform> ("camera").localEulerAngles.x, 1);
		Assert.Equal (60, Play.Get<Transform> ("mouseLookY").localEulerAngles.x, 1);
	}

	[Fact]
	public void FourWayMovesOneUnitASecondAlongTheCamera ()
	{
		Play.Start ("controls");
		Play.Do ("axis Vertical 1", "wait 1");
		Vector3 p = Play.Get<Transform> ("fourWay").position;
		// The object ends one unit from x 5, where, as the ends in the next test show, it starts.
		Assert.Equal (6, p.x, 2);
		Assert.Equal (0, p.z, 2);
	}

	[Fact]
	public void FourWayTakesTheNearestDirection ()
	{
		// Each from a fresh scene, the object back at its start.
		string[][] sticks = { new[] { "0.7", "0.3" }, new[] { "-0.3", "-0.7" }, new[] { "-0.7", "0.3" } };
		// The larger stick component picks the axis: horizontal moves along z and vertical along
		// x, each one unit from the start (5, 0, 0).
		Vector3[] ends = { new Vector3 (5, 0, -1), new Vector3 (4, 0, 0), new Vector3 (5, 0, 1) };
		for (int i = 0; i < 3; i++)
		{
			Play.Start ("controls");
			Play.Do ("axis Horizontal " + sticks[i][0], "axis Vertical " + sticks[i][1], "wait 1");
			Vector3 p = Play.Get<Transform> ("fourWay").position;
			Assert.Equal (ends[i].x, p.x, 2);
			Assert.Equal (ends[i].z, p.z, 2);
		}
	}

	[Fact]
	public void ThirdPersonWalksFacingItsWayAndFalls ()
	{
		Play.Start ("controls");
		Transform t = Play.Get<Transform> ("thirdPerson");
		Play.Do ("axis Horizontal 1", "wait 0.5");
		Assert.Equal (5, t.position.x, 2);
		Assert.Equal (0, t.position.z, 2);
		Assert.Equal (180, t.eulerAngles.y, 1);
		Assert.True (t.position.y < -5);
		Play.Do ("axis Horizontal 0", "axis Vertical 1", "wait 0.5");
		Assert.Equal (10, t.position.x, 2);
		Assert.Equal (90, t.eulerAngles.y, 1);
	}

	[Fact]
	public void PlatformerJumpsRunsAndRestarts ()
	{
		Play.Start ("controls");
		Transform t = Play.Get<Transform> ("character2D");
		Play.Do ("button Jump", "wait 0.3");
		Assert.True (t.position.y > 2);
		Play.Do ("wait 1.5", "axis Horizontal 1", "wait 5.3", "axis Horizontal 0");
		Assert.True (t.position.x > 150);
		Play.Do ("wait 1");
		// Read again by name rather than through t, so the check reaches whatever object bears
		// that name after the restart.
		Assert.Equal (100, Play.Get<Transform> ("character2D").position.x);
	}

	[Fact]
	public void PlatformerJumpsOnlyFromGroundAndFacesItsWay ()
	{
		Play.Start ("controls");
		Transform t = Play.Get<Transform> ("character2D");
		Play.Do ("button Jump", "wait 0.2", "button Jump", "wait 0.6");
		// The second press comes while the body is in the air, so the height stays within the
		// range of a single jump.
		Assert.InRange (t.position.y, 3.5f, 4.5f);
		Play.Do ("axis Horizontal -1", "wait 0.2");
		// Facing is shown by the sign of the x scale.
		Assert.Equal (-1, t.localScale.x);
		Play.Do ("axis Horizontal 1", "wait 0.2");
		Assert.Equal (1, t.localScale.x);
	}
}
