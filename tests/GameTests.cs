/*
 * Runs the game scripts under xUnit against the stub engine, driving them with quarter-second
 * Frame calls, sent messages and fake trigger collisions, then asserting on the scene, static game
 * state, PlayerPrefs and Time. The constructor runs before each test and resets the static state
 * that scripts and stubs share, because statics outlive a test instance. A behaviour's Awake and
 * Start run only in its first frame, so tests that check start-up work call Frames before
 * asserting.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.Engine;

public class GameTests {
	/// <summary>
	/// Time.time is not reset, so it keeps growing from test to test; tests that read it compare
	/// against its current value.
	/// </summary>
	public GameTests() {
		scene.Clear();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Time.timeSinceLevelLoad = 0;
		Input.key = "";
		Application.quit = pause.paused = false;
		MovePoint.score = 0;
		attack.speed = 2;
	}

	static bool Left(string name) => scene.Any(g => g.name == name);
	static bool Gone(Component c) => !scene.Contains(c.gameObject);
	static void Send(Component c, string method) => c.gameObject.SendMessage(method);
	/// <summary>
	/// The collider comes from a new object named Collider, carrying the given tag, which stays in
	/// the scene.
	/// </summary>
	static void Touch(Component c, string tag) => c.gameObject.SendMessage("OnTriggerEnter", Make<Collider>(tag));

	static void Frames(int count = 1) {
		while (count-- > 0)
			Frame(0.25f);
	}

	static MovePoint Ship() {
		var ship = Make<MovePoint>("Player");
		ship.trail = Prefab("trail", typeof(destroyOnTime));
		ship.scoreBoard = Make<Text>();
		return ship;
	}

	[Fact]
	public void MenuResetsScoreQuitsAndPlays() {
		MovePoint.score = 40;
		var menu = Make<play>();
		Input.key = "escape";
		Frames();
		Assert.Equal((0, true), (MovePoint.score, Application.quit));
		Send(menu, "OnMouseDown");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void DragMovesShipUnlessPaused() {
		var ship = Ship();
		// The mouse point (200, 300) maps to (2, 3) in the world. The expected z of 5 shows the
		// drag keeps the ship's depth, and the paused drag to the origin is expected to leave the
		// ship where it is.
		ship.transform.position = new Vector3(0, 0, 5);
		Input.mousePosition = new Vector3(200, 300, 0);
		Send(ship, "OnMouseDrag");
		Assert.False(Screen.showCursor);
		Send(ship, "OnMouseUp");
		Assert.True(Screen.showCursor);
		pause.paused = true;
		Input.mousePosition = new Vector3();
		Send(ship, "OnMouseDrag");
		Assert.Equal(new Vector3(2, 3, 5), ship.transform.position);
		Input.key = "escape";
		Frames();
		Assert.True(Application.quit);
	}

	[Fact]
	public void AttackersSpeedUpEveryTenSeconds() {
		attack.speed = 12;
		Ship();
		// 41 frames are 10.25 seconds of game time, just past ten; 81 frames are 20.25, just past
		// twenty.
		Frames(41);
		Assert.Equal(7, attack.speed);
		Frames(40);
		Assert.Equal(12, attack.speed);
	}

	[Fact]
	public void OnlyEnemiesScore() {
		var ship = Ship();
		Touch(ship, "Enemy");
		Touch(ship, "Player");
		Assert.Equal((10, "10"), (MovePoint.score, ship.scoreBoard.text));
	}

	[Fact]
	public void OtherTagsAreIgnored() {
		var parts = new Component[] { Make<attack>(), Make<rotate>(), Make<destroyCoins>() };
		foreach (var c in parts)
			Touch(c, "Untagged");
		Assert.DoesNotContain(parts, Gone);
	}

	[Fact]
	public void TrailIsLeftEachFrameAndExpires() {
		var ship = Ship();
		ship.trail.GetComponent<destroyOnTime>().lifetime = 1;
		// Objects made during a frame are not in that frame's snapshot of the scene, so a trail's
		// own scripts first run a frame later; the four further frames add the one second of its
		// lifetime.
		Frames(3);
		var first = scene.First(g => g.name == "trail");
		Assert.Equal(3, scene.Count(g => g.name == "trail"));
		Frames(4);
		Assert.DoesNotContain(first, scene);
	}

	[Theory]
	[InlineData(500, 1, 0.5f)]
	[InlineData(501, 2, 0.5f)]
	[InlineData(1501, 3, 0.5f)]
	[InlineData(5001, 4, 0.4f)]
	[InlineData(7001, 4, 0.3f)]
	public void WavesSpawnMoreAndFasterAsTheScoreRises(int score, int perSpawn, float spawnWait) {
		MovePoint.score = score;
		var gc = Make<gamecontroller>();
		for (int i = 0; i < 9; i++)
			typeof(gamecontroller).GetField("a" + i).SetValue(gc, Prefab("a" + i));
		gc.hazard = gc.hazard2 = Prefab("top");
		gc.spawnValues = new Vector3(3, 6, 0);
		gc.hazardCount = 2;
		gc.startWait = 1;
		gc.spawnWait = 0.5f;
		gc.waveWait = 2;
		// Select is lazy, so the frames run only when ToArray enumerates it, in order. Cumulative
		// frames 4, 5, 7, 16 and 17 are 1, 1.25, 1.75, 4 and 4.25 seconds. One is subtracted for
		// the controller's own object, and the prefabs are not in the scene.
		var spawned = new[] { 4, 1, 2, 9, 1 }.Select(n => { Frames(n); return scene.Count - 1; });
		Assert.Equal(new[] { 0, 1, 2, 2, 3 }.Select(n => n * perSpawn), spawned.ToArray());
		// scene[0] is the controller, so scene[1] is the first spawned object, expected at spawn
		// height 6.
		Assert.Equal((6, spawnWait), (scene[1].transform.position.y, gc.spawnWait));
		Assert.Contains(gc.hazard.name + gc.hazard2.name, new[] { "a3a4", "a5a6", "a7a8", "a1a2", "a0a2" });
	}

	[Theory]
	[InlineData("msg")]
	[InlineData("lo")]
	public void AttackerClosesInAndExplodes(string tag) {
		var a = Make<attack>();
		a.target = Make<Transform>();
		a.target.position = new Vector3(0, 10, 0);
		a.boom = Prefab("boom");
		Frames();
		// 0.5 is the constructor's attack.speed of 2 times one 0.25 s frame, toward a target 10
		// units up.
		Assert.Equal(new Vector3(0, 0.5f, 0), a.transform.position);
		Touch(a, tag);
		Assert.True(Gone(a) && Left("boom"));
	}

	[Theory]
	[InlineData(40, 40)]
	[InlineData(20, 30)]
	public void EarthSpinsAndExplodesSavingScores(int score, int highScore) {
		var earth = Make<destroyEarth>();
		earth.speed = 90;
		var r = Make<rotate>();
		r.boom = Prefab("boom");
		PlayerPrefs.SetInt("highScore", 30);
		Frames();
		// 22.5 is the speed of 90 times one 0.25 s frame. Against a stored high score of 30, a
		// score of 40 is expected to replace it and a score of 20 to leave it.
		Assert.Equal(22.5f, earth.transform.rotation.eulerAngles.y);
		MovePoint.score = score;
		Touch(r, "Enemy");
		Assert.True(Gone(r) && Left("boom"));
		Assert.Equal((score, highScore), (PlayerPrefs.GetInt("newScore"), PlayerPrefs.GetInt("highScore")));
	}

	[Fact]
	public void EventsLoadGameOverShowingScores() {
		Send(Make<events>(), "Events");
		Assert.Equal(2, Application.loadedLevel);
		PlayerPrefs.SetInt("newScore", 20);
		PlayerPrefs.SetInt("highScore", 50);
		var over = Make<gameover>();
		over.sco = Make<Text>();
		over.hsco = Make<Text>();
		Frames();
		Assert.Equal(("20", "50"), (over.sco.text, over.hsco.text));
	}

	[Fact]
	public void ReplayShowsAdAndReturnsToMenu() {
		var replay = Make<replay>();
		Input.key = "escape";
		Frames();
		Assert.True(Advertisement.IsReady() && Application.quit);
		Send(replay, "OnMouseDown");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ClicksPauseAndResumeAndAHighScoreStartsPaused() {
		var p = Make<pause>();
		p.inst = new("inst");
		p.hand = new("hand");
		// paus is the pause object itself, so the second click is expected to hide it as well.
		p.paus = p.gameObject;
		Send(p, "OnMouseDown");
		Assert.True(p.inst.activeSelf && p.hand.activeSelf && Time.timeScale == 0);
		Send(p, "OnMouseDown");
		Assert.False(p.inst.activeSelf || p.hand.activeSelf || p.paus.activeSelf || Time.timeScale == 0);
		// A stored high score is expected to make a new ship start paused, with its instructions
		// shown.
		PlayerPrefs.SetInt("highScore", 10);
		var ship = Ship();
		ship.ins = new("ins") { activeSelf = false };
		Frames();
		Assert.Equal((true, true, 0f), (ship.ins.activeSelf, pause.paused, Time.timeScale));
	}

	[Fact]
	public void PlayerTakesCoinLeavingUps() {
		var coin = Make<destroyCoins>();
		coin.ups = Prefab("ups");
		Touch(coin, "Player");
		Assert.True(Gone(coin) && Left("ups"));
	}

	[Fact]
	public void BackgroundScrolls() {
		var bg = new GameObject("bg", typeof(Bg), typeof(Renderer));
		bg.GetComponent<Bg>().speed = 2;
		Frames(2);
		// The expectation uses the absolute Time.time, which earlier tests may already have
		// advanced.
		Assert.Equal(new Vector2(0, Time.time * 2), bg.GetComponent<Renderer>().material.mainTextureOffset);
	}

	[Fact]
	public void KeptObjectSurvivesLevelLoads() {
		var kept = Make<donotdest>();
		var other = Make<play>();
		// One frame first, so the scripts' Awake and Start run before the level load.
		Frames();
		Application.LoadLevel(2);
		Assert.Equal((false, true), (Gone(kept), Gone(other)));
	}

	[Fact]
	public void LeftClickMovesPartWayToMouse() {
		var m = Make<MouseMove2D>();
		m.moveSpeed = 0.5f;
		Input.mousePosition = new Vector3(400, 200, 0);
		// The first click comes while Input.button is still -1. The expected (2, 1, 0) is half, by
		// moveSpeed 0.5, of the mouse's world point (4, 2).
		Send(m, "OnMouseDown");
		Input.button = 0;
		Send(m, "OnMouseDown");
		Assert.Equal(new Vector3(2, 1, 0), m.transform.position);
	}
}
