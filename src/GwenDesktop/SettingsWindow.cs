/*
 * Settings window whose save button reports the chosen desktop background as a number string and
 * then closes.
 */
using Gwen.Control;
using RAGEComputer.GwenDesktop.Forms;
using System;
using RAGENativeUI.Elements;
using Rage.Native;

namespace RAGEComputer.GwenDesktop
{
    public class SettingsWindow : DesktopWindow
    {
        /// <summary>
        /// Enum.Parse needs the dropdown text to equal one of these names; values are background
        /// sprite suffixes, so Default is 4, matching Desktop's initial value.
        /// </summary>
        private enum DesktopsBg 
        { 
            Default = 4,
            FIB = 0,
            PacificStandard = 1,
            HumaneLabsAndResearch = 2,
            CityOfLosSantos = 3,
            Merryweather = 5
        }

        public event StringDel OnSettingsSaved;

        public SettingsWindow() : base(typeof(SettingsForm)) { }

        private ComboBox backgroundDropdown;
        private Button saveButton;

        public override void Init()
        {
            backgroundDropdown = (ComboBox)Window.FindChildByName("backgroundDropdown", true);
            saveButton = (Button)Window.FindChildByName("saveButton", true);

            saveButton.Clicked += SettingsSaved;
        }

        private void SettingsSaved(Gwen.Control.Base sender, Gwen.Control.ClickedEventArgs e)
        {
            
            // Maps the selected text to its value, e.g. "FIB" to 0, giving "0"; text naming no
            // member makes Enum.Parse throw, so the window stays open.
            OnSettingsSaved?.Invoke(((int)Enum.Parse(typeof(DesktopsBg), backgroundDropdown.Text)).ToString());

            Window.Close();

        }
    }
}
