using System.Globalization;
using UnityEngine;

/// <summary>
/// The start. It builds the scene, prints its first view, then reads one command a line: the name
/// of a public method of one of the scripts with an optional argument (a tap), "wait SECONDS" or
/// "quit". After each command it prints what changed on screen. Quitting, or the end of input,
/// saves PlayerPrefs, as Unity does on quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        Console.WriteLine(scene.ViewLine());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "quit")
            {
                break;
            }
            if (words[0] == "wait" && words.Length > 1 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
            {
                scene.Wait(seconds);
            }
            else
            {
                string refused = scene.Tap(words[0], words.Length > 1 ? words[1] : null);
                if (refused != null)
                {
                    Console.WriteLine(refused);
                }
            }
            foreach (string change in scene.Changes())
            {
                Console.WriteLine(change);
            }
        }
        PlayerPrefs.Save();
    }
}
