/*
 * Shows a single message over the shared computer background and closes on Cancel, returning to
 * Parent. Draw calls the base with false, so the base Select/Quit buttons are replaced by one Back
 * button built here. ProcessControls overrides the base entirely, so there is no item navigation
 * and no first-frame skip.
 */
using System.Drawing;
using System.Windows.Forms;
using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGEComputer
{
    public class ComputerAlert : ComputerInterface
    {
        public string Message { get; set; }

        public bool CenteredHorizontally { get; set; } = true;
        public bool CenteredVertically { get; set; } = true;

        public bool TextCentered { get; set; } = true;

        public override void ProcessControls()
        {
            if (!Visible) return;

            if (Game.IsControlJustPressed(0, GameControl.PhoneCancel))
            {
                Common.PlaySound("BACK", "HUD_FRONTEND_DEFAULT_SOUNDSET");
                MenuCloseInvoke();
                Visible = false;
                if (Parent != null)
                    Parent.Visible = true;
            }
        }

        public override void Draw(bool scaleform = true)
        {
            if (!Visible) return;

            base.Draw(false);

            SizeF res = UIMenu.GetScreenResolutionMantainRatio();

            // With centering on, the text anchors at half the ratio-kept resolution, so a width of
            // 1920 gives X 960; otherwise it sits at the fixed point (150, 290).
            int X = CenteredHorizontally ? (int)res.Width / 2 : 150;
            int Y = CenteredVertically ? (int)res.Height / 2 : 290;

            // A null Message is drawn as an empty string.
            new ResText(Message ?? "", new Point(X, Y), 0.6f, CurrentSettings.Current.SubtitleTextColor.ToDrawingColor(),
                0, TextCentered ? ResText.Alignment.Centered : ResText.Alignment.Left).Draw();

            UpdateScaleform();
        }

        void UpdateScaleform()
        {
            // A new Scaleform is created and loaded on every Draw call, rather than reused as in
            // the base class.
            var button = new Scaleform();
            button.Load("instructional_buttons");

            button.CallFunction("CLEAR_ALL");
            button.CallFunction("TOGGLE_MOUSE_BUTTONS", 0);
            button.CallFunction("CREATE_CONTAINER");

            button.CallFunction("SET_DATA_SLOT", 0, NativeFunction.CallByHash<string>(0x0499D7B09FC9B407, 2, (int)GameControl.PhoneCancel, 0), "Back");
            button.CallFunction("DRAW_INSTRUCTIONAL_BUTTONS", -1);
            button.Render2D();
        }
    }
}
