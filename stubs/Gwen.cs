// Stand-in for RAGE Plugin Hook's GwenForm and its Gwen controls, not the real library. A layout is
// a Windows Forms Form whose controls become Gwen controls of the same name and kind.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Gwen.Control;
using WinForms = System.Windows.Forms;

namespace Rage.Forms
{
    public class GwenForm
    {
        private readonly Type _layout;

        public GwenForm(Type layout)
        {
            _layout = layout;
        }

        public WindowControl Window { get; private set; }
        public Point Position { get; set; }

        public virtual void InitializeLayout()
        {
            using (var form = (WinForms.Form)Activator.CreateInstance(_layout))
            {
                Window = new WindowControl { Text = form.Text };
                foreach (WinForms.Control control in form.Controls)
                {
                    Base child = control is WinForms.ComboBox box ? new ComboBox(box.Items.Cast<object>().Select(item => item.ToString()))
                        : control is WinForms.TextBox ? new TextBox()
                        : control is WinForms.Button ? new Button()
                        : new Base();
                    child.Name = control.Name;
                    child.Text = control.Text;
                    Window.Children.Add(child);
                }
            }
        }

        public void Show()
        {
            Window.IsVisible = true;
            WindowControl.Shown.Add(Window);
            Console.WriteLine($"window {Window.Text}: {string.Join(", ", Window.Children)}");
        }
    }
}

namespace Gwen.Control
{
    public class ClickedEventArgs : EventArgs { }

    public class Base
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }

        public override string ToString() => $"{GetType().Name} {Name} \"{Text}\"";
    }

    public class TextBox : Base { }

    public class Button : Base
    {
        public event Action<Base, ClickedEventArgs> Clicked;

        internal void Click() => Clicked?.Invoke(this, new ClickedEventArgs());
    }

    public class ComboBox : Base
    {
        private readonly List<string> _items;

        internal ComboBox(IEnumerable<string> items)
        {
            _items = items.ToList();
            Text = _items.FirstOrDefault();
        }

        /// <summary>
        /// Selects the item of that text; a text that is none of the items is ignored.
        /// </summary>
        public override string Text
        {
            get => base.Text;
            set { if (_items.Contains(value)) base.Text = value; }
        }
    }

    public class WindowControl : Base
    {
        internal static readonly List<WindowControl> Shown = new List<WindowControl>();
        internal readonly List<Base> Children = new List<Base>();

        public bool IsVisible { get; internal set; }

        internal static Base Find(string name) => Shown.Select(window => window.FindChildByName(name, true)).FirstOrDefault(child => child != null);

        /// <summary>
        /// The recursive flag is ignored here and only direct children are searched, whereas Gwen
        /// with recursive true also searches their descendants.
        /// </summary>
        public Base FindChildByName(string name, bool recursive) => Children.FirstOrDefault(child => child.Name == name);

        public void Close()
        {
            IsVisible = false;
            Shown.Remove(this);
            Console.WriteLine($"window {Text} closed");
        }
    }
}
