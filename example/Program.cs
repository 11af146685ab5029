// Starts the game in the Unity stand-in: loads "Menu", then runs the commands read from standard
// input, one a line (see Commands). An optional argument seeds the random hazards.
using System;
using UnityEngine;

Scenes.Register();
if (args.Length > 0) Runtime.Seed(int.Parse(args[0]));
Runtime.Load("Menu");
string line;
while ((line = Console.ReadLine()) != null)
    Commands.Run(line, Console.Out);
