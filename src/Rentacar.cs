/*
 * Runs the rental shops. At load it reads car lists and menu colours from the script's settings,
 * places a frozen, proofed clerk with a map blip at each of three shop points, and starts a
 * two-second tick. Each tick checks whether the player stands within 3 units of a shop and records
 * which one in shopnumber. On a fresh visit it fades the screen, points a fixed camera at a
 * display spot, spawns the shop's first car there and sets Displaymenues so the menu drawer
 * starts. While renting it shows notices instead, and leaving the shop area rearms the welcome
 * sequence; all shared state sits in public static fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GTA;
using GTA.Native;

namespace RentacarCS
{
    public class Rentacar : Script
    {
        /// <summary>
        /// Clerk model per shop; shops 1 and 3 use the same model string.
        /// </summary>
        private Model shoppermodel1 = "F_Y_BUSINESS_01";
        private Model shoppermodel2 = "F_Y_WAITRESS_01";
        private Model shoppermodel3 = "F_Y_BUSINESS_01";

        /// <summary>
        /// Filled by the constructor's spawn loops and kept for the life of the script.
        /// </summary>
        private Ped shopper1 = null;
        private Ped shopper2 = null;
        private Ped shopper3 = null;

        
        public Rentacar() // Initializes all settings and defaults.
        {
            // Pauses two seconds before reading settings or spawning anything; Wait blocks this
            // script, so the constructor returns only after all three clerks exist.
            Wait(2000);
            int i = 0;
            // Each setting falls back to its given default when missing. An unrecognised name
            // passed to Color.FromName yields a colour with all-zero ARGB, and Menus replaces only
            // the alpha, so such a name draws a black panel.
            NoCarLoad = Settings.GetValueBool("NOCARLOAD", "CONFIG", false);
            MenuTransparency = Settings.GetValueInteger("MENU_TRANSPARENCY", "CONFIG", 75);
            MenuColorSHOP1 = Color.FromName(Settings.GetValueString("MENUCOLOR_SHOP1", "CONFIG", "DarkRed"));
            MenuColorSHOP2 = Color.FromName(Settings.GetValueString("MENUCOLOR_SHOP2", "CONFIG", "MidnightBlue"));
            MenuColorSHOP3 = Color.FromName(Settings.GetValueString("MENUCOLOR_SHOP3", "CONFIG", "DarkGreen"));

            // CARCOUNT sets the length of all three shop-1 arrays, and the loop below fills
            // exactly that many slots.
            NumberofCarsinSHOP1 = Settings.GetValueInteger("CARCOUNT","SHOP1",13);
            AvailableCarsinSHOP1 = new string[NumberofCarsinSHOP1];
            CarNameSHOP1 = new string[NumberofCarsinSHOP1];
            CarPriceinSHOP1 = new int[NumberofCarsinSHOP1];

            while (i < NumberofCarsinSHOP1)
            {
                // Setting keys count from 1 while array slots start at 0: slot 0 reads CAR1,
                // CAR1NAME and CAR1PRICE from the SHOP1 section.
                string CarLetter = "CAR" + (i + 1);
                string CarNameLetter = "CAR" + (i + 1) + "NAME";
                string CarPriceLetter = "CAR" + (i + 1) + "PRICE";
                AvailableCarsinSHOP1[i] = Settings.GetValueString(CarLetter,"SHOP1","NONE");
                // A car with no NAME entry is listed under its model string, and a missing price
                // defaults to 100000.
                CarNameSHOP1[i] = Settings.GetValueString(CarNameLetter,"SHOP1",AvailableCarsinSHOP1[i]);
                CarPriceinSHOP1[i] = Settings.GetValueInteger(CarPriceLetter,"SHOP1",100000);
                i++;
            }

            // Shops 2 and 3 receive the very same array objects as shop 1, not copies. All three
            // shops therefore list the same cars, and a change made through any shop's field shows
            // in every shop.
            NumberofCarsinSHOP2 = NumberofCarsinSHOP1;
            AvailableCarsinSHOP2 = AvailableCarsinSHOP1;
            CarNameSHOP2 = CarNameSHOP1;
            CarPriceinSHOP2 = CarPriceinSHOP1;

            NumberofCarsinSHOP3 = NumberofCarsinSHOP1;
            AvailableCarsinSHOP3 = AvailableCarsinSHOP1;
            CarNameSHOP3 = CarNameSHOP1;
            CarPriceinSHOP3 = CarPriceinSHOP1;

            Wait(7000); // Waits for a little so all the loading is done

            // Creation is retried until the returned ped exists, so this loop does not end until
            // the clerk is in the world.
            while (!Exists(shopper1))
            {
            shopper1 = World.CreatePed(shoppermodel1, shop1);
            }
            // The clerk is frozen in place, with all five proof flags set and a fixed heading.
            shopper1.FreezePosition = true;
            shopper1.MakeProofTo(true, true, true, true, true);
            shopper1.Heading = 110;
            // The blip marks the shop on the map and, with ShowOnlyWhenNear, appears only when the
            // player is close.
            Blip shopperblip1 = shopper1.AttachBlip();
            shopperblip1.Icon = BlipIcon.Building_Showroom;
            shopperblip1.Name = "Rent-a-Car";
            shopperblip1.ShowOnlyWhenNear = true;
            shopperblip1.Display = ((BlipDisplay)(4));
            // A one-second pause between clerks; the three spawn blocks differ only in model,
            // point and heading.
            Wait(1000);
            while (!Exists(shopper2))
            {
            shopper2 = World.CreatePed(shoppermodel2, shop2);
            }
            shopper2.FreezePosition = true;
            shopper2.MakeProofTo(true, true, true, true, true);
            shopper2.Heading = 90;
            Blip shopperblip2 = shopper2.AttachBlip();
            shopperblip2.Icon = BlipIcon.Building_Showroom;
            shopperblip2.Name = "Rent-a-Car";
            shopperblip2.ShowOnlyWhenNear = true;
            shopperblip2.Display = ((BlipDisplay)(4));
            Wait(1000);
            while (!Exists(shopper3))
            {
            shopper3 = World.CreatePed(shoppermodel3, shop3);
            }
            shopper3.FreezePosition = true;
            shopper3.MakeProofTo(true, true, true, true, true);
            shopper3.Heading = 70;
            Blip shopperblip3 = shopper3.AttachBlip();
            shopperblip3.Icon = BlipIcon.Building_Showroom;
            shopperblip3.Name = "Rent-a-Car";
            shopperblip3.ShowOnlyWhenNear = true;
            shopperblip3.Display = ((BlipDisplay)(4));

            // The tick runs every 2000 ms, so arriving at or leaving a shop is noticed up to two
            // seconds late.
            Interval = 2000;
            Tick += new EventHandler(Rentacar_Tick);
        }

        /// <summary>
        /// Visit state shared with other classes. firstmessage gates the fade-and-spawn intro so it
        /// runs once per visit, Displaymenues switches the Menus drawing on, and IamRenting and
        /// carexists choose which notice the tick shows.
        /// </summary>
        public static bool IMetHerBefore = false;
        public static bool Displaymenues = false;
        public static bool firstmessage = true;
        public static bool dontdisplaynotice = false;
        public static bool IamRenting = false;
        public static bool carexists = false;
        /// <summary>
        /// The shop the player is at: 1, 2 or 3. It is set each tick from proximity and read by
        /// Menus to choose the shop's data and colour.
        /// </summary>
        public static int shopnumber = 1;
        /// <summary>
        /// The shop points are tested with a 2D distance, so height is ignored.
        /// </summary>
        public static Vector3 shop1 = new Vector3(2318.66F, 561.527F, 4.81306F);
        public static Vector3 shop2 = new Vector3(85.9156F, 972.438F, 12.6572F);
        public static Vector3 shop3 = new Vector3(-1368.01F, 25.7234F, 6.30551F);
        /// <summary>
        /// One camera shared by every shop; each visit moves and reactivates it.
        /// </summary>
        public static Camera cam = new Camera();
        /// <summary>
        /// Per-shop arrays of model strings, display names and prices, index-aligned, with
        /// NumberofCars as their length. The constructor replaces the starting counts for shops 2
        /// and 3 with shop 1's count.
        /// </summary>
        public static string[] AvailableCarsinSHOP1 = null;
        public static string[] CarNameSHOP1 = null;
        public static int[] CarPriceinSHOP1 = null;
        public static int NumberofCarsinSHOP1 = 13;
        public static string[] AvailableCarsinSHOP2 = null;
        public static string[] CarNameSHOP2 = null;
        public static int[] CarPriceinSHOP2 = null;
        public static int NumberofCarsinSHOP2 = 61;
        public static string[] AvailableCarsinSHOP3 = null;
        public static string[] CarNameSHOP3 = null;
        public static int[] CarPriceinSHOP3 = null;
        public static int NumberofCarsinSHOP3 = 7;
        public static string[] AvailableCarsinSHOP4 = null;
        public static string[] CarNameSHOP4 = null;
        public static int[] CarPriceinSHOP4 = null;
        public static int NumberofCarsinSHOP4 = 14;
        public static string[] AvailableCarsinSHOP5 = null;
        public static string[] CarNameSHOP5 = null;
        public static int[] CarPriceinSHOP5 = null;
        public static int NumberofCarsinSHOP5 = 9;
        /// <summary>
        /// When true, no display car is spawned during the intro.
        /// </summary>
        public static bool NoCarLoad = false;
        public static Color MenuColorSHOP1 = new Color();
        public static Color MenuColorSHOP2 = new Color();
        public static Color MenuColorSHOP3 = new Color();
        /// <summary>
        /// Alpha of the menu panel; the constructor replaces it with MENU_TRANSPARENCY, default 75.
        /// </summary>
        public static int MenuTransparency = 50;
        /// <summary>
        /// When the player is away from every shop, a tick only resets the visit flags.
        /// </summary>
        public void Rentacar_Tick(object sender, EventArgs e)
        {
            if ((Player.Character.Position.DistanceTo2D(shop1) < 3) || (Player.Character.Position.DistanceTo2D(shop2) < 3) ||
                (Player.Character.Position.DistanceTo2D(shop3) < 3))
            {
                // If shop areas overlapped, shop 1 wins over 2 and 2 over 3; otherwise the branch
                // falls to shop 3.
                if (Player.Character.Position.DistanceTo2D(shop1) < 3)
                    shopnumber = 1;
                else
                    if (Player.Character.Position.DistanceTo2D(shop2) < 3)
                        shopnumber = 2;
                    else 
                    shopnumber = 3;
                if (IamRenting == false)
                {
                    if (IMetHerBefore == false)
                    {
                        // The intro runs on the first tick of a visit. firstmessage is cleared
                        // below, so later ticks of the same visit skip it.
                        if (firstmessage == true)
                        {
                            Game.DisplayText("Welcome!", 4000);
                            Player.CanControlCharacter = false;
                            Player.IgnoredByEveryone = true;
                            World.CarDensity = 0;

                            // The one-second wait lets the fade-out finish, so the camera cut and
                            // car spawn happen on a dark screen before FadeScreenIn(2000).
                            Game.FadeScreenOut(1000);
                            Wait(1000);

                            if (shopnumber == 1)
                            {
                                KeyCheck.ShowVehicle = null;
                                cam.Activate();
                                cam.Position = new Vector3(2629.15F, 416.061F, 81.8274F);
                                cam.LookAt(new Vector3(2622.74F, 416.587F, 79.3511F));
                                cam.FOV = 60;

                                // A display car is spawned only when NoCarLoad is off and the
                                // shop's first model string names a vehicle; otherwise the camera
                                // shows the empty spot. Creation retries until the vehicle exists.
                                if (NoCarLoad == false && new Model(AvailableCarsinSHOP1[0]).isVehicle)
                                {
                                    while (!Exists(KeyCheck.ShowVehicle))
                                    {
                                        KeyCheck.ShowVehicle = World.CreateVehicle(new Model(AvailableCarsinSHOP1[0]),
                                            new Vector3(2622.74f, 416.587f, 79.3511f));
                                    }
                                    // Sets the heading before placing the car on the ground.
                                    // NoLongerNeeded releases the script's hold on the vehicle
                                    // while KeyCheck.ShowVehicle still refers to it.
                                    KeyCheck.ShowVehicle.Heading = 315;
                                    KeyCheck.ShowVehicle.PlaceOnGroundProperly();
                                    KeyCheck.ShowVehicle.NoLongerNeeded();
                                }

                                Game.FadeScreenIn(2000);
                                Wait(500);
                            }

                            else if (shopnumber == 2)
                            {
                                cam.Activate();
                                cam.Position = new Vector3(-162.706F, 1088.13F, 7.92025F);
                                cam.LookAt(new Vector3(-166.183F, 1079.44F, 6.62915F));
                                cam.FOV = 50;
                                KeyCheck.ShowVehicle = null;

                                if (NoCarLoad == false && new Model(AvailableCarsinSHOP2[0]).isVehicle)
                                {
                                    while (!Exists(KeyCheck.ShowVehicle))
                                    {
                                        KeyCheck.ShowVehicle = World.CreateVehicle(new Model(AvailableCarsinSHOP2[0]),
                                            new Vector3(-166.183f, 1079.44f, 6.62915f));
                                    }
                                    KeyCheck.ShowVehicle.Heading = 305;
                                    KeyCheck.ShowVehicle.PlaceOnGroundProperly();
                                    KeyCheck.ShowVehicle.NoLongerNeeded();
                                }

                                Game.FadeScreenIn(2000);
                                Wait(500);
                            }
                            else if (shopnumber == 3)
                            {
                                cam.Activate();
                                cam.Position = new Vector3(-1379.33F, -72.4487F, 77.2164F);
                                cam.LookAt(new Vector3(-1379.52f, -79.9914f, 74.3343f));
                                cam.FOV = 50;
                                KeyCheck.ShowVehicle = null;

                                if (NoCarLoad == false && new Model(AvailableCarsinSHOP3[0]).isVehicle)
                                {
                                    while (!Exists(KeyCheck.ShowVehicle))
                                    {
                                        KeyCheck.ShowVehicle = World.CreateVehicle(new Model(AvailableCarsinSHOP3[0]),
                                            new Vector3(-1379.52f, -79.9914f, 74.3343f));
                                    }
                                    KeyCheck.ShowVehicle.Heading = 45;
                                    KeyCheck.ShowVehicle.PlaceOnGroundProperly();
                                    KeyCheck.ShowVehicle.NoLongerNeeded();
                                }

                                Game.FadeScreenIn(2000);
                                Wait(500);
                            }
                        }
                        // Runs on every tick of a visit, not only the first: every two seconds the
                        // menu is re-enabled, the player is held frozen and the camera is
                        // re-applied.
                        Displaymenues = true;
                        Player.CanControlCharacter = false;
                        Player.Character.FreezePosition = true;
                        Player.IgnoredByEveryone = true;
                        firstmessage = false;
                        if (shopnumber == 1)
                        {
                            cam.Activate();
                            cam.Position = new Vector3(2629.15F, 416.061F, 81.8274F);
                            cam.LookAt(new Vector3(2622.74F, 416.587F, 79.3511F));
                            cam.FOV = 60;
                        }
                        else if (shopnumber == 2)
                        {
                            cam.Activate();
                            cam.Position = new Vector3(-162.706F, 1088.13F, 7.92025F);
                            cam.LookAt(new Vector3(-166.183F, 1079.44F, 6.62915F));
                            cam.FOV = 50;
                        }
                        else if (shopnumber == 3)
                        {
                            cam.Activate();
                            cam.Position = new Vector3(-1379.33F, -72.4487F, 77.2164F);
                            cam.LookAt(new Vector3(-1379.52f, -79.9914f, 74.3343f));
                            cam.FOV = 50;
                        }
                    }
                }
                else
                {
                    // While renting, a car that exists produces a return notice unless
                    // dontdisplaynotice is set.
                    if (carexists == true)
                    {
                        if (dontdisplaynotice == false)
                        {
                            Game.DisplayText("Please return the car to parking area.", 5000);
                        }
                    }
                    else
                    {
                        // With no car, the rental state is dropped and the menu reopens after a
                        // two-second fade-out, without the intro or a camera move.
                        Game.DisplayText("Hi,Please select a car.", 5000);
                        Game.FadeScreenOut(2000);
                        Wait(2000);
                        IamRenting = false;
                        Displaymenues = true;
                        Player.CanControlCharacter = false;
                        Player.Character.FreezePosition = true;
                        Player.IgnoredByEveryone = true;
                        firstmessage = false;
                    }
                }
            }
            else
            {
                // Leaving every shop area rearms the intro for the next visit; Displaymenues is
                // not changed here.
                IMetHerBefore = false;
                firstmessage = true;
            }
        }

    }
}
