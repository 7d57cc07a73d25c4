/*
 * Covers the Product scene, where the train stops to load goods, food, coal and passengers. Arrive
 * sets the three carriage choices and loads the scene. Each test then types the triggers for a
 * stop and checks the static counters, which transform SimpleAI2D is heading for (Engine.Player),
 * and which stop colliders are on. The stops obj_2, obj_3 and obj_4 are taken in that order. The
 * first one the chosen wagons need becomes the target, and completing a stop switches its collider
 * off and the next one on.
 */
using UnityEngine;
using Xunit;

public class ProductTests : Session
{
	void Arrive(int car2, int car3, int car4)
	{
		Choose(car2, car3, car4);
		Type("load Product", "wait 0.02");
	}

	[Fact]
	public void ArrivalShowsTheChosenWagonsAndHeadsForTheFirstStopNeeded()
	{
		// Types 3, 5 and 4 give one goods wagon and one food wagon. i_countTrain5 is 2 for the
		// single type-5 wagon: one per food slot, counted down in the food test. The goods stop
		// obj_2 is the target.
		Arrive(3, 5, 4);
		Assert.True(Get("TRAIN_2/train_3").activeSelf && Get("TRAIN_3/train_5").activeSelf && Get("TRAIN_4/train_4").activeSelf);
		Assert.False(Get("TRAIN_2/train_2").activeSelf || Get("TRAIN_3/train_3").activeSelf);
		Assert.Equal(1, Product.i_countTrain3);
		Assert.Equal(2, Product.i_countTrain5);
		Near(1, Scale("Obj_1").x);
		Assert.Same(Get("Target_2").transform, Engine.Player);
		Assert.True(On("obj_2_Collision"));

		// With no goods or food wagon, the first stop needed is obj_3, reached through Target_3.
		Arrive(4, 2, 0);
		Near(1, Scale("Obj_2").x);
		Assert.Same(Get("Target_3").transform, Engine.Player);
		Assert.True(On("obj_3_Collision"));

		// With only a passenger car (type 2), obj_4 is the only stop and Target_4 the target.
		Arrive(2, 0, 0);
		Near(1, Scale("Obj_3").x);
		Assert.Same(Get("Target_4").transform, Engine.Player);
		Assert.True(On("obj_4_Collision"));
	}

	[Fact]
	public void TheCraneLoadsGoodsAndTheLastLoadBringsThePanelIn()
	{
		Arrive(3, 0, 0);
		// Reaching the crane stops the train (Player is null), switches off the wagon's collider
		// and shows the product button. 1.52 s later the hanger is down at -2.04 and the crane
		// button is shown.
		string said = Type("enter TRAIN_2/train_3 machine/collision");
		Assert.Null(Engine.Player);
		Assert.False(On("TRAIN_2/train_3"));
		Assert.True(Get("button/btnProduct").activeSelf);
		Assert.Contains("sound tha_can_cau", said);
		Type("wait 1.52");
		Near(-2.04f, Position("hanger").y);
		Near(1, Scale("product").x);
		Assert.True(Get("button/btnCrane").activeSelf);

		// Dropping the elephant in the goods slot stores 1 in i_pro_2, switches off the slot's
		// collider and hides the hanger's product. Because this is the last load, the light and
		// panel come in.
		Type("exit elephant TRAIN_2/train_3/goods");
		Assert.True(Get("TRAIN_2/train_3/goods/elephant").activeSelf);
		Assert.False(On("TRAIN_2/train_3/goods"));
		Near(0, Scale("hanger/product").x);
		Assert.False(Get("button/btnProduct").activeSelf);
		Assert.Equal(1, Product_in_the_Train.i_pro_2);
		Assert.Same(Get("TRAIN_1"), Get("speed_controll/collision").GetComponent<SpeedControl>().TRAIN_1);
		Near(0.845f, Position("dark_light").y);
		Near(1, Scale("num1").x);
		// The follow-up sound comes about 0.62 s after the load, and the hooter and panel reach
		// their places 0.5 s after that.
		Assert.Contains("sound sau_khi_cho_hang_len_toa", Type("wait 0.62"));
		Type("wait 0.5");
		Near(5.62f, Position("hooter").y);
		Near(-4.43f, Position("control_panel").y);
	}

	[Fact]
	public void WithGoodsLeftTheTrainSetsOffAgain()
	{
		Arrive(3, 3, 0);
		// A second goods wagon (types 3 and 3) is still waiting, so the target is not set at once.
		// It is Target_2 again 0.1 s later.
		Type("enter TRAIN_2/train_3 machine/collision", "wait 1.52", "exit animal_1 TRAIN_2/train_3/goods", "wait 0.45");
		Assert.Equal(3, Product_in_the_Train.i_pro_2);
		Assert.Null(Engine.Player);
		Type("wait 0.1");
		Assert.Same(Get("Target_2").transform, Engine.Player);
	}

	[Fact]
	public void TwoFoodItemsFillAFoodWagonAndFoodOnAGoodsSlotDoesNothing()
	{
		Arrive(3, 5, 0);
		Type("enter TRAIN_3/train_5 machine/collision");
		Assert.True(Get("button/btnFoods").activeSelf);
		Type("wait 1.52");
		Near(-2.66f, Position("hanger").y);
		Near(1, Scale("foods").x);
		Near(1.1f, Scale("rope_1").x);

		// Food dropped on a goods slot leaves that slot's collider on and changes nothing.
		Type("enter food_2 TRAIN_2/train_3/goods");
		Assert.True(On("TRAIN_2/train_3/goods"));
		// Here food_2 stores 3 in i_t3_f1 and food_4 stores 5 in i_t3_f2. Each item takes
		// i_countTrain5 down by one: 2, then 1, then 0.
		Type("enter food_2 TRAIN_3/train_5/Foods_1");
		Assert.Equal(3, Product_in_the_Train.i_t3_f1);
		Assert.False(Get("button/btnFoods").activeSelf || Get("button/btnCrane").activeSelf);
		Assert.Equal(1, Product.i_countTrain5);
		Type("enter food_4 TRAIN_3/train_5/Foods_2");
		Assert.Equal(0, Product.i_countTrain5);
		Assert.Equal(5, Product_in_the_Train.i_t3_f2);
	}

	[Fact]
	public void CoalFromTheTrucksFillsEachCoalWagon()
	{
		Arrive(4, 0, 4);
		// The coal stop stops the train and shows the trucks button while coal_up sits at 0.9.
		// After the click, coal_up shrinks within 1.02 s and its sound follows about 0.3 s later.
		Type("enter TRAIN_4/train_4 Ore");
		Assert.Null(Engine.Player);
		Assert.False(On("TRAIN_4/train_4"));
		Assert.True(Get("trucks/btnTrucks").activeSelf);
		Near(0.9f, Scale("coal_up").x);
		string said = Type("click trucks/btnTrucks", "wait 1.02");
		Assert.Contains("animation trucks trucks_2", said);
		Near(0.0001f, Scale("coal_up").x);
		Assert.Contains("sound do_than", Type("wait 0.3"));

		Type("enter coal_1 TRAIN_4/train_4/ore");
		Assert.False(Get("trucks/btnTrucks").activeSelf);
		// Coal in the slot-4 wagon stores 3 in i_ore_3. In the slot-2 wagon further down, it
		// stores 1 in i_ore_1.
		Assert.Equal(3, Ore_in_the_Train.i_ore_3);
		Type("wait 0.32");
		Assert.True(Get("TRAIN_4/train_4/ore/coal").activeSelf);
		Assert.Contains("sound sau_khi_do_than_vao_toa", Type("wait 0.5"));
		Type("wait 0.2");
		// A second coal wagon is still waiting, so the train heads for Target_3 again.
		Assert.Same(Get("Target_3").transform, Engine.Player);

		Type("enter TRAIN_2/train_4 Ore", "click trucks/btnTrucks", "enter coal_1 TRAIN_2/train_4/ore", "wait 1.02");
		Assert.Equal(1, Ore_in_the_Train.i_ore_1);
		// After the last coal wagon, the trucks and obj_2 colliders are off and obj_3 is on. The
		// hooter is back 1 s later.
		Assert.False(On("trucks/trucks_collision") || On("obj_2_Collision"));
		Assert.True(On("obj_3_Collision"));
		Type("wait 1");
		Near(5.62f, Position("hooter").y);
	}

	[Fact]
	public void PassengersBuyTicketsAndBoard()
	{
		Arrive(2, 0, 0);
		// With one passenger car, both waiting passengers are hidden. With three cars, char_1 is
		// shown.
		Near(0, Scale("Obj_3/char_1").x);
		Near(0, Scale("Obj_3/char_2").x);
		Type("enter TRAIN_1 Passenger");
		Assert.Null(Engine.Player);
		Assert.False(Get("TRAIN_1").GetComponent<AudioSource>().enabled);
		Assert.Contains("sound khi_gap_khach_hang_A", Type("wait 0.52"));
		// The button takes only the first click. The second prints a refusal.
		string said = Type("click btnAlice", "click btnAlice");
		Assert.Contains("btnAlice takes no click now", said);
		Assert.Contains("animation Alice Run", said);
		Assert.Contains("sound buoc_chan", said);
		Type("wait 2.02");
		Near(-1.692f, Position("Alice").x);

		// Alice reaching Drake stops her walk, darkens the station, stops the footstep sound and
		// starts the ticket animation.
		said = Type("enter Alice/passenger_coll Obj_3/Drake");
		Assert.Contains("animation Alice Stop", said);
		Assert.True(Get("Station/sp_black").activeSelf);
		Assert.False(Get("buoc_chan").GetComponent<AudioSource>().enabled);
		Assert.Contains("animation ticket ticket_2", Type("wait 0.52"));
		Assert.Equal("Drake_3", Get("Obj_3/Drake").GetComponent<SpriteRenderer>().sprite.name);
		Near(0.103f, Position("rau").x);

		// Tearing the ticket plays its sound before the follow-up sound. Alice's collider comes
		// on, and the ticket's collider stays off for between 1.5 and 2.5 s.
		said = Type("click Obj_3/ticket", "wait 0.52");
		Assert.True(said.IndexOf("sound xe_ve") < said.IndexOf("sound sau_khi_xe_ve_B"));
		Assert.Contains("animation ticket ticket_3", said);
		Near(1.1f, Scale("Obj_3/Drake").x);
		Assert.True(On("Obj_3/Alice"));
		Type("wait 1.5");
		Assert.False(Get("Station/sp_black").activeSelf);
		Assert.False(On("Obj_3/ticket"));
		Type("wait 1");
		Assert.True(On("Obj_3/ticket"));

		// Boarding shows the copy on the train, hides the one on the platform and switches on the
		// next passenger's collider. With one passenger car the count stays 0 while the panel
		// comes in.
		said = Type("enter Obj_3/Alice TRAIN_2/train_2/passengers");
		Assert.True(Get("TRAIN_2/train_2/passengers/Alice").activeSelf);
		Assert.False(Get("Obj_3/Alice").activeSelf);
		Assert.Contains("sound cho_khach_vao_tau", said);
		Assert.True(On("Obj_3/char_2/passenger_coll"));
		Near(1, Scale("num1").x);
		Assert.Equal(0, Passenger_in_the_Train.i_count_pass_complete);
	}

	[Fact]
	public void ThreePassengerCarsKeepEveryoneAndWaitForThreeBoardings()
	{
		Arrive(2, 2, 2);
		Near(1, Scale("Obj_3/char_1").x);
		Type("enter Alice/passenger_coll Obj_3/Drake", "click Obj_3/ticket", "enter Obj_3/Alice TRAIN_2/train_2/passengers");
		// With three passenger cars the first boarding only raises the count to 1 and the panel
		// stays hidden.
		Assert.Equal(1, Passenger_in_the_Train.i_count_pass_complete);
		Near(0.0001f, Scale("num1").x);
	}

	[Fact]
	public void EachStopSendsTheTrainOnAndTheLastLoadsBridge()
	{
		// Main is loaded first so a Music object exists, to check that Bridge still ends with
		// exactly one.
		Type("load Main");
		Arrive(3, 4, 2);
		// Completing obj_2 shows Obj_2, hides Obj_1, sends the hooter and panel away, sets speed 5
		// and moves the live collider on to obj_3.
		Type("enter Product_Complete obj_2_Collision", "wait 0.52");
		Near(1, Scale("Obj_2").x);
		Near(0, Scale("Obj_1").x);
		Near(8.51f, Position("hooter").y);
		Near(-7.6f, Position("control_panel").y);
		Near(0.0001f, Scale("num1").x);
		Assert.Equal(5, Engine.Speed);
		Assert.True(On("obj_3_Collision"));
		Assert.False(On("obj_2_Collision"));

		Type("enter Product_Complete obj_3_Collision");
		Near(1, Scale("Obj_3").x);
		Assert.True(On("obj_4_Collision"));
		Type("enter Product_Complete obj_4_Collision");
		// The last stop grows Green_Screen to 1.5 and loads Bridge, keeping TRAIN_1.
		Near(1.5f, Scale("Green_Screen").x);
		Assert.Contains("scene Bridge", Type("wait 0.02"));
		Assert.NotNull(Get("TRAIN_1"));
		Assert.Equal(1, Tagged("Music"));
	}
}
