/*
 * Covers the Transplant scene. Dropping an icon i_Train/train_N on a slot Train_2 to Train_4 fills
 * that slot and sets the matching checkTransplant flag, and three picks bring the panel in.
 * remove_zone empties a slot, and coupling puts each pick under TRAIN_2 to TRAIN_4. Dragging the
 * lever tilts it, and its num zones set the engine's SimpleAI2D speed or stop it. Reaching
 * obj_Collision loads Product. PickAll fills the slots with types 3, 2 and 5.
 */
using UnityEngine;
using Xunit;

public class TransplantTests : Session
{
	void PickAll()
	{
		// The wait lets the icons arrive before anything is dropped.
		Type("load Transplant", "wait 2.6", "enter i_Train/train_3 Train_2", "enter i_Train/train_2 Train_3", "enter i_Train/train_5 Train_4");
	}

	[Fact]
	public void PickingCarriagesFillsSlotsAndBringsThePanelIn()
	{
		Type("load Transplant", "wait 2.6");
		string said = Type("enter i_Train/train_3 Train_2");
		Assert.True(Get("Train_2/train_3").activeSelf);
		Assert.False(Get("Train_2/train_2").activeSelf || Get("Train_2/train_4").activeSelf || Get("Train_2/train_5").activeSelf);
		// A filled slot hides TRAIN_2's own sprite. Emptying the slot shows it again.
		Assert.False(Get("TRAIN_2").GetComponent<SpriteRenderer>().enabled);
		Assert.Contains("sound chon_toa_tau", said);
		// The flag is set only after a short wait, not by the drop itself.
		Type("wait 0.02");
		Assert.True(checkTransplant.b_train2_3);
		Assert.Contains("sound sau_khi_chon_1_toa_tau", Type("wait 0.5"));

		Type("enter i_Train/train_2 Train_3", "enter i_Train/train_5 Train_4");
		Near(0.845f, Position("dark_light").y);
		Assert.True(Get("control_panel/num1").activeSelf);
		Assert.False(On("i_Train/train_4"));
		Type("wait 1.6");
		// 1.6 s after the third pick, the icons are out at 9.65 and the panel and hooter are in
		// place.
		Near(9.65f, Position("i_Train").y);
		Near(-4.43f, Position("control_panel").y);
		Near(5.62f, Position("hooter").y);
	}

	[Fact]
	public void ASecondPickReplacesTheSlotAndAnOtherIconChangesNothing()
	{
		Type("load Transplant", "enter i_Train/train_3 Train_2", "enter i_Train/train_4 Train_2");
		Assert.True(Get("Train_2/train_4").activeSelf);
		Assert.False(Get("Train_2/train_3").activeSelf);
		// Only track icons count, so another collider prints nothing and leaves the slot's pick in
		// place.
		Assert.Equal("", Type("enter obj_Collision Train_2"));
		Assert.True(Get("Train_2/train_4").activeSelf);
	}

	[Fact]
	public void RemovingACarriageEmptiesItsSlotAndSendsThePanelBack()
	{
		PickAll();
		Type("wait 2");
		string said = Type("enter Train_3/train_2 remove_zone");
		Assert.Contains("sound huy_chon_toa_tau", said);
		Assert.True(Get("TRAIN_3").GetComponent<SpriteRenderer>().enabled);
		Assert.False(Get("TRAIN_2").GetComponent<SpriteRenderer>().enabled);
		Assert.True(On("i_Train/train_2"));
		Near(0, Scale("Train_3/train_2").x);
		Type("wait 0.12");
		Assert.False(Get("Train_3/train_2").activeSelf);
		Type("wait 1.5");
		// The icon strip returns to 2.398791, and the panel and hooter go back out.
		Near(2.398791f, Position("i_Train").y);
		Near(8.51f, Position("hooter").y);
		Near(-6.88f, Position("control_panel").y);
	}

	[Fact]
	public void WhistleSoundsOnceWhileItPlays()
	{
		Type("load Transplant");
		string said = Type("click whistle");
		Assert.Contains("animation whistle w2", said);
		Assert.Contains("sound coi_canh_bao", said);
		// While the whistle animation plays, another click makes no sound.
		Assert.DoesNotContain("coi_canh_bao", Type("click whistle"));
	}

	[Fact]
	public void CouplingMovesTheChosenCarriagesUnderTheTrain()
	{
		PickAll();
		Type("click speed_controll");
		// Each chosen car is the last child of its TRAIN_n after coupling.
		Transform chosen = Last("TRAIN_2");
		Assert.Equal("train_3", chosen.name);
		Assert.True(chosen.gameObject.activeSelf);
		Assert.False(chosen.GetComponent<Collider2D>().enabled);
		Assert.False(On("Train_4/train_2"));
		Assert.Equal("train_5", Last("TRAIN_4").name);
		RidesOnItsCar();
		Type("enter speed_controll/collision num2", "wait 2");
		Assert.True(Position("TRAIN_2").x > -9);
		RidesOnItsCar();
	}

	static void RidesOnItsCar()
	{
		// Each car must sit exactly on its TRAIN_n, which is checked before and after the train
		// moves.
		for (int n = 2; n <= 4; n++)
			Assert.Equal(Position("TRAIN_" + n), Last("TRAIN_" + n).position);
	}

	[Fact]
	public void TheLeverTiltsAndDrivesTheTrain()
	{
		Type("load Transplant", "drag speed_controll 600 300");
		// Dragging to x 600 gives 29 degrees. Two drags to x 100 give 32.
		Near(29, Rotation("speed_controll"));
		Type("drag speed_controll 100 300", "drag speed_controll 100 300");
		Near(32, Rotation("speed_controll"));

		PickAll();
		string said = Type("enter speed_controll/collision num2");
		var ai = Get("TRAIN_1").GetComponent<SimpleAI2D>();
		Assert.Same(Get("Track/Target").transform, ai.Player);
		// num2 makes the track target the engine's Player at speed 2, and num5 later raises the
		// speed to 5.
		Assert.Equal(2, ai.Speed);
		Assert.Contains("sound TRAIN_1", said);
		Assert.False(On("TRAIN_2"));
		said = Type("wait 1");
		Near(-4.38f, Position("TRAIN_1").x);
		// Follow2 trails TRAIN_2 by at most 1.01 along x.
		Assert.True(Position("Follow2").x - Position("TRAIN_2").x <= 1.01f);
		Assert.Contains("animation TRAIN_1 Run", said);
		Assert.Contains("animation smoke sm2", said);
		Type("enter speed_controll/collision num5");
		Assert.Equal(5, ai.Speed);

		// num1 plays the stop sound and mutes the engine. Within 1.02 s Player is null, and the
		// train then stays put with its idle animations.
		said = Type("enter speed_controll/collision num1");
		Assert.Contains("sound tau_dung", said);
		Assert.False(Get("TRAIN_1").GetComponent<AudioSource>().enabled);
		said = Type("wait 1.02");
		Assert.Null(ai.Player);
		float x = Position("TRAIN_1").x;
		said += Type("wait 1");
		Near(x, Position("TRAIN_1").x);
		Assert.Contains("animation TRAIN_1 Idle", said);
		Assert.Contains("animation smoke sm3", said);
	}

	static Transform Last(string path)
	{
		Transform last = null;
		foreach (Transform child in Get(path).transform)
			last = child;
		return last;
	}

	static float Rotation(string path)
	{
		return (float)Commands.RotationZ(Get(path).transform.localRotation);
	}

	[Fact]
	public void ReachingTheEndDropsTheMusicAndLoadsProduct()
	{
		Type("load Main", "load Transplant");
		GameObject music = Get("Music");
		Assert.True(music);
		// Reaching the end grows Green_Screen to 1.5 and loads Product, destroying the music.
		// Bridge then makes exactly one Music object again.
		Type("enter TRAIN_1 obj_Collision");
		Near(1.5f, Scale("Green_Screen").x);
		Assert.Contains("scene Product", Type("wait 0.02"));
		Assert.False(music);
		Type("load Bridge");
		Assert.Equal(1, Tagged("Music"));
	}

	[Fact]
	public void TheCarriageCheckOutsideTransplantKeepsThePicks()
	{
		Choose(3, 0, 0);
		Type("load Product");
		// A checkTransplant added outside Transplant throws no exception and leaves the picked
		// flags as they were.
		new GameObject("checkTransplant").AddComponent<checkTransplant>();
		Assert.DoesNotContain("exception", Type("wait 0.05"));
		Assert.True(checkTransplant.b_train2_3);
	}
}
