using UnityEngine;
using Xunit;

public class RunTerminusTests : Session
{
	[Fact]
	public void TheRunStartsTheTrainAndAfterTwentySecondsLoadsTerminus()
	{
		Choose(2, 0, 0);
		Run.b_finished = true;
		Type("load Run");
		string said = Type("wait 0.02");
		Assert.Contains("animation smoke sm1", said);
		Assert.Contains("animation TRAIN_1 Run", said);
		Assert.Contains("animation train_2 Run", said);
		Assert.Contains("sound TRAIN_1", said);
		Assert.False(Run.b_finished);
		Near(0.02f, Position("TRAIN").x);
		Assert.False(Get("TRAIN_1").GetComponent<moveTrain>().enabled);
		Assert.True(Get("control_panel/num1").activeSelf);
		var renderer = Get("Speed_10/Speed_10_1").GetComponent<Renderer>();
		Assert.Equal("Particles", renderer.sortingLayerName);
		Assert.Equal(2, renderer.sortingOrder);
		Assert.Equal(Get("TRAIN_1").transform.localPosition, Get("Track/Target").transform.localPosition);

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

	[Fact]
	public void UnloadingAtTheTerminusShowsEachItemAndFinishWaitsForAll()
	{
		Type("load Terminus", "wait 0.02");
		Assert.Equal(5, Engine.Speed);
		var box = Get("unload/elephant").GetComponent<BoxCollider2D>();
		Assert.True(box.isTrigger);
		Assert.Equal(1.66f, box.size.y);
		Assert.NotNull(Get("coal_0").GetComponent<Coal_Click>());
		Near(-6.38f, Position("TRAIN_1").x);
		Type("wait 0.5");
		Near(8.51f, Position("hooter").y);
		Near(-7.6f, Position("control_panel").y);

		Type("stay Terminus unload/elephant");
		Assert.False(Get("unload/elephant").activeSelf);
		Assert.Null(Engine.Player);
		Near(1.1f, Scale("hanger/rope_2").x);
		Assert.True(Get("listTerminus/elephant").activeSelf);
		Assert.True(Get("button/btnUnloading_pro").activeSelf);

		Type("stay Terminus Finish");
		Assert.True(On("Terminus"));
		Type("stay Terminus unload/food_1");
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
	public void ClickingCoalUnloadsIt()
	{
		Type("load Terminus", "wait 0.02");
		Terminus_2.b_coal = false;
		Assert.Contains("sound do_than", Type("click coal_0"));
		Assert.True(Terminus_2.b_coal);
		Near(0.001f, Scale("coal_0").x);
		Type("wait 1.02");
		Near(1, Scale("coal_down").x);
	}

	[Fact]
	public void PassengersGetOffAndCanBeDragged()
	{
		Type("load Terminus", "wait 0.02", "enter TRAIN_1 Person_Down");
		Assert.Null(Engine.Player);
		Assert.False(On("Passenger_1") || On("Passenger_2") || On("Person_Down"));
		GameObject person = Get("Person_2");
		Assert.True(person.GetComponent<BoxCollider2D>().isTrigger);
		Assert.NotNull(person.GetComponent<Drag_Person>());
		Assert.Same(Get("TRAIN").transform, person.transform.parent);

		Type("drag Person_2 600 450");
		Vector3 point = Camera.main.ScreenToWorldPoint(new Vector3(600, 450, 0));
		Near(point.x, person.transform.position.x);
		Near(point.y, person.transform.position.y);
		Near(-2, person.transform.position.z);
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
		Run.b_finished = true;
		Type("enter Product_Complete obj_4_Collision");
		Assert.Contains("scene Station", Type("wait 0.02"));
		Assert.False(train);
		Type("wait 6.1", "enter Drake_2 welcome", "wait 1.05");
		Near(1, Scale("button").x);
		Assert.True(Get("Confetti/tung hoa").activeSelf);
	}
}
