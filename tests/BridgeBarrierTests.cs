using UnityEngine;
using Xunit;

public class BridgeBarrierTests : Session
{
	/// <summary>
	/// Slot and piece share the number n; the second test shows that a piece on a slot of another
	/// number is ignored.
	/// </summary>
	static string Place(int n) { return "enter river/bridge_" + n + " i_bridge/bridge_" + n + "/collision"; }

	/// <summary>
	/// Leaves a finished bridge: the intro plays out in 1.02 seconds, then all four pieces are
	/// placed.
	/// </summary>
	void Build()
	{
		Type("load Bridge", "wait 1.02");
		Type(Place(1), Place(2), Place(3), Place(4));
	}

	[Fact]
	public void PlacingTheFourPiecesFinishesTheBridge()
	{
		Type("load Bridge");
		Assert.False(Get("TRAIN_1").GetComponent<AudioSource>().enabled);
		// The intro sound comes within 1.02 seconds, so a shorter wait would not hear it.
		Assert.Contains("sound khi_den_doan_xep_cay_cau", Type("wait 1.02"));
		Near(0.93f, Position("i_bridge").y);

		string said = Type(Place(1));
		Assert.True(Get("river/bridge_1").GetComponent<SpriteRenderer>().enabled);
		Assert.False(Get("i_bridge/bridge_1").activeSelf);
		Assert.Contains("sound tha_doan_cau_xuong_song", said);
		Type(Place(2), Place(3), Place(4));
		Near(0.845f, Position("dark_light").y);
		Assert.True(Get("TRAIN_1/smoke").activeSelf);
		// Once the bridge is done, neither driver may run; the cars follow Across_the_Bridge
		// waypoints instead.
		Assert.False(Get("TRAIN_1").GetComponent<SimpleAI2D>().enabled || Get("TRAIN_1").GetComponent<moveTrain>().enabled);
		Assert.False(Get("TRAIN_3").GetComponent<FollowAI2D>().enabled);
		Assert.Equal(8, Get("TRAIN_3").GetComponent<Across_the_Bridge>()._wayPoint.Count);
		said = Type("wait 3.02");
		// The challenge sound has to be said before the after-bridge line.
		Assert.True(said.IndexOf("sound hoan_thanh_thu_thach") < said.IndexOf("sound sau_khi_xep_cay_cau_xong"));
		Type("wait 1");
		Near(6.55f, Position("i_bridge").y);
		Near(5.62f, Position("hooter").y);
		Near(-4.43f, Position("control_panel").y);
	}

	[Fact]
	public void APieceOnASlotOfAnotherNameDoesNothing()
	{
		Type("load Bridge", "enter river/bridge_2 i_bridge/bridge_1/collision");
		Assert.True(Get("i_bridge/bridge_1").activeSelf);
		Assert.False(Get("river/bridge_2").GetComponent<SpriteRenderer>().enabled);
		// A mismatched drop must leave the placed-piece count at zero.
		Assert.Equal(0, Bridge_Collision.i_count);
	}

	[Fact]
	public void TheLeverDrivesTheCarsAlongTheWaypoints()
	{
		Build();
		string said = Type("stay speed_controll/collision num2");
		Assert.True(SpeedControl_2.b_move_train);
		Assert.Contains("sound TRAIN_1", said);
		Type("wait 1");
		// The upper bound is -6.38 + 60 × 0.06 = -2.78, so after 1 second TRAIN_1 lies between -3
		// and -2.78.
		Assert.InRange(Position("TRAIN_1").x, -3f, -6.38f + 60 * 0.06f);
		// TRAIN_4 must have moved more than 3 from its start, that is past -12.76.
		Assert.True(Position("TRAIN_4").x > -15.76f + 3);
		Type("stay speed_controll/collision num10");
		Assert.Equal(0.1f, Get("TRAIN_4").GetComponent<Across_the_Bridge>().f_trainSpeed);
		said = Type("stay speed_controll/collision num1");
		Assert.Contains("sound tau_dung", said);
		Assert.False(SpeedControl_2.b_move_train);
		float x = Position("TRAIN_1").x;
		Type("wait 0.5");
		// After num1 the train stays where it stopped for at least half a second.
		Near(x, Position("TRAIN_1").x);
		Assert.Contains("animation TRAIN_1 Over", Type("enter TRAIN_1 Over"));
	}

	[Fact]
	public void AfterTheBridgeTheTrainIsResetAndBarrierLoads()
	{
		Build();
		// Both cars are reset before the engine is checked, because ResetTrain.b_reset_3 is set by
		// TRAIN_3.
		Type("enter TRAIN_1 ResetTrain", "enter TRAIN_3 ResetTrain");
		var ai = Engine;
		Assert.True(ai.enabled);
		Assert.Same(Get("Track/Target").transform, ai.Player);
		Assert.Equal(4, ai.Speed);
		Assert.False(Get("TRAIN_1").GetComponent<Across_the_Bridge>().enabled);
		Near(0, Scale("num1").x);
		Assert.Same(Get("Follow3").transform, Get("TRAIN_3").GetComponent<FollowAI2D>().Target);
		Assert.True(ResetTrain.b_reset_3);

		GameObject screen = Get("Green_Screen");
		Type("enter TRAIN_1 Bridge_Complete");
		// Barrier loads about 0.32 seconds after Bridge_Complete.
		Assert.Contains("scene Barrier", Type("wait 0.32"));
		Near(1.5f, screen.transform.localScale.x);
		Assert.Null(Get("TRAIN_1").GetComponent<Cross_The_Bridge>());
		Assert.False(Get("TRAIN_1/smoke").activeSelf);
		Assert.True(Get("TRAIN_1").GetComponent<moveTrain>().enabled);
		Assert.Equal(5, Engine.Speed);
	}

	[Fact]
	public void TheBarrierOpensOnceTheTrainHasStopped()
	{
		Type("load Barrier", "wait 0.02");
		Assert.Same(Get("Target_4").transform, Engine.Player);
		// The barrier button refuses clicks until StopTrain has been entered.
		Assert.Contains("takes no click", Type("click btnBarrier"));
		Assert.Contains("sound khi_gap_barie_can_duong", Type("enter TRAIN_1 StopTrain"));
		string said = Type("click btnBarrier");
		Assert.Contains("animation barrier Run", said);
		Assert.Contains("sound keo_barie", said);
		said = Type("enter barrier_2_0 Barrier");
		Near(0.845f, Position("dark_light").y);
		Assert.Contains("sound sau_khi_keo_barie_xuong", said);
		Type("wait 2.02");
		Near(5.62f, Position("hooter").y);
		Near(1, Scale("num1").x);
		Type("enter TRAIN_1 Off_Num1");
		Assert.False(On("num1"));
	}

	[Fact]
	public void LeavingTheBarrierGoesToPassengerOnlyWithAPassengerCar()
	{
		// Car code 2 is the passenger car: (3,0,0) has none and goes to Build, while (0,2,0) goes
		// to Passenger.
		Choose(3, 0, 0);
		Type("load Barrier", "enter TRAIN_1 Barrier_Complete");
		Near(1.5f, Scale("Green_Screen").x);
		Near(-6.38f, Position("TRAIN_1").x);
		Assert.Contains("scene Build", Type("wait 0.02"));
		Near(-6.88f, Position("control_panel").y);
		Assert.NotNull(Get("hooter"));

		Choose(0, 2, 0);
		Type("load Barrier", "enter TRAIN_1 Barrier_Complete");
		Assert.Contains("scene Passenger", Type("wait 0.02"));
		Assert.Equal(5, Engine.Speed);
	}

	[Fact]
	public void ThePassengerStopRunsItsOwnQueueThenLoadsBuild()
	{
		Choose(2, 0, 0);
		Type("load Passenger", "wait 0.02");
		Assert.Same(Get("Target_4").transform, Engine.Player);
		Near(0, Scale("Obj_3/char_3").x);
		// Alice boards first, so Candice is the one the ticket click serves next.
		Type("enter TRAIN_1 Passenger", "click btnAlice", "wait 2.02", "enter Candice/passenger_coll Obj_3/Drake", "wait 0.52");
		string said = Type("click Obj_3/ticket", "wait 0.52");
		Assert.Contains("sound sau_khi_xe_ve_A", said);
		Assert.Contains("animation Candice Idle", said);
		Type("enter Obj_3/Candice TRAIN_2/train_2/passengers");
		Assert.True(Get("TRAIN_2/train_2/passengers/Candice").activeSelf);
		Assert.True(On("Obj_3/char_3/passenger_coll"));

		Type("enter TRAIN_1 Add_Passenger");
		Near(3.98f, Position("TRAIN_1").x);
		Near(1.5f, Scale("Green_Screen").x);
		Assert.Contains("scene Build", Type("wait 0.02"));
		Assert.NotNull(Get("control_panel"));
		Assert.NotNull(Get("hooter"));
	}
}
