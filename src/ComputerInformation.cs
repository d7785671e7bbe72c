using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGEComputer
{
    /// <summary>
    /// Record page: up to six key/value pairs in the left column, the rest in a right column,
    /// beside a framed photo.
    /// </summary>
    public class ComputerInformation : ComputerInterface
    {
        public bool JustOpened = false;

        public Dictionary<string, string> Values = new Dictionary<string, string>();
        public Sprite Photo { get; set; }
        public override bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
                // Setting visibility either way marks the page as just opened so the releasing
                // press that opened it does not play a select sound.
                JustOpened = true;
            }
        }

        public override void ProcessControls()
        {
            if (!Visible) return;

            
            //Release should cause a sound to go off to confirm was successful.  As the game handles JustPressed the same as Released and sounds normally are on controls release,
            // this hack is added to be able to getaround this.  Instructional buttons only work with JustPressed Controls so this is necessary if we want a sound different than back on locate.
            if (Game.IsControlJustReleased(0, GameControl.PhoneSelect) && !JustOpened)
            {
                Common.PlaySound("SELECT", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            }
            if (Game.IsControlJustPressed(0, GameControl.PhoneCancel))
            {
                Common.PlaySound("BACK", "HUD_FRONTEND_DEFAULT_SOUNDSET");
                MenuCloseInvoke();
                Visible = false;
                if (Parent != null)
                    Parent.Visible = true;
            }
            // Cleared once Select is no longer held, so later Select releases play the sound.
            if (!Game.IsControlPressed(0, GameControl.PhoneSelect))
                JustOpened = false;
        }

        public override void Draw(bool scaleform = true)
        {
            if (!Visible) return;

            base.Draw(false);
            UpdateScaleform();

            SizeF res = UIMenu.GetScreenResolutionMantainRatio();

            // This square is 406 wide, 9 more than the photo, leaving a 6 pixel border on the
            // left and top edges (width - 503 versus width - 497, 397 versus 403) and 3 on the others.
            new ResRectangle(new Point((int)res.Width - 503, 397), new Size(406, 406), CurrentSettings.Current.MainColor.ToDrawingColor()).Draw();

            // Dictionary order is used for layout; ElementAt makes each pass quadratic, fine for a
            // few entries.
            for (int i = 0; i < Values.Count; i++)
            {
                var val = Values.ElementAt(i);
                // Entry 6 restarts at the top of the second column: key at y 260, value at y 310,
                // then 100 pixels per entry.
                if (i >= 6)
                {
                    new ResText(val.Key, new Point(800, 260 + 100 * (i - 6)), 0.8f, CurrentSettings.Current.PrimaryTextColor.ToDrawingColor()).Draw();
                    new ResText(val.Value, new Point(800, 310 + 100 * (i - 6)), 0.6f, CurrentSettings.Current.SecondaryTextColor.ToDrawingColor()).Draw();
                }
                else
                {
                    new ResText(val.Key, new Point(150, 260 + 100 * i), 0.8f, CurrentSettings.Current.PrimaryTextColor.ToDrawingColor()).Draw();
                    new ResText(val.Value, new Point(150, 310 + 100 * i), 0.6f, CurrentSettings.Current.SecondaryTextColor.ToDrawingColor()).Draw();
                }
            }

            if (Photo != null)
            {
                // Size and position are overwritten every frame, so values set by callers are
                // ignored.
                Photo.Size = new Size(397, 397);
                Photo.Position = new Point((int)res.Width - 497, 403);
                Photo.Draw();
            }
        }

        void UpdateScaleform()
        {
            var button = new Scaleform();
            button.Load("instructional_buttons");

            button.CallFunction("CLEAR_ALL");
            button.CallFunction("TOGGLE_MOUSE_BUTTONS", 0);
            button.CallFunction("CREATE_CONTAINER");

            //Instructional buttons only accept JustPressed() hash.
            button.CallFunction("SET_DATA_SLOT", 0, NativeFunction.CallByHash<string>(0x0499D7B09FC9B407, 2, (int)GameControl.PhoneSelect, 0), "Locate");
            button.CallFunction("SET_DATA_SLOT", 1, NativeFunction.CallByHash<string>(0x0499D7B09FC9B407, 2, (int)GameControl.PhoneCancel, 0), "Back");
            button.CallFunction("DRAW_INSTRUCTIONAL_BUTTONS", -1);
            button.Render2D();

        }
    }
}
