/*
 * Provides the base full-screen computer window: a list of ComputerItem captions with a
 * highlighted selection, which ProcessControls navigates each frame and Draw renders. Windows form
 * a chain through Parent; closing one with Cancel raises OnMenuClose, hides it and shows its
 * Parent. Selecting raises the window's OnItemSelect and then the item's own Selected event.
 * Setting Visible arms a one-frame skip, so the press that switched windows is not handled again
 * by the newly shown one. Subclasses override ProcessControls and Draw, passing false to suppress
 * the shared Select/Quit button bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGEComputer
{
    /// <summary>
    /// Handlers get the window that raised the event; ItemSelect also gets the chosen item.
    /// </summary>
    public delegate void MenuClose(ComputerInterface window);
    public delegate void ItemSelect(ComputerInterface window, ComputerItem item);

    public class ComputerInterface
    {
        public ComputerInterface Parent;

        public event ItemSelect OnItemSelect;
        public event MenuClose OnMenuClose;


        /// <summary>
        /// Loaded once in the constructor and refilled with the same buttons on every Draw that
        /// asks for them.
        /// </summary>
        private Scaleform _buttonScaleform;
        private bool _justOpen;
        private int _index;
        /// <summary>
        /// _index holds an unbounded counter, and Index reduces it modulo Items.Count so the
        /// selection wraps. The setter rebases onto the largest multiple of Count not above 1000.
        /// With 3 items the base is 999, so setting 2 stores 1001 (reads 2), Index-- from 0 stores
        /// 998 (reads 2), and Index++ from 2 stores 1002 (reads 0).
        /// </summary>
        public int Index
        {
            get { return _index % Items.Count; }
            set { _index = 1000 - 1000 % Items.Count + value; }
        }

        private bool _visible;
        public virtual bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                // Set on both show and hide; the next ProcessControls returns early once and
                // clears it.
                _justOpen = true;
            }
        }

        public string Title { get; set; }
        public string Subtitle { get; set; }


        public List<ComputerItem> Items = new List<ComputerItem>();


        public ComputerInterface()
        {
            _buttonScaleform = new Scaleform();
            _buttonScaleform.Load("instructional_buttons");
        }

        public virtual void AddItem(ComputerItem item)
        {
            // Parent is set here so that the item's Selected event reports this window.
            item.Parent = this;
            Items.Add(item);
        }

        public virtual void ProcessControls()
        {
            if (!Visible)
                return;

            // Skips the frame in which the window was shown, so a Cancel that reopened the parent
            // in the same frame does not also close it.
            if (_justOpen)
            {
                _justOpen = false;
                return;
            }

            if (Game.IsControlJustPressed(0, GameControl.PhoneDown))
            {
                Index++;
                Common.PlaySound("NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            }
            if (Game.IsControlJustPressed(0, GameControl.PhoneUp))
            {
                Index--;
                Common.PlaySound("NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            }

            if (Game.IsControlJustPressed(0, GameControl.PhoneSelect))
            {
                // Index is read once, so both events and the lookup use the same item; the window
                // event fires before the item's own event.
                int index = Index;
                ItemSelectInvoke(this, Items[index]);
                Items[index].OnSelected();
                Common.PlaySound("SELECT", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            }
            if (Game.IsControlJustPressed(0, GameControl.PhoneCancel))
            {
                Common.PlaySound("BACK", "HUD_FRONTEND_DEFAULT_SOUNDSET");
                // The close event fires while the window is still visible; then the Parent is
                // shown with its own first-frame skip armed.
                MenuCloseInvoke();
                Visible = false;
                if (Parent != null)
                    Parent.Visible = true;
            }
        }

        void UpdateScaleform()
        {

            _buttonScaleform.CallFunction("CLEAR_ALL");
            _buttonScaleform.CallFunction("TOGGLE_MOUSE_BUTTONS", 0);
            _buttonScaleform.CallFunction("CREATE_CONTAINER");

            //Instructional buttons only accept JustPressed() hash.
            _buttonScaleform.CallFunction("SET_DATA_SLOT", 0, NativeFunction.CallByHash<string>(0x0499D7B09FC9B407, 2, (int)GameControl.PhoneSelect, 0), "Select");
            _buttonScaleform.CallFunction("SET_DATA_SLOT", 1, NativeFunction.CallByHash<string>(0x0499D7B09FC9B407, 2, (int)GameControl.PhoneCancel, 0), "Quit");
            _buttonScaleform.CallFunction("DRAW_INSTRUCTIONAL_BUTTONS", -1);
        }

        public virtual void Draw(bool scaleform = true)
        {
            if (!Visible)
                return;

            // Everything is laid out in the ratio-kept resolution: 140-pixel bands at top and
            // bottom, a 30-pixel bar just below the top band, and a 30-pixel bar at the top of the
            // bottom band.
            var size = new Size((int)UIMenu.GetScreenResolutionMantainRatio().Width, (int)UIMenu.GetScreenResolutionMantainRatio().Height);
            //Background Rectangle
            new ResRectangle(new Point(00, 00), size, CurrentSettings.Current.MainBackgroundColor.ToDrawingColor()).Draw();

            //Top Rectangle
            new ResRectangle(new Point(00, 00), new Size(size.Width, 140), CurrentSettings.Current.UpperRectangleColor.ToDrawingColor()).Draw();

            //Bottom Rectangle
            new ResRectangle(new Point(00, size.Height - 140), new Size(size.Width, 140), CurrentSettings.Current.LowerRectangleColor.ToDrawingColor()).Draw();

            //Top Bar
            new ResRectangle(new Point(00, 140), new Size(size.Width, 30), CurrentSettings.Current.UpperBarColor.ToDrawingColor()).Draw();

            //Bot Bar
            new ResRectangle(new Point(0, size.Height - 140), new Size(size.Width, 30), CurrentSettings.Current.LowerBarColor.ToDrawingColor()).Draw();

            //Header and Subtitle
            new ResText(CurrentSettings.Current.MainHeader, new Point(size.Width - 50, 50), 0.6f, CurrentSettings.Current.SubtitleTextColor.ToDrawingColor(), 0, ResText.Alignment.Right) { Outline = true }.Draw();
            new ResText(CurrentSettings.Current.MainSubtitle, new Point(size.Width - 50, 100), 0.5f, CurrentSettings.Current.SecondaryTextColor.ToDrawingColor(), Common.EFont.HouseScript, ResText.Alignment.Right) { Outline = true }.Draw();

            //Department Logo
            if (CurrentSettings.Current.ShowMainLogo)
                (new Sprite(CurrentSettings.Current.MainLogoSpriteDict, CurrentSettings.Current.MainLogoSpriteName, new Point(70, 20), new Size(256, 256))).Draw();


            if (CurrentSettings.Current.ShowSecondaryLogo)
                (new Sprite(CurrentSettings.Current.SecondaryLogoSpriteDict, CurrentSettings.Current.SecondaryLogoSpriteName, new Point(100, size.Height - 90), new Size(180, 90))).Draw();

            //Current Menu Texts
            if (!string.IsNullOrWhiteSpace(Title))
                new ResText(Title, new Point(150, 260), 1.5f, CurrentSettings.Current.PrimaryTextColor.ToDrawingColor(), 0, ResText.Alignment.Left).Draw();
            if (!string.IsNullOrWhiteSpace(Subtitle))
                new ResText(Subtitle, new Point(150, 350), 0.6f, CurrentSettings.Current.SubtitleTextColor.ToDrawingColor(), 0, ResText.Alignment.Left).Draw();

            //Draw all options
            for (int i = 0; i < Items.Count; i++)
            {
                
                // Each item takes a 70-pixel row starting at y 400, so the third item (i = 2) sits
                // at 540; the selected row gets the highlight color and a marker sprite to its
                // left at x 90.
                var color = Index == i ? CurrentSettings.Current.SelectedTextColor.ToDrawingColor() : CurrentSettings.Current.SecondaryTextColor.ToDrawingColor();
                new ResText(Items[i].Caption, new Point(150, 400 + 70 * i), 0.8f, color).Draw();
                if (Index == i)
                {
                    (new Sprite("commonmenutu", "custom_mission", new Point(90, 400 + 70 * i), new Size(60,60), 0.0f, CurrentSettings.Current.SelectedTextColor.ToDrawingColor())).Draw();
                }

            }

            // Subclasses pass false to draw their own instruction buttons instead of Select and
            // Quit.
            if (scaleform)
            {
                UpdateScaleform();
                _buttonScaleform.Render2D();
            }
        }

        protected virtual void ItemSelectInvoke(ComputerInterface window, ComputerItem item)
        {
            OnItemSelect?.Invoke(window, item);
        }

        protected virtual void MenuCloseInvoke()
        {
            OnMenuClose?.Invoke(this);
        }


    }
}
