using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's world is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh world with the example's levels, played through the player's typed commands.
public abstract class Session
{
	readonly StringWriter output = new StringWriter();

	protected Session()
	{
		Host.Reset();
		Host.Out = output;
		Levels.Register();
		Run.b_finished = false;
		Choose();
		Product.i_countTrain3 = Product.i_countTrain5 = Ore.i_countTrain4 = 0;
		Passenger_in_the_Train.i_count_pass_complete = 0;
		RDMap.listNull.Clear();
		Product_in_the_Train.i_pro_2 = Product_in_the_Train.i_t3_f1 = 0;
		Ore_in_the_Train.i_ore_1 = Ore_in_the_Train.i_ore_2 = Ore_in_the_Train.i_ore_3 = 0;
	}

	// Sets the carriage flags as a pick in Transplant leaves them: one type (2 to 5) a car, 0 for none.
	protected static void Choose(int car2 = 0, int car3 = 0, int car4 = 0)
	{
		checkTransplant.b_train2_2 = car2 == 2; checkTransplant.b_train2_3 = car2 == 3; checkTransplant.b_train2_4 = car2 == 4; checkTransplant.b_train2_5 = car2 == 5;
		checkTransplant.b_train3_2 = car3 == 2; checkTransplant.b_train3_3 = car3 == 3; checkTransplant.b_train3_4 = car3 == 4; checkTransplant.b_train3_5 = car3 == 5;
		checkTransplant.b_train4_2 = car4 == 2; checkTransplant.b_train4_3 = car4 == 3; checkTransplant.b_train4_4 = car4 == 4; checkTransplant.b_train4_5 = car4 == 5;
	}

	// Types the commands and returns what they printed.
	protected string Type(params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string line in lines)
			Commands.Run(line);
		return output.ToString().Substring(from);
	}

	protected static GameObject Get(string path) { return Host.Find(path); }

	protected static bool On(string path) { return Get(path).GetComponent<Collider2D>().enabled; }

	protected static SimpleAI2D Engine { get { return Get("TRAIN_1").GetComponent<SimpleAI2D>(); } }

	protected static Vector3 Position(string path) { return Get(path).transform.position; }

	protected static Vector3 Scale(string path) { return Get(path).transform.localScale; }

	protected static void Near(float expected, float actual) { Assert.Equal(expected, actual, 2); }

	protected static int Tagged(string tag)
	{
		return Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Count(g => g.tag == tag);
	}
}
