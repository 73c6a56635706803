// The start: plays the engine's part in one short game.
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Engine;

var menu = Make<play>();
Make<donotdest>();
// One frame lets the menu and the keeper run Awake, Start and Update before the click.
Frame(0.25f);
menu.gameObject.SendMessage("OnMouseDown");
Debug.Log("level " + Application.loadedLevel);

var earth = new GameObject("earth", typeof(rotate), typeof(destroyEarth), typeof(BoxCollider)) { tag = "lo" };
earth.GetComponent<rotate>().boom = Prefab("explosion", typeof(events));
// Prefabs are taken out of the scene, so the tag search below finds only the copies that the wave
// script spawns.
var attacker = Prefab("attacker", typeof(attack), typeof(BoxCollider));
attacker.tag = "Enemy";
attacker.GetComponent<attack>().target = earth.transform;
attacker.GetComponent<attack>().boom = Prefab("boom");
var waves = Make<gamecontroller>();
// Every hazard field gets the same attacker prefab, whichever pair the wave script picks.
waves.hazard = waves.hazard2 = waves.a0 = waves.a1 = waves.a2 = waves.a3 = waves.a4 = waves.a5 = waves.a6 = waves.a7 = waves.a8 = attacker;
waves.spawnValues = new Vector3(3, 6, 0);
waves.hazardCount = 3;
waves.spawnWait = 0.5f;
var ship = Make<MovePoint>("Player");
ship.trail = Prefab("trail", typeof(destroyOnTime));
ship.scoreBoard = Make<Text>();
ship.ins = new GameObject("instructions");
Make<pause>();
new GameObject("background", typeof(Bg), typeof(Renderer));
var coin = Make<destroyCoins>();
coin.ups = Prefab("ups");
// Twelve frames give three seconds of game time for waves to spawn.
for (int i = 0; i < 12; i++)
	Frame(0.25f);

// Through the stub camera, this screen point is (1.5, -2) in the world.
Input.mousePosition = new Vector3(150, -200, 0);
ship.gameObject.SendMessage("OnMouseDrag");
ship.gameObject.SendMessage("OnMouseUp");
Debug.Log("ship at " + ship.transform.position.x + ", " + ship.transform.position.y);
var attackers = scene.FindAll(g => g.tag == "Enemy");
Touch(ship.gameObject, attackers[0]);
Touch(ship.gameObject, coin.gameObject);
Debug.Log("score " + ship.scoreBoard.text);
Debug.Log("attackers spawned " + attackers.Count);
Touch(attackers[1], earth);
// The explosion prefab is out of the scene, so any explosion found here is a copy made during
// play.
scene.Find(g => g.name == "explosion").SendMessage("Events");
Debug.Log("level " + Application.loadedLevel);

var over = Make<gameover>();
over.sco = Make<Text>();
over.hsco = Make<Text>();
var replay = Make<replay>();
Frame(0.25f);
Debug.Log("game over: score " + over.sco.text + ", high score " + over.hsco.text);
replay.gameObject.SendMessage("OnMouseDown");
Debug.Log("level " + Application.loadedLevel);
