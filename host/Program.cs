// Does Unity's part: loads build scene 0, then a command a line (W, A, S, D, Escape, a button's name, look),
// 5 s of game time after each, and the screen.
using System;
using System.Linq;
using UnityEngine;

Engine.Boot(BuildSettings.scenes);
Console.Write(Engine.Screen(false));
string command;
while (!Engine.quit && (command = Console.ReadLine()?.Trim()) != null)
{
    if (Enum.GetNames<KeyCode>().Contains(command))
    {
        Engine.Press(Enum.Parse<KeyCode>(command));
    }
    else if (command != "look" && !Engine.Click(command))
    {
        Console.WriteLine("No button " + command);
    }
    Engine.Run(5);
    Console.Write(Engine.Screen(command == "look"));
}
