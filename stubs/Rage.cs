// Stand-in for RAGE Plugin Hook's Rage namespace, not the real library. Each GameFiber.Yield is one
// game frame read from a line of standard input; notifications are written to standard output.
using System;
using System.Drawing;
using Gwen.Control;

namespace Rage
{
    public enum GameControl
    {
        Attack = 24,
        PhoneUp = 172,
        PhoneDown = 173,
        PhoneLeft = 174,
        PhoneRight = 175,
        PhoneSelect = 176,
        PhoneCancel = 177,
        CursorAccept = 237,
        CursorX = 239,
        CursorY = 240,
        CursorScrollUp = 241,
        CursorScrollDown = 242
    }

    public static class Game
    {
        internal static GameControl? Pressed, Released, Held;
        internal static Point Cursor;

        public static bool IsControlJustPressed(int index, GameControl control) => Pressed == control;

        public static bool IsControlJustReleased(int index, GameControl control) => Released == control;

        public static bool IsControlPressed(int index, GameControl control) => Held == control;

        public static void DisableControlAction(int index, GameControl control, bool disable) { }

        public static void DisplayNotification(string text) => Console.WriteLine("notification " + text);
    }

    public static class GameFiber
    {
        private static int _frame;

        public static void StartNew(Action body) => body();

        /// <summary>
        /// One frame: an empty line presses nothing, a GameControl name presses it this frame and
        /// releases it the next, "held" keeps it down one more frame, "mouse X Y" moves the cursor,
        /// "type NAME TEXT" and "click NAME" act on the Gwen controls that show. The run ends with
        /// exit code 0 at the end of input.
        /// </summary>
        public static void Yield()
        {
            string line = Console.ReadLine();
            if (line == null)
                Environment.Exit(0);
            bool held = line == "held";
            Game.Released = held ? null : Game.Held;
            if (!held)
                Game.Held = null;
            Game.Pressed = null;
            Console.WriteLine("frame " + ++_frame);

            string[] words = line.Split(new[] { ' ' }, 3);
            switch (words[0])
            {
                case "":
                case "held":
                    break;
                case "mouse":
                    Game.Cursor = new Point(int.Parse(words[1]), int.Parse(words[2]));
                    break;
                case "type":
                    Base control = WindowControl.Find(words[1]);
                    if (control != null)
                    {
                        control.Text = words.Length > 2 ? words[2] : "";
                        Console.WriteLine(control);
                    }
                    break;
                case "click":
                    (WindowControl.Find(words[1]) as Button)?.Click();
                    break;
                default:
                    Game.Pressed = Game.Held = (GameControl)Enum.Parse(typeof(GameControl), words[0]);
                    break;
            }
        }
    }
}

namespace Rage.Native
{
    public static class NativeFunction
    {
        /// <summary>
        /// Natives change nothing a player sees here.
        /// </summary>
        public static T CallByHash<T>(ulong hash, params object[] args) => default(T);
    }
}
