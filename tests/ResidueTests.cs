/*
 * Puts a component onto an object with the add command, drives it with clicks and drags, then
 * checks the packing, serving or collision it brings about. ItemPriced opens day 2 with every rack
 * and bills the first item, the state the cake and bag tests start from.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Cashier components that no scene places, each put on its object with the player's add.</summary>
public class ResidueTests
{
	static PlayerSession ItemPriced()
	{
		var game = CashierDay.Open(2, 1, CashierDay.AllRacks);
		game.Run("click orderItem", "wait 1.2");
		CashierPlay.Type(game, game.Look("price", "text"));
		game.Run("click add CalculatorButtonScript.addButtonPressed");
		return game;
	}

	[Fact]
	public void CakeToppingShowsOneTextAndPacksTheItemThenTheNextIsPriced()
	{
		var game = ItemPriced();
		game.Run("add CakeTopping CakeTopping", "click CakeTopping CakeTopping.btnCakeText 2");
		// Colours read (r, g, b, a): the chosen text 2 is opaque and text 1 is transparent.
		Assert.Equal("(1, 1, 1, 1)", game.Look("OncakeTest2", "colour"));
		Assert.Equal("(1, 1, 1, 0)", game.Look("OncakeTest1", "colour"));
		// Done moves the panel up to y 819 and packs the first item; the second item is then
		// packed by hand.
		game.Run("click CakeTopping CakeTopping.btnDone", "wait 2");
		Assert.Equal("(0, 819, 0)", game.Look("CakeTopping", "position"));
		Assert.Contains("Image=disabled", game.Run("look orderItem#1")[0]);
		CashierPlay.PackOrder(game);
		Assert.Contains("Image=disabled", game.Run("look orderItem#2")[0]);
		Assert.Equal("on", game.Look("paymentBtn", "button"));
	}

	[Fact]
	public void ItemDraggedOntoTheBagIsPacked()
	{
		var game = ItemPriced();
		// toCollideWith names the bag the dragged item has to land on.
		game.Run("add orderItem ItemPackedScript toCollideWith=bag#1", "drag orderItem bag#1", "wait 1.5");
		Assert.True(game.Logged("sound gameplay_taskfinish_sparkle (3)"));
		Assert.Equal("false", game.Look("orderItem#1", "active"));
	}

	[Theory]
	[InlineData("billSlip")]
	[InlineData("POSbillSlip")]
	public void DraggedReceiptServesTheCustomer(string slip)
	{
		var game = CashierDay.Open(2);
		// Both slip names serve the customer within two seconds of being dragged onto the slip
		// collider.
		game.Run("add " + slip + " dragHandler", "drag " + slip + " Col_billSlip", "wait 2");
		Assert.Equal("1/2", game.Look("CharactersCount", "text"));
	}

	[Fact]
	public void DollarNoteNoticesItsSlot()
	{
		var game = CashierDay.Open(2);
		// Verbose is on only around the add and the short wait, where exactly one Money Collided
		// line is expected.
		Engine.Verbose = true;
		game.Run("add 10 DollarNoteScript", "wait 0.1");
		Engine.Verbose = false;
		Assert.Equal(1, game.Count("Money Collided"));
	}
}
