/*
 * Handles numeric-keypad input for a car rental menu while Rentacar.Displaymenues is set. Each key
 * press first picks the current shop's car list, names, prices, preview spot and pickup spot from
 * Rentacar.shopnumber. It then reads and changes the static selection state in Menus and the
 * rental flags in Rentacar. NumPad 2, 4, 6 and 8 move the selection across pages of 20 cars,
 * NumPad5 spawns a preview, NumPad0 closes the menu and NumPad9 rents the previewed car. Renting
 * runs the whole rental inside the handler, polling with Wait until the car is brought back to a
 * return point. The static ShowVehicle is the single preview car, and it is also the car that gets
 * rented.
 */
using System.Drawing;
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace RentacarCS
{
	public class KeyCheck : GTA.Script
	{

  		/// <summary>
  		/// The one preview car, shared through a static field; it is deleted before each new
  		/// preview spawns, and once rented it is moved to the pickup spot.
  		/// </summary>
  		public static Vehicle ShowVehicle = null;
  		/// <summary>
  		/// Blip attached to the rented car; it is created when the car is rented and deleted when
  		/// the car is returned.
  		/// </summary>
  		public static Blip vb = null;

		public KeyCheck()
		{
    		// Pauses the script for 11 seconds before the key handler is attached, so keys are
    		// ignored until then; Interval then sets a 2-second tick interval.
    		this.Wait(11000);
    		this.Interval = 2000;

			this.KeyDown += new GTA.KeyEventHandler(this.KeyCheck_KeyDown);
		}
		
		private void KeyCheck_KeyDown(object sender, GTA.KeyEventArgs e)
		{
				Vector3 shoppos1 = new Vector3(2622.74f, 416.587f, 79.3511f);
				Vector3 shoppos2 = new Vector3(-166.183f, 1079.44f, 6.62915f);
				Vector3 shoppos3 = new Vector3(-1379.52f, -79.9914f, 74.3343f);
				Vector3 returnto1 = new Vector3(2306.76f, 577.508f, 5.83137f);
				Vector3 returnto2 = new Vector3(58.4273f, 981.725f, 13.6476f);
				Vector3 returnto3 = new Vector3(-1367.31f, 7.59202f, 6.87299f);
				// These defaults are used only if shopnumber is not 1 to 3; in that case
				// AvailableCars and the price and name arrays stay null.
				Vector3 SpawnCarPos1 = new Vector3(56.4462f, 791.754f, 17.9508f);
				Vector3 SpawnCarPos2 = new Vector3(15.839f, 855.916f, 13.185f);
				string[] AvailableCars = null;
				string[] CarName = null;
				int[] CarPrice = null;
				int Lastpage = 0;
				int Lastmenu = 0;
				float heading=0;
				float returnheading=0;

				if(Rentacar.shopnumber == 1)
				{
					AvailableCars = Rentacar.AvailableCarsinSHOP1;
					CarName = Rentacar.CarNameSHOP1;
					CarPrice = Rentacar.CarPriceinSHOP1;
					// Pages hold 20 cars each. For 45 cars, Lastpage = 44/20 = 2 and Lastmenu = 45
					// - 40 - 1 = 4, so the last page shows indices 40 to 44; for exactly 20 cars,
					// Lastpage = 0 and Lastmenu = 19.
					Lastpage = (AvailableCars.Length-1)/20;
					Lastmenu=AvailableCars.Length-(20*Lastpage)-1;
					SpawnCarPos1 = shoppos1;
					SpawnCarPos2 = returnto1;
					heading=315;
					returnheading=125;

				}
				else if(Rentacar.shopnumber == 2)
				{
					AvailableCars = Rentacar.AvailableCarsinSHOP2;
					CarName = Rentacar.CarNameSHOP2;
					CarPrice = Rentacar.CarPriceinSHOP2;
					Lastpage = (AvailableCars.Length-1)/20;
					Lastmenu=AvailableCars.Length-(20*Lastpage)-1;
					SpawnCarPos1 = shoppos2;
					SpawnCarPos2 = returnto2;
					heading=305;
					returnheading=270;

				}
				else if(Rentacar.shopnumber == 3)
				{
					AvailableCars = Rentacar.AvailableCarsinSHOP3;
					CarName = Rentacar.CarNameSHOP3;
					CarPrice = Rentacar.CarPriceinSHOP3;
					Lastpage = (AvailableCars.Length-1)/20;
					Lastmenu=AvailableCars.Length-(20*Lastpage)-1;
					SpawnCarPos1 = shoppos3;
					SpawnCarPos2 = returnto3;
					heading=45;
					returnheading=330;

				}

				if(Rentacar.Displaymenues==true)
				{
					
				// Closes the menu: removes the preview, gives control back, resets the selection
				// to the first page and ends the shop camera.
				if(e.Key==Keys.NumPad0)
				{

					Game.FadeScreenOut(2000);
					this.Wait (2000);
					
						if(this.Exists(ShowVehicle))
						{
								ShowVehicle.Delete();
						}
					

					Rentacar.Displaymenues=false;
					this.Player.CanControlCharacter=true;
					this.Player.Character.FreezePosition=false;
					this.Player.IgnoredByEveryone = false;
					Rentacar.IMetHerBefore=true;
					Rentacar.firstmessage=false;
					Rentacar.cam.Deactivate();
					Menus.selectedmenu=0;
					Menus.pages=0;
					Game.FadeScreenIn(2000);
					Game.DisplayText("See you.",4000);
								this.Wait (2000);
								Rentacar.dontdisplaynotice=true;
						
								// Blocks the handler while the player stays within 3 units of any
								// shop, with dontdisplaynotice set, so the shop notice does not
								// appear again before the player walks away.
								while(this.Player.Character.Position.DistanceTo2D(Rentacar.shop1) < 3 || this.Player.Character.Position.DistanceTo2D(Rentacar.shop2) < 3 || this.Player.Character.Position.DistanceTo2D(Rentacar.shop3) < 3)
                                 	{
                                  		this.Wait(1000);
                                 	}
					Rentacar.dontdisplaynotice=false;
					World.CarDensity=1f;
				}

				if(e.Key==Keys.NumPad5)
				{

					Game.FadeScreenOut(1000);
					this.Wait(1000);
					if(this.Exists(ShowVehicle))
					{
							ShowVehicle.Delete();
					}
					
					// The car index is selectedmenu + pages*20, for example item 3 on page 1 gives
					// index 23. Creation is retried with no delay until the vehicle exists, and
					// only if the model is a vehicle model; otherwise no preview is spawned.
					while(!this.Exists(ShowVehicle) && new Model(AvailableCars[(Menus.selectedmenu + (Menus.pages * 20))]).isVehicle)
					{
						ShowVehicle = World.CreateVehicle(new Model(AvailableCars[(Menus.selectedmenu + (Menus.pages * 20))]),SpawnCarPos1);
					}
					
					if(this.Exists(ShowVehicle))
					{
					ShowVehicle.Heading = heading;
					ShowVehicle.PlaceOnGroundProperly();
					}
					Game.FadeScreenIn(500);

				}
				// Moves the selection up. From item 0 it wraps to the bottom of the page: Lastmenu
				// on the last page, 19 on any other page.
				if(e.Key==Keys.NumPad8)
				{
					Rentacar.firstmessage=false;
					   if(Menus.selectedmenu!=0)
					   {
						   Menus.selectedmenu = Menus.selectedmenu - 1;
					   }
					   else
					   {
						   if(Menus.pages==Lastpage)
						   {
							   Menus.selectedmenu=Lastmenu;
						   }
						   else
						   {
							   Menus.selectedmenu=19;
						   }

					   }
					   // The preview is respawned only when NoCarLoad is false; otherwise only the
					   // selection changes.
					   if(Rentacar.NoCarLoad==false)
					   {
							Game.FadeScreenOut(1000);
							this.Wait(1000);
							if(this.Exists(ShowVehicle))
							{
									ShowVehicle.Delete();
							}
			
							while(!this.Exists(ShowVehicle) && new Model(AvailableCars[(Menus.selectedmenu + (Menus.pages * 20))]).isVehicle)
							{
								ShowVehicle = World.CreateVehicle(new Model(AvailableCars[(Menus.selectedmenu + (Menus.pages * 20))]),SpawnCarPos1);
							}
							if(this.Exists(ShowVehicle))
							{
							ShowVehicle.Heading = heading;
							ShowVehicle.PlaceOnGroundProperly();
							}
							Game.FadeScreenIn(500);
					   }

				}
				// Moves the selection down. It wraps to 0 after Lastmenu on the last page and
				// after 19 on other pages, so it never goes past the end of a page.
				if(e.Key==Keys.NumPad2)
				{
					Rentacar.firstmessage=false;
					if(Menus.pages==Lastpage && Menus.selectedmenu == Lastmenu)
					{
						Menus.selectedmenu=0;
					}
					else
					{
						if(Menus.selectedmenu==19)
						{
						Menus.selectedmenu=0;
						}
						else
						{
					  Menus.selectedmenu = Menus.selectedmenu + 1;
						}
					   	
					}
					 if(Rentacar.NoCarLoad==false)
					   {
							Game.FadeScreenOut(1000);
							this.Wait(1000);
							if(this.Exists(ShowVehicle))
							{
									ShowVehicle.Delete();
							}
					
							while(!this.Exists(ShowVehicle) && new Model(AvailableCars[(Menus.selectedmenu + (Menus.pages * 20))]).isVehicle)
							{
								ShowVehicle = World.CreateVehicle(new Model(AvailableCars[(Menus.selectedmenu + (Menus.pages * 20))]),SpawnCarPos1);
							}
					
							if(this.Exists(ShowVehicle))
							{
							ShowVehicle.Heading = heading;
							ShowVehicle.PlaceOnGroundProperly();
							// Unlike NumPad5 and NumPad8, this path also marks the new preview
							// with NoLongerNeeded.
							ShowVehicle.NoLongerNeeded();
							}
							Game.FadeScreenIn(500);
					   }
				}
					// Goes to the previous page and wraps from page 0 to Lastpage. The selection
					// is reset to 0 because the target page may hold fewer than 20 cars.
					if(e.Key==Keys.NumPad4)
					{
						Rentacar.firstmessage=false;
						Menus.selectedmenu=0;
						if(Menus.pages==0)
						{
							Menus.pages=Lastpage;
						}
						else
						{
						  Menus.pages = Menus.pages - 1;
					   	}
					    if(Rentacar.NoCarLoad==false)
					   {
							Game.FadeScreenOut(1000);
							this.Wait(1000);
							if(this.Exists(ShowVehicle))
							{
									ShowVehicle.Delete();
							}
				
							while(!this.Exists(ShowVehicle) && new Model(AvailableCars[Menus.selectedmenu + (Menus.pages * 20)]).isVehicle)
							{
							ShowVehicle = World.CreateVehicle(new Model(AvailableCars[Menus.selectedmenu + (Menus.pages * 20)]),SpawnCarPos1);
							}
							if(this.Exists(ShowVehicle))
							{
							ShowVehicle.Heading = heading;
					ShowVehicle.PlaceOnGroundProperly();
							ShowVehicle.NoLongerNeeded();
							}
					Game.FadeScreenIn(500);
						}
					}
					// Goes to the next page and wraps from Lastpage back to 0, again resetting the
					// selection to the first item.
					if(e.Key==Keys.NumPad6)
					{
						Rentacar.firstmessage=false;
						Menus.selectedmenu=0;
						if(Menus.pages==Lastpage)
					  {
						Menus.pages=0;
					  }
					  else
					   {
						   Menus.pages=Menus.pages+1;
					   }
					    if(Rentacar.NoCarLoad==false)
					 {	
					Game.FadeScreenOut(1000);
							this.Wait(1000);
							if(this.Exists(ShowVehicle))
							{
									ShowVehicle.Delete();
							}
			
							while(!this.Exists(ShowVehicle) && new Model(AvailableCars[(Menus.selectedmenu + (Menus.pages * 20))]).isVehicle)
							{
								ShowVehicle = World.CreateVehicle(new Model(AvailableCars[(Menus.selectedmenu + (Menus.pages * 20))]),SpawnCarPos1);
							}
							if(this.Exists(ShowVehicle))
							{
							ShowVehicle.Heading = heading;
					ShowVehicle.PlaceOnGroundProperly();
							ShowVehicle.NoLongerNeeded();
							}
					Game.FadeScreenIn(500);
						
					}
					}
					if(e.Key==Keys.NumPad9)
					{
						// The price is checked against the selected index before the code checks
						// that a preview exists, so a player without enough money gets this
						// message even when nothing is previewed.
						if(this.Player.Money < CarPrice[(Menus.selectedmenu + (Menus.pages * 20))])
						{
							Game.DisplayText("You have not enough money!",4000);
						}	
						else
						{
							if(this.Exists(ShowVehicle))
							{
								
								Game.FadeScreenOut(2000);
								this.Wait(1000);
								Rentacar.cam.Deactivate();
								// The rented car is the preview car itself, moved to the shop's
								// pickup point (its returnto position) with that shop's return
								// heading.
								ShowVehicle.Position = SpawnCarPos2;
								ShowVehicle.Heading=returnheading;
					ShowVehicle.PlaceOnGroundProperly();
								ShowVehicle.isRequiredForMission=true;
								// Adds one return blip at the return point of every shop, so the
								// car can be returned to any of the three. The blips stay hidden
								// (display 0) until the player has left the shop.
								Blip returnblip1 = GTA.Blip.AddBlip(returnto1);
                          		returnblip1.Display = ((BlipDisplay)(0));
                           		returnblip1.Color = ((BlipColor)(4));
                           		returnblip1.Name = "Return here";
                           		returnblip1.ShowOnlyWhenNear = true;
								Blip returnblip2 = GTA.Blip.AddBlip(returnto2);
                          		returnblip2.Display = ((BlipDisplay)(0));
                           		returnblip2.Color = ((BlipColor)(4));
                           		returnblip2.Name = "Return here";
                           		returnblip2.ShowOnlyWhenNear = true;
								Blip returnblip3 = GTA.Blip.AddBlip(returnto3);
                          		returnblip3.Display = ((BlipDisplay)(0));
                           		returnblip3.Color = ((BlipColor)(4));
                           		returnblip3.Name = "Return here";
                           		returnblip3.ShowOnlyWhenNear = true;
								Rentacar.Displaymenues=false;
								this.Player.CanControlCharacter=true;
								this.Player.Character.FreezePosition=false;
								this.Player.IgnoredByEveryone = false;
								Rentacar.IMetHerBefore=true;
								Rentacar.firstmessage=false;
								Game.FadeScreenIn(2000);
								Game.DisplayText("Thank you!",4000);
								this.Wait (2000);
								// The price is taken after the fade-in and the two-second wait,
								// using the same selection index that was checked above.
								this.Player.Money = (Player.Money - CarPrice[(Menus.selectedmenu + (Menus.pages * 20))]);
								Rentacar.IamRenting=true;
                          		vb = ShowVehicle.AttachBlip();
                          		vb.Color = ((BlipColor)(0));
                          		vb.Display = ((BlipDisplay)(4));
                          		vb.Name = CarName[(Menus.selectedmenu + (Menus.pages * 20))];
								Rentacar.carexists=true;

								World.CarDensity=1f;
								Rentacar.dontdisplaynotice=true;
								// Makes the car's blip blink every 300 ms while the player is
								// within 4 units of any shop.
								while(this.Player.Character.Position.DistanceTo2D(Rentacar.shop1) < 4 || this.Player.Character.Position.DistanceTo2D(Rentacar.shop2) < 4 || this.Player.Character.Position.DistanceTo2D(Rentacar.shop3) < 4)
                                 {
                                  this.Wait(300);
                                  vb.Display = ((BlipDisplay)(0));
                                  this.Wait(300);
                                  vb.Display = ((BlipDisplay)(4));
                                 }
						        returnblip1.Display = ((BlipDisplay)(2));
                                returnblip2.Display = ((BlipDisplay)(2));
								returnblip3.Display = ((BlipDisplay)(2));
								// The car starts at a return point, so this waits until it has
								// moved more than 4 units from all of them. Without this wait the
								// return check below would fire at once.
								while(ShowVehicle.Position.DistanceTo2D(returnto1) < 4 || ShowVehicle.Position.DistanceTo2D(returnto2) < 4  || ShowVehicle.Position.DistanceTo2D(returnto3) < 4)
								{
                                  this.Wait(1000);
								}
                                 vb.Display = ((BlipDisplay)(2));
								Rentacar.dontdisplaynotice=false;
                             // Checks once per second whether the car is within 4 units of any
                             // return point; this loop keeps the key handler busy for the whole
                             // rental.
                             while(Rentacar.carexists)
                                {
                                  this.Wait(1000);
                                 if(ShowVehicle.Position.DistanceTo2D(returnto1) < 4 || ShowVehicle.Position.DistanceTo2D(returnto2) < 4 || ShowVehicle.Position.DistanceTo2D(returnto3) < 4)
                                 {
									 // Slows the car and makes everyone get out, then ends the
									 // rental and hides the return blips.
									 ShowVehicle.Speed=1f;
									 ShowVehicle.EveryoneLeaveVehicle();
                                      Game.DisplayText("Thank you!",2000);
									  Rentacar.IamRenting=false;
									 Rentacar.carexists=false;
									 returnblip1.Display = ((BlipDisplay)(0));
									 returnblip2.Display = ((BlipDisplay)(0));
									 returnblip3.Display = ((BlipDisplay)(0));
									 // Waits until the player is at least 15 units from every
									 // return point before the car is dealt with.
									 while(this.Player.Character.Position.DistanceTo2D(returnto1) < 15 || this.Player.Character.Position.DistanceTo2D(returnto2) < 15 || this.Player.Character.Position.DistanceTo2D(returnto3) < 15)
                                 {
                                  this.Wait(1000);
                                 }

								  Menus.selectedmenu=0;
								 Menus.pages=0;

								  vb.Delete();
								 // If the player is still inside the returned car, the wanted
								 // level is set to 3 and the car is left in the world. Otherwise
								 // the car is deleted.
								 if(this.Player.Character.isInVehicle(ShowVehicle))
								 {
									  Game.DisplayText("Don't steal a car!",4000);
									  Player.WantedLevel=3;
								ShowVehicle.NoLongerNeeded();
								ShowVehicle=null;
								 }
								 else
								 {
								ShowVehicle.NoLongerNeeded();
									 ShowVehicle.Delete();
								ShowVehicle=null;
								 }
                                 }
								if(this.Exists(ShowVehicle))
						{
								if(ShowVehicle.Health == 0  || ShowVehicle.EngineHealth == 0  || !ShowVehicle.isDriveable)
								{
									Player.Money = (Player.Money - CarPrice[(Menus.selectedmenu + (Menus.pages * 20))]*100);
									 Menus.selectedmenu=0;
								 Menus.pages=0;

									Game.DisplayText("Car has broken.You have to pay for reparation.",10000);
									Rentacar.IamRenting=false;
									 Rentacar.carexists=false;
									 returnblip1.Display = ((BlipDisplay)(0));
									 returnblip2.Display = ((BlipDisplay)(0));
									 returnblip3.Display = ((BlipDisplay)(0));
									vb.Delete();
								ShowVehicle.NoLongerNeeded();
								ShowVehicle=null;
									
								}
						}
							}
						}
						else
						{
							// Shown when NumPad9 is pressed with enough money but no preview has
							// been spawned.
							Game.DisplayText("Please select the car.(NumPad 5)",4000);
						}
						}

					}
					}
		}
		
	}
	
}
