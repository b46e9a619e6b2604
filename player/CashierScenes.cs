/*
 * Builds the cashier gameplay scene by making named objects, putting the game's scripts on them
 * and wiring their fields. It also registers a builder for the Customer prefab, so the template is
 * made only when that path is loaded. cashierMachine is set through the reflective Set, so a
 * LevelManagerScript without that field is left alone.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The cashier game's gameplay (scene 7), with the Customer prefab it loads.
/// </summary>
public static partial class Scenes
{
	static readonly string[] CalculatorKeys = { "point", "add", "Clear", "RecieveCash", "Total" };

	static void Gameplay()
	{
		Engine.RegisterPrefab("Customer", CustomerPrefab);
		var camera = Obj("Main Camera").Tagged("MainCamera");
		Add<Camera>(camera);

		var manager = Obj("LevelManager");
		var lms = Add<LevelManagerScript>(manager);
		lms.coinsCountText = Obj("coinsCount");
		Add<Text>(lms.coinsCountText);
		lms.autoServText = Obj("autoServCount");
		Add<Text>(lms.autoServText);
		var machine = Obj("cashierMachine");
		Obj("drawer", machine);
		Set(lms, "cashierMachine", machine);
		Dialog();

		var calculator = Obj("Calculator").At(-292, 0);
		var calc = Add<CalculatorScript>(calculator);
		calc.text = Obj("calcDisplay", calculator);
		Add<Text>(calc.text);
		// Keys 0 to 9 are named by their digit and carry it as value. The five keys after them
		// take the CalculatorKeys names and value 0, making 15 keys in all.
		for (int i = 0; i < 10 + CalculatorKeys.Length; i++)
		{
			var key = Add<CalculatorButtonScript>(Obj(i < 10 ? i.ToString() : CalculatorKeys[i - 10], calculator));
			key.value = i < 10 ? i : 0;
			key.calculator = calculator;
			key.levelManager = manager;
		}

		Add<ScannerScript>(Obj("barCodeObj")).Price = Obj("PriceTag");
		var cc = Obj("CCMachineObj").At(0, -190);
		Add<CCMachineScript>(cc).text = Obj("ccDisplay", cc);
		// The display was made just above, so the lookup by name finds it and the Text goes on it.
		Add<Text>(Engine.Lookup("ccDisplay"));
		for (int i = 0; i < 12; i++)
		{
			// Values of i from 0 to 9 give Pos0 to Pos9, 10 gives cc_decimal and 11 gives
			// CC_Clear; the last two carry value 0.
			var key = Add<CCButtonScript>(Obj(i < 10 ? "Pos" + i : i == 10 ? "cc_decimal" : "CC_Clear", cc));
			key.value = i < 10 ? i : 0;
			key.CCMachine = cc;
		}
		Obj("POSbillSlip", cc);

		var payment = Obj("paymentBtn");
		Add<CashRegisterScript>(Obj("CashTransaction", payment));

		Obj("TableCollider").At(-178, -225);
		foreach (var prompt in new[] { "EnterPrice", "EnterCorrectPrice", "EnterTotal", "tutorialBG" }) Engine.Watch(Obj(prompt));
		foreach (var side in new[] { "btnLeft", "btnRight" })
			Add<myDrag>(Obj(side)).camra = camera;
		var path = Add<iTweenPath>(Obj("coinsPath"));
		path.pathName = "p1";
		path.nodes = new[] { new Vector3(0, 100, 0), new Vector3(-300, 300, 0) };
	}

	/// <summary>Resources/Customer: the customer's parts, and the patience bar's timer.</summary>
	static GameObject CustomerPrefab()
	{
		var customer = Engine.MakeAsset("Customer");
		foreach (var part in new[] { "CustomerBody", "Face", "expression", "bag", "OrderBubble" })
			Engine.MakeBlank(part, customer.transform);
		Engine.Add<TimerScript>(Engine.MakeBlank("PatienceBar", customer.transform));
		return customer;
	}
}
