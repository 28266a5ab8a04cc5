using System;

/// <summary>The start command: runs the game and reads one console command a line.</summary>
public static class Program
{
	public static void Main()
	{
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Host.Do(line)) break;
		}
	}
}
