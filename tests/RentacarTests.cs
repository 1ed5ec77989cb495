/*
 * Plays the rental mod through the example host: each test starts a Session on a settings file
 * written by Session.Ini, sends host commands with Do, and waits either with Until for an output
 * line matching a regular expression or with Status for the printed world to pass a predicate.
 * Until only reads forward, so the waits in a test must follow the order in which the lines
 * appear. A command given as Until's second argument, mostly draw, is sent again every half
 * second, because menu boxes and texts are only printed when a frame is drawn. Positions are
 * written as Vector3 prints them: X Y Z in invariant culture.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace RentacarCS.Tests
{
    // Each test starts the mod in the example host with a settings file of its own and plays the player's part.
    public class RentacarTests
    {
        const string Shop1 = "2318.66 561.527 4.81306";
        const string Shop3 = "-1368.01 25.7234 6.30551";
        const string ShowShop1 = "2622.74 416.587 79.3511";
        const string ReturnTo1 = "2306.76 577.508 5.83137";
        const string NearReturnTo1 = "2310.26 577.508 5.83137";
        /// <summary>
        /// About 79 m from Shop1 (68.66 by 38.47): away from the shop, yet inside the 200 m past
        /// which Host.Walk deletes vehicles that are not required for a mission.
        /// </summary>
        const string Away = "2250 600 5";

        // Walks into a shop and waits for its menu.
        static Session Enter(string ini, string shop = Shop1)
        {
            Session s = new Session(ini);
            s.Do("goto " + shop);
            s.Until("^Welcome!$");
            // Waiting for the menu box makes sure the menu is up before the test goes on.
            s.Until("^box ", "draw");
            return s;
        }

        // Rents the first car, drives it off the parking area and walks back to the shopkeeper.
        static Session RentAndDriveOff(int money)
        {
            Session s = Enter(Session.Ini(3));
            s.Do("money " + money);
            s.Do("key NumPad9");
            s.Until("^Thank you!$");
            s.Do("goto 2310 570 5");
            // The car is only moved once the Return here blip at ReturnTo1 shows with display 2.
            s.Status(w => w.Contains("blip Return here at " + ReturnTo1 + ", display 2"));
            s.Do("drive " + NearReturnTo1); // 3.5 m off: still on the parking area
            Thread.Sleep(3000); // the rental looks at the car every second
            s.Do("drive " + Away);
            s.Do("goto " + Shop1);
            // The Session is returned only after this line, so each caller starts with the rented
            // car left at Away and the player at Shop1.
            s.Until("^Please return the car to parking area.$");
            return s;
        }

        // The shops open
        [Fact]
        public void ShopsOpenWithTheSettingsFile()
        {
            using (Session s = Enter(Session.Ini(2, "MENU_TRANSPARENCY=60\nMENUCOLOR_SHOP3=Gold"), Shop3))
            {
                // Expects a Rent-a-Car blip at each of three places, though the settings file
                // holds only a [SHOP1] section, and the first car standing at its own point for
                // Shop3, where the player walked in.
                s.Status(w => w.Contains("blip Rent-a-Car at " + Shop1) && w.Contains("blip Rent-a-Car at 85.9156 972.438 12.6572")
                    && w.Contains("blip Rent-a-Car at " + Shop3) && w.Contains("vehicle MODEL1 at -1379.52 -79.9914 74.3343"));
                // Gold is R=255 G=215 B=0; with MENU_TRANSPARENCY=60 the box colour is expected to
                // print as an ARGB colour with alpha 60, as Color.ToString prints a colour made
                // from numbers.
                s.Until(@"^box .*\[A=60, R=255, G=215, B=0\]", "draw");
                s.Until("^text \"Car 1\"");
                s.Until(@"^text ""\$100""");
                s.Until("^text \"Car 2\"");
                s.Until(@"^text ""\$200""");
            }
        }

        // Walking into a shop
        [Fact]
        public void WalkingIntoAShopShowsTheFirstCarAndHoldsThePlayer()
        {
            using (Session s = Enter(Session.Ini(3)))
            {
                // ", held" is printed while the player may not control the character or is frozen,
                // so the shop is expected to hold the player while its camera and the first car
                // are shown.
                s.Status(w => w.Contains(", held") && w.Contains("camera at 2629.15 416.061 81.8274")
                    && w.Contains("vehicle MODEL1 at " + ShowShop1));
            }
        }

        // The car menu
        [Fact]
        public void MenuListsEachCarWithItsPriceTheSelectedInAqua()
        {
            using (Session s = new Session(Session.Ini(3)))
            {
                s.Do("goto " + Shop1);
                // Without transparency or colour in the settings, the box is expected at alpha 75
                // in R=139 G=0 B=0; this Until also does the waiting that Enter does elsewhere.
                s.Until(@"^box .*\[A=75, R=139, G=0, B=0\]", "draw");
                s.Until(@"^text ""Car 1"" .*Aqua");
                s.Until(@"^text ""\$100"" .*Aqua");
                s.Until(@"^text ""Car 2"" .*White");
                s.Until(@"^text ""\$200"" .*White");
                s.Until(@"^text ""Car 3"" .*White");
                s.Until(@"^text ""\$300"" .*White");
            }
        }

        // Browsing
        [Fact]
        public void NumPad2ShowsTheNextCar()
        {
            using (Session s = Enter(Session.Ini(3)))
            {
                s.Do("key NumPad2");
                s.Status(w => w.Contains("vehicle MODEL2 at " + ShowShop1));
            }
        }

        [Fact]
        public void SelectionWrapsRoundTheList()
        {
            using (Session s = Enter(Session.Ini(3)))
            {
                // From Car 1, NumPad8 goes back past the start to Car 3, the last of three, and
                // NumPad2 from there goes on past the end to Car 1.
                s.Do("key NumPad8");
                s.Until(@"^text ""Car 3"" .*Aqua", "draw");
                s.Status(w => w.Contains("vehicle MODEL3 at " + ShowShop1));
                s.Do("key NumPad2");
                s.Status(w => w.Contains("vehicle MODEL1 at " + ShowShop1));
            }
        }

        [Fact]
        public void PagesOfTwentyCarsWrapRound()
        {
            using (Session s = Enter(Session.Ini(40)))
            {
                // With 40 cars, NumPad6 moves 20 on: 1 to 21, then 21 to 41, which wraps to 1;
                // NumPad4 moves 20 back from 1 and wraps to 21.
                s.Do("key NumPad6");
                s.Until(@"^text ""Car 21"" .*Aqua", "draw");
                s.Status(w => w.Contains("vehicle MODEL21 at "));
                s.Do("key NumPad6");
                s.Status(w => w.Contains("vehicle MODEL1 at "));
                s.Do("key NumPad4");
                s.Status(w => w.Contains("vehicle MODEL21 at "));
            }
        }

        [Fact]
        public void ACarThatCannotBeMadeIsNotShown()
        {
            string ini = Session.Ini(3);
            // A name starting F_ is a ped model to World.CreateVehicle, which then returns null,
            // so Car 1 can't be made and no vehicle is expected while it is selected.
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("CAR1=MODEL1", "CAR1=F_Y_BUSINESS_01"));
            using (Session s = Enter(ini))
            {
                s.Do("key NumPad2");
                s.Status(w => w.Contains("vehicle MODEL2 at " + ShowShop1));
                s.Do("key NumPad8");
                s.Status(w => !w.Contains("vehicle"));
                s.Do("key NumPad2");
                s.Status(w => w.Contains("vehicle MODEL2 at " + ShowShop1));
            }
        }

        [Fact]
        public void NoCarLoadShowsACarOnlyOnNumPad5()
        {
            using (Session s = Enter(Session.Ini(3, "NOCARLOAD=true")))
            {
                s.Do("key NumPad2");
                s.Until(@"^text ""Car 2"" .*Aqua", "draw");
                s.Status(w => !w.Contains("vehicle"));
                // Car 2 costs $200, so with 1000 the rental is held up only by the car not being
                // shown.
                s.Do("money 1000");
                s.Do("key NumPad9");
                s.Until(@"^Please select the car\.\(NumPad 5\)$");
                s.Do("key NumPad5");
                s.Status(w => w.Contains("vehicle MODEL2 at " + ShowShop1));
            }
        }

        // Leaving the shop
        [Fact]
        public void NumPad0LeavesTheShopAndWalkingBackGreetsAgain()
        {
            using (Session s = Enter(Session.Ini(3)))
            {
                s.Do("key NumPad2");
                s.Until(@"^text ""Car 2"" .*Aqua", "draw");
                s.Do("key NumPad0");
                s.Until("^See you.$");
                // Leaving is expected to remove the shown car, deactivate the shop's camera and
                // free the player.
                s.Status(w => !w.Contains("vehicle") && !w.Contains("camera") && !w.Contains("held"));
                s.Do("goto " + Away);
                Thread.Sleep(6000); // the shop looks for the player every 2 s
                s.Do("goto " + Shop1);
                s.Until("^Welcome!$");
                // Coming back starts again at Car 1, though Car 2 was selected before leaving.
                s.Until(@"^text ""Car 1"" .*Aqua", "draw");
            }
        }

        // Renting
        [Fact]
        public void RentingTakesThePriceAndParksTheCar()
        {
            using (Session s = Enter(Session.Ini(3)))
            {
                s.Do("money 1000");
                s.Do("key NumPad9");
                s.Until("^Thank you!$");
                // Car 1 costs 1 x $100, so 1000 becomes 900; the comma after 900 keeps 9000 from
                // matching. The car is expected parked at ReturnTo1 with a blip named after it,
                // with a Return here blip near each of the three shops.
                s.Status(w => w.Contains("money 900,") && w.Contains("vehicle MODEL1 at " + ReturnTo1 + ", blip Car 1")
                    && w.Contains("blip Return here at " + ReturnTo1 + ",") && w.Contains("blip Return here at 58.4273 981.725 13.6476")
                    && w.Contains("blip Return here at -1367.31 7.59202 6.87299"));
            }
        }

        [Fact]
        public void RentingWithTooLittleMoneyTakesNothing()
        {
            using (Session s = Enter(Session.Ini(3)))
            {
                s.Do("money 50");
                s.Do("key NumPad9");
                s.Until("^You have not enough money!$");
                // The money stays 50 and no Return here blip appears, so no rental was started.
                s.Status(w => w.Contains("money 50,") && !w.Contains("Return here"));
            }
        }

        // Returning
        [Fact]
        public void CarBroughtToTheReturnPointEndsTheRental()
        {
            using (Session s = RentAndDriveOff(1000))
            {
                s.Do("goto 2600 600 5"); // 350 m off: the game clears the cars that no script needs
                s.Do("goto " + Away);
                // Drive takes the nearest vehicle, which is the rented car left at Away, so the
                // walk 350 m off must not have cleared it.
                s.Do("drive " + ReturnTo1);
                s.Until("^Thank you!$");
                s.Do("goto " + Away);
                // ReturnTo1 is about 61 m from Away, inside Host.Walk's 200 m, so no vehicle in
                // the status means the mod itself removed the returned car; the money stays 900.
                s.Status(w => !w.Contains("vehicle") && w.Contains("money 900,"));
            }
        }

        [Fact]
        public void CarDrivenOffAfterItsReturnIsStolen()
        {
            using (Session s = RentAndDriveOff(1000))
            {
                s.Do("drive " + ReturnTo1);
                s.Until("^Thank you!$");
                s.Do("drive " + Away);
                s.Until("^Don't steal a car!$");
                s.Status(w => w.Contains("wanted level 3"));
            }
        }

        [Fact]
        public void CarWreckedDuringTheRentalIsPaidFor()
        {
            using (Session s = RentAndDriveOff(20000))
            {
                s.Do("wreck");
                s.Until(@"^Car has broken\.You have to pay for reparation\.$");
                // 20000 less Car 1's $100 leaves 19900, so the expected 9900 means the wreck costs
                // 10000.
                s.Status(w => w.Contains("money 9900,"));
            }
        }
    }
}
