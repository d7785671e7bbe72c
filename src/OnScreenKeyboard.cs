/*
 * Holds a 13-column grid of 39 keys, the index of the highlighted key and the typed text.
 * ProcessControls moves the highlight with the mouse and the phone controls, and acts on select
 * and cancel. Draw writes the text above the grid, with the highlighted key in the theme's
 * selected colour. Enter and cancel pass the current text out without clearing it; clearing is
 * left to whoever owns the keyboard.
 */
using System.Drawing;
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGEComputer
{
    /// <summary>
    /// A grid of keys run on the phone controls and the mouse: the letters, the digits, a space, a
    /// key that deletes the last character and a key that enters the text.
    /// </summary>
    public class OnScreenKeyboard
    {
        private const string Space = "SPACE";
        private const string Delete = "DEL";
        private const string Enter = "ENTER";
        private const int Columns = 13;
        /// <summary>
        /// There are 39 keys in three full rows of 13: A to M, N to Z, then the digits with SPACE,
        /// DEL and ENTER at indexes 36, 37 and 38.
        /// </summary>
        private static readonly string[] Keys = "A B C D E F G H I J K L M N O P Q R S T U V W X Y Z 0 1 2 3 4 5 6 7 8 9 SPACE DEL ENTER".Split(' ');
        private static readonly Size KeySize = new Size(100, 80);

        /// <summary>
        /// Both events are raised with the text as it stands. With no handler, ?.Invoke makes the
        /// press do nothing beyond its sound.
        /// </summary>
        public event ScreenKeyboardResult OnEnter;
        public event ScreenKeyboardResult OnCancel;

        public string CurrentString { get; set; } = "";

        /// <summary>
        /// _selected is the highlighted index and stays within 0 to 38. _hovered is the key under
        /// the cursor on the last frame, or -1 for none.
        /// </summary>
        private int _selected;
        private int _hovered = -1;

        private static Point KeyPosition(int key)
        {
            // For example, key 38 (ENTER) is column 12 of row 2, so its top-left is 150+1200,
            // 480+160 = 1350,640. The grid spans x 150 to 1450 and y 480 to 720.
            return new Point(150 + KeySize.Width * (key % Columns), 480 + KeySize.Height * (key / Columns));
        }

        private void Move(int step, string sound)
        {
            // Adding Keys.Length before the modulo keeps the result non-negative. The wrap runs
            // over the whole list, not within a row: Left from A gives (0-1+39)%39 = 38, ENTER,
            // and Up from SPACE gives 36-13 = 23, X.
            _selected = (_selected + step + Keys.Length) % Keys.Length;
            Common.PlaySound(sound, "HUD_FRONTEND_DEFAULT_SOUNDSET");
        }

        public void ProcessControls()
        {
            // The cursor highlights the key it moves onto; while it rests, the phone controls move
            // the highlight.
            int hovered = -1;
            // Keys do not overlap, so at most one cell contains the cursor.
            for (int i = 0; i < Keys.Length; i++)
            {
                if (UIMenu.IsMouseInBounds(KeyPosition(i), KeySize))
                    hovered = i;
            }
            // Comparing with last frame's hover lets the arrows move the highlight while the
            // cursor rests. Only a move onto a different key, or back onto one after leaving,
            // takes the highlight.
            if (hovered != -1 && hovered != _hovered)
                _selected = hovered;
            _hovered = hovered;

            // Each direction is checked on its own, so two controls pressed in one frame would add
            // both steps.
            if (Game.IsControlJustPressed(0, GameControl.PhoneLeft))
                Move(-1, "NAV_LEFT_RIGHT");
            if (Game.IsControlJustPressed(0, GameControl.PhoneRight))
                Move(1, "NAV_LEFT_RIGHT");
            if (Game.IsControlJustPressed(0, GameControl.PhoneUp))
                Move(-Columns, "NAV_UP_DOWN");
            if (Game.IsControlJustPressed(0, GameControl.PhoneDown))
                Move(Columns, "NAV_UP_DOWN");

            // Select acts on the highlighted key. ENTER raises OnEnter, DEL drops the last
            // character, SPACE adds a blank and any other key adds its label.
            if (Game.IsControlJustPressed(0, GameControl.PhoneSelect))
            {
                Common.PlaySound("SELECT", "HUD_FRONTEND_DEFAULT_SOUNDSET");
                string key = Keys[_selected];
                if (key == Enter)
                    OnEnter?.Invoke(CurrentString);
                else if (key == Delete)
                {
                    // Empty text stays empty; Substring would throw on a length of -1.
                    if (CurrentString.Length > 0)
                        CurrentString = CurrentString.Substring(0, CurrentString.Length - 1);
                }
                else
                    CurrentString += key == Space ? " " : key;
            }
            // Cancel leaves the text unchanged and hands it to OnCancel.
            if (Game.IsControlJustPressed(0, GameControl.PhoneCancel))
                OnCancel?.Invoke(CurrentString);
        }

        public void Draw()
        {
            // The typed text sits at y 400, above the grid that starts at y 480.
            new ResText(CurrentString, new Point(150, 400), 0.8f, CurrentSettings.Current.PrimaryTextColor.ToDrawingColor()).Draw();

            for (int i = 0; i < Keys.Length; i++)
            {
                var color = i == _selected ? CurrentSettings.Current.SelectedTextColor.ToDrawingColor() : CurrentSettings.Current.SecondaryTextColor.ToDrawingColor();
                Point position = KeyPosition(i);
                // Each label is centred in its cell, 20 below the cell's top; A draws at 200,500.
                new ResText(Keys[i], new Point(position.X + KeySize.Width / 2, position.Y + 20), 0.6f, color, 0, ResText.Alignment.Centered).Draw();
            }
        }
    }
}
