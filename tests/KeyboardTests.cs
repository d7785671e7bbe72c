/*
 * Run a ComputerKeyboard page through the phone controls and the mouse. The tests check what it
 * types, draws and returns, that DEL on empty text does nothing, and that cancel closes the page,
 * which then opens again with empty text.
 */
using Xunit;

namespace RAGEComputer.Tests
{
    public class KeyboardTests
    {
        [Fact]
        public void KeysPickedWithTheHighlightAreTypedDeletedAndEntered()
        {
            // Play.Menu sets the theme whose colours Play.Primary, Secondary and Selected name.
            Play.Menu(0);
            var keyboard = new ComputerKeyboard { Visible = true };
            string result = null;
            keyboard.ResultReceived += text => result = text;

            // From A, Left wraps to ENTER, then DEL, then SPACE; Up goes to X; the cursor moves onto DEL.
            string output = Play.Frames(() => { keyboard.ProcessControls(); keyboard.Draw(); },
                "mouse 0 0", "PhoneLeft", "PhoneLeft", "PhoneLeft", "PhoneSelect", "PhoneUp", "PhoneSelect",
                "mouse 1300 680", "PhoneSelect", "PhoneRight", "PhoneSelect");

            // SPACE typed a blank and X followed. The cursor at 1300,680 lies in column 11 of row
            // 2, which is key 37, DEL, so X was deleted. Right to ENTER then entered the single
            // blank.
            Assert.Equal(" ", result);
            Assert.Contains("text \" X\" at 150,400 scale 0.8 " + Play.Primary + " Left", output);
            Assert.Contains("text \"DEL\" at 1300,660 scale 0.6 " + Play.Selected + " Centered", output);
            Assert.Contains("text \"A\" at 200,500 scale 0.6 " + Play.Secondary + " Centered", output);
        }

        [Fact]
        public void DeleteOnAnEmptyTextHarmsNothingAndCancelClosesThePageWhichOpensAgainEmpty()
        {
            Play.Menu(0);
            var keyboard = new ComputerKeyboard { Visible = true };
            string result = null;
            bool closed = false;
            keyboard.ResultReceived += text => result = text;
            keyboard.OnMenuClose += window => closed = true;

            // Left twice reaches DEL, which is pressed on empty text. Left to SPACE types a blank,
            // and Right twice reaches ENTER.
            Play.Frames(keyboard.ProcessControls, "mouse 0 0", "PhoneLeft", "PhoneLeft", "PhoneSelect", "PhoneLeft", "PhoneSelect", "PhoneRight", "PhoneRight", "PhoneSelect");
            Assert.Equal(" ", result);

            string output = Play.Frames(keyboard.ProcessControls, "PhoneCancel");
            Assert.Contains("sound BACK HUD_FRONTEND_DEFAULT_SOUNDSET", output);
            Assert.False(keyboard.Visible);
            Assert.True(closed);

            keyboard.Visible = true;
            // The empty frame is the one skipped after the page opens. ENTER is still highlighted
            // and the text has been cleared, so an empty string comes back.
            Play.Frames(keyboard.ProcessControls, "", "PhoneSelect");
            Assert.Equal("", result);
        }
    }
}
