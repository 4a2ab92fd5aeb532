// The start: does the host's part that Unity does for the game's scene. It builds in code the
// objects that the win runs through, sets what the inspector would set, and runs the stand-in's
// player loop. Blank placeholders stand for art and sound; every result comes from src/.
using System;
using UnityEngine;
using UnityEngine.UI;

var score = new GameObject("Score").AddComponent<Text>();
score.gameObject.AddComponent<ScoreManager>();
new GameObject("Pause") { tag = "Pause" }.AddComponent<PauseMenu1>();

var winMenuObject = new GameObject("Win menu");
winMenuObject.SetActive(false);
var winMenu = winMenuObject.AddComponent<WinMenu1>();
winMenu.pauseMenu = new GameObject("Pause menu");
winMenu.quitMenu = new GameObject("Quit menu");
winMenu.quitGameMenu = new GameObject("Quit game menu");
winMenu.winMenu = winMenuObject;

var structure = new GameObject("Structure") { tag = "Struture" }.AddComponent<smallStruture>();
structure.transform.position = new Vector3(0, 0, 20);
structure.Complete = new GameObject("Complete effect (blank)").AddComponent<ParticleSystem>();
structure.winMenu = winMenuObject;

var ruins = new MonoBehaviour[]
{
  Ruin<LightUp1>(1), Ruin<LightUp2>(2), Ruin<LightUp3>(3), Ruin<LightUp4>(4), Ruin<LightUp5>(5), Ruin<LightUp6>(6), Ruin<LightUp7>(7),
};

var floating = new GameObject("Floating stone");
floating.transform.position = new Vector3(0, 150, 20);
floating.AddComponent<AudioSource>();
var stones = floating.AddComponent<floatingStones>();
stones.dust = new GameObject("Dust effect (blank)").AddComponent<ParticleSystem>();
stones.stone = new GameObject("Stone (blank)");
stones.stone.SetActive(false);
stones.floatingRocksSound = new AudioClip { name = "Floating rocks (blank)" };

var player = new GameObject("Player") { tag = "Player" };
var playerCollider = player.AddComponent<Collider>();

PlayerLoop.Run();
Console.WriteLine(score.text);
for (int n = 1; n <= 7; n++)
{
  // The ruin reports being lit, as the scene's ruins do.
  ruins[n - 1].GetType().GetField("win" + n).SetValue(ruins[n - 1], true);
  PlayerLoop.Run(50);
  Console.WriteLine(score.text + (structure.path ? " - the path is open" : ""));
}

while (!stones.placed)
{
  PlayerLoop.Run(25);
  Console.WriteLine($"The stone rises: height {stones.transform.position.y:F1}");
}

player.transform.position = structure.transform.position;
structure.gameObject.SendMessage("OnTriggerEnter", playerCollider);
PlayerLoop.Run();
Console.WriteLine($"Win menu shown: {winMenuObject.activeSelf}; time scale: {Time.timeScale}");

static T Ruin<T>(int n) where T : MonoBehaviour, new() => new GameObject("Ruin " + n) { tag = "Ruin" + n }.AddComponent<T>();
