/*
 * Drives the Build scene through typed commands: one of four maps is drawn and its listed slots
 * are switched off, pieces laid on slots show in them, a finished route sets a CheckTrain way flag
 * and sends the mini train on to Run, and the chosen carriages set the mini train's sprites and
 * loads. The map index is read from RDMap._rd after loading, so the route tests work on whichever
 * map was drawn, using OpenRoute to find a route that map leaves open.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BuildTests : Session
{
	/// <summary>
	/// Indexed by map (RDMap._rd): the BuildRoad slot numbers whose colliders are off on that map.
	/// Every other slot from r1 to r19 must stay on.
	/// </summary>
	static readonly int[][] Closed = { new[] { 12, 13, 15, 16, 19 }, new[] { 7, 8, 9, 16, 19 }, new[] { 7, 3, 12, 15, 18 }, new[] { 9, 3, 13, 15, 19 } };

	// The route (in Levels.Routes) that the map leaves open.
	static readonly int[] OpenRoute = { 0, 2, 3, 4 };

	/// <summary>
	/// Each route entry reads "slot/piece". For example, "r1/track_2_3" becomes "enter
	/// i_Track/track_2_3 BuildRoad/r1". All pieces are typed in the route's order within one Type
	/// call.
	/// </summary>
	void Lay(string[] route)
	{
		var lines = new List<string>();
		foreach (string piece in route)
			lines.Add("enter i_Track/" + piece.Split('/')[1] + " BuildRoad/" + piece.Split('/')[0]);
		Type(lines.ToArray());
	}

	[Fact]
	public void OneRandomMapShowsAndClosesItsSlotsAndARestartPicksAnother()
	{
		// The short wait lets the scene draw its map before the checks read _rd.
		Type("load Build", "wait 0.02");
		for (int i = 0; i < 4; i++)
			Assert.Equal(i == RDMap._rd, Get("Map/map_" + i).activeSelf);
		for (int n = 1; n <= 19; n++)
			Assert.Equal(System.Array.IndexOf(Closed[RDMap._rd], n) < 0, On("BuildRoad/r" + n));

		// A copy of the recent picks is taken before the restart, so the new draw is checked
		// against the picks that existed before the reload.
		var recent = new List<int>(RDMap.listNull);
		Assert.Contains("scene Build", Type("click btnRestart", "wait 0.05"));
		Assert.DoesNotContain(RDMap._rd, recent);
	}

	[Fact]
	public void LayingAPieceShowsItInItsSlot()
	{
		Type("load Build");
		Assert.Contains("sound khi_den_doan_xep_duong_ray", Type("wait 0.52"));
		Assert.Contains("sound dat_ray_A", Type("enter i_Track/track_2_3 BuildRoad/r1"));
		Assert.True(Get("BuildRoad/r1/track_2_3").activeSelf);
		Assert.False(Get("BuildRoad/r1/track_2_0").activeSelf);
		// Entering something that is not a track piece leaves the slot's piece showing; only the
		// click below clears it.
		Type("enter btnRestart BuildRoad/r1");
		Assert.True(Get("BuildRoad/r1/track_2_3").activeSelf);
		Type("click BuildRoad/r1");
		Assert.False(Get("BuildRoad/r1/track_2_3").activeSelf);
	}

	[Fact]
	public void AFinishedRouteSendsTheMiniTrainAlongItAndOnToRun()
	{
		// Route 1, on map 1 that leaves it open: the other maps are the recent picks.
		RDMap.listNull.AddRange(new[] { 0, 2, 3 });
		Type("load Build", "wait 0.02");
		Lay(Levels.Routes[1]);
		// After 5.05 s the way1 flag is set and the smoke is on. After 6 more seconds TR1 sits on
		// way1's last point.
		Type("wait 5.05");
		Assert.True(CheckTrain.way1);
		Assert.True(Get("TR1/smoke").activeSelf);
		Type("wait 6");
		Assert.True(Position("way1/6") == Position("TR1"));

		// With no recent picks, any map can be drawn, so the route is looked up through OpenRoute.
		RDMap.listNull.Clear();
		Type("load Build", "wait 0.02");
		int route = OpenRoute[RDMap._rd];
		Lay(Levels.Routes[route]);
		Type("wait 2.05");
		// Levels.Ways holds 1-based way numbers, so 1 is subtracted before indexing the five
		// flags. A way of 3 checks way3.
		Assert.True(new[] { CheckTrain.way1, CheckTrain.way2, CheckTrain.way3, CheckTrain.way4, CheckTrain.way5 }[Levels.Ways[route] - 1]);
		Assert.False(On("i_Track/track_2_1"));
		Assert.True(Get("Sounds/check_Sound").activeSelf);
		Near(0.845f, Position("dark_light").y);
		Assert.False(Get("TR1/smoke").activeSelf);
		string said = Type("wait 3");
		Assert.Contains("sound TR1", said);
		Assert.True(Get("TR1/smoke").activeSelf);
		Vector3 start = Position("TR1");
		Type("wait 0.5");
		// The distance moved in 0.5 s must be at least 0.5 and at most 30 * 0.06 + 0.01 = 1.81.
		Assert.InRange((Position("TR1") - start).magnitude, 0.5f, 30 * 0.06f + 0.01f);

		// Typing the stay twice checks that the completion sound is still printed only once, as
		// the next assertions require.
		Type("stay TR1 Sound_Complete", "stay TR1 Sound_Complete");
		said = Type("wait 2.52");
		Assert.True(said.IndexOf("hoan_thanh_thu_thach") < said.IndexOf("sau_khi_xep_duong_ray_xong"));
		Assert.Equal(said.IndexOf("sound hoan_thanh_thu_thach"), said.LastIndexOf("sound hoan_thanh_thu_thach"));

		Type("enter TR1 Build_Complete");
		Assert.Equal(new Vector3(0, -4.43f, -1), Position("control_panel"));
		Assert.Contains("scene Run", Type("wait 0.02"));
		Assert.NotNull(Get("control_panel"));
		Assert.NotNull(Get("TRAIN"));
	}

	[Fact]
	public void ARouteWithOnePieceWrongRaisesNothing()
	{
		Type("load Build", "wait 0.02");
		int route = OpenRoute[RDMap._rd];
		Lay(Levels.Routes[route]);
		// This is the slot of the route's second entry. Overwriting it with track_2_5 leaves the
		// route incomplete, so no way flag may be set.
		string first = Levels.Routes[route][1].Split('/')[0];
		Type("enter i_Track/track_2_5 BuildRoad/" + first, "wait 2.5");
		Assert.False(CheckTrain.way1 || CheckTrain.way2 || CheckTrain.way3 || CheckTrain.way4 || CheckTrain.way5);
		Assert.True(On("i_Track/track_2_5"));
	}

	[Fact]
	public void TheMiniTrainShowsTheChosenCarriagesAndLoads()
	{
		// Car slots 2, 3 and 4 get types 3, 5 and 4, which show as sprites tr3, tr5 and tr4 on TR2
		// to TR4.
		Choose(3, 5, 4);
		Product_in_the_Train.i_pro_2 = 8;
		Product_in_the_Train.i_t3_f1 = 1;
		Product_in_the_Train.i_t3_f2 = 5;
		Ore_in_the_Train.i_ore_3 = 3;
		Type("load Build", "wait 0.02");
		Assert.Equal("tr3", Get("TR2").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("tr5", Get("TR3").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("tr4", Get("TR4").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(Get("TR2/product/v3").activeSelf);
		Assert.False(Get("TR2/product/el").activeSelf);
		Assert.True(Get("TR3/food_1/fo0").activeSelf && Get("TR3/food_2/fo4").activeSelf);
		Assert.True(Get("TR4/coal/co1").activeSelf);
		Assert.False(Get("TR2/coal/co1").activeSelf);
	}
}
