// Starts the game in the Unity stand-in: loads "Menu" and runs its first frame, then runs the
// commands read from standard input, one a line (see Commands). An optional argument seeds the
// random hazards; two more after it give the screen's width and height, as a window would (1600 by
// 900 if not).
using System;
using UnityEngine;

Scenes.Register();
if (args.Length > 0) Runtime.Seed(int.Parse(args[0]));
if (args.Length > 2)
{
    Screen.width = int.Parse(args[1]);
    Screen.height = int.Parse(args[2]);
}
Runtime.Load("Menu");
Runtime.Step(1f / 60);
string line;
while ((line = Console.ReadLine()) != null)
    Commands.Run(line, Console.Out);
