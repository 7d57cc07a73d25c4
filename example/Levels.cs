/*
 * Registers one builder per level with Host and, when a level loads, builds the named, tagged and
 * scripted objects that level's scripts reach for, under the parent paths they use. Small helpers
 * make named objects (Make), trigger colliders (Collider), placed objects (At) and hidden children
 * (Shown). Larger helpers build the parts several levels share: the train, the control panel, the
 * passenger stop, the stops and their triggers. Train and the control panel first look for an
 * existing object of that name and build nothing when one is found, while the other helpers always
 * build anew.
 */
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

	/// <summary>
	/// The parent is set before the position, so a child starts on its parent's origin and a
	/// parentless object starts at the world origin.
	/// </summary>
	static GameObject Make(string name, Transform parent = null)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	// The music that MoveMC, btnPlay_Click and Product_Complete make when none is playing.
	static GameObject MusicPrefab()
	{
		// The object is built normally, then handed to Host.Prefab; the returned object is tagged
		// Music, given its AudioSource and assigned to the script's Music field.
		GameObject music = Host.Prefab(Make("Music"));
		music.tag = "Music";
		music.AddComponent<AudioSource>();
		return music;
	}

	/// <summary>
	/// Every button gets a box collider and effects_btn; each caller then adds that button's own
	/// click script.
	/// </summary>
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

	/// <summary>
	/// With on false the source starts disabled; Sounds always builds enabled ones.
	/// </summary>
	static void Sound(string name, bool on = true) { Make(name).AddComponent<AudioSource>().enabled = on; }

	static void Sounds(params string[] names)
	{
		foreach (string name in names)
			Sound(name);
	}

	/// <summary>
	/// A trigger box, the shape used for nearly everything the scripts touch or click.
	/// </summary>
	static GameObject Collider(string name, Transform parent = null)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<BoxCollider2D>().isTrigger = true;
		return go;
	}

	/// <summary>
	/// Sets the local position, so a child's x and y are relative to its parent; returns the object
	/// so it nests, as in At(Collider(...), x, y).
	/// </summary>
	static GameObject At(GameObject go, float x, float y, float z = 0)
	{
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The order matches each flag array in Variants and each choice array in BuildTransplant:
	/// index i is the same carriage kind throughout.
	/// </summary>
	static readonly string[] Carriages = { "train_2", "train_3", "train_4", "train_5" };

	static readonly string[] Goods = { "elephant", "animal_0", "animal_1", "animal_2", "vehicle_0", "vehicle_1", "vehicle_2", "vehicle_3" };
	static readonly string[] Foods = { "food_0", "food_1", "food_2", "food_3", "food_4" };
	static readonly string[] People = { "Alice", "char_1", "char_2", "Candice", "char_3", "char_4" };

	// Inactive children of those names: what a slot shows once loaded.
	static GameObject[] Shown(Transform parent, params string[] names)
	{
		// The returned array keeps the order of names, so index i is always the child named
		// names[i].
		var made = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			made[i] = Make(names[i], parent);
			made[i].SetActive(false);
		}
		return made;
	}

	// The items with the tag that Terminus or Person_Down looks them up by.
	static GameObject[] Tag(string tag, GameObject[] items)
	{
		// Changes the items in place and returns the same array, so it can wrap Shown.
		foreach (GameObject item in items)
			item.tag = tag;
		return items;
	}

	// A goods or food slot, tagged FN: Terminus's finish waits for its loaded items.
	static void Cargo(Transform variant, string name, string[] goods, string[] foods)
	{
		// Tagged on the slot object, not the component; goods slots get only goods and food slots
		// only foods, because the other list is built from an empty array and so is itself empty.
		var slot = Collider(name, variant).AddComponent<Product_in_the_Train>();
		slot.tag = "FN";
		slot.listPro = Tag("Commodity", Shown(slot.transform, goods));
		slot.listFoods = Tag("Foods", Shown(slot.transform, foods));
	}

	// The carriage variants under one car (passengers, goods, coal, food), each with the slots its
	// loading scripts sit on; shown as the carriage flags say, or all hidden.
	static void Variants(Transform car, bool chosen)
	{
		// The flags are read once, while the car is built, so they must already hold the player's
		// choice. Any car that is not TRAIN_2 or TRAIN_3 takes the TRAIN_4 flags; for example,
		// TRAIN_3 with b_train3_4 set shows its train_4 variant.
		bool[] flags = car.name == "TRAIN_2" ? new[] { checkTransplant.b_train2_2, checkTransplant.b_train2_3, checkTransplant.b_train2_4, checkTransplant.b_train2_5 }
			: car.name == "TRAIN_3" ? new[] { checkTransplant.b_train3_2, checkTransplant.b_train3_3, checkTransplant.b_train3_4, checkTransplant.b_train3_5 }
			: new[] { checkTransplant.b_train4_2, checkTransplant.b_train4_3, checkTransplant.b_train4_4, checkTransplant.b_train4_5 };
		for (int i = 0; i < Carriages.Length; i++)
		{
			GameObject variant = Collider(Carriages[i], car);
			variant.tag = "Remove_Train";
			variant.AddComponent<Animator>();
			variant.AddComponent<moveTrain>();
			// When chosen is false, every variant stays hidden whatever the flags hold.
			variant.SetActive(chosen && flags[i]);
		}
		// The slots go under the variants just built, so they are hidden whenever their variant
		// is.
		var passengers = Collider("passengers", car.Find("train_2")).AddComponent<Passenger_in_the_Train>();
		passengers.listPass = Tag("Person", Shown(passengers.transform, People));
		Cargo(car.Find("train_3"), "goods", Goods, new string[0]);
		var ore = Collider("ore", car.Find("train_4")).AddComponent<Ore_in_the_Train>();
		ore.listCoal = Tag("Coal", Shown(ore.transform, "coal"));
		Cargo(car.Find("train_5"), "Foods_1", new string[0], Foods);
		// Each food carriage gets two food slots, Foods_1 and Foods_2, each with its own hidden
		// copy of every food.
		Cargo(car.Find("train_5"), "Foods_2", new string[0], Foods);
	}

	// The same variant under each of TRAIN_2..4.
	static GameObject[] Variant(string name)
	{
		// The order is always TRAIN_2, TRAIN_3, TRAIN_4, the order Product and Ore receive the
		// carriages in.
		return new[] { Host.Find("TRAIN_2/" + name), Host.Find("TRAIN_3/" + name), Host.Find("TRAIN_4/" + name) };
	}

	// The train: TRAIN with the engine TRAIN_1 (smoke is its child 0) and the cars TRAIN_2..4, which
	// follow the markers Follow2..4 that ride with the engine. Built only when none came over.
	static void Train(bool chosen = true)
	{
		if (GameObject.Find("TRAIN") != null)
			return;
		GameObject train = Make("TRAIN");
		train.tag = "TRAIN";
		// The engine sits at (-6.38, -1.52) under TRAIN. A marker's local x of x + 6.38 puts it at
		// world x; for example, Follow2 is at local -3.29 and world -9.67, and its y of -1.52 -
		// 0.21 = -1.73 matches the car's. So each car starts exactly on its marker.
		GameObject engine = At(Collider("TRAIN_1", train.transform), -6.38f, -1.52f, -1);
		// Player is left unset, so per SimpleAI2D the engine stays put until a script gives it
		// one.
		engine.AddComponent<SimpleAI2D>().Speed = 5;
		engine.AddComponent<Animator>();
		engine.AddComponent<moveTrain>();
		// The engine sound starts disabled; enabling it later also starts it playing.
		engine.AddComponent<AudioSource>().enabled = false;
		engine.AddComponent<Across_the_Bridge>().enabled = false;
		engine.AddComponent<Cross_The_Bridge>();
		Make("smoke", engine.transform).AddComponent<Animator>();
		float[] x = { -9.67f, -12.73f, -15.76f };
		for (int n = 2; n <= 4; n++)
		{
			GameObject marker = At(Make("Follow" + n, engine.transform), x[n - 2] + 6.38f, -0.21f);
			// Every car is tagged TR and has its own sprite, TRAIN_2..4.
			GameObject car = At(Collider("TRAIN_" + n, train.transform), x[n - 2], -1.73f, -1);
			car.tag = "TR";
			car.AddComponent<SpriteRenderer>().sprite = new Sprite("TRAIN_" + n);
			car.AddComponent<FollowAI2D>().Target = marker.transform;
			car.AddComponent<Across_the_Bridge>().enabled = false;
			Variants(car.transform, chosen);
		}
	}

	// The control panel: the lever speed_controll (DragRotaion) with its child collision (the
	// level's speed script) and the zones num1..num10; beside it the hooter (both built only when
	// none came over) and the level's own dark_light and Green_Screen.
	static void ControlPanel<T>(bool num1Active) where T : MonoBehaviour
	{
		// The lever rests at 32 degrees about z, and its collision child carries the level's speed
		// script T, SpeedControl or SpeedControl_2.
		if (GameObject.Find("control_panel") == null)
		{
			GameObject panel = At(Make("control_panel"), 0, -7.6f);
			GameObject lever = Collider("speed_controll", panel.transform);
			lever.transform.localRotation = Quaternion.Euler(0, 0, 32);
			lever.AddComponent<DragRotaion>();
			Collider("collision", lever.transform).AddComponent<T>();
			for (int n = 1; n <= 10; n++)
				Collider("num" + n, panel.transform);
			GameObject num1 = panel.transform.Find("num1").gameObject;
			// num1 is squeezed to 0.0001 in x, so its collider bounds, which multiply size by
			// local scale, are almost no wide, and it is active only when num1Active; num2..10
			// stay active at full scale.
			num1.transform.localScale = new Vector3(0.0001f, 1, 1);
			num1.SetActive(num1Active);
		}
		if (GameObject.Find("hooter") == null)
			At(Make("hooter"), 4.85f, 8.51f);
		// These two are built on every call, even when a carried-over panel skipped the block
		// above.
		At(Make("dark_light"), 0, 0.235f);
		Make("Green_Screen");
	}

	static void BuildStation()
	{
		GameObject welcome = Collider("welcome");
		welcome.AddComponent<AudioSource>();
		welcome.AddComponent<MoveMC>().Music = MusicPrefab();
		GameObject drake = At(Collider("Drake_2"), -7, -1.3f);
		// Drake_2, shake_hands and button start at zero scale.
		drake.transform.localScale = Vector3.zero;
		drake.AddComponent<Animator>();
		Make("Drake_0");
		Make("Barry");
		GameObject hands = Make("shake_hands");
		hands.transform.localScale = Vector3.zero;
		hands.AddComponent<Animator>();
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Sound("buoc_chan", false);
		Sounds("ve_dich");
		GameObject button = Make("button");
		button.transform.localScale = Vector3.zero;
		Collider("btnReplay", button.transform).AddComponent<btnReplay_Click>();
		Make("tung hoa", Make("Confetti").transform).SetActive(false);
	}

	static void BuildTransplant()
	{
		// Transplant starts with every carriage variant hidden and num1 off.
		Train(false);
		ControlPanel<SpeedControl>(false);
		// Found by name, so the lever gets Transplant whether it was just built or carried over.
		GameObject.Find("speed_controll").AddComponent<Transplant>();
		GameObject whistle = Collider("whistle", GameObject.Find("hooter").transform);
		whistle.AddComponent<Animator>();
		whistle.AddComponent<Transplant>();
		At(Collider("remove_zone"), 0, -4).AddComponent<Transplant>();
		Make("checkTransplant").AddComponent<checkTransplant>();
		GameObject icons = At(Make("i_Train"), -0.3853749f, 6.5f);
		foreach (string name in Carriages)
			Collider(name, icons.transform);
		for (int n = 2; n <= 4; n++)
		{
			// Over its car, so that the coupled carriage (SetParent keeps its place) rides on it.
			GameObject slot = Collider("Train_" + n);
			slot.transform.position = GameObject.Find("TRAIN_" + n).transform.position;
			var choices = new GameObject[Carriages.Length];
			for (int i = 0; i < Carriages.Length; i++)
			{
				choices[i] = Collider(Carriages[i], slot.transform);
				choices[i].tag = "Remove_Train";
				choices[i].SetActive(false);
			}
			// The choices follow the Carriages order, so choice i is the same carriage kind as
			// icon i under i_Train.
			slot.AddComponent<TrainCollision>().Train = choices;
		}
		Track();
		At(Collider("obj_Collision"), 12, -1.52f, -1);
		GameObject.Find("TRAIN_1").AddComponent<Transplant_Complete>();
		Sounds("khi_den_chon_toa_tau", "coi_canh_bao", "chon_toa_tau", "sau_khi_chon_1_toa_tau", "huy_chon_toa_tau", "tau_dung");
	}

	// The passenger stop of Product and Passenger: under Obj_3 the people (the first walks in on
	// btnAlice), Drake who takes the tickets, and the ticket (its collider comes with each walker).
	static void PassengerStop(string level, string first)
	{
		GameObject stop = At(Make("Obj_3"), 0, 0);
		foreach (string name in People)
		{
			GameObject person = Collider(name, stop.transform);
			// Each person's own collider starts off; only the first person's passenger_coll child
			// is on. For example, PassengerStop("Passenger", "Candice") enables only Candice's.
			person.GetComponent<Collider2D>().enabled = false;
			person.AddComponent<Animator>();
			Collider("passenger_coll", person.transform).GetComponent<Collider2D>().enabled = name == first;
		}
		// btnAlice sits under the first person and starts with its collider off.
		GameObject button = Collider("btnAlice", stop.transform.Find(first));
		button.GetComponent<Collider2D>().enabled = false;
		button.AddComponent<Passenger>().Drake_2 = new Sprite("Drake_2");
		GameObject drake = Collider("Drake", stop.transform);
		drake.AddComponent<SpriteRenderer>();
		drake.AddComponent<Ticket_Collection>().Drake_3 = new Sprite("Drake_3");
		GameObject ticket = Make("ticket", stop.transform);
		ticket.AddComponent<Animator>();
		ticket.AddComponent<Passenger>().Drake_2 = new Sprite("Drake_2");
		At(Collider("Passenger"), 8, -1.52f, -1).AddComponent<Passenger>();
		Make("sp_black", Make("Station").transform).SetActive(false);
		Make("rau");
		Sound("buoc_chan", false);
		// Product gets the sound sau_khi_xe_ve_B and every other level gets sau_khi_xe_ve_A.
		Sounds("khi_gap_khach_hang_A", "xe_ve", "sau_khi_xe_ve_" + (level == "Product" ? "B" : "A"), "cho_khach_vao_tau", "sau_khi_cho_khach_vao_toa_tau");
	}

	// The stops Product_Complete sends the train to.
	static void Stops()
	{
		// Three stops along y -1.52 at x 0, 4 and 8; Ore in Product and Passenger's trigger sit at
		// x 4 and 8.
		At(Make("Target_2"), 0, -1.52f, -1);
		At(Make("Target_3"), 4, -1.52f, -1);
		At(Make("Target_4"), 8, -1.52f, -1);
	}

	// Product_Complete on the object that touches the stop triggers, which start off.
	static void StopTriggers()
	{
		// All three stop triggers start with their colliders disabled.
		foreach (string name in new[] { "obj_2_Collision", "obj_3_Collision", "obj_4_Collision" })
			Collider(name).GetComponent<Collider2D>().enabled = false;
		Collider("Product_Complete").AddComponent<Product_Complete>().Music = MusicPrefab();
	}

	static void BuildProduct()
	{
		Train();
		ControlPanel<SpeedControl>(true);
		Make("checkLoading").AddComponent<checkLoading>();
		Track();
		Stops();
		foreach (string name in new[] { "Obj_1", "Obj_2" })
			Make(name).transform.localScale = Vector3.zero;

		// The crane gets the goods (train_3) and food (train_5) variants of all three cars.
		Product crane = Collider("collision", Make("machine").transform).AddComponent<Product>();
		crane.listTrain3 = Variant("train_3");
		crane.listTrain5 = Variant("train_5");
		GameObject hanger = At(Make("hanger"), -3.9025f, 1);
		// Both ropes start at zero width.
		Make("rope_1", hanger.transform).transform.localScale = new Vector3(0, 1.1f, 1);
		Make("rope_2", hanger.transform).transform.localScale = new Vector3(0, 1.1f, 1);
		foreach (string name in new[] { "product", "foods" })
		{
			GameObject load = Make(name, hanger.transform);
			load.transform.localScale = Vector3.zero;
			foreach (string item in name == "product" ? Goods : Foods)
				Collider(item, load.transform);
		}
		Make("cable");
		GameObject button = Make("button");
		foreach (string name in new[] { "btnProduct", "btnFoods", "btnCrane" })
			Make(name, button.transform).SetActive(false);

		At(Collider("Ore"), 4, -1.52f, -1).AddComponent<Ore>().listTrain4 = Variant("train_4");
		GameObject trucks = Make("trucks");
		trucks.AddComponent<Animator>();
		GameObject trucksButton = Collider("btnTrucks", trucks.transform);
		// The trucks button carries its own Ore, with an empty carriage list, and starts hidden.
		trucksButton.AddComponent<Ore>().listTrain4 = new GameObject[0];
		trucksButton.SetActive(false);
		Collider("trucks_collision", trucks.transform);
		Make("coal_up").transform.localScale = Vector3.zero;
		Collider("coal_1");

		PassengerStop("Product", "Alice");
		// In Product the passenger stop starts shrunk to zero, unlike in Passenger.
		GameObject.Find("Obj_3").transform.localScale = Vector3.zero;
		StopTriggers();
		Sounds("tha_can_cau", "sau_khi_cho_hang_len_toa", "do_than", "sau_khi_do_than_vao_toa", "tau_dung");
	}

	// A level's own smoke, for moveTrain to find while the carried engine's smoke is off.
	static void Smoke()
	{
		// A smoke found anywhere, such as the engine's child, prevents a second one.
		if (GameObject.Find("smoke") == null)
			Make("smoke").AddComponent<Animator>();
	}

	static void BuildBridge()
	{
		Train();
		ControlPanel<SpeedControl_2>(true);
		At(Make("i_bridge"), 0, 6.55f);
		GameObject river = Make("river");
		for (int n = 1; n <= 4; n++)
		{
			// The river slots have their sprites assigned but hidden; each i_bridge piece of the
			// same number has a collision child with Bridge_Collision.
			var slot = Collider("bridge_" + n, river.transform).AddComponent<SpriteRenderer>();
			slot.sprite = new Sprite("bridge_" + n);
			slot.enabled = false;
			Collider("collision", Make("bridge_" + n, GameObject.Find("i_bridge").transform).transform).AddComponent<Bridge_Collision>();
		}
		GameObject waypoints = Make("waypoint");
		// Eight points named "0" to "7" form an arch: x steps by 2 from -3 to 11, and y rises from
		// -1.52 to -0.5 at points 3 and 4 and falls back, so point 3 is at (3, -0.5).
		float[] x = { -3, -1, 1, 3, 5, 7, 9, 11 }, y = { -1.52f, -1, -0.6f, -0.5f, -0.5f, -0.6f, -1, -1.52f };
		for (int i = 0; i < 8; i++)
			At(Make(i.ToString(), waypoints.transform), x[i], y[i], -1);
		foreach (string name in new[] { "Up", "Over", "Down", "Final", "ResetTrain", "Bridge_Complete" })
			Collider(name);
		GameObject.Find("ResetTrain").AddComponent<ResetTrain>();
		GameObject.Find("Bridge_Complete").AddComponent<Bridge_Complete>();
		Track();
		Sounds("khi_den_doan_xep_cay_cau", "tha_doan_cau_xuong_song", "hoan_thanh_thu_thach", "sau_khi_xep_cay_cau_xong", "tau_dung");
	}

	// The end of the track, where the lever's Target waits.
	static void Track() { At(Make("Target", Make("Track").transform), 14, -1.52f, -1); }

	// The train heading for Target_4, as Barrier and Passenger have it.
	static void TrainToTarget4()
	{
		Train();
		ControlPanel<SpeedControl>(true);
		Smoke();
		At(Make("Target_4"), 8, -1.52f, -1);
		Track();
	}

	static void BuildBarrier()
	{
		TrainToTarget4();
		Collider("Barrier").AddComponent<Barrier>();
		Collider("StopTrain").AddComponent<StopTrain>();
		Collider("Off_Num1").AddComponent<Off_Num1>();
		Collider("Barrier_Complete").AddComponent<Barrier_Complete>();
		GameObject button = Collider("btnBarrier");
		button.GetComponent<Collider2D>().enabled = false;
		button.AddComponent<btnBarrier_Click>();
		GameObject barrier = Make("barrier");
		barrier.AddComponent<Animator>();
		Collider("barrier_2_0", barrier.transform);
		Sounds("sau_khi_keo_barie_xuong", "khi_gap_barie_can_duong", "keo_barie", "tau_dung");
	}

	static void BuildPassenger()
	{
		TrainToTarget4();
		PassengerStop("Passenger", "Candice");
		Collider("Add_Passenger").AddComponent<Add_Passenger>();
		Sounds("tau_dung");
	}

	// The routes of the railway, as the r-slot and track piece of each of CheckTrain's fields in
	// order: route 2 (g_check_1..8), route 1 (g_check_1..3, 4_1, 5_1, 6_1, 8_1), route 4, route 3
	// and route 5 (g_w4_*, g_w3_*, g_w5_*). Map 0 leaves routes 2 and 3 open, map 1 routes 1, 4 and
	// 3, map 2 route 3, map 3 routes 3 and 5.
	public static readonly string[][] Routes =
	{
		new[] { "r1/track_2_0", "r2/track_2_1", "r3/track_2_0", "r4/track_2_2", "r5/track_2_0", "r6/track_2_3", "r7/track_2_0", "r8/track_2_4" },
		new[] { "r1/track_2_0", "r2/track_2_1", "r3/track_2_0", "r5/track_2_2", "r10/track_2_0", "r11/track_2_5", "r12/track_2_1" },
		new[] { "r1/track_2_0", "r13/track_2_3", "r14/track_2_0", "r15/track_2_1", "r17/track_2_2", "r18/track_2_0" },
		new[] { "r1/track_2_0", "r2/track_2_1", "r4/track_2_3", "r5/track_2_1", "r6/track_2_0", "r10/track_2_2", "r11/track_2_0", "r14/track_2_4" },
		new[] { "r1/track_2_0", "r2/track_2_1", "r4/track_2_2", "r5/track_2_4", "r6/track_2_5", "r7/track_2_1", "r8/track_2_0", "r10/track_2_3", "r11/track_2_2", "r12/track_2_0" },
	};

	// The way number (CheckTrain.way1..5, MoveAI.WayPoint..WayPoint_5) of each route.
	public static readonly int[] Ways = { 2, 1, 4, 3, 5 };

	// CheckTrain's field for piece i of a route.
	static string Field(int route, int i)
	{
		// Route 0 numbers plainly, so piece 2 is g_check_3. Route 1 uses this table of 7 names,
		// one per piece of its 7-piece route. Other routes build from the way number, so route 2
		// piece 0 is g_w4_1.
		string[] way1 = { "g_check_1", "g_check_2", "g_check_3", "g_check_4_1", "g_check_5_1", "g_check_6_1", "g_check_8_1" };
		return route == 0 ? "g_check_" + (i + 1) : route == 1 ? way1[i] : "g_w" + Ways[route] + "_" + (i + 1);
	}

	/// <summary>
	/// Every r-slot holds all six pieces, hidden, in this order.
	/// </summary>
	static readonly string[] Pieces = { "track_2_0", "track_2_1", "track_2_2", "track_2_3", "track_2_4", "track_2_5" };

	static void BuildBuild()
	{
		Train();
		ControlPanel<SpeedControl>(true);
		Track();
		GameObject maps = Make("Map");
		var rd = Make("RDMap").AddComponent<RDMap>();
		// The four maps are added in order, so Map[i] is map_i.
		for (int i = 0; i < 4; i++)
			rd.Map.Add(Make("map_" + i, maps.transform));
		GameObject road = Make("BuildRoad");
		// Nineteen slots r1..r19 are built, more than the highest slot any route uses (r18).
		for (int n = 1; n <= 19; n++)
		{
			GameObject slot = Collider("r" + n, road.transform);
			slot.AddComponent<Build_Railway>().Track.AddRange(Shown(slot.transform, Pieces));
		}
		GameObject pieces = Make("i_Track");
		foreach (string name in Pieces)
			Collider(name, pieces.transform);
		GameObject engine = At(Collider("TR1"), -7, -2);
		var ai = engine.AddComponent<MoveAI>();
		engine.AddComponent<AudioSource>().enabled = false;
		engine.AddComponent<moveTrain>();
		engine.AddComponent<Animator>();
		// The mini train's smoke shows once it sets off (MoveAI.Sound_Complete); meanwhile moveTrain
		// finds the engine's or the level's.
		Shown(engine.transform, "smoke")[0].AddComponent<Animator>();
		Smoke();
		// The ways are listed in route order, so ways[r] is the MoveAI list for way number
		// Ways[r].
		var ways = new[] { ai.WayPoint_2, ai.WayPoint, ai.WayPoint_4, ai.WayPoint_3, ai.WayPoint_5 };
		var check = Make("CheckTrain").AddComponent<CheckTrain>();
		for (int route = 0; route < Routes.Length; route++)
		{
			GameObject points = Make("way" + Ways[route]);
			for (int i = 0; i < Routes[route].Length; i++)
			{
				// The field is found by name through reflection, so a Field name with no public
				// field makes GetField return null and this call throws.
				typeof(CheckTrain).GetField(Field(route, i)).SetValue(check, Host.Find("BuildRoad/" + Routes[route][i]));
				// Point i of route r sits at (-5 + 2i, -2 + r); for example, route 3 point 2 is at
				// (-1, 1).
				ways[route].Add(At(Make(i.ToString(), points.transform), -5 + 2 * i, -2 + route).transform);
			}
		}
		for (int n = 2; n <= 4; n++)
		{
			// The cars are at x -11, -13 and -15, and each is tagged with its own name, TR2..4.
			GameObject car = At(Make("TR" + n), -7 - 2 * n, -2);
			car.tag = "TR" + n;
			car.AddComponent<SpriteRenderer>();
			var sprite = car.AddComponent<Change_Sprite>();
			sprite.tr2 = new Sprite("tr2");
			sprite.tr3 = new Sprite("tr3");
			sprite.tr4 = new Sprite("tr4");
			sprite.tr5 = new Sprite("tr5");
			// Every car carries hidden copies of each load: two food rows, the goods and the coal.
			Shown(Make("food_1", car.transform).transform, "fo0", "fo1", "fo2", "fo3", "fo4");
			Shown(Make("food_2", car.transform).transform, "fo0", "fo1", "fo2", "fo3", "fo4");
			Shown(Make("product", car.transform).transform, "el", "se1", "zh1", "go1", "v0", "v1", "v2", "v3");
			Shown(Make("coal", car.transform).transform, "co1");
		}
		Make("LoadProduct").AddComponent<LoadProduct>();
		Collider("Sound_Complete").AddComponent<Sound_Complete>();
		Collider("Build_Complete").AddComponent<Build_Complete>();
		Make("check_Sound", Make("Sounds").transform).SetActive(false);
		Collider("btnRestart").AddComponent<btnRestart_Click>();
		Sounds("khi_den_doan_xep_duong_ray", "dat_ray_A", "hoan_thanh_thu_thach", "sau_khi_xep_duong_ray_xong");
	}

	static void BuildRun()
	{
		Train();
		ControlPanel<SpeedControl>(false);
		Smoke();
		foreach (string name in new[] { "Speed_5", "Speed_10" })
		{
			// Each of Speed_5 and Speed_10 holds two particle objects tagged PS, sorted on the
			// Particles layer at orders 1 and 2.
			GameObject layer = Make(name);
			for (int i = 0; i < 2; i++)
			{
				GameObject particles = Make(name + "_" + i, layer.transform);
				particles.tag = "PS";
				particles.AddComponent<ParticleSystem>();
				particles.AddComponent<Renderer>();
				var sort = particles.AddComponent<ParticleSort>();
				sort.LayerName = "Particles";
				sort.Order = i + 1;
			}
		}
		// The sky animator starts disabled.
		Make("sky_1").AddComponent<Animator>().enabled = false;
		Track();
		GameObject.Find("Track/Target").AddComponent<SetTarget>();
		Make("Run").AddComponent<Run>();
		Sounds("tau_khoi_dong", "tau_dung");
	}

	static void BuildTerminus()
	{
		Train();
		ControlPanel<SpeedControl>(true);
		Smoke();
		Track();
		var terminus = Collider("Terminus").AddComponent<Terminus>();
		Transform platform = Make("listTerminus").transform;
		// Goods are added before foods, so the eight goods fill indices 0..7 and the five foods
		// fill 8..12.
		terminus.listTerminus.AddRange(Shown(platform, Goods));
		terminus.listTerminus.AddRange(Shown(platform, Foods));
		GameObject hanger = Make("hanger");
		Make("rope_1", hanger.transform);
		Make("rope_2", hanger.transform);
		GameObject button = Make("button");
		Make("btnUnloading_pro", button.transform).SetActive(false);
		Make("btnUnloading_foo", button.transform).SetActive(false);
		Make("line");
		Collider("Finish");
		Collider("Person_Down").AddComponent<Person_Down>();
		Collider("Passenger_1");
		Collider("Passenger_2");
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Collider("Sounds").AddComponent<Sounds>();
		foreach (string name in new[] { "Obj_1", "Obj_2", "Obj_3" })
			Make(name);
		Stops();
		StopTriggers();
		// The coal load starts at zero scale.
		Make("coal_down").transform.localScale = Vector3.zero;
		Sounds("do_than", "tau_vao_ga", "tau_dung");
	}
}
