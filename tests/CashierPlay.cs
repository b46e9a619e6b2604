using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Serving customers at the till, as a person would: reading the price tag and the notes.</summary>
public static class CashierPlay
{
	public static string[] Children(PlayerSession game, string name) =>
		game.Look(name, "children") is string c && c.Length > 0 ? c.Split(',') : new string[0];

	public static void Type(PlayerSession game, string number)
	{
		foreach (char ch in number)
			game.Run(ch == '.' ? "click point CalculatorButtonScript.decimalPressed" : "click " + ch + " CalculatorButtonScript.buttonPressed");
	}

	/// <summary>Picks, prices and packs every item of the customer's order.</summary>
	public static void PackOrder(PlayerSession game)
	{
		for (int item = 0; item < 8 && game.Look("paymentBtn", "button") != "on"; item++)
		{
			game.Run("click orderItem", "wait 1.2");
			Type(game, game.Look("price", "text"));
			game.Run("click add CalculatorButtonScript.addButtonPressed", "click orderItem", "wait 1");
		}
	}

	/// <summary>Click each object of the list once, by name and number.</summary>
	public static void TapAll(PlayerSession game, string[] names)
	{
		foreach (var group in names.GroupBy(n => n))
			for (int k = 1; k <= group.Count(); k++) game.Run("click " + group.Key + "#" + k);
	}

	/// <summary>Takes the customer's notes in and keys their sum; the display then shows the change. Returns the notes.</summary>
	public static string[] TakeCash(PlayerSession game)
	{
		game.Run("click paymentBtn CashRegisterScript.paymentBtnPressed", "click RecieveCash CalculatorButtonScript.recieveCash");
		var notes = Children(game, "CashTransaction");
		int given = notes.Sum(n => int.Parse(n, CultureInfo.InvariantCulture));
		Type(game, given.ToString(CultureInfo.InvariantCulture));
		game.Run("click Total CalculatorButtonScript.totalBtn");
		return notes;
	}

	/// <summary>Opens the drawer and puts the notes in; returns the change laid out.</summary>
	public static string[] PutNotesAway(PlayerSession game, string[] notes)
	{
		game.Run("click drawer LevelManagerScript.cashierDrawerPressed", "wait 0.6");
		TapAll(game, notes);
		game.Run("wait 1");
		return Children(game, "CashTransaction");
	}

	public static void PayCash(PlayerSession game)
	{
		TapAll(game, PutNotesAway(game, TakeCash(game)));
		game.Run("wait 3", "click billSlip", "wait 1");
	}
}

public static class CashierDay
{
	/// <summary>The gameplay scene on the given day, as the menu's selection leaves it.</summary>
	public static PlayerSession Open(int day, int seed = 1, params (string, int)[] saved)
	{
		var game = Saved(day, seed, saved);
		game.Run("load 7", "wait 1.2");
		return game;
	}

	/// <summary>The racks bought, so that every order can be served.</summary>
	public static readonly (string, int)[] AllRacks = new[] { "MALEFORMAL", "FEMALEFORMAL", "FEMALESHOES", "MALESHOES", "FEMALESTYLE", "MALESTYLE",
		"FEMALEWORK", "MALEWORK", "FEMALEWALK", "MALEWALK", "FEMALEWEDDING", "MALEWEDDING" }.Select(r => ("PREF_" + r + "_RACK_LOCKED", 0)).ToArray();

	/// <summary>Saved values and the day selected, before the gameplay loads.</summary>
	public static PlayerSession Saved(int day, int seed, params (string, int)[] saved)
	{
		var game = PlayerSession.Saved(saved.Append(("CURRENT_LEVEL", day)).ToArray());
		if (seed != 1) game = game.Restart(seed);
		GameManager.Instance.selectedLevel = day;
		return game;
	}

	public static void Serve(PlayerSession game)
	{
		CashierPlay.PackOrder(game);
		CashierPlay.PayCash(game);
		game.Run("wait 1.5");
	}
}
