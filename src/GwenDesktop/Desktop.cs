/*
 * Draws a full-screen in-game desktop with a background sprite and a column of clickable program
 * icons, and opens Gwen windows from them. Desktop creates the icons and wires their OnClicked
 * handlers in its constructor. Draw returns at once unless Visible; otherwise it blocks most game
 * controls and lets each ProgramIcon draw itself, detect clicks and raise OnClicked. Each click
 * builds a window in a new GameFiber, and that window's events feed results back, such as a new
 * DesktopBackground.
 */
using Rage.Native;
using RAGENativeUI.Elements;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using RAGENativeUI;

namespace RAGEComputer.GwenDesktop
{
    public delegate void Click();
    public delegate void StringDel(String query);

    public class Desktop
    {
        public List<DesktopWindow> OpenWindows = new List<DesktopWindow>();
        public List<ProgramIcon> Icons = new List<ProgramIcon>();
        /// <summary>
        /// Suffix of the background sprite: "4" makes Draw use hacking_pc_desktop_4, and the
        /// settings window replaces it with another number as a string.
        /// </summary>
        public String DesktopBackground { get; set; } = "4";
        public bool Visible { get; set; }

        public Desktop()
        {
            ProgramIcon search = new ProgramIcon()
            {
                IconSpriteDict = "hacking_pc",
                IconSpriteName = "downandout",
                Name = "Search"
            };

            search.OnClicked += () =>
            {
                // A new GameFiber and window are made on every accepted click; ProgramIcon only
                // raises the event when no window exists or the last one is hidden, so each icon
                // has at most one visible window.
                Rage.GameFiber.StartNew(() =>
                {
                    search.Program = new SearchWindow();
                    // InitializeLayout and Show come before Init, whose named-child lookups need
                    // the built window.
                    search.Program.InitializeLayout();
                    search.Program.Show();
                    search.Program.Init();

                    search.Program.Position = new Point(100, 100);

                    ((SearchWindow)search.Program).OnSearchExecute += (String q) =>
                    {
                        Rage.Game.DisplayNotification(q);
                    };
                });
            };

            

            ProgramIcon settings = new ProgramIcon()
            {
                IconSpriteDict = "hacking_pc",
                IconSpriteName = "harddrive",
                Name = "Settings"
            };

            ProgramIcon logout = new ProgramIcon()
            {
                IconSpriteDict = "hacking_pc",
                IconSpriteName = "hackconnect",
                Name = "Logout"
            };

            settings.OnClicked += () =>
            {
                Rage.GameFiber.StartNew(() =>
                {
                    settings.Program = new SettingsWindow();
                    settings.Program.InitializeLayout();
                    settings.Program.Show();
                    settings.Program.Init();

                    settings.Program.Position = new Point(100, 100);

                    ((SettingsWindow)settings.Program).OnSettingsSaved += (string s) =>
                    {
                        // Stores the number string from the settings window, e.g. "5" for
                        // Merryweather, which later Draw calls use as the background suffix.
                        DesktopBackground = s;
                    };
                });

            };

            logout.OnClicked += () => 
            {
                // Once hidden, Draw returns early, so the desktop is neither drawn nor disabling
                // controls.
                Visible = false;
            };

            // Adding order sets vertical order: Draw places Search at y 50, Settings at 200 and
            // Logout at 350.
            Icons.Add(search);
            Icons.Add(settings);
            Icons.Add(logout);
        }

        public void Draw()
        {
            if (!Visible)
                return;

            SizeF screenSize = RAGENativeUI.UIMenu.GetScreenResolutionMantainRatio();
            Size size = new Size((int)screenSize.Width, (int)screenSize.Height);

            NativeFunction.CallByHash<uint>(0xaae7ce1d63167423ul);

            // Cursor movement, scrolling, accept and Attack (the click that ProgramIcon checks)
            // stay usable; every other GameControl is disabled while the desktop draws.
            List<Rage.GameControl> exceptionList = new List<Rage.GameControl>()
            {
                Rage.GameControl.Attack, Rage.GameControl.CursorScrollDown,
                Rage.GameControl.CursorScrollUp, Rage.GameControl.CursorX, Rage.GameControl.CursorY, Rage.GameControl.CursorAccept
            };

            foreach (Rage.GameControl control in Enum.GetValues(typeof(Rage.GameControl)))
            {
                if (!exceptionList.Contains(control))
                {
                    Rage.Game.DisableControlAction(0, control, true);
                }
            }
            

            // The same string serves as dictionary and texture name, and the sprite is stretched
            // from the top-left corner to the ratio-kept screen size.
            new Sprite($"hacking_pc_desktop_{DesktopBackground}", $"hacking_pc_desktop_{DesktopBackground}", new Point(0, 0), size).Draw();

     
            for(int i = 0; i < Icons.Count; i++)
            {
                Icons[i].Draw(new Point(50, 50 + (i * 150)));
            }
        }
    }

    /// <summary>
    /// One desktop icon: a 120 by 120 hit box with a sprite and a centred caption, raising
    /// OnClicked on an Attack press inside it.
    /// </summary>
    public class ProgramIcon
    {
        public event Click OnClicked;

        public String IconSpriteDict
        {
            get;set;
        }

        public String IconSpriteName
        {
            get;set;
        }

        public String Name
        {
            get;set;
        }

        public bool Hovered
        {
            get;set;
        }

        /// <summary>
        /// Window last opened from this icon; null until the first click, and checked to stop
        /// duplicates.
        /// </summary>
        public DesktopWindow Program { get; set; }

        /// <summary>
        /// True if the cursor was over the icon on the previous Draw, so the second hashed call
        /// runs only on the frame the cursor leaves.
        /// </summary>
        private bool _lastMouse = false;

        public void Draw(Point pos)
        {
            if(UIMenu.IsMouseInBounds(pos, new Size(120, 120)))
            {
                new RAGENativeUI.Elements.ResRectangle(pos, new Size(120, 120), Color.FromArgb(150, 255, 255, 255)).Draw();
                NativeFunction.CallByHash<uint>(0x8db8cffd58b62552, 5);
                _lastMouse = true;
            }
            else
            {
                if (_lastMouse)
                {
                    NativeFunction.CallByHash<uint>(0x8db8cffd58b62552, 1);
                }
                _lastMouse = false;
            }

            new Sprite($"{IconSpriteDict}", $"{IconSpriteName}", new Point(pos.X + 25, pos.Y + 10), new Size(75, 60)).Draw();
            new RAGENativeUI.Elements.ResText(Name, new Point(pos.X + 60, pos.Y + 70), 0.5f) { Outline = true, TextAlignment = ResText.Alignment.Centered }.Draw();
            

            if (UIMenu.IsMouseInBounds(pos, new Size(120, 120)) && Rage.Game.IsControlJustPressed(0, Rage.GameControl.Attack))
            {
                if(Program == null || !Program.Window.IsVisible)
                    OnClicked?.Invoke();
            }
        }
    }
}
