using System;
using UnityEngine;

// The start: builds and loads the scene, then reads one command a line until the input ends or
// the app quits, and after each command prints what the screen shows. With the argument "wheel"
// it builds the wheel's scene in place of the app's.
var wheel = args.Length > 0 && args[0] == "wheel";
Func<string> describe = wheel ? AppScene.DescribeWheel : AppScene.Describe;
var running = true;
Application.quitting += () => { running = false; Console.WriteLine("the app quits"); };
if (wheel) AppScene.BuildWheel(); else AppScene.Build();
PlayerLoop.Load();
Console.WriteLine(describe());
while (running)
{
    if (!Console.IsInputRedirected) Console.Write("> ");
    var line = Console.ReadLine();
    if (line == null) break;
    if (line.Trim().Length == 0) continue;
    if (Console.IsInputRedirected) Console.WriteLine("> " + line);
    try
    {
        var result = AppScene.Run(line);
        if (result != null) Console.WriteLine("= " + AppScene.Format(result));
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
    if (running) Console.WriteLine(describe());
}
