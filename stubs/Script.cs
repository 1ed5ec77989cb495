// Stand-in for Grand Theft Auto IV and its script hook ScriptHookDotNet: not the game.
// Scripts, their events and their settings, as the mod's scripts call them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GTA
{
    /// <summary>
    /// Run loops on the script's own thread, running each queued key press with up to 10 ms of
    /// waiting and raising Tick once Interval ms have passed, while Draw raises PerFrameDrawing at
    /// once on the calling thread. Settings reads the INI into section/name keys, matched without
    /// regard to case.
    /// </summary>
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
    public delegate void GraphicsEventHandler(object sender, GraphicsEventArgs e);

    public class KeyEventArgs : EventArgs
    {
        public KeyEventArgs(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

    public class GraphicsEventArgs : EventArgs
    {
        public GraphicsEventArgs(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
    }

    // Each script runs on a thread of its own: its constructor first, then its events one at a time.
    public abstract class Script
    {
        private readonly BlockingCollection<Action> events = new BlockingCollection<Action>();

        public int Interval { get; set; }
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public event GraphicsEventHandler PerFrameDrawing;

        public Player Player { get { return Host.Player; } }
        public Settings Settings { get { return Host.Settings; } }

        public bool Exists(Entity thing)
        {
            return thing != null && !thing.deleted;
        }

        public void Wait(int ms)
        {
            Thread.Sleep(ms);
        }

        internal void Run()
        {
            DateTime next = DateTime.Now.AddMilliseconds(Interval);
            while (true)
            {
                Action e;
                if (events.TryTake(out e, 10)) e();
                if (Tick != null && DateTime.Now >= next)
                {
                    Tick(this, EventArgs.Empty);
                    next = DateTime.Now.AddMilliseconds(Interval);
                }
            }
        }

        internal void Press(Keys key)
        {
            events.Add(delegate { if (KeyDown != null) KeyDown(this, new KeyEventArgs(key)); });
        }

        internal void Draw(Graphics graphics)
        {
            if (PerFrameDrawing != null) PerFrameDrawing(this, new GraphicsEventArgs(graphics));
        }
    }

    // The mod's INI file: [SECTION] lines and NAME=value lines.
    public class Settings
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Settings(string file)
        {
            string section = "";
            if (!File.Exists(file)) return;
            foreach (string text in File.ReadAllLines(file))
            {
                string line = text.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (equals > 0)
                    values[section + "/" + line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
        }

        public string GetValueString(string name, string section, string defaultvalue)
        {
            string value;
            return values.TryGetValue(section + "/" + name, out value) ? value : defaultvalue;
        }

        public int GetValueInteger(string name, string section, int defaultvalue)
        {
            int value;
            return int.TryParse(GetValueString(name, section, null), out value) ? value : defaultvalue;
        }

        public bool GetValueBool(string name, string section, bool defaultvalue)
        {
            bool value;
            return bool.TryParse(GetValueString(name, section, null), out value) ? value : defaultvalue;
        }
    }
}
