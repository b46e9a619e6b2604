using System;

/// <summary>
/// The start: loads the main menu, then reads the player's commands, one a line, from standard
/// input until it ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		var player = new GamePlayer();
		string line;
		while (!player.Ended && (line = Console.ReadLine()) != null)
			player.Run(line);
	}
}
