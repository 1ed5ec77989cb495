// Stand-in for Grand Theft Auto IV and its script hook ScriptHookDotNet: not the game.
// The host's side: starts a mod's scripts, and plays the player's part in the world.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace GTA
{
    public static class Host
    {
        public static readonly Player Player = new Player();
        internal static Settings Settings;
        private static readonly List<Script> scripts = new List<Script>();

        // Starts every script of the mod (a *.net.dll), each on a thread of its own.
        // Its settings are the INI named after it beside it (Rentacar.ini for Rentacar.net.dll), unless another is given.
        public static void Start(string mod, string ini)
        {
            Settings = new Settings(ini ?? mod.Substring(0, mod.Length - ".net.dll".Length) + ".ini");
            foreach (Type type in Assembly.LoadFrom(mod).GetTypes())
            {
                if (type.IsAbstract || !type.IsSubclassOf(typeof(Script))) continue;
                Thread thread = new Thread(delegate ()
                {
                    try
                    {
                        Script script = (Script)Activator.CreateInstance(type);
                        lock (scripts) scripts.Add(script);
                        script.Run();
                    }
                    catch (Exception e) when (!(e is ThreadAbortException))
                    {
                        Console.WriteLine(type.Name + " stopped: " + (e.InnerException ?? e));
                    }
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public static void Press(Keys key)
        {
            lock (scripts) foreach (Script script in scripts) script.Press(key);
        }

        // One frame: each script draws on the screen.
        public static void Draw()
        {
            lock (scripts) foreach (Script script in scripts) script.Draw(new Graphics());
        }

        // The player walks to a place, out of any vehicle; the game clears the vehicles no longer needed 200 m behind.
        public static void Walk(Vector3 to)
        {
            if (!Free()) return;
            Player.Character.vehicle = null;
            Player.Character.Position = to;
            lock (World.Vehicles)
                foreach (Vehicle vehicle in World.Vehicles.ToArray())
                    if (!vehicle.isRequiredForMission && vehicle.Position.DistanceTo2D(to) > 200) vehicle.Delete();
        }

        // The player gets into the nearest vehicle and drives it to a place.
        public static void Drive(Vector3 to)
        {
            Vehicle vehicle = Nearest();
            if (!Free() || vehicle == null) return;
            Player.Character.vehicle = vehicle;
            vehicle.Position = to;
            Player.Character.Position = to;
        }

        public static void Wreck()
        {
            Vehicle vehicle = Nearest();
            if (vehicle == null) return;
            vehicle.Health = 0;
            vehicle.EngineHealth = 0;
        }

        public static string Status()
        {
            StringBuilder status = new StringBuilder();
            status.AppendLine("money " + Player.Money + ", wanted level " + Player.WantedLevel + ", at " + Player.Character.Position + (Free() ? "" : ", held"));
            if (Camera.active != null) status.AppendLine("camera at " + Camera.active.Position);
            lock (World.Vehicles) lock (Blip.All)
                {
                    foreach (Vehicle vehicle in World.Vehicles)
                    {
                        Blip blip = Blip.All.Find(b => b.owner == vehicle);
                        status.AppendLine("vehicle " + vehicle.model + " at " + vehicle.Position + (blip == null ? "" : ", blip " + blip.Name));
                    }
                    foreach (Blip blip in Blip.All) status.AppendLine("blip " + blip.Name + " at " + blip.Position + ", display " + blip.Display);
                }
            return status.ToString();
        }

        private static bool Free()
        {
            return Player.CanControlCharacter && !Player.Character.FreezePosition;
        }

        private static Vehicle Nearest()
        {
            Vehicle nearest = null;
            lock (World.Vehicles)
                foreach (Vehicle vehicle in World.Vehicles)
                    if (nearest == null || vehicle.Position.DistanceTo2D(Player.Character.Position) < nearest.Position.DistanceTo2D(Player.Character.Position))
                        nearest = vehicle;
            return nearest;
        }
    }
}
