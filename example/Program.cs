// Plays the Unity player's part: reads one command a line (see README.md) until the input ends or
// the game quits.
using System;

Scene scene = new Scene();
string line;
while (!scene.quit && (line = Console.ReadLine()) != null)
{
	scene.Run(line);
}
