// The start: registers the build settings' scenes, loads the first, and reads typed commands, one a
// line, until the input ends. Everything the game prints goes to the screen.
using System;

public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            string answer = Commands.Run(line);
            if (answer != null) Console.WriteLine(answer);
        }
    }
}
