/*
 * Init binds the named text box and button; a button click raises OnSearchExecute with the typed
 * text, then closes the window so its icon can open a new one.
 */
using Gwen.Control;
using Rage.Forms;

namespace RAGEComputer.GwenDesktop
{
    public class SearchWindow : DesktopWindow
    {
        public event StringDel OnSearchExecute;

        public SearchWindow() : base(typeof(Forms.TestForm)) { }

        private TextBox searchTextBox;
        private Button searchButton;

        public override void Init()
        {
            searchTextBox = (TextBox)Window.FindChildByName("searchTextBox", true);
            searchButton = (Button)Window.FindChildByName("searchButton", true);

            searchButton.Clicked += OnSearchExecuted;
        }

        private void OnSearchExecuted(Gwen.Control.Base sender, Gwen.Control.ClickedEventArgs e)
        {
            OnSearchExecute?.Invoke(searchTextBox.Text);

            Window.Close();
        }
    }
}
