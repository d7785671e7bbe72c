using System.Drawing;
using System.Windows.Forms;

namespace RAGEComputer.GwenDesktop.Forms
{
    /// <summary>
    /// Layout of the Search program, which GwenForm rebuilds as a Gwen window.
    /// </summary>
    public class TestForm : Form
    {
        public TestForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "Search";
            ClientSize = new Size(284, 70);
            Controls.Add(new TextBox { Name = "searchTextBox", Location = new Point(12, 12), Size = new Size(260, 20) });
            Controls.Add(new Button { Name = "searchButton", Text = "Search", Location = new Point(197, 38) });
        }
    }
}
