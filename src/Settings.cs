/*
 * Plain data holder for the computer's look and input: colours for bars, rectangles, background
 * and text, header and subtitle strings, two logos given as a sprite dictionary plus name with
 * show flags, a keyboard-input flag and a toggle control. CurrentSettings.Current holds the shared
 * instance.
 */
using System;
using Rage;
using RAGENativeUI.Elements;
using RAGENativeUI;
using System.Windows.Forms;

namespace RAGEComputer
{
    public class Settings
    {
        public RageColor MainColor;
        public RageColor UpperRectangleColor;
        public RageColor UpperBarColor;
        public RageColor MainBackgroundColor;
        public RageColor LowerBarColor;
        public RageColor LowerRectangleColor;
        public RageColor PrimaryTextColor;
        public RageColor SecondaryTextColor;
        public RageColor SelectedTextColor;
        public RageColor SubtitleTextColor;
        public String MainHeader;
        public String MainSubtitle;
        public Boolean ShowMainLogo;
        public Boolean ShowSecondaryLogo;
        public String MainLogoSpriteDict;
        public String MainLogoSpriteName;
        public String SecondaryLogoSpriteDict;
        public String SecondaryLogoSpriteName;
        public Boolean DisableKeyboardInput;
        public GameControl ToggleControl;
    }
}
