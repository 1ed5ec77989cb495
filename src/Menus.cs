/*
 * Draws the rental car menu on screen every frame while Rentacar.Displaymenues is set. The drawing
 * handler takes the name array, price array, car count and panel colour of the shop given by
 * Rentacar.shopnumber. It then lists up to twenty cars of the current page over a panel whose
 * alpha comes from Rentacar.MenuTransparency. Each row has the name on the left and a
 * dollar-prefixed price on the right. The page (pages) and the highlighted row (selectedmenu) are
 * public static fields, so any class can move the selection; the row whose page-relative index
 * equals selectedmenu is drawn in aqua and the rest in white. Every size and position scales from
 * the radar rectangle.
 */
using System.Windows.Forms;
using System.Drawing;
using GTA;
using GTA.Native;
using RentacarCS;

namespace RentacarCS
{
    /// <summary>
    /// Holds no drawing state of its own between frames: everything it reads lives in the two
    /// static fields below and in Rentacar's static fields, so whatever sets those fields controls
    /// what the next frame shows.
    /// </summary>
    public class Menus : Script
    {
        /// <summary>
        /// Zero-based page of the car list; page p shows entries 20*p through 20*p+19. With pages
        /// at 2 and 45 cars, entries 40 to 44 appear in rows 1 to 5 and the other fifteen rows stay
        /// empty. A page past the end of the list draws only the panel.
        /// </summary>
        public static int pages = 0;
        /// <summary>
        /// Page-relative row, 0 to 19, drawn in aqua. It is not offset by the page, so the
        /// highlighted car's array index is selectedmenu + 20*pages; on page 1 with selectedmenu at
        /// 3 that is entry 23. A value outside 0..19 leaves every row white.
        /// </summary>
        public static int selectedmenu = 0;
        /// <summary>
        /// Hooks gfxDraw into the per-frame drawing event, so the menu is redrawn on every frame
        /// and picks up changes to the static fields immediately.
        /// </summary>
        public Menus()
        {
            PerFrameDrawing += new GraphicsEventHandler(gfxDraw);
        }
        /// <summary>
        /// First chooses the shop's data, then, if the menu is enabled, draws the panel and each
        /// filled row. Each row is tested against NumberofCars on its own, so a short list or the
        /// last page stops before reading past the end of the arrays.
        /// </summary>
        public void gfxDraw(object sender, GraphicsEventArgs e)
        {
            // The radar's rectangle, measured with standard text scaling, is the unit for every
            // size and position below, so the whole menu scales with the radar.
            RectangleF Radar = e.Graphics.GetRadarRectangle(FontScaling.StandardText);
            // These stay null and zero when shopnumber is not 1, 2 or 3. With NumberofCars at 0
            // and pages at zero or more, no row test holds, so no array is read and only the panel
            // is drawn, in the default empty Color.
            string[] CarName = null;
            int[] CarPrice = null;
            string PriceText = null;
            Color MenuColor = new Color();
            int NumberofCars = 0;
            // Shops 1, 2 and 3 each map to their own fields in Rentacar. The panel colour keeps
            // the shop's configured RGB and takes its alpha from MenuTransparency.
            if (Rentacar.shopnumber == 1)
            {
                CarName = Rentacar.CarNameSHOP1;
                CarPrice = Rentacar.CarPriceinSHOP1;
                NumberofCars = Rentacar.NumberofCarsinSHOP1;
                MenuColor = Color.FromArgb(Rentacar.MenuTransparency, Rentacar.MenuColorSHOP1);
            }
            else if (Rentacar.shopnumber == 2)
            {
                CarName = Rentacar.CarNameSHOP2;
                CarPrice = Rentacar.CarPriceinSHOP2;
                NumberofCars = Rentacar.NumberofCarsinSHOP2;
                MenuColor = Color.FromArgb(Rentacar.MenuTransparency, Rentacar.MenuColorSHOP2);
            }
            else if (Rentacar.shopnumber == 3)
            {
                CarName = Rentacar.CarNameSHOP3;
                CarPrice = Rentacar.CarPriceinSHOP3;
                NumberofCars = Rentacar.NumberofCarsinSHOP3;
                MenuColor = Color.FromArgb(Rentacar.MenuTransparency, Rentacar.MenuColorSHOP3);
            }
            // Only the drawing is gated by Rentacar.Displaymenues; the shop data above is looked
            // up on every frame either way.
            if (Rentacar.Displaymenues)
            {
                // The panel is drawn first so the text rows land on top of it. Its four values are
                // 1, 1.35, 1.7 and 2.1 times the radar's width or height.
                e.Graphics.DrawRectangle(Radar.Width * 1F, Radar.Height * 1.35F, Radar.Width * 1.7F, Radar.Height * 2.1F,
                MenuColor);
                // Names start at 0.25 radar widths and prices at 1.35, so each row pairs a name on
                // the left with its price on the right.
                float PriceColumn = Radar.Width * 1.35F;
                float NameColumn = Radar.Width * 0.25F;
                // Row r (1 to 20) sits at MenuTop + r*LineHeight: row 1 at 0.35 radar heights, row
                // 20 at 2.25.
                float MenuTop = Radar.Height * 0.25F;
                float LineHeight = Radar.Height * 0.10F;
                // Row 1 shows entry 20*pages, the first car of the page, and is drawn only when
                // the list reaches that far. With pages at 0 and a non-empty list it always
                // appears.
                if (NumberofCars > 20 * pages)
                {
                    if (selectedmenu == 0)
                    {
                        // Name and price share the row's y position and colour. The price is the
                        // integer with a dollar sign in front, so 100000 becomes $100000.
                        e.Graphics.DrawText(CarName[(20 * pages)], NameColumn, MenuTop + (LineHeight * 1), Color.Aqua);
                        PriceText = "$" + CarPrice[(20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 1), Color.Aqua); // 1
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[(20 * pages)], NameColumn, MenuTop + (LineHeight * 1), Color.White);
                        PriceText = "$" + CarPrice[(20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 1), Color.White); // 1
                    }
                }
                // Row 2 holds entry 1 + 20*pages and needs two more cars than the page start. With
                // 21 cars on page 1, row 1 passes (21 > 20) but this test fails (21 > 21 is
                // false), so only row 1 shows.
                if (NumberofCars > 1 + (20 * pages))
                {
                    if (selectedmenu == 1)
                    {
                        e.Graphics.DrawText(CarName[1 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 2), Color.Aqua);
                        PriceText = "$" + CarPrice[1 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 2), Color.Aqua); // 2
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[1 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 2), Color.White);
                        PriceText = "$" + CarPrice[1 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 2), Color.White); // 2
                    }
                }
                // Row 3, entry 2 + 20*pages, at 0.55 radar heights; highlighted when selectedmenu
                // is 2.
                if (NumberofCars > 2 + (20 * pages))
                {
                    if (selectedmenu == 2)
                    {
                        e.Graphics.DrawText(CarName[2 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 3), Color.Aqua);
                        PriceText = "$" + CarPrice[2 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 3), Color.Aqua); // 3
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[2 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 3), Color.White);
                        PriceText = "$" + CarPrice[2 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 3), Color.White); // 3
                    }
                }
                // Row 4, entry 3 + 20*pages. The page-relative index 3 is what selectedmenu must
                // equal, while the trailing comments count rows from 1.
                if (NumberofCars > 3 + (20 * pages))
                {
                    if (selectedmenu == 3)
                    {
                        e.Graphics.DrawText(CarName[3 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 4), Color.Aqua); // 4
                        PriceText = "$" + CarPrice[3 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 4), Color.Aqua); // 4
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[3 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 4), Color.White); // 4
                        PriceText = "$" + CarPrice[3 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 4), Color.White); // 4
                    }
                }
                // Row 5, entry 4 + 20*pages. With the default 13-car list on page 0, this row and
                // every row up to row 13 draw, and rows 14 to 20 are skipped.
                if (NumberofCars > 4 + (20 * pages))
                {
                    if (selectedmenu == 4)
                    {
                        e.Graphics.DrawText(CarName[4 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 5), Color.Aqua); // 5
                        PriceText = "$" + CarPrice[4 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 5), Color.Aqua); // 5
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[4 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 5), Color.White); // 5
                        PriceText = "$" + CarPrice[4 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 5), Color.White);  // 5
                    }
                }
                // Row 6, entry 5 + 20*pages, at 0.85 radar heights.
                if (NumberofCars > 5 + (20 * pages))
                {
                    if (selectedmenu == 5)
                    {
                        e.Graphics.DrawText(CarName[5 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 6), Color.Aqua); // 6
                        PriceText = "$" + CarPrice[5 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 6), Color.Aqua); // 6
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[5 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 6), Color.White); // 6
                        PriceText = "$" + CarPrice[5 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 6), Color.White); // 6
                    }
                }
                // Row 7, entry 6 + 20*pages. Each row block repeats the same pattern with only the
                // entry offset, the selectedmenu value and the LineHeight multiplier changed.
                // Adding a row means raising all three together.
                if (NumberofCars > 6 + (20 * pages))
                {
                    if (selectedmenu == 6)
                    {
                        e.Graphics.DrawText(CarName[6 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 7), Color.Aqua); // 7
                        PriceText = "$" + CarPrice[6 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 7), Color.Aqua); // 7
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[6 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 7), Color.White); // 7
                        PriceText = "$" + CarPrice[6 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 7), Color.White); // 7
                    }
                }
                // Row 8, entry 7 + 20*pages, at 1.05 radar heights.
                if (NumberofCars > 7 + (20 * pages))
                {
                    if (selectedmenu == 7)
                    {
                        e.Graphics.DrawText(CarName[7 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 8), Color.Aqua); // 8
                        PriceText = "$" + CarPrice[7 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 8), Color.Aqua); // 8
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[7 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 8), Color.White); // 8
                        PriceText = "$" + CarPrice[7 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 8), Color.White); // 8
                    }
                }
                // Row 9, entry 8 + 20*pages. Both DrawText calls in a branch index the same entry,
                // so the name and price arrays must stay aligned index for index.
                if (NumberofCars > 8 + (20 * pages))
                {
                    if (selectedmenu == 8)
                    {
                        e.Graphics.DrawText(CarName[8 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 9), Color.Aqua); // 9
                        PriceText = "$" + CarPrice[8 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 9), Color.Aqua); // 9
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[8 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 9), Color.White); // 9
                        PriceText = "$" + CarPrice[8 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 9), Color.White); // 9
                    }
                }
                // Row 10, entry 9 + 20*pages, the middle of the page at 1.25 radar heights.
                if (NumberofCars > 9 + (20 * pages))
                {
                    if (selectedmenu == 9)
                    {
                        e.Graphics.DrawText(CarName[9 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 10), Color.Aqua); //10
                        PriceText = "$" + CarPrice[9 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 10), Color.Aqua); //10
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[9 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 10), Color.White); //10
                        PriceText = "$" + CarPrice[9 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 10), Color.White); //10
                    }
                }
                // Row 11, entry 10 + 20*pages; on page 2 that is entry 50.
                if (NumberofCars > 10 + (20 * pages))
                {
                    if (selectedmenu == 10)
                    {
                        e.Graphics.DrawText(CarName[10 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 11), Color.Aqua); // 11
                        PriceText = "$" + CarPrice[10 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 11), Color.Aqua); // 11
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[10 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 11), Color.White); // 11
                        PriceText = "$" + CarPrice[10 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 11), Color.White); // 11
                    }
                }
                // Row 12, entry 11 + 20*pages, highlighted when selectedmenu is 11.
                if (NumberofCars > 11 + (20 * pages))
                {
                    if (selectedmenu == 11)
                    {
                        e.Graphics.DrawText(CarName[11 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 12), Color.Aqua); // 12
                        PriceText = "$" + CarPrice[11 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 12), Color.Aqua); // 12
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[11 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 12), Color.White); // 12
                        PriceText = "$" + CarPrice[11 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 12), Color.White); // 12
                    }
                }
                // Row 13, entry 12 + 20*pages: the last row filled by the default 13-car list on
                // page 0.
                if (NumberofCars > 12 + (20 * pages))
                {
                    if (selectedmenu == 12)
                    {
                        e.Graphics.DrawText(CarName[12 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 13), Color.Aqua); // 13
                        PriceText = "$" + CarPrice[12 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 13), Color.Aqua); // 13
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[12 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 13), Color.White); // 13
                        PriceText = "$" + CarPrice[12 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 13), Color.White); // 13
                    }
                }
                // Row 14, entry 13 + 20*pages, at 1.65 radar heights.
                if (NumberofCars > 13 + (20 * pages))
                {
                    if (selectedmenu == 13)
                    {
                        e.Graphics.DrawText(CarName[13 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 14), Color.Aqua); // 14
                        PriceText = "$" + CarPrice[13 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 14), Color.Aqua); // 14
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[13 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 14), Color.White); // 14
                        PriceText = "$" + CarPrice[13 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 14), Color.White); // 14
                    }
                }
                // Row 15, entry 14 + 20*pages.
                if (NumberofCars > 14 + (20 * pages))
                {
                    if (selectedmenu == 14)
                    {
                        e.Graphics.DrawText(CarName[14 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 15), Color.Aqua); // 15
                        PriceText = "$" + CarPrice[14 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 15), Color.Aqua); // 15
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[14 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 15), Color.White); // 15
                        PriceText = "$" + CarPrice[14 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 15), Color.White); // 15
                    }
                }
                // Row 16, entry 15 + 20*pages. With 36 cars on page 1, this is the last row drawn
                // (entry 35).
                if (NumberofCars > 15 + (20 * pages))
                {
                    if (selectedmenu == 15)
                    {
                        e.Graphics.DrawText(CarName[15 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 16), Color.Aqua); // 16
                        PriceText = "$" + CarPrice[15 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 16), Color.Aqua); // 16
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[15 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 16), Color.White); // 16
                        PriceText = "$" + CarPrice[15 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 16), Color.White); // 16
                    }
                }
                // Row 17, entry 16 + 20*pages.
                if (NumberofCars > 16 + (20 * pages))
                {
                    if (selectedmenu == 16)
                    {
                        e.Graphics.DrawText(CarName[16 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 17), Color.Aqua); // 17
                        PriceText = "$" + CarPrice[16 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 17), Color.Aqua); // 17
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[16 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 17), Color.White); // 17
                        PriceText = "$" + CarPrice[16 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 17), Color.White); // 17
                    }
                }
                // Row 18, entry 17 + 20*pages, at 2.05 radar heights.
                if (NumberofCars > 17 + (20 * pages))
                {
                    if (selectedmenu == 17)
                    {
                        e.Graphics.DrawText(CarName[17 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 18), Color.Aqua); // 18
                        PriceText = "$" + CarPrice[17 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 18), Color.Aqua); // 18
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[17 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 18), Color.White); // 18
                        PriceText = "$" + CarPrice[17 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 18), Color.White); // 18
                    }
                }
                // Row 19, entry 18 + 20*pages.
                if (NumberofCars > 18 + (20 * pages))
                {
                    if (selectedmenu == 18)
                    {
                        e.Graphics.DrawText(CarName[18 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 19), Color.Aqua); // 19
                        PriceText = "$" + CarPrice[18 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 19), Color.Aqua); // 19
                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[18 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 19), Color.White); // 19
                        PriceText = "$" + CarPrice[18 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 19), Color.White); // 19
                    }
                }
                // Row 20, entry 19 + 20*pages, the last slot of a page at 2.25 radar heights. The
                // next car, entry 20*(pages+1), appears only after pages is raised.
                if (NumberofCars > 19 + (20 * pages))
                {
                    if (selectedmenu == 19)
                    {
                        e.Graphics.DrawText(CarName[19 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 20), Color.Aqua); // 20
                        PriceText = "$" + CarPrice[19 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 20), Color.Aqua); // 20

                    }
                    else
                    {
                        e.Graphics.DrawText(CarName[19 + (20 * pages)], NameColumn, MenuTop + (LineHeight * 20), Color.White); // 20
                        PriceText = "$" + CarPrice[19 + (20 * pages)];
                        e.Graphics.DrawText(PriceText, PriceColumn, MenuTop + (LineHeight * 20), Color.White); // 20
                    }
                }
            }

        }

    }
}
