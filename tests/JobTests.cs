// One test a job of shared/jobs.md, through the scripts as a level joins them: objects named as the scripts
// look them up, the real scripts added, frames stepped through the engine stand-in. The level and the statics
// are shared, so each test starts from an empty level, and all tests stay in this one class, run one at a time.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	const float dt = 0.02f;

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one. Level.Clear
	/// empties the objects, pending removals and contact pairs. The two static flags go back to 1,
	/// the value every test expects before anything has happened. Time.time is not reset; Destroy
	/// delays are counted from it, so only the relative time matters.
	/// </summary>
	public JobTests()
	{
		Level.Clear();
		Bila.deadd = 1;
		iesire.iesiree = 1;
	}

	/// <summary>
	/// The object joins Level.objects as it is built, so its scripts run in Step, but without a
	/// Collider it never takes part in contacts.
	/// </summary>
	static GameObject Put(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// If either object in a pair is a trigger, both get OnTriggerEnter; otherwise both get
	/// OnCollisionEnter.
	/// </summary>
	static GameObject Body(string name, float z, bool trigger = false)
	{
		GameObject o = Put(name, 0, 0, z);
		o.AddComponent<Collider>().isTrigger = trigger;
		return o;
	}

	static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
			Level.Step(dt);
	}

	/// <summary>
	/// The first Step runs any pending Start and records the pairs already touching. After the
	/// move, the second Step therefore reports only the contact that the move begins, once.
	/// </summary>
	static void WalkTo(GameObject o, float z)
	{
		Level.Step(dt);
		o.transform.position = new Vector3(0, 0, z);
		Level.Step(dt);
	}

	/// <summary>
	/// Find returns the first object of that name, or null once it is removed, so a removed cube
	/// makes this throw.
	/// </summary>
	static float Height(int cube) => GameObject.Find("Cube (" + cube + ")").transform.localScale.y;

	[Fact]
	public void Menu_buttons_load_the_level_test()
	{
		Menu menu = Put("menu").AddComponent<Menu>();
		menu.menu = menu.gameObject.AddComponent<Canvas>();
		menu.Survive = Put("Survive").AddComponent<Button>();
		// Steps once first, so the menu's Start has run before the button handler is called
		// directly.
		Level.Step(dt);
		menu.enterSurvive();
		Assert.Equal("test", Application.loadedLevelName);
		// LoadLevel empties Level.objects, so the menu object is gone.
		Assert.Null(GameObject.Find("menu"));
		Application.LoadLevel("menu");
		menu.enterDestroy();
		Assert.Equal("test", Application.loadedLevelName);
	}

	[Fact]
	public void Loss_screen_is_hidden_until_Bila_deadd_is_0()
	{
		Canvas pierdere = Put("pierdere").AddComponent<Canvas>();
		pierdere.gameObject.AddComponent<Menupierdere>().pierdere = pierdere;
		pierdere.gameObject.AddComponent<Menuu>().pierdere = pierdere;
		Run(2);
		Assert.False(pierdere.enabled);
		Bila.deadd = 0;
		Level.Step(dt);
		Assert.True(pierdere.enabled);
	}

	[Fact]
	public void Anything_entering_the_exit_shows_the_win_screen()
	{
		Canvas castigare = Put("castigare").AddComponent<Canvas>();
		castigare.gameObject.AddComponent<Menuu2>().castigare = castigare;
		Body("exit", 5, true).AddComponent<iesire>();
		GameObject box = Body("box", 0);
		Run(2);
		Assert.False(castigare.enabled);
		// With unit boxes at z 0 and 5, d is 5 and reach is 1, so they do not touch until the
		// move. Contacts are handled after the Updates in a Step. A flag set on entering is
		// therefore read by Menuu2's Update only on the extra Step below.
		WalkTo(box, 5);
		Level.Step(dt);
		Assert.True(castigare.enabled);
		// After reloading, a fresh exit and one frame are expected to leave iesiree at 1.
		Application.LoadLevel("test");
		Body("exit", 5, true).AddComponent<iesire>();
		Level.Step(dt);
		Assert.Equal(1, iesire.iesiree);
	}

	[Fact]
	public void Entering_a_death_zone_sets_deadd_to_0()
	{
		Body("zone", 5, true).AddComponent<Bila>();
		GameObject player = Body("character pozitiv", 0);
		Run(2);
		Assert.Equal(1, Bila.deadd);
		WalkTo(player, 5);
		Assert.Equal(0, Bila.deadd);
		Application.LoadLevel("test");
		Body("zone", 5, true).AddComponent<Bila>();
		Level.Step(dt);
		Assert.Equal(1, Bila.deadd);
	}

	[Fact]
	public void Enemy_chases_upright_speeds_up_near_the_player_kills_by_touch_and_disappears()
	{
		GameObject player = Body("character pozitiv", 0);
		AIChasePlayer enemy = Body("enemy", 0).AddComponent<AIChasePlayer>();
		// Enemy and player are 2 apart in y with unit boxes, so they do not touch yet. 50 frames
		// of 0.02 s are 1 s; at speed 1 that moves x from 10 to 9. y staying at 2 is checked to 3
		// decimals.
		enemy.transform.position = new Vector3(10, 2, 0);
		enemy.animator = enemy.gameObject.AddComponent<Animator>();
		enemy.speed = 1;
		enemy.timeDisappeair = 6;
		Run(50);
		Assert.Equal(1, enemy.speed);
		Assert.Equal(9, enemy.transform.position.x, 3);
		Assert.Equal(2, enemy.transform.position.y, 3);
		Run(150);
		Assert.Equal(1.5f, enemy.speed);
		Assert.Equal(1, Bila.deadd);
		WalkTo(player, 0);
		// Putting the player on the enemy's own position makes the contact begin on the next Step.
		player.transform.position = enemy.transform.position;
		Level.Step(dt);
		Assert.Equal(0, Bila.deadd);
		Assert.NotNull(GameObject.Find("enemy"));
		// 110 frames are 2.2 s of game time after the touch.
		Run(110);
		Assert.Null(GameObject.Find("enemy"));
	}

	[Fact]
	public void Button2_raises_Cube_19_to_27_one_after_another_then_sinks_them_from_Cube_19_on()
	{
		// The cubes are spread in x and have no Collider, so they never touch. Height is
		// localScale.y, which starts at 1.
		for (int i = 19; i <= 27; i++)
			Put("Cube (" + i + ")", i, 0, 10).AddComponent<Redim>();
		Put("button").AddComponent<Button2>();
		int[] up = new int[28], down = new int[28];
		for (int f = 1; f <= 600; f++)
		{
			Level.Step(dt);
			for (int i = 19; i <= 27; i++)
			{
				// Records the first frame each cube reaches 6.5 and, after that, the first frame
				// it falls to 1.5.
				if (up[i] == 0 && Height(i) >= 6.5)
					up[i] = f;
				if (up[i] > 0 && down[i] == 0 && Height(i) <= 1.5)
					down[i] = f;
			}
		}
		for (int i = 20; i <= 27; i++)
			Assert.True(up[i] > up[i - 1] && down[i] > down[i - 1]);
		Assert.True(down[19] > up[27]);
		for (int i = 19; i <= 27; i++)
			Assert.True(Height(i) <= 0.01);
	}

	// The player waits 2.1 away, then stands on the button for the whole wave: the button fires once.
	// Cube (4), past the wave's Max, is left as it was.
	[Fact]
	public void Button1_starts_the_wave_of_its_cubes_once_when_the_player_is_within_2_in_z()
	{
		for (int i = 1; i <= 4; i++)
			Put("Cube (" + i + ")", i, 0, 20).AddComponent<Redim>();
		Button1 button = Put("button", 0, 0, 10).AddComponent<Button1>();
		button.Min = button.index = 1;
		button.Max = 3;
		// The button is at z 10, so this puts the player 2.1 away; z 8 below is exactly 2.
		GameObject player = Body("character pozitiv", 7.9f);
		Run(20);
		Assert.Equal(1, Height(1));
		player.transform.position = new Vector3(0, 0, 8);
		Run(600);
		for (int i = 1; i <= 3; i++)
			Assert.True(Height(i) <= 0.01);
		Assert.Equal(1, Height(4));
	}

	[Fact]
	public void A_rising_cube_kills_the_player_it_touches()
	{
		Body("Cube (1)", 5).AddComponent<Redim>();
		WalkTo(Body("character pozitiv", 0), 5);
		Assert.Equal(0, Bila.deadd);
	}

	// Type 1 slides Wall (1), (3), (5) in z from 10 to lim 5; type 2 Wall (2), (4), (6) in x from 0 to lim 5.
	// The player stands on the button throughout: it fires once. The walls between are left alone.
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void Button_Wall_slides_every_second_wall_to_lim_one_after_another_and_back(int type)
	{
		int min = type, max = type + 4;
		float init = type == 1 ? 10 : 0;
		for (int i = min; i <= max; i++)
		{
			// Type 1 walls are spread in x at z 10; type 2 walls are spread in z at x 0.
			GameObject wall = type == 1 ? Put("Wall (" + i + ")", i, 0, init) : Put("Wall (" + i + ")", init, 0, i);
			if (type == 1)
				wall.AddComponent<move_wall_z_minus>();
			else
				wall.AddComponent<move_wall_x_minus>();
		}
		Button_Wall button = Put("button", 0, 0, 30).AddComponent<Button_Wall>();
		button.type = type;
		button.index = button.Min = min;
		button.Max = max;
		button.lim = 5;
		// At z 28 the player is 2 from the button at z 30, and never moves.
		Body("character pozitiv", 28);
		float Axis(int i) => type == 1 ? GameObject.Find("Wall (" + i + ")").transform.position.z : GameObject.Find("Wall (" + i + ")").transform.position.x;
		int[] reached = new int[7];
		for (int f = 1; f <= 1500; f++)
		{
			Level.Step(dt);
			for (int i = min; i <= max; i++)
				if (reached[i] == 0 && Math.Abs(Axis(i) - 5) < 1)
					reached[i] = f;
		}
		Assert.True(reached[min] < reached[min + 2] && reached[min + 2] < reached[max]);
		// A sum of 0 means neither in-between wall ever came within 1 of lim.
		Assert.Equal(0, reached[min + 1] + reached[min + 3]);
		for (int i = min; i <= max; i++)
			Assert.Equal(init, Axis(i));
	}

	[Fact]
	public void Entering_the_pod_trigger_removes_both_pods_within_2_seconds()
	{
		GameObject trap = Body("trap", 5, true);
		DeletePod pods = trap.AddComponent<DeletePod>();
		pods.obiect1 = trap;
		pods.obiect2 = Put("pod 1");
		pods.obiect3 = Put("pod 2");
		GameObject box = Body("box", 0);
		Run(10);
		Assert.NotNull(GameObject.Find("pod 1"));
		WalkTo(box, 5);
		// The two WalkTo frames plus these 101 add up to 2.06 s after the first Step of WalkTo.
		Run(101);
		Assert.Null(GameObject.Find("pod 1"));
		Assert.Null(GameObject.Find("pod 2"));
		Assert.NotNull(GameObject.Find("trap"));
	}

	[Fact]
	public void The_goal_block_removes_the_player_it_touches()
	{
		Body("goal", 5).AddComponent<Win>();
		WalkTo(Body("character pozitiv", 0), 5);
		Assert.Null(GameObject.Find("character pozitiv"));
	}

	// A cube, the enemy and the goal block check the name: a touch from anything else changes nothing.
	[Fact]
	public void A_touch_from_another_object_than_the_player_changes_nothing()
	{
		// The player is far off and has no Collider. The cube, enemy, goal and rock all overlap at
		// the origin in the first Step, so each of them is touched only by the others.
		Put("character pozitiv", 100, 0, 100);
		Body("Cube (1)", 0).AddComponent<Redim>();
		AIChasePlayer enemy = Body("enemy", 0).AddComponent<AIChasePlayer>();
		enemy.animator = enemy.gameObject.AddComponent<Animator>();
		Body("goal", 0).AddComponent<Win>();
		Body("rock", 0);
		Run(2);
		Assert.Equal(1, Bila.deadd);
		Assert.NotNull(GameObject.Find("rock"));
	}
}
