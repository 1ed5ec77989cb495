using System.Windows.Forms;
using System.Drawing;
using GTA;
using GTA.Native;
using RentacarCS;

namespace RentacarCS
{
    public class Menus : Script
    {
        public static int pages = 0;
        public static int selectedmenu = 0;
        public Menus()
        {
            PerFrameDrawing += new GraphicsEventHandler(gfxDraw);
        }
        public void gfxDraw(object sender, GraphicsEventArgs e)
        {
            RectangleF b = e.Graphics.GetRadarRectangle(FontScaling.StandardText);
            string[] AvailableCars = null;
            string[] CarName = null;
            int[] CarPrice = null;
            string CarNamePrice = null;
            Color MenuColor = new Color();
            int numbers = 0;
            if (Rentacar.shopnumber == 1)
            {
                AvailableCars = Rentacar.AvailableCarsinSHOP1;
                CarName = Rentacar.CarNameSHOP1;
                CarPrice = Rentacar.CarPriceinSHOP1;
                numbers = Rentacar.NumberofCarsinSHOP1;
                MenuColor = Color.FromArgb(Rentacar.MenuTransparency, Rentacar.MenuColorSHOP1);
            }
            else if (Rentacar.shopnumber == 2)
            {
                AvailableCars = Rentacar.AvailableCarsinSHOP2;
                CarName = Rentacar.CarNameSHOP2;
                CarPrice = Rentacar.CarPriceinSHOP2;
                numbers = Rentacar.NumberofCarsinSHOP2;
                MenuColor = Color.FromArgb(Rentacar.MenuTransparency, Rentacar.MenuColorSHOP2);
            }
            else if (Rentacar.shopnumber == 3)
            {
                AvailableCars = Rentacar.AvailableCarsinSHOP3;
                CarName = Rentacar.CarNameSHOP3;
                CarPrice = Rentacar.CarPriceinSHOP3;
                numbers = Rentacar.NumberofCarsinSHOP3;
                MenuColor = Color.FromArgb(Rentacar.MenuTransparency, Rentacar.MenuColorSHOP3);
            }
            if (Rentacar.Displaymenues)
            {
                e.Graphics.DrawRectangle(b.Width * 1F, b.Height * 1.35F, b.Width * 1.7F, b.Height * 2.1F,
                MenuColor);
                float mfont8 = b.Width * 1.35F;
                float mfont4l = b.Width * 0.25F;
                float mfont3l = b.Height * 0.25F;
                float mfont3 = b.Height * 0.10F;
                if (numbers > 20 * pages)
                {
                    if (selectedmenu == 0)
                    {
                        e.Graphics.DrawText(CarName[(20 * pages)], mfont4l, mfont3l + (mfont3 * 1), Color.Aqua);
                        CarNamePrice = "$" + CarPrice[(20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 1), Color.Aqua); // 1
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[(20 * pages)], mfont4l, mfont3l + (mfont3 * 1), Color.White);
                        CarNamePrice = "$" + CarPrice[(20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 1), Color.White); // 1
                    }
                }
                if (numbers > 1 + (20 * pages))
                {
                    if (selectedmenu == 1)
                    {
                        e.Graphics.DrawText(CarName[1 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 2), Color.Aqua);
                        CarNamePrice = "$" + CarPrice[1 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 2), Color.Aqua); // 2
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[1 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 2), Color.White);
                        CarNamePrice = "$" + CarPrice[1 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 2), Color.White); // 2
                    }
                }
                if (numbers > 2 + (20 * pages))
                {
                    if (selectedmenu == 2)
                    {
                        e.Graphics.DrawText(CarName[2 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 3), Color.Aqua);
                        CarNamePrice = "$" + CarPrice[2 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 3), Color.Aqua); // 3
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[2 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 3), Color.White);
                        CarNamePrice = "$" + CarPrice[2 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 3), Color.White); // 3
                    }
                }
                if (numbers > 3 + (20 * pages))
                {
                    if (selectedmenu == 3)
                    {
                        e.Graphics.DrawText(CarName[3 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 4), Color.Aqua); // 4
                        CarNamePrice = "$" + CarPrice[3 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 4), Color.Aqua); // 4
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[3 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 4), Color.White); // 4
                        CarNamePrice = "$" + CarPrice[3 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 4), Color.White); // 4
                    }
                }
                if (numbers > 4 + (20 * pages))
                {
                    if (selectedmenu == 4)
                    {
                        e.Graphics.DrawText(CarName[4 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 5), Color.Aqua); // 5
                        CarNamePrice = "$" + CarPrice[4 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 5), Color.Aqua); // 5
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[4 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 5), Color.White); // 5
                        CarNamePrice = "$" + CarPrice[4 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 5), Color.White);  // 5
                    }
                }
                if (numbers > 5 + (20 * pages))
                {
                    if (selectedmenu == 5)
                    {
                        e.Graphics.DrawText(CarName[5 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 6), Color.Aqua); // 6
                        CarNamePrice = "$" + CarPrice[5 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 6), Color.Aqua); // 6
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[5 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 6), Color.White); // 6
                        CarNamePrice = "$" + CarPrice[5 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 6), Color.White); // 6
                    }
                }
                if (numbers > 6 + (20 * pages))
                {
                    if (selectedmenu == 6)
                    {
                        e.Graphics.DrawText(CarName[6 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 7), Color.Aqua); // 7
                        CarNamePrice = "$" + CarPrice[6 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 7), Color.Aqua); // 7
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[6 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 7), Color.White); // 7
                        CarNamePrice = "$" + CarPrice[6 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 7), Color.White); // 7
                    }
                }
                if (numbers > 7 + (20 * pages))
                {
                    if (selectedmenu == 7)
                    {
                        e.Graphics.DrawText(CarName[7 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 8), Color.Aqua); // 8
                        CarNamePrice = "$" + CarPrice[7 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 8), Color.Aqua); // 8
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[7 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 8), Color.White); // 8
                        CarNamePrice = "$" + CarPrice[7 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 8), Color.White); // 8
                    }
                }
                if (numbers > 8 + (20 * pages))
                {
                    if (selectedmenu == 8)
                    {
                        e.Graphics.DrawText(CarName[8 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 9), Color.Aqua); // 9
                        CarNamePrice = "$" + CarPrice[8 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 9), Color.Aqua); // 9
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[8 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 9), Color.White); // 9
                        CarNamePrice = "$" + CarPrice[8 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 9), Color.White); // 9
                    }
                }
                if (numbers > 9 + (20 * pages))
                {
                    if (selectedmenu == 9)
                    {
                        e.Graphics.DrawText(CarName[9 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 10), Color.Aqua); //10
                        CarNamePrice = "$" + CarPrice[9 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 10), Color.Aqua); //10
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[9 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 10), Color.White); //10
                        CarNamePrice = "$" + CarPrice[9 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 10), Color.White); //10
                    }
                }
                if (numbers > 10 + (20 * pages))
                {
                    if (selectedmenu == 10)
                    {
                        e.Graphics.DrawText(CarName[10 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 11), Color.Aqua); // 11
                        CarNamePrice = "$" + CarPrice[10 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 11), Color.Aqua); // 11
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[10 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 11), Color.White); // 11
                        CarNamePrice = "$" + CarPrice[10 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 11), Color.White); // 11
                    }
                }
                if (numbers > 11 + (20 * pages))
                {
                    if (selectedmenu == 11)
                    {
                        e.Graphics.DrawText(CarName[11 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 12), Color.Aqua); // 12
                        CarNamePrice = "$" + CarPrice[11 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 12), Color.Aqua); // 12
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[11 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 12), Color.White); // 12
                        CarNamePrice = "$" + CarPrice[11 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 12), Color.White); // 12
                    }
                }
                if (numbers > 12 + (20 * pages))
                {
                    if (selectedmenu == 12)
                    {
                        e.Graphics.DrawText(CarName[12 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 13), Color.Aqua); // 13
                        CarNamePrice = "$" + CarPrice[12 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 13), Color.Aqua); // 13
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[12 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 13), Color.White); // 13
                        CarNamePrice = "$" + CarPrice[12 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 13), Color.White); // 13
                    }
                }
                if (numbers > 13 + (20 * pages))
                {
                    if (selectedmenu == 13)
                    {
                        e.Graphics.DrawText(CarName[13 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 14), Color.Aqua); // 14
                        CarNamePrice = "$" + CarPrice[13 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 14), Color.Aqua); // 14
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[13 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 14), Color.White); // 14
                        CarNamePrice = "$" + CarPrice[13 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 14), Color.White); // 14
                    }
                }
                if (numbers > 14 + (20 * pages))
                {
                    if (selectedmenu == 14)
                    {
                        e.Graphics.DrawText(CarName[14 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 15), Color.Aqua); // 15
                        CarNamePrice = "$" + CarPrice[14 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 15), Color.Aqua); // 15
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[14 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 15), Color.White); // 15
                        CarNamePrice = "$" + CarPrice[14 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 15), Color.White); // 15
                    }
                }
                if (numbers > 15 + (20 * pages))
                {
                    if (selectedmenu == 15)
                    {
                        e.Graphics.DrawText(CarName[15 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 16), Color.Aqua); // 16
                        CarNamePrice = "$" + CarPrice[15 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 16), Color.Aqua); // 16
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[15 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 16), Color.White); // 16
                        CarNamePrice = "$" + CarPrice[15 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 16), Color.White); // 16
                    }
                }
                if (numbers > 16 + (20 * pages))
                {
                    if (selectedmenu == 16)
                    {
                        e.Graphics.DrawText(CarName[16 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 17), Color.Aqua); // 17
                        CarNamePrice = "$" + CarPrice[16 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 17), Color.Aqua); // 17
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[16 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 17), Color.White); // 17
                        CarNamePrice = "$" + CarPrice[16 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 17), Color.White); // 17
                    }
                }
                if (numbers > 17 + (20 * pages))
                {
                    if (selectedmenu == 17)
                    {
                        e.Graphics.DrawText(CarName[17 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 18), Color.Aqua); // 18
                        CarNamePrice = "$" + CarPrice[17 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 18), Color.Aqua); // 18
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[17 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 18), Color.White); // 18
                        CarNamePrice = "$" + CarPrice[17 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 18), Color.White); // 18
                    }
                }
                if (numbers > 18 + (20 * pages))
                {
                    if (selectedmenu == 18)
                    {
                        e.Graphics.DrawText(CarName[18 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 19), Color.Aqua); // 19
                        CarNamePrice = "$" + CarPrice[18 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 19), Color.Aqua); // 19
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[18 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 19), Color.White); // 19
                        CarNamePrice = "$" + CarPrice[18 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 19), Color.White); // 19
                    }
                }
                if (numbers > 19 + (20 * pages))
                {
                    if (selectedmenu == 19)
                    {
                        e.Graphics.DrawText(CarName[19 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 20), Color.Aqua); // 20
                        CarNamePrice = "$" + CarPrice[19 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 20), Color.Aqua); // 20

                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[19 + (20 * pages)], mfont4l, mfont3l + (mfont3 * 20), Color.White); // 20
                        CarNamePrice = "$" + CarPrice[19 + (20 * pages)];
                        e.Graphics.DrawText(CarNamePrice, mfont8, mfont3l + (mfont3 * 20), Color.White); // 20
                    }
                }
            }

        }

    }
}
