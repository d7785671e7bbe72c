/*
 * Drive a visible Desktop through input lines and check what it prints. The tests cover the
 * background and icon sprites, one Search window per click on its icon, and a search that notifies
 * its query and closes. They also cover a background chosen in Settings taking effect once saved,
 * and Logout hiding the desktop.
 */
using System;
using System.Text.RegularExpressions;
using RAGEComputer.GwenDesktop;
using Xunit;

namespace RAGEComputer.Tests
{
    public class DesktopTests
    {
        [Fact]
        public void DesktopDrawsItsIconsAndOpensSearchOnce()
        {
            var desktop = new Desktop { Visible = true };

            // The cursor rests at 100,100, on the first icon drawn at 75,60 size 75x60. The second
            // Attack must not open a second Search window.
            string output = Play.Frames(desktop.Draw, "mouse 100 100", "Attack", "Attack");

            Assert.Contains("sprite hacking_pc_desktop_4 hacking_pc_desktop_4 at 0,0 size 1920x1080", output);
            Assert.Contains("sprite hacking_pc downandout at 75,60 size 75x60", output);
            Assert.Contains("sprite hacking_pc harddrive at 75,210 size 75x60", output);
            Assert.Contains("text \"Logout\" at 110,420 scale 0.5 color 255,255,255,255 Centered", output);
            Assert.Single(Regex.Matches(output, "window Search: TextBox searchTextBox \"\", Button searchButton \"Search\""));
            // The list of shown Gwen windows is static, so this window is closed to keep later
            // tests from finding its controls.
            desktop.Icons[0].Program.Window.Close();
        }

        [Fact]
        public void SearchNotifiesTheQueryAndCloses()
        {
            var desktop = new Desktop { Visible = true };

            // After the first search closes the window, Attack opens a new one. Its box starts
            // empty, so the second search notifies an empty query.
            string output = Play.Frames(desktop.Draw, "mouse 100 100", "Attack", "type searchTextBox John Doe", "click searchButton", "Attack", "click searchButton");

            Assert.Contains("notification John Doe" + Environment.NewLine + "window Search closed", output);
            Assert.Contains("notification " + Environment.NewLine + "window Search closed", output);
        }

        [Fact]
        public void BackgroundChosenInSettingsIsDrawnOnceSaved()
        {
            var desktop = new Desktop { Visible = true };

            // 100,250 is on the second icon, drawn at 75,210. The dropdown ignores any text that
            // is not one of its items, so FIB has to match one of SettingsForm's names exactly.
            string output = Play.Frames(desktop.Draw, "mouse 100 250", "Attack", "type backgroundDropdown FIB", "click saveButton", "");

            Assert.Contains("window Settings closed", output);
            Assert.Contains("sprite hacking_pc_desktop_0 hacking_pc_desktop_0 at 0,0 size 1920x1080", output);
        }

        [Fact]
        public void LogoutHidesTheDesktop()
        {
            var desktop = new Desktop { Visible = true };

            // 100,400 is on the Logout icon, whose label the first test finds at 110,420.
            Play.Frames(desktop.Draw, "mouse 100 400", "Attack");

            Assert.False(desktop.Visible);
        }
    }
}
