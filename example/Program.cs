using System;
using System.IO;

/// <summary>
/// Starts the game at scene 0 and reads one command a line until the input ends or the game
/// quits; after each it prints the screen and what was recorded. Preferences are kept in
/// game.prefs in the working directory.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Game game = new Game(Path.Combine(Directory.GetCurrentDirectory(), "game.prefs"));
		Console.WriteLine("commands: " + Game.Commands);
		game.Frames(1);
		Console.Write(game.Screen());
		string line;
		while (!game.Quit && (line = Console.ReadLine()) != null)
		{
			try { game.Run(line); }
			catch (Exception e) when (e is FormatException || e is ArgumentException) { Console.WriteLine("? " + e.Message + "\ncommands: " + Game.Commands); }
			Console.Write(game.Screen());
		}
	}
}
