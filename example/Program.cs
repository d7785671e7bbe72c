/*
 * Sets a theme in CurrentSettings.Current, then builds a menu, three pages linked from it and a
 * Gwen desktop, and wires their events. After that it runs forever as one loop per frame. Picking
 * an item that has a Link hides the menu and shows that page. The Desktop item has no Link, so its
 * own Selected handler switches to the desktop instead. Text entered on the keyboard page is shown
 * on the alert page. Each frame yields, runs every page's controls, draws the pages and the
 * desktop, and shows the menu again on the frame the desktop goes from visible to hidden.
 */
using System.Drawing;
using Rage;
using RAGENativeUI.Elements;
using RAGEComputer;
using RAGEComputer.GwenDesktop;

namespace Example
{
    /// <summary>
    /// A plugin's main fiber: a main menu whose items open a record page, an alert, the keyboard page
    /// and the Gwen desktop, each coming back to the menu when it closes.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The on-screen keyboard reads its colours from CurrentSettings.Current each time it
            // draws, and the pages draw in the theme's colours, so this assignment has to come
            // before the loop.
            CurrentSettings.Current = new Settings
            {
                MainColor = RageColor.FromDrawingColor(Color.SteelBlue),
                UpperRectangleColor = RageColor.FromDrawingColor(Color.MidnightBlue),
                UpperBarColor = RageColor.FromDrawingColor(Color.SteelBlue),
                MainBackgroundColor = RageColor.FromDrawingColor(Color.FromArgb(230, 20, 25, 35)),
                LowerBarColor = RageColor.FromDrawingColor(Color.SteelBlue),
                LowerRectangleColor = RageColor.FromDrawingColor(Color.MidnightBlue),
                PrimaryTextColor = RageColor.FromDrawingColor(Color.White),
                SecondaryTextColor = RageColor.FromDrawingColor(Color.LightGray),
                SelectedTextColor = RageColor.FromDrawingColor(Color.Gold),
                SubtitleTextColor = RageColor.FromDrawingColor(Color.LightSkyBlue),
                MainHeader = "Los Santos Police Department",
                MainSubtitle = "Mobile Data Computer",
                ShowMainLogo = true,
                MainLogoSpriteDict = "web_lossantospolicedept",
                MainLogoSpriteName = "web_lossantospolicedept",
                ShowSecondaryLogo = true,
                SecondaryLogoSpriteDict = "commonmenu",
                SecondaryLogoSpriteName = "shop_garage_icon_a"
            };

            // Only the menu starts visible; every other page becomes visible only when it is
            // reached from the menu.
            var menu = new ComputerInterface { Title = "Main Menu", Subtitle = "Select a program", Visible = true };
            // The photo's position and size are left empty because the record page places the
            // photo itself; PageTests gives a 1x1 sprite and sees it drawn 397x397.
            var record = new ComputerInformation { Photo = new Sprite("mpentry", "mp_modelcard_2", Point.Empty, Size.Empty) };
            // Each entry is split at '|' into key and value. A record page starts a second column
            // at its seventh entry, so these eight show as six in the first column and two in the
            // second.
            foreach (var value in new[] { "Name|John Doe", "Born|1985-04-12", "Address|Grove Street 7", "Licence|Valid", "Vehicle|Vapid Stanier", "Plate|CAB 123", "Wanted|No", "Flags|None" })
                record.Values.Add(value.Split('|')[0], value.Split('|')[1]);
            var alert = new ComputerAlert { Title = "Alert", Message = "Shots fired near Legion Square" };
            var keyboard = new ComputerKeyboard { Title = "Plate Search", Subtitle = "Type a plate" };
            var desktop = new Desktop();

            menu.AddItem(new ComputerItem("Person Record") { Link = record });
            menu.AddItem(new ComputerItem("Alerts") { Link = alert });
            menu.AddItem(new ComputerItem("Plate Search") { Link = keyboard });
            // The desktop item gets no Link, so the OnItemSelect handler below returns early for
            // it and its own Selected handler does the switch.
            var desktopItem = new ComputerItem("Desktop");
            menu.AddItem(desktopItem);
            // Parent is the page a page returns to on back: PageTests shows a cancel hiding the
            // page and showing its parent.
            record.Parent = alert.Parent = keyboard.Parent = menu;

            menu.OnItemSelect += (window, item) =>
            {
                // Without this check the desktop item, whose Link is null, would throw on the next
                // line.
                if (item.Link == null)
                    return;
                window.Visible = false;
                item.Link.Visible = true;
            };
            // Both this handler and OnItemSelect fire for the same selected item, as PageTests
            // checks.
            desktopItem.Selected += (window, item) =>
            {
                window.Visible = false;
                desktop.Visible = true;
            };
            // The alert's Parent is the menu, so backing out of the search result returns to the
            // menu, not to the keyboard page.
            keyboard.ResultReceived += text =>
            {
                keyboard.Visible = false;
                alert.Message = "Plate search: " + text;
                alert.Visible = true;
            };
            // Cancelling the keyboard page raises OnMenuClose, which brings the menu back.
            keyboard.OnMenuClose += window => menu.Visible = true;

            // Each page comes before the pages that open it, so a page opened in a frame starts on the
            // next one.
            var pages = new ComputerInterface[] { keyboard, alert, record, menu };
            // Holds whether the desktop was visible on the previous frame. This lets the menu be
            // shown only on the change to hidden, not on every frame the desktop stays hidden.
            bool desktopShown = false;
            while (true)
            {
                GameFiber.Yield();
                foreach (var page in pages)
                    page.ProcessControls();
                foreach (var page in pages)
                    page.Draw();
                desktop.Draw();

                // Logout on the desktop hides it, as DesktopTests checks; this brings the menu
                // back on that same frame.
                if (desktopShown && !desktop.Visible)
                    menu.Visible = true;
                desktopShown = desktop.Visible;
            }
        }
    }
}
