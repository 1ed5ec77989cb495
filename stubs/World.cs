// Stand-in for Grand Theft Auto IV and its script hook ScriptHookDotNet: not the game.
// The world as the mod's scripts see it: peds, vehicles, blips, the camera, the screen.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace GTA.Native
{
    /// <summary>
    /// Keeps the world in memory: CreateVehicle adds to World.Vehicles and Delete removes from it,
    /// blips go into Blip.All, and the active camera into Camera.active, all read by the host.
    /// DisplayText and the Graphics draw calls print a line each instead of showing anything.
    /// </summary>
    public static class Function
    {
    }
}

namespace GTA
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public float DistanceTo2D(Vector3 other)
        {
            return (float)Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y));
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", X, Y, Z);
        }
    }

    public struct Model
    {
        private readonly string name;

        public Model(string name) { this.name = name; }

        public static implicit operator Model(string name) { return new Model(name); }

        // The game's peds are its M_ and F_ models; any other name is taken for a vehicle.
        public bool isVehicle { get { return !name.StartsWith("M_") && !name.StartsWith("F_"); } }

        public override string ToString() { return name; }
    }

    public abstract class Entity
    {
        internal bool deleted;

        public Vector3 Position { get; set; }
        public float Heading { get; set; }

        public Blip AttachBlip()
        {
            return Blip.Add(this, Position);
        }
    }

    public class Ped : Entity
    {
        internal Vehicle vehicle;

        public bool FreezePosition { get; set; }

        /// <summary>
        /// Ignores its arguments in this stub, where the game makes the ped proof to the kinds of
        /// damage named.
        /// </summary>
        public void MakeProofTo(bool bullets, bool fire, bool explosions, bool falling, bool melee)
        {
        }

        public bool isInVehicle(Vehicle v)
        {
            return v != null && vehicle == v;
        }
    }

    public class Vehicle : Entity
    {
        internal Model model;

        public float Speed { get; set; }
        public int Health { get; set; }
        public int EngineHealth { get; set; }
        public bool isDriveable { get { return Health > 0 && EngineHealth > 0; } }
        public bool isRequiredForMission { get; set; }

        public void PlaceOnGroundProperly()
        {
        }

        public void NoLongerNeeded()
        {
            isRequiredForMission = false;
        }

        public void Delete()
        {
            deleted = true;
            lock (World.Vehicles) World.Vehicles.Remove(this);
        }

        public void EveryoneLeaveVehicle()
        {
            if (Host.Player.Character.vehicle == this) Host.Player.Character.vehicle = null;
        }
    }

    public class Player
    {
        public Player() { Character = new Ped(); CanControlCharacter = true; }

        public Ped Character { get; private set; }
        public bool CanControlCharacter { get; set; }
        public bool IgnoredByEveryone { get; set; }
        public int Money { get; set; }
        public int WantedLevel { get; set; }
    }

    public enum BlipIcon { Building_Showroom }
    public enum BlipDisplay { }
    public enum BlipColor { }

    public class Blip
    {
        internal static readonly List<Blip> All = new List<Blip>();
        internal Entity owner;
        private Vector3 position;

        public BlipIcon Icon { get; set; }
        public string Name { get; set; }
        public bool ShowOnlyWhenNear { get; set; }
        public BlipDisplay Display { get; set; }
        public BlipColor Color { get; set; }
        internal Vector3 Position { get { return owner != null ? owner.Position : position; } }

        internal static Blip Add(Entity owner, Vector3 position)
        {
            Blip blip = new Blip { owner = owner, position = position };
            lock (All) All.Add(blip);
            return blip;
        }

        public static Blip AddBlip(Vector3 position)
        {
            return Add(null, position);
        }

        public void Delete()
        {
            lock (All) All.Remove(this);
        }
    }

    public class Camera
    {
        internal static Camera active;

        public Vector3 Position { get; set; }
        public float FOV { get; set; }

        public void Activate() { active = this; }
        public void Deactivate() { if (active == this) active = null; }
        /// <summary>
        /// Ignores the target in this stub, where the game turns the camera toward it.
        /// </summary>
        public void LookAt(Vector3 target) { }
    }

    public static class World
    {
        internal static readonly List<Vehicle> Vehicles = new List<Vehicle>();

        public static float CarDensity { get; set; }

        public static Ped CreatePed(Model model, Vector3 position)
        {
            return new Ped { Position = position };
        }

        public static Vehicle CreateVehicle(Model model, Vector3 position)
        {
            if (!model.isVehicle) return null;
            Vehicle vehicle = new Vehicle { model = model, Position = position, Health = 1000, EngineHealth = 1000, isRequiredForMission = true };
            lock (Vehicles) Vehicles.Add(vehicle);
            return vehicle;
        }
    }

    // The screen: what the game shows is printed, a line each.
    public static class Game
    {
        public static void DisplayText(string text, int ms) { Console.WriteLine(text); }
        /// <summary>
        /// Does nothing in this stub, where the game fades the screen out over the given time.
        /// </summary>
        public static void FadeScreenOut(int ms) { }
        public static void FadeScreenIn(int ms) { }
    }

    public enum FontScaling { StandardText }

    public class Graphics
    {
        // The radar in the bottom left of a 1280x720 screen.
        public RectangleF GetRadarRectangle(FontScaling scaling)
        {
            return new RectangleF(32, 540, 220, 150);
        }

        public void DrawRectangle(float x, float y, float width, float height, Color color)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "box {0} {1} {2}x{3} {4}", x, y, width, height, color));
        }

        public void DrawText(string text, float x, float y, Color color)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "text \"{0}\" {1} {2} {3}", text, x, y, color));
        }
    }
}
