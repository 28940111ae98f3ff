using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scenes as the engine would load them and plays their frames.
/// </summary>
public abstract class Play {
	
	protected Play() {
		Reset();
	}
	
	protected static void Reset() {
		Engine.Reset();
		Twisters.PermanentVariables.Twister = true;
		Audio.PermanentVariables.AudioIsOn = true;
		Vieetscores.PermanentVariables.Findepartie = false;
	}
	
	protected static T Add<T>(string name = "part") where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}
	
	protected static void Frames(float seconds, float step = 0.1f) {
		for (int i = (int)Math.Round(seconds / step); i > 0; i--) Engine.Frame(step);
	}
	
	/// <summary>
	/// Delivers a contact with an object of the given tag, as the physics would.
	/// </summary>
	protected static void Contact(Component target, string tag) {
		GameObject other = new GameObject(tag);
		other.tag = tag;
		target.gameObject.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
	}
	
	protected static int Count(string name) {
		return Engine.Objects.Count(o => o.name == name);
	}
	
	protected static void Near(Vector3 expected, Vector3 actual) {
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, actual.x + " " + actual.y + " " + actual.z);
	}
	
	/// <summary>
	/// The player of a world, with its texts, its game over screen and its AudioSource.
	/// </summary>
	protected static Vieetscores Player(string level) {
		Application.LoadLevel(level);
		Vieetscores v = Add<Vieetscores>("Dive FPS Player");
		v.gameObject.AddComponent<AudioSource>();
		v.scoretxt = Add<TextMesh>();
		v.livetxt = Add<TextMesh>();
		v.gameOver = Add<TextMesh>();
		v.gameOverYourscore = Add<TextMesh>();
		v.gameOverScore = Add<TextMesh>();
		v.gameOverScreen = Add<MeshRenderer>();
		v.gameOverScreen.enabled = false;
		return v;
	}
	
	/// <summary>
	/// A touch that begins, or moves, at a point for the next frame.
	/// </summary>
	protected static void Tap(float x, float y, TouchPhase phase = TouchPhase.Began) {
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
		Engine.Frame(0.02f);
	}
}
