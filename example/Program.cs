// Does the engine's part: builds the scene and plays a frame a line of input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Reads an optional starting money amount from the first argument, builds one scene, then plays
// one frame for each line read from standard input and prints a status line for that frame. Scene
// creates the four scripts, sets their fields, fixes the frame time and sends Start to each
// script. Play turns the line into held keys and clicks, then sends Update to every script that is
// not destroyed. Gui.money is static, so it is shared by every scene. A first argument that is not
// an integer makes int.Parse throw before any scene exists.
Gui.money = args.Length > 0 ? int.Parse(args[0]) : 0;
var scene = new Scene();
// The loop ends when ReadLine returns null at end of input, and frame numbers start at 1.
for (int frame = 1; Console.ReadLine() is string line; frame++)
{
	scene.Play(line);
	// The camera's parent is printed as "none" until one is set, and Cam reads False until SetBool
	// has stored it.
	Console.WriteLine($"{frame}: camera under {scene.cam.transform.parent?.name ?? "none"}, Cam {scene.cam.anim.bools.GetValueOrDefault("Cam")}"
		+ $" | route {scene.route.currentRoutePoint} {scene.route.transform.position} {scene.route.transform.rotation}"
		+ $" | mob {scene.mob.currentRoutePointed} {scene.mob.transform.position}"
		+ $" | money {Gui.money}, slud {(scene.slud.gameObject.destroyed ? "bought" : "for sale")} {scene.slud.slu.mainTexture?.name}");
}

public class Scene
{
	/// <summary>
	/// Field initializers run before the constructor body, so each script already has its own
	/// GameObject when the constructor sets its fields.
	/// </summary>
	public Anim cam = new GameObject("camera").AddComponent<Anim>();
	public WaypointControl route = new GameObject("route").AddComponent<WaypointControl>();
	public WaypointMob mob = new GameObject("mob").AddComponent<WaypointMob>();
	public slud slud = new GameObject("slud").AddComponent<slud>();

	public Scene()
	{
		// The Animator goes on the camera's own GameObject, so it shares the camera's transform.
		cam.anim = cam.gameObject.AddComponent<Animator>();
		cam.player = new() { name = "player" };
		// Gives 38 points (indices 0 to 37), 5 units apart along x and turned 0.1 rad more about Y
		// at each index; index 4, for example, is at (20, 0, 0) with 0.4 rad.
		route.waypoints = Waypoints(38);
		route.rot = new();
		route.speed = 5;
		route.rotationSpeed = 90;
		mob.waypoints = Waypoints(17);
		mob.speed = 5;
		slud.slu = new();
		slud.sluded = new() { name = "sluded" };
		// Every frame uses a fixed step of 0.02 s, and it is set before Start is sent.
		Time.deltaTime = 0.02f;
		foreach (var script in Scripts())
			script.SendMessage("Start");
	}

	public void Play(string line)
	{
		// Only a capital F holds the key, and it can appear anywhere in the line, so "Fire" counts
		// and "f" does not.
		Input.held = line.Contains('F') ? KeyCode.F : KeyCode.None;
		// The click is handled before this frame's Update pass, and once the slud is destroyed,
		// further clicks are ignored.
		if (line.Contains("click") && !slud.gameObject.destroyed)
			slud.SendMessage("OnMouseUp");
		foreach (var script in Scripts())
			if (!script.gameObject.destroyed)
				script.SendMessage("Update");
	}

	/// <summary>
	/// This fixed order decides the order in which Start and Update reach the scripts.
	/// </summary>
	MonoBehaviour[] Scripts() => [cam, route, mob, slud];

	static Transform[] Waypoints(int count) => Enumerable.Range(0, count).Select(i => new Transform
		{ position = new(5 * i, 0, 0), rotation = Quaternion.CreateFromAxisAngle(Vector3.UnitY, 0.1f * i) }).ToArray();
}
