using System;
using UnityEngine;

// Reads the typed commands, one a line; after each, one second of frames runs.
Player.Start("playerprefs.txt");
string line;
while ((line = Console.ReadLine()) != null)
{
	Console.WriteLine("> " + line);
	Player.Execute(line);
	Engine.Run(1);
}
