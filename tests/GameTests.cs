/*
 * Exercises the game through the scenes Program builds, stepping the stub's player loop by hand
 * and checking the states the scripts are expected to reach. Scene objects, pending invokes and
 * the clock are all static, so each test starts with scene, which resets them, and the assembly
 * turns off parallel tests so no two tests share that state at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	[Fact]
	public void flight()
	{
		scene(1);
		var bird = wave.ducks[0];
		bird.transform.position = new Vector3(-50, 10, 0);
		PlayerLoop.Frame(0.1f);
		// Starting at x=-50, one 0.1 s frame is expected to move the bird 4 units along x.
		Assert.Equal(-46, bird.transform.position.x, 4);
		var seen = "a";
		// seen appends a heading only when it changes, so the bird must pass a, b, c and back to a
		// within 1000 frames, about 16.7 s.
		for (int i = 0; i < 1000; i++)
		{
			PlayerLoop.Frame(1 / 60f);
			var h = heading(bird.GetComponent<WaterScript>());
			if (!seen.EndsWith(h)) seen += h;
		}
		Assert.StartsWith("abca", seen);
	}

	[Fact]
	public void waves()
	{
		// One digit per bird, so "11111100" means the first six are active.
		string on() => string.Concat(wave.ducks.Select(d => d.activeSelf ? 1 : 0));
		scene(4);
		PlayerLoop.Frame(0.1f);
		Assert.Equal("1111", on());
		scene(8);
		PlayerLoop.Frame(0.1f);
		// Eight birds are expected to start with six active; spawnduck then adds one at a time,
		// and a call past the last bird must leave all eight on.
		Assert.Equal("11111100", on());
		wave.spawnduck();
		Assert.Equal("11111110", on());
		wave.spawnduck();
		wave.spawnduck();
		Assert.Equal("11111111", on());
	}

	[Fact]
	public void shot()
	{
		scene(3);
		PlayerLoop.Frame(0.1f);
		var d = wave.ducks;
		hit(d[0], bullet);
		hit(d[1], bullet);
		hit(d[2], stone);
		PlayerLoop.Frame(0.1f);
		// A bullet is expected to stop WaterScript only on bird0 and to turn gravity on only on
		// bird1, the Crow, while both play inAirDeath; the stone changes nothing on bird2.
		Assert.Equal(new[] { false, true, true }, d.Select(b => b.GetComponent<WaterScript>().enabled));
		Assert.Equal(new[] { false, true, false }, d.Select(b => b.GetComponent<Rigidbody>().useGravity));
		Assert.Equal(new[] { "inAirDeath", "inAirDeath", null }, d.Select(b => b.GetComponent<Animation>().playing));
	}

	[Fact]
	public void gameover()
	{
		scene(1);
		PlayerLoop.Frame(0.1f);
		hit(wave.ducks[0], bullet);
		run(1.9f);
		// Up to 1.9 s after the hit the bird must still be findable and the box hidden; by 2.1 s
		// both must have changed.
		Assert.False(GameObject.Find("bird0") == null || box.activeSelf);
		run(0.2f);
		Assert.True(GameObject.Find("bird0") == null && box.activeSelf);
	}

	[Fact]
	public void tipbox()
	{
		scene(1);
		box.SetActive(true);
		run(3);
		box.SetActive(false);
		// Each showing must stay up past 4.9 s and be gone by 5.1 s, twice over, after an earlier
		// 3 s showing.
		for (int i = 0; i < 2; i++)
		{
			box.SetActive(true);
			run(4.9f);
			Assert.True(box.activeSelf);
			run(0.2f);
			Assert.False(box.activeSelf);
		}
	}

	[Fact]
	public void aim()
	{
		scene(1);
		test.target = new GameObject("target").transform;
		// Target (3, 4, 0) from the origin gives direction (0.6, 0.8, 0); the turn must be partial
		// after 0.5 s and complete after 10 s.
		test.target.position = new Vector3(3, 4, 0);
		PlayerLoop.Frame(0.5f);
		Assert.InRange((test.transform.rotation * Vector3.forward).x, 0.01f, 0.5f);
		PlayerLoop.Frame(9.5f);
		var facing = test.transform.rotation * Vector3.forward;
		Assert.Equal(0.6f, facing.x, 4);
		Assert.Equal(0.8f, facing.y, 4);
	}
}
