// Plays the engine's part on the stand-in in stubs/: builds the scene, calls Start, then reads one
// event a line from standard input: "SCRIPT METHOD [NUMBER]" (a button), "slider VALUE",
// "touch TAG" or "wait SECONDS".
using System;
using System.Globalization;
using UnityEngine;

Scene.Build();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words[0])
        {
            case "slider":
                Scene.Slide(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "touch":
                Scene.Touch(words[1]);
                break;
            case "wait":
                Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            default:
                Scene.Tap(words[0], words[1], words.Length > 2 ? words[2] : null);
                break;
        }
    }
    catch (Exception)
    {
        Console.WriteLine("wrong line: " + line);
    }
}
