/*
 * Covers the Station scene. Drake walks in, and the handshake that follows the welcome trigger
 * leads to Transplant about ten seconds later, unless Run.b_finished is set. In that case the
 * replay button and confetti appear and no scene loads. Replay returns to Main, clearing the
 * carriage flags, cargo counters, move flag and music.
 */
using UnityEngine;
using Xunit;

public class StationTests : Session
{
	[Fact]
	public void WelcomeWalksDrakeInAndTheHandshakeLeadsToTransplant()
	{
		Type("load Station");
		string said = Type("wait 2.02");
		Assert.Contains("animation Drake_2 D2", said);
		Assert.Contains("sound buoc_chan", said);
		Near(0, Scale("Drake_0").x);
		Near(0.7f, Scale("Drake_2").x);
		Type("wait 4");
		Near(1.3f, Position("Drake_2").x);
		Near(-1.3f, Position("Drake_2").y);
		// Drake's scale grows while he walks but stays at or below 1.5.
		Assert.True(Scale("Drake_2").x <= 1.5f);
		Type("wait 2");
		Near(3.25f, Get("Main Camera").GetComponent<Camera>().orthographicSize);

		// Drake is still shown 0.9 s after the trigger and hidden by 1.05 s, when the handshake
		// and welcome sound start.
		Type("enter Drake_2 welcome", "wait 0.9");
		Assert.True(Get("Drake_2").activeSelf);
		said = Type("wait 0.15");
		Near(1.3f, Scale("shake_hands").x);
		Near(0, Scale("Barry").x);
		Assert.False(Get("Drake_2").activeSelf);
		Assert.False(Get("buoc_chan").GetComponent<AudioSource>().enabled);
		Assert.Contains("sound welcome", said);
		Assert.Contains("animation shake_hands D_Said", said);
		said = Type("wait 5");
		Assert.True(said.IndexOf("B_Said") < said.IndexOf("Smile"));
		// Counting from the trigger, Transplant has not loaded at 9.85 s and has loaded by 10.05
		// s.
		Assert.DoesNotContain("scene Transplant", Type("wait 3.8"));
		Assert.Contains("scene Transplant", Type("wait 0.2"));
	}

	[Fact]
	public void TheWelcomeKeepsTheMusicItMakes()
	{
		// The Music made at Station survives into Transplant as a single object.
		Type("load Station", "load Transplant");
		Assert.Equal(1, Tagged("Music"));
	}

	[Fact]
	public void FinishShowsReplayAndConfettiInsteadOfTransplant()
	{
		Run.b_finished = true;
		Type("load Station", "wait 6.1", "enter Drake_2 welcome");
		string said = Type("wait 1.05");
		Near(1, Scale("button").x);
		Assert.Contains("sound ve_dich", said);
		Assert.True(Get("Confetti/tung hoa").activeSelf);
		Assert.DoesNotContain("scene", Type("wait 10"));
	}

	[Fact]
	public void ReplayGoesToMainClearingFlagsAndMusic()
	{
		Type("load Station");
		Choose(3, 2, 4);
		Product_in_the_Train.i_pro_2 = 5;
		Ore_in_the_Train.i_ore_3 = 3;
		SpeedControl_2.b_move_train = true;
		Run.b_finished = true;
		// The reference is kept because Replay destroys the music object, which then tests as
		// false.
		GameObject music = Get("Music");

		Assert.Contains("scene Main", Type("click button/btnReplay", "wait 0.05"));
		Assert.False(Run.b_finished || checkTransplant.b_train2_3 || checkTransplant.b_train3_2 || checkTransplant.b_train4_4);
		Assert.Equal(0, Product_in_the_Train.i_pro_2 + Ore_in_the_Train.i_ore_3);
		Assert.False(SpeedControl_2.b_move_train);
		Assert.False(music);
	}
}
