using System.Drawing;
using System.Windows.Forms;

namespace RAGEComputer.GwenDesktop.Forms
{
    /// <summary>
    /// Layout of the Settings program, which GwenForm rebuilds as a Gwen window; the dropdown's items
    /// are the names of SettingsWindow.DesktopsBg.
    /// </summary>
    public class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            var backgroundDropdown = new ComboBox { Name = "backgroundDropdown", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Size = new Size(260, 21) };
            backgroundDropdown.Items.AddRange(new object[] { "Default", "FIB", "PacificStandard", "HumaneLabsAndResearch", "CityOfLosSantos", "Merryweather" });
            Text = "Settings";
            ClientSize = new Size(284, 70);
            Controls.Add(backgroundDropdown);
            Controls.Add(new Button { Name = "saveButton", Text = "Save", Location = new Point(197, 39) });
        }
    }
}
