// The host's part, as Unity's scenes and a player would play it: lays out the menu and presses Survive, lays out
// the level that it asks for in plain objects (scenes and art are not written), walks the player forward in z
// (its controller is not part of the project), steps the frames and prints what the scripts change.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

const float dt = 0.02f;

Menu menu = new GameObject("Menu").AddComponent<Menu>();
menu.menu = menu.gameObject.AddComponent<Canvas>();
menu.Survive = new GameObject("Survive").AddComponent<Button>();
// One frame first, so the menu's Start has run before Survive is pressed, as it would have in a
// scene.
Level.Step(dt);
menu.enterSurvive();
Console.WriteLine("menu: Survive loads the level \"" + Application.loadedLevelName + "\"");

var level = new List<GameObject>();
// Only a body or a trigger gets a Collider. The default y of 0.5 puts a unit box on the ground,
// where it overlaps the player's box at y 1.
GameObject Put(string name, float x, float z, float y = 0.5f, bool trigger = false, bool body = false)
{
	GameObject o = new GameObject(name);
	o.transform.position = new Vector3(x, y, z);
	if (body || trigger)
		o.AddComponent<Collider>().isTrigger = trigger;
	level.Add(o);
	return o;
}

GameObject player = Put("character pozitiv", 0, 0, 1, body: true);
// The cubes are laid out before their buttons, so that their own Start has run when a button hands them on.
for (int i = 19; i <= 27; i++)
	Put("Cube (" + i + ")", -3, i - 15, body: true).AddComponent<Redim>();
// The player starts at z 0 on Button2, and Button1 at z 14 sits just before its cubes at z 15 to
// 17.
Put("Button2", 0, 0, 0).AddComponent<Button2>();
for (int i = 1; i <= 3; i++)
	Put("Cube (" + i + ")", 3, 14 + i, body: true).AddComponent<Redim>();
Button1 button1 = Put("Button1", 0, 14, 0).AddComponent<Button1>();
button1.Min = button1.index = 1;
button1.Max = 3;
for (int i = 1; i <= 6; i++)
	if (i % 2 == 1)
		Put("Wall (" + i + ")", 2 + i, 24).AddComponent<move_wall_z_minus>();
	else
		Put("Wall (" + i + ")", -6, 25 + i).AddComponent<move_wall_x_minus>();
for (int type = 1; type <= 2; type++)
{
	// Type 1 at z 24 and type 2 at z 30 each move every second wall from Min to Max.
	Button_Wall row = Put("Button_Wall " + type, 0, 18 + 6 * type, 0).AddComponent<Button_Wall>();
	row.type = type;
	row.index = row.Min = type;
	row.Max = type + 4;
	row.lim = type == 1 ? 20 : -2;
}
AIChasePlayer enemy = Put("enemy", 10, 20, 1, body: true).AddComponent<AIChasePlayer>();
enemy.animator = enemy.gameObject.AddComponent<Animator>();
enemy.speed = 1;
DeletePod pods = Put("DeletePod", 0, 32, 1, trigger: true).AddComponent<DeletePod>();
pods.obiect2 = Put("pod 1", 0, 34, 0);
pods.obiect3 = Put("pod 2", 0, 35, 0);
Put("death zone", -5, 30, 1, trigger: true).AddComponent<Bila>();
Put("exit", 0, 40, 1, trigger: true).AddComponent<iesire>();
Put("Win", 0, 42, 1, body: true).AddComponent<Win>();
Canvas loss = Put("pierdere", 0, 0).AddComponent<Canvas>();
loss.gameObject.AddComponent<Menupierdere>().pierdere = loss;
loss.gameObject.AddComponent<Menuu>().pierdere = loss;
Canvas win = Put("castigare", 0, 0).AddComponent<Canvas>();
win.gameObject.AddComponent<Menuu2>().castigare = win;

string State(GameObject o)
{
	if (!Level.objects.Contains(o))
		return "removed";
	if (o.GetComponent<Redim>() is Redim cube)
		return cube.up == 1 ? "rises" : cube.down == 1 ? "sinks" : "";
	if (o.GetComponent<move_wall_z_minus>() is move_wall_z_minus wallZ)
		return wallZ.left == 1 ? "slides in z" : wallZ.down == 1 ? "slides back" : "";
	if (o.GetComponent<move_wall_x_minus>() is move_wall_x_minus wallX)
		return wallX.left == 1 ? "slides in x" : wallX.down == 1 ? "slides back" : "";
	if (o.GetComponent<AIChasePlayer>() is AIChasePlayer chaser)
		return "chases at speed " + chaser.speed;
	Canvas canvas = o.GetComponent<Canvas>();
	return canvas != null && canvas.enabled ? "screen shown" : "";
}

var said = new Dictionary<GameObject, string>();
// The player moves 0.08 a frame, which is 4 a second. Its box meets the exit's from z 39, about 10
// s in, unless a loss comes first.
for (int frame = 0; frame < 1500; frame++)
{
	player.transform.position += new Vector3(0, 0, 4 * dt);
	Level.Step(dt);
	foreach (GameObject o in level)
	{
		string state = State(o), before;
		said.TryGetValue(o, out before);
		// A state is printed only when it changes. An empty state prints nothing but is
		// remembered, so the same state after it prints again.
		if (state != "" && state != before)
			Console.WriteLine(Time.time.ToString("0.00") + " s  " + o.name + ": " + state);
		said[o] = state;
	}
	if (loss.enabled || win.enabled)
		break;
}
