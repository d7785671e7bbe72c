using System;
using System.Drawing;
using System.IO;
using Rage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RAGEComputer.Tests
{
    /// <summary>
    /// Drives the stand-in: each line is one frame read by GameFiber.Yield, after which the frame
    /// runs; returns what the player saw.
    /// </summary>
    internal static class Play
    {
        internal const string Primary = "color 7,7,7,255";
        internal const string Secondary = "color 8,8,8,255";
        internal const string Selected = "color 9,9,9,255";

        internal static string Frames(Action frame, params string[] lines)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
            foreach (string line in lines)
            {
                GameFiber.Yield();
                frame();
            }
            return output.ToString();
        }

        /// <summary>
        /// Sets a theme whose colours each draw apart, and a menu of that many items, visible.
        /// </summary>
        internal static ComputerInterface Menu(int items)
        {
            CurrentSettings.Current = new Settings
            {
                MainColor = Shade(1),
                UpperRectangleColor = Shade(2),
                UpperBarColor = Shade(3),
                MainBackgroundColor = RageColor.FromDrawingColor(Color.FromArgb(200, 10, 20, 30)),
                LowerBarColor = Shade(5),
                LowerRectangleColor = Shade(6),
                PrimaryTextColor = Shade(7),
                SecondaryTextColor = Shade(8),
                SelectedTextColor = Shade(9),
                SubtitleTextColor = Shade(11),
                MainHeader = "Header",
                MainSubtitle = "Subtitle"
            };
            var menu = new ComputerInterface { Title = "Menu", Visible = true };
            for (int i = 0; i < items; i++)
                menu.AddItem(new ComputerItem("Item " + i));
            return menu;
        }

        private static RageColor Shade(int n) => RageColor.FromDrawingColor(Color.FromArgb(n, n, n));
    }
}
