// The opening screen, loaded and run as the engine would: the scripts are the game's own, the
// engine and the ad plugin are the stand-ins in stubs/.
using System;
using Host;
using UnityEngine;
using UnityEngine.Playables;

var camera = new GameObject("Main Camera");
camera.transform.position = new Vector3(0, 0, -10);
var view = camera.AddComponent<Camera>();
camera.AddComponent<Screenres>();

var intro = new GameObject("Intro Timeline").AddComponent<PlayableDirector>();
Engine.Add<GameManager>(new GameObject("GameManager"), ("game1stTimeline", intro));
Engine.Add<AdManager>(new GameObject("AdManager"), ("IsTest", true));

var musicOff = new GameObject("Music Off Icon");
musicOff.SetActive(false);
var soundButton = new GameObject("Sound Button");
soundButton.AddComponent<AudioSource>();
var music = Engine.Add<musicPlayer>(soundButton, ("musicOff", musicOff));

var hand = new GameObject("Hand1");
hand.SetActive(false);
Engine.Add<hand1>(new GameObject("Hint"), ("Hand1", hand));

Console.WriteLine("log:");
Engine.Run(6f);
music.SoundOff();
Engine.Step(0.1f);

Console.WriteLine($"camera aspect: {view.aspect}");
Console.WriteLine($"intro timeline: {intro.state}");
Console.WriteLine($"hint shown: {hand.activeSelf}");
Console.WriteLine($"AudioListener.volume: {AudioListener.volume}");
Console.WriteLine($"sound off icon shown: {musicOff.activeSelf}");
