/*
 * Each test rebuilds the example's scene with Scene.build, attaches scripts by type name, runs
 * frames with Scene.step and checks positions, angles, component switches and the loaded level at
 * chosen times. Engine keeps its state in static fields, so the assembly attribute stops tests
 * from running in parallel, and every test begins with build, which resets Engine. Scene.step runs
 * seconds / 0.02 frames, rounded, so step(14.48f) runs 724 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each script's job, each in the example's scene, with the rules the job rests on.
public class JobTests
{
	/// <summary>
	/// Each axis is compared to three decimal places, so drift from tween rounding below about
	/// 0.0005 still passes.
	/// </summary>
	private static void near(float x, float y, float z, Vector3 actual)
	{
		Assert.Equal(x, actual.x, 3);
		Assert.Equal(y, actual.y, 3);
		Assert.Equal(z, actual.z, 3);
	}

	/// <summary>
	/// Checks the first Behaviour added to the object; on black_screen that is the GUITexture,
	/// added before the AudioSource. Transform is not a Behaviour, so it never comes first.
	/// </summary>
	private static bool on(string name)
	{
		return GameObject.Find(name).components.OfType<Behaviour>().First().enabled;
	}

	[Fact]
	public void CapsulesWaveTwentyTimesAndEndAtTheirOffsets()
	{
		Scene.build();
		Scene.attach("Capsule_anim1");
		Scene.step(1);
		near(0, 0.5f, 0, GameObject.Find("Capsule 1").transform.position);
		near(0, -0.5f, 0, GameObject.Find("Capsule 6").transform.position);
		Scene.step(0.8f);
		near(0, -0.5f, 0, GameObject.Find("Capsule 7").transform.position);
		near(0, 0.5f, 0, GameObject.Find("Capsule 2").transform.position);
		Scene.step(31.2f);
		for (int i = 1; i <= 7; i++)
		{
			near(0, i % 2 == 1 ? 0.5f : -0.5f, 0, GameObject.Find("Capsule " + i).transform.position);
		}
	}

	[Fact]
	public void CubesBreakUpThenTheGreatCubeTurnsByTheSumOfEachPhase()
	{
		Scene.build();
		Scene.attach("Cube_anim1");
		Scene.step(1);
		near(1.1f, 0, 0, GameObject.Find("Cube 2").transform.position);
		near(0, -1.1f, 0, GameObject.Find("Cube 5").transform.position);
		Scene.step(2);
		near(1.1f, 1.1f, 0, GameObject.Find("Cube 6").transform.position);
		near(-1.1f, -1.1f, 0, GameObject.Find("Cube 7").transform.position);
		near(-1.1f, 1.1f, 0, GameObject.Find("Cube 8").transform.position);
		near(1.1f, -1.1f, 0, GameObject.Find("Cube 9").transform.position);
		// Each row is the Great Cube's expected (x, y, z) angles after one more 4 s phase.
		// Transform.Rotate adds without wrapping, so the values grow past 360.
		float[,] sums = { { 0, 720, 720 }, { 720, 1440, 2160 }, { 1440, 2880, 3600 }, { 0, 4320, 5040 }, { 0, 5040, 7200 } };
		for (int phase = 0; phase < 5; phase++)
		{
			Scene.step(4);
			near(sums[phase, 0], sums[phase, 1], sums[phase, 2], GameObject.Find("Great Cube").transform.eulerAngles);
		}
	}

	[Fact]
	public void WalkerGoesRoundACircle()
	{
		Scene.build();
		Transform walker = Scene.attach("Rotate").transform;
		Scene.step(9);
		Assert.Equal(-180, walker.eulerAngles.y, 2);
		// After 450 frames the angle is -180, so each frame turns 0.4°. The expected z is the
		// diameter of a polygon with sides of 0.1 and turns of 0.4°, which is 0.1 / sin(0.2°).
		Assert.Equal(0.1 / System.Math.Sin(0.4 * System.Math.PI / 360), walker.position.z, 1);
		Scene.step(9);
		Assert.Equal(-360, walker.eulerAngles.y, 1);
		Assert.Equal(0, walker.position.x, 1);
		Assert.Equal(0, walker.position.z, 1);
	}

	[Fact]
	public void SphereGlidesFromWhereItStandsWithOnlyCamera1On()
	{
		Scene.build();
		GameObject sphere = Scene.attach("sphere_path");
		// The sphere is moved before any frame, so the script's Start, which Engine.frame calls
		// before Update, sees this position.
		sphere.transform.position = new Vector3(-100, 10, 5);
		Scene.step(7);
		Assert.True(on("camera1"));
		Assert.False(on("camera2"));
		near(300, 6.9f, 355, sphere.transform.position);
		Scene.step(7);
		near(700, 3.8f, 705, sphere.transform.position);
	}

	[Fact]
	public void MonolithRunsItsSequenceOnceTheSphereReachesIt()
	{
		Scene.build();
		Scene.attach("sphere_path");
		Scene.attach("monolith_behaviour");
		// Each change is bracketed by a one-frame step of 0.02 s, which pins the exact frame on
		// which it happens.
		Scene.step(14.48f);
		Assert.False(on("OS_crash") || on("black_screen") || on("Didyou"));
		Assert.True(on("camera1"));
		Scene.step(0.02f);
		Assert.False(on("camera1"));
		Assert.True(on("camera2"));
		Scene.step(10);
		near(700, 1, 703, GameObject.Find("Sphere_second").transform.position);
		Scene.step(0.98f);
		Assert.False(on("OS_crash"));
		Scene.step(0.02f);
		Assert.True(on("OS_crash"));
		Assert.False(on("Cube"));
		Scene.step(2);
		Assert.False(on("OS_crash"));
		Assert.True(on("black_screen") && GameObject.Find("black_screen").audio.isPlaying);
		Scene.step(4);
		Assert.True(GameObject.Find("Music").audio.isPlaying && on("Didyou"));
		Scene.step(4);
		Assert.Equal("Moua moua moua :-)", GameObject.Find("Didyou").guiText.text);
		Assert.Equal(0, Application.loadedLevel);
		Scene.step(4);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PromptBlinksOnceASecondFromShownOrHidden()
	{
		Scene.build();
		Renderer renderer = Scene.attach("prompt").transform.renderer;
		Scene.step(0.5f);
		Assert.False(renderer.enabled);
		Scene.step(1);
		Assert.True(renderer.enabled);
		// build resets Engine, so the second prompt gets a Start of its own, and its renderer is
		// switched off before that.
		Scene.build();
		renderer = Scene.attach("prompt").transform.renderer;
		renderer.enabled = false;
		Scene.step(0.5f);
		Assert.True(renderer.enabled);
	}

	[Fact]
	public void ProtectedObjectAloneOutlivesALevelLoad()
	{
		Scene.build();
		Scene.attach("protect");
		Scene.attach("timer");
		Scene.step(0.02f);
		Assert.False(Screen.showCursor);
		Scene.step(26);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(new[] { "protect" }, Engine.objects.Select(o => o.name));
	}

	[Theory]
	[InlineData("timer", 2)]
	[InlineData("timer2", 3)]
	public void TimerShowsTheOverlaysAt20sThenLoadsItsLevelAt26s(string script, int level)
	{
		Scene.build();
		Scene.attach(script);
		// 999 frames; the next step reaches frame 1000, at 20 s. Engine.due's half-frame margin
		// lets a 20 s wait end there despite float rounding.
		Scene.step(19.98f);
		Assert.False(on("black_screen") || on("Didyou"));
		Scene.step(0.02f);
		Assert.True(on("black_screen") && on("Didyou"));
		Scene.step(6);
		Assert.Equal(level, Application.loadedLevel);
		// An empty list means LoadLevel removed every object, the timer's own included, so none
		// was kept.
		Assert.Empty(Engine.objects);
	}
}
