// Plays Unity's part: lays the scene out in code and runs it at 60 fps on the stand-in.
using System;
using UnityEngine;

public static class Program
{
	public static WaveHandle wave;
	public static GameObject box;
	public static Test test;
	public static Collider bullet, stone;

	/// <summary>
	/// Reset empties the object list, pending invokes and clock first, so a test can build a fresh
	/// scene again; birds must be at least 1, as Test aims at bird birds/2 (bird4 of 8, bird0 of
	/// 1).
	/// </summary>
	public static void scene(int birds)
	{
		PlayerLoop.Reset();
		new GameObject("flyingpoint1").transform.position = new Vector3(0, 10, 0);
		new GameObject("flyingpoint2").transform.position = new Vector3(60, 10, 0);
		new GameObject("flyingpoint3").transform.position = new Vector3(30, 10, 50);
		wave = new GameObject("wave").AddComponent<WaveHandle>();
		wave.ducks = new GameObject[birds];
		for (int i = 0; i < birds; i++)
		{
			// Only bird1 is tagged Crow, so a one-bird scene has no Crow.
			var duck = wave.ducks[i] = new GameObject("bird" + i) { tag = i == 1 ? "Crow" : "Duck" };
			// Birds are deactivated before their scripts are added, so the stub calls no Awake or
			// OnEnable on them here; the box below works the same way.
			duck.SetActive(false);
			duck.transform.position = new Vector3(-20 - 10 * i, 10, -30);
			duck.AddComponent<Rigidbody>().useGravity = false;
			duck.AddComponent<Animation>();
			duck.AddComponent<WaterScript>();
			duck.AddComponent<WaterDuck>();
		}
		box = new GameObject("gameover");
		box.SetActive(false);
		box.AddComponent<TipBox>();
		new GameObject("ui").AddComponent<GameUI>().tipbox = box;
		test = new GameObject("test").AddComponent<Test>();
		test.target = wave.ducks[birds / 2].transform;
		bullet = new GameObject("bullet") { tag = "Bullet" }.AddComponent<Collider>();
		stone = new GameObject("stone").AddComponent<Collider>();
	}

	/// <summary>
	/// Stands in for physics: every script on the bird receives OnCollisionEnter with a Collision
	/// whose collider is by.
	/// </summary>
	public static void hit(GameObject bird, Collider by) => bird.SendMessage("OnCollisionEnter", new Collision { collider = by });

	public static string heading(WaterScript s) => s.pA ? "a" : s.pB ? "b" : "c";

	public static void run(float seconds)
	{
		// Steps whole 1/60 s frames until the summed time reaches seconds, so 3 s is about 180
		// frames.
		for (float t = 0; t < seconds; t += 1 / 60f) PlayerLoop.Frame(1 / 60f);
	}

	static void show(string moment)
	{
		Console.WriteLine($"-- {moment}, t={Time.time:F2}");
		// An active bird that Find cannot see has been destroyed, because the stub's Destroy only
		// drops it from the list Find searches.
		foreach (var d in wave.ducks)
			Console.WriteLine(d.activeSelf && GameObject.Find(d.name) == null ? d.name + " gone" : $"{d.name} {d.tag} on={d.activeSelf} at {d.transform.position} to {heading(d.GetComponent<WaterScript>())} gravity={d.GetComponent<Rigidbody>().useGravity} clip={d.GetComponent<Animation>().playing}");
		Console.WriteLine($"box shown={box.activeSelf}, Test faces {test.transform.rotation * Vector3.forward}");
	}

	public static void Main()
	{
		scene(8);
		run(3);
		show("start");
		hit(wave.ducks[0], bullet);
		hit(wave.ducks[1], bullet);
		hit(wave.ducks[2], stone);
		run(0.1f);
		show("Bullet hit bird0 and bird1, stone hit bird2");
		run(2);
		show("2 s on");
		run(5);
		show("5 s on");
		for (int i = 0; i < 3; i++)
		{
			wave.spawnduck();
			show("spawnduck");
		}
	}
}
