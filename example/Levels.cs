using UnityEngine;

// The levels' objects, built in code in place of the engine's scene files: only what the scripts
// look up, with blank placeholder sprites.
public static class Levels
{
	// The build order is the play order; Main is scene 0.
	public static void Register()
	{
		Host.Level("Main", BuildMain);
		Host.Level("Station", BuildStation);
		Host.Level("Transplant", BuildTransplant);
		Host.Level("Product", BuildProduct);
		Host.Level("Bridge", BuildBridge);
		Host.Level("Barrier", BuildBarrier);
		Host.Level("Passenger", BuildPassenger);
		Host.Level("Build", BuildBuild);
		Host.Level("Run", BuildRun);
		Host.Level("Terminus", BuildTerminus);
	}

	static GameObject Make(string name, Transform parent = null)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		return go;
	}

	// The music that MoveMC, btnPlay_Click and Product_Complete make when none is playing.
	static GameObject MusicPrefab()
	{
		GameObject music = Host.Prefab(Make("Music"));
		music.tag = "Music";
		music.AddComponent<AudioSource>();
		return music;
	}

	static GameObject Button(string name)
	{
		GameObject button = Make(name);
		button.AddComponent<BoxCollider2D>();
		button.AddComponent<effects_btn>();
		return button;
	}

	static void BuildMain()
	{
		Button("btnPlay").AddComponent<btnPlay_Click>().Music = MusicPrefab();
		Button("btnRate").AddComponent<Like_Rate>();
		Button("btnLike").AddComponent<Like_Rate>();
	}

	static void BuildStation() { }

	static void BuildTransplant() { }

	static void BuildProduct() { }

	static void BuildBridge() { }

	static void BuildBarrier() { }

	static void BuildPassenger() { }

	static void BuildBuild() { }

	static void BuildRun() { }

	static void BuildTerminus() { }
}
