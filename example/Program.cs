/*
 * Builds the scene, runs 0.1 s of frames, then executes one command per line until end of input or
 * quit; a failing command prints its message, and another 0.1 s runs after each line.
 */
using System;
using System.Globalization;

Scene.Build();
Scene.Run(0.1f);
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    string[] words = line.Trim().Split(' ', 3);
    string arg = words.Length > 2 ? words[2] : "";
    try
    {
        switch (words[0])
        {
            case "click": Scene.Click(words[1]); break;
            case "type": Scene.Type(words[1], arg); break;
            case "drag": Scene.Drag(words[1], int.Parse(arg)); break;
            case "wait": Scene.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "show": Console.Write(Scene.Show()); break;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine(e.Message);
    }
    Scene.Run(0.1f);
}
