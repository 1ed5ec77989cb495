// The example host: loads Rentacar.net.dll through the stand-in of stubs/, as the script hook loads it in the game,
// and plays the player's part from standard input, one command a line.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GTA;

static class Program
{
    static void Main(string[] args)
    {
        Host.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rentacar.net.dll"), args.Length > 0 ? args[0] : null);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (word.Length == 0) continue;
            Console.WriteLine("> " + line);
            switch (word[0])
            {
                case "wait": Thread.Sleep(int.Parse(word[1])); break;
                case "key": Host.Press((Keys)Enum.Parse(typeof(Keys), word[1])); break;
                case "goto": Host.Walk(At(word)); break;
                case "drive": Host.Drive(At(word)); break;
                case "money": Host.Player.Money = int.Parse(word[1]); break;
                case "wreck": Host.Wreck(); break;
                case "draw": Host.Draw(); break;
                case "status": Console.Write(Host.Status()); break;
                default: Console.WriteLine("unknown command"); break;
            }
        }
    }

    static Vector3 At(string[] word)
    {
        return new Vector3(float.Parse(word[1], CultureInfo.InvariantCulture), float.Parse(word[2], CultureInfo.InvariantCulture),
            float.Parse(word[3], CultureInfo.InvariantCulture));
    }
}
