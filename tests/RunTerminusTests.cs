/*
 * Covers the Run and Terminus scenes. Run starts the train's animations and places TRAIN according
 * to the car in slot 2, and its lever changes the particle speeds. After twenty seconds Run sets
 * Run.b_finished and loads Terminus. ToTerminus carries cargo loaded in Product through Run. This
 * lets the Terminus tests check unloading, coal clicks, dragging a passenger, and the last stop
 * ending the round at Station.
 */
using UnityEngine;
using Xunit;

public class RunTerminusTests : Session
{
	[Fact]
	public void TheRunStartsTheTrainAndAfterTwentySecondsLoadsTerminus()
	{
		Choose(2, 0, 0);
		// The flag is set before loading to show that Run clears it when it starts.
		Run.b_finished = true;
		Type("load Run");
		string said = Type("wait 0.02");
		Assert.Contains("animation smoke sm1", said);
		Assert.Contains("animation TRAIN_1 Run", said);
		Assert.Contains("animation train_2 Run", said);
		Assert.Contains("sound TRAIN_1", said);
		Assert.False(Run.b_finished);
		// With a passenger car in slot 2, TRAIN starts at x 0.02. With a type-3 car it starts at
		// 10.8.
		Near(0.02f, Position("TRAIN").x);
		Assert.False(Get("TRAIN_1").GetComponent<moveTrain>().enabled);
		Assert.True(Get("control_panel/num1").activeSelf);
		var renderer = Get("Speed_10/Speed_10_1").GetComponent<Renderer>();
		Assert.Equal("Particles", renderer.sortingLayerName);
		Assert.Equal(2, renderer.sortingOrder);
		// The track target sits at the engine's local position, so the engine has nowhere to move
		// during the run.
		Assert.Equal(Get("TRAIN_1").transform.localPosition, Get("Track/Target").transform.localPosition);

		// References are kept because the panel is destroyed during the run, and a destroyed Unity
		// object tests as false.
		GameObject screen = Get("Green_Screen"), panel = Get("control_panel");
		Type("wait 20");
		Assert.True(Run.b_finished);
		Assert.Equal(new Vector3(3, 1.5f, 1), screen.transform.localScale);
		Near(0, Position("TRAIN").x);
		Assert.False(panel);
		Assert.True(Get("TRAIN_1").GetComponent<moveTrain>().enabled);
		Assert.Contains("scene Terminus", Type("wait 0.12"));
		Assert.NotNull(Get("TRAIN_1"));
	}

	[Fact]
	public void WithoutAPassengerCarTheRunStartsFurtherOn()
	{
		Choose(3, 0, 0);
		Type("load Run", "wait 0.02");
		Near(10.8f, Position("TRAIN").x);
	}

	[Fact]
	public void TheLeverInRunSpeedsTheSceneryUpAndDown()
	{
		Type("load Run", "wait 0.02");
		// Setting the lever to num2 raises the start speeds to 5 and 10. Setting it to num1 lowers
		// them to 3 and 5, and stops the sky animator within 1.82 s.
		string said = Type("enter speed_controll/collision num2");
		Assert.Contains("sound tau_khoi_dong", said);
		var particles = Get("Speed_5/Speed_5_0").GetComponent<ParticleSystem>();
		Assert.Equal(5, particles.startSpeed);
		Assert.Equal(10, Get("Speed_10/Speed_10_0").GetComponent<ParticleSystem>().startSpeed);
		Assert.True(Get("sky_1").GetComponent<Animator>().enabled);

		said = Type("enter speed_controll/collision num1");
		Assert.Contains("sound tau_dung", said);
		Assert.Equal(3, particles.startSpeed);
		Assert.Equal(5, Get("Speed_10/Speed_10_0").GetComponent<ParticleSystem>().startSpeed);
		said = Type("wait 1.82");
		Assert.False(Get("sky_1").GetComponent<Animator>().enabled);
		Assert.Contains("animation TRAIN_1 Idle", said);
		Assert.Contains("animation smoke sm4", said);
	}

	// Passes Product's stops after the loading, then rides Run to Terminus with the train's cargo.
	void ToTerminus(params string[] stops)
	{
		// Each stop is completed 0.6 s after the previous step, giving the loading time to finish
		// first.
		foreach (string stop in stops)
			Type("wait 0.6", "enter Product_Complete " + stop);
		// A wait of 20.6 s covers Run's twenty seconds plus the scene change.
		Assert.Contains("scene Terminus", Type("wait 0.02", "load Run", "wait 20.6"));
	}

	[Fact]
	public void TerminusUnloadsWhatWasLoadedAndTheFinishWaitsForIt()
	{
		Choose(3, 5, 0);
		// Only vehicle_1 and food_3 are loaded, so only the goods stop obj_2 is left to pass.
		Type("load Product", "wait 0.02", "enter TRAIN_2/train_3 machine/collision", "wait 1.52", "exit vehicle_1 TRAIN_2/train_3/goods", "wait 0.6");
		Type("enter TRAIN_3/train_5 machine/collision", "wait 1.52", "enter food_3 TRAIN_3/train_5/Foods_1");
		ToTerminus("obj_2_Collision");
		Assert.Equal(5, Engine.Speed);
		// On arrival, only loaded goods get a trigger collider. The elephant was never loaded and
		// has none.
		var box = Get("goods/vehicle_1").GetComponent<BoxCollider2D>();
		Assert.True(box.isTrigger);
		Assert.Equal(1.66f, box.size.y);
		Assert.Null(Get("goods/elephant").GetComponent<Collider2D>());
		Type("wait 0.5");
		Near(8.51f, Position("hooter").y);
		Near(-7.6f, Position("control_panel").y);

		// The unloaded elephant reports no contact, and its list entry stays hidden.
		Assert.Contains("no contact", Type("stay Terminus goods/elephant"));
		Assert.False(Get("listTerminus/elephant").activeSelf);
		Type("stay Terminus goods/vehicle_1");
		Assert.False(Get("goods/vehicle_1").activeSelf);
		Assert.Null(Engine.Player);
		Near(1.1f, Scale("hanger/rope_2").x);
		Near(0, Scale("hanger/rope_1").x);
		Assert.True(Get("listTerminus/vehicle_1").activeSelf);
		Assert.True(Get("button/btnUnloading_pro").activeSelf);

		// Finish with food still on board leaves the Terminus collider on. It goes off only after
		// the food is unloaded, which also brings the light and panel in.
		Type("stay Terminus Finish");
		Assert.True(On("Terminus"));
		Type("stay Terminus Foods_1/food_3");
		Assert.True(Get("listTerminus/food_3").activeSelf);
		Near(1.1f, Scale("hanger/rope_1").x);
		Assert.True(Get("button/btnUnloading_foo").activeSelf);
		Type("stay Terminus Finish");
		Assert.False(On("Terminus"));
		Near(0.845f, Position("dark_light").y);
		Near(1, Scale("num1").x);
		Type("wait 0.52");
		Assert.False(Get("line").activeSelf);
		Type("wait 0.5");
		Near(5.62f, Position("hooter").y);
	}

	[Fact]
	public void OnlyLoadedCoalTakesAClick()
	{
		Choose(4, 0, 4);
		Type("load Product", "wait 0.02", "enter TRAIN_2/train_4 Ore", "click trucks/btnTrucks", "wait 1.3", "enter coal_1 TRAIN_2/train_4/ore", "wait 1.5");
		ToTerminus("obj_3_Collision");
		// The flag is cleared so the test can show which click sets it.
		Terminus_2.b_coal = false;
		// Only the slot-2 wagon was given coal, so the coal in slot 4 takes no click.
		Assert.Contains("takes no click", Type("click TRAIN_4/train_4/ore/coal"));
		Assert.False(Terminus_2.b_coal);
		Assert.Contains("sound do_than", Type("click TRAIN_2/train_4/ore/coal"));
		Assert.True(Terminus_2.b_coal);
		Near(0.001f, Scale("TRAIN_2/train_4/ore/coal").x);
		// coal_down appears between 0.98 and 1.02 s after the click.
		Type("wait 0.98");
		Near(0, Scale("coal_down").x);
		Type("wait 0.04");
		Near(1, Scale("coal_down").x);
	}

	[Fact]
	public void BoardedPassengersGetOffAndCanBeDragged()
	{
		Choose(2, 0, 0);
		Type("load Product", "wait 0.02", "enter Alice/passenger_coll Obj_3/Drake", "click Obj_3/ticket", "enter Obj_3/Alice TRAIN_2/train_2/passengers");
		ToTerminus("obj_4_Collision");
		GameObject person = Get("passengers/Alice");
		// Dragging is refused until the train reaches Person_Down.
		Assert.Contains("takes no drag", Type("drag Alice 600 450"));
		Type("enter TRAIN_1 Person_Down");
		Assert.Null(Engine.Player);
		Assert.False(On("Passenger_1") || On("Passenger_2") || On("Person_Down"));
		Assert.True(person.GetComponent<BoxCollider2D>().isTrigger);
		// char_2 never boarded, so it gets no Drag_Person.
		Assert.Null(Get("passengers/char_2").GetComponent<Drag_Person>());
		Assert.Same(Get("TRAIN").transform, person.transform.parent);

		Type("drag Alice 600 450");
		// The drag target is the screen point converted through the main camera, while z is held
		// at -1.
		Vector3 point = Camera.main.ScreenToWorldPoint(new Vector3(600, 450, 0));
		Near(point.x, person.transform.position.x);
		Near(point.y, person.transform.position.y);
		Near(-1, person.transform.position.z);
	}

	[Fact]
	public void TheTrainArrivesAndTheLastStopEndsTheRoundAtStation()
	{
		Choose(2, 0, 0);
		Type("load Terminus");
		Assert.Contains("sound tau_vao_ga", Type("wait 0.82"));
		string said = Type("enter TRAIN_1 Sounds");
		Assert.False(Get("TRAIN_1").GetComponent<AudioSource>().enabled);
		Assert.Contains("sound tau_dung", said);

		GameObject train = Get("TRAIN");
		// With the flag set, Station shows replay and confetti instead of leading on to
		// Transplant.
		Run.b_finished = true;
		Type("enter Product_Complete obj_4_Collision");
		Assert.Contains("scene Station", Type("wait 0.02"));
		// TRAIN is destroyed when Station loads, so the kept reference tests as false.
		Assert.False(train);
		Type("wait 6.1", "enter Drake_2 welcome", "wait 1.05");
		Near(1, Scale("button").x);
		Assert.True(Get("Confetti/tung hoa").activeSelf);
	}
}
