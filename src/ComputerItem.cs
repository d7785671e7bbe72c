/*
 * Holds a caption for the list, an optional linked window and the owning window, and forwards
 * selection to its own Selected event.
 */
using System.Windows.Forms;

using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGEComputer
{
    public class ComputerItem
    {
        public event ItemSelect Selected;

        public string Caption;
        public ComputerInterface Link;
        public ComputerInterface Parent;

        public ComputerItem(string caption)
        {
            this.Caption = caption;
        }

        internal virtual void OnSelected()
        {
            Selected?.Invoke(Parent, this);
        }
    }
}
