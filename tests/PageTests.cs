/*
 * Build a themed menu with Play.Menu and drive menus, alerts and record pages frame by frame. The
 * tests check moving with wrap-around, the two select events and going back to the parent. They
 * also check that the first frame after a page opens is ignored, and where each page draws its
 * rectangles, text, sprites and instructional buttons.
 */
using System.Collections.Generic;
using System.Drawing;
using RAGENativeUI.Elements;
using Xunit;

namespace RAGEComputer.Tests
{
    public class PageTests
    {
        [Fact]
        public void MenuHighlightsTheItemMovedToAndSelectsIt()
        {
            var menu = Play.Menu(3);
            ComputerItem selected = null;
            menu.OnItemSelect += (window, item) => selected = item;

            // The empty first frame is the ignored one after the menu opens. Down then moves to
            // Item 1 and Select picks it.
            string output = Play.Frames(() => { menu.ProcessControls(); menu.Draw(); }, "", "PhoneDown", "PhoneSelect");

            Assert.Same(menu.Items[1], selected);
            Assert.Contains("text \"Menu\" at 150,260 scale 1.5 " + Play.Primary + " Left", output);
            Assert.Contains("text \"Item 1\" at 150,470 scale 0.8 " + Play.Selected + " Left", output);
            // The item's icon is drawn 60 to the left of its text, on the same row.
            Assert.Contains("sprite commonmenutu custom_mission at 90,470 size 60x60", output);
            Assert.Contains("sound SELECT HUD_FRONTEND_DEFAULT_SOUNDSET", output);
            Assert.Contains("buttons Select, Quit", output);
        }

        [Fact]
        public void PagesDrawInTheThemesColours()
        {
            var menu = Play.Menu(1);

            string output = Play.Frames(() => menu.Draw(), "");

            // Each Shade(n) colour is n,n,n, so the numbers tell the parts apart. 2 and 6 are the
            // upper and lower rectangles, 3 and 5 their bars, and 11 the subtitle colour, which
            // the header uses. The background prints as R,G,B,A.
            Assert.Contains("rect at 0,0 size 1920x1080 color 10,20,30,200", output);
            Assert.Contains("rect at 0,0 size 1920x140 color 2,2,2,255", output);
            Assert.Contains("rect at 0,140 size 1920x30 color 3,3,3,255", output);
            Assert.Contains("rect at 0,940 size 1920x140 color 6,6,6,255", output);
            Assert.Contains("rect at 0,940 size 1920x30 color 5,5,5,255", output);
            // Header and subtitle are right-aligned 50 in from the right edge of the 1920 width.
            Assert.Contains("text \"Header\" at 1870,50 scale 0.6 color 11,11,11,255 Right", output);
            Assert.Contains("text \"Subtitle\" at 1870,100 scale 0.5 " + Play.Secondary + " Right", output);
        }

        [Fact]
        public void UpFromTheFirstItemWrapsToTheLastAndDownFromTheLastToTheFirst()
        {
            var menu = Play.Menu(3);

            // With three items, Up from index 0 wraps to index 2.
            Play.Frames(menu.ProcessControls, "", "PhoneUp");
            Assert.Equal(2, menu.Index);

            // The page stays open here, so no frame is ignored and Down from the last item wraps
            // to 0.
            Play.Frames(menu.ProcessControls, "PhoneDown");
            Assert.Equal(0, menu.Index);
        }

        [Fact]
        public void TheFrameAfterAPageOpensIsIgnored()
        {
            var menu = Play.Menu(3);

            // Play.Menu makes the menu visible, so the first PhoneDown falls on the ignored frame
            // and only the second one moves.
            Play.Frames(menu.ProcessControls, "PhoneDown", "PhoneDown");

            Assert.Equal(1, menu.Index);
        }

        [Fact]
        public void SelectRaisesOnItemSelectAndTheItemsSelectedForTheSameItem()
        {
            var menu = Play.Menu(3);
            var seen = new List<ComputerItem>();
            menu.OnItemSelect += (window, item) => seen.Add(item);
            foreach (var entry in menu.Items)
                entry.Selected += (window, item) => { Assert.Same(menu, window); seen.Add(item); };

            // Each handler adds the item it gets, so two equal entries show that both events fired
            // for one select. Selected also gets the menu as its window.
            Play.Frames(menu.ProcessControls, "", "PhoneUp", "PhoneSelect");

            Assert.Equal(new[] { menu.Items[2], menu.Items[2] }, seen);
        }

        [Fact]
        public void BackRaisesOnMenuCloseWhileThePageIsVisibleThenShowsTheParent()
        {
            var menu = Play.Menu(1);
            var page = new ComputerInterface { Parent = menu, Visible = true };
            menu.Visible = false;
            bool visibleAtClose = false;
            page.OnMenuClose += window => visibleAtClose = window.Visible;

            // OnMenuClose sees Visible still true, so its handlers run before the page hides
            // itself and shows its parent.
            string output = Play.Frames(page.ProcessControls, "", "PhoneCancel");

            Assert.True(visibleAtClose);
            Assert.False(page.Visible);
            Assert.True(menu.Visible);
            Assert.Contains("sound BACK HUD_FRONTEND_DEFAULT_SOUNDSET", output);
        }

        [Fact]
        public void AlertShowsItsMessageCentredAndGoesBack()
        {
            var menu = Play.Menu(1);
            var alert = new ComputerAlert { Message = "Shots fired", Parent = menu, Visible = true };
            menu.Visible = false;

            string output = Play.Frames(() => { alert.ProcessControls(); alert.Draw(); }, "", "PhoneCancel");

            // 960,540 is the middle of the 1920x1080 screen, and the message uses the subtitle
            // colour, 11.
            Assert.Contains("text \"Shots fired\" at 960,540 scale 0.6 color 11,11,11,255 Centered", output);
            // An alert offers only Back, where the menu offers Select and Quit.
            Assert.Contains("buttons Back", output);
            Assert.False(alert.Visible);
            Assert.True(menu.Visible);
        }

        [Fact]
        public void AlertThatIsNotCentredStartsBelowTheHeaderBars()
        {
            Play.Menu(0);
            var alert = new ComputerAlert { Message = "Left", CenteredHorizontally = false, CenteredVertically = false, TextCentered = false, Visible = true };

            string output = Play.Frames(() => alert.Draw(), "");

            // Uncentred, the message starts at y 290, below the upper bars that end at y 170.
            Assert.Contains("text \"Left\" at 150,290 scale 0.6 color 11,11,11,255 Left", output);
        }

        [Fact]
        public void RecordPageShowsItsValuesAndPhotoAndGoesBack()
        {
            var menu = Play.Menu(1);
            var record = new ComputerInformation { Parent = menu, Photo = new Sprite("mpentry", "photo", new Point(1, 1), new Size(1, 1)) };
            record.Values.Add("Name", "John Doe");
            // The page opens on a PhoneSelect frame whose control stays down into the next call,
            // as when a menu select opens a page.
            Play.Frames(() => { menu.Visible = false; record.Visible = true; }, "PhoneSelect");

            string output = Play.Frames(() => { record.ProcessControls(); record.Draw(); }, "held", "", "PhoneSelect", "PhoneCancel");

            Assert.Contains("text \"Name\" at 150,260 scale 0.8 " + Play.Primary + " Left", output);
            Assert.Contains("text \"John Doe\" at 150,310 scale 0.6 " + Play.Secondary + " Left", output);
            // The frame is a 406 square at 1417,397, and the photo sits inset 6 from its left and
            // top at 397 square. The 1x1 position and size given to the sprite are replaced.
            Assert.Contains("rect at 1417,397 size 406x406 color 1,1,1,255", output);
            Assert.Contains("sprite mpentry photo at 1423,403 size 397x397", output);
            Assert.Contains("buttons Locate, Back", output);
            // The press that opened the page, held a frame, plays nothing on its release; a later
            // Locate does.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "sound SELECT"));
            // Back from the record page shows its Parent, the menu.
            Assert.True(menu.Visible);
        }

        [Fact]
        public void RecordPageStartsItsSeventhEntryAtTheTopOfTheSecondColumn()
        {
            Play.Menu(0);
            var record = new ComputerInformation { Visible = true };
            for (int i = 1; i <= 7; i++)
                record.Values.Add("Key " + i, "Value " + i);

            string output = Play.Frames(() => record.Draw(), "");

            // Entries step 100 down from 260, so the sixth is at 760. The seventh starts a second
            // column at x 800, with its value 50 below the key as in the first column.
            Assert.Contains("text \"Key 6\" at 150,760 scale 0.8", output);
            Assert.Contains("text \"Key 7\" at 800,260 scale 0.8", output);
            Assert.Contains("text \"Value 7\" at 800,310 scale 0.6", output);
        }
    }
}
