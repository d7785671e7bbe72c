/*
 * Wraps an OnScreenKeyboard in a computer window: the base background and buttons are drawn first,
 * then the keyboard on top. Enter passes the typed string to ResultReceived. Cancel plays the back
 * sound, hides the window and raises the close event without reshowing Parent.
 */
using System.Linq;
using System.Windows.Forms;
using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGEComputer
{
    public delegate void ScreenKeyboardResult(string s);

	/// <summary>
	/// An on-screen keyboard meant for mouse and keyboard input.  Returns a string containing the results from the input.
	/// </summary>
	public class ComputerKeyboard : ComputerInterface
	{
		private OnScreenKeyboard _keyboard;
		public event ScreenKeyboardResult ResultReceived;
		/// <summary>
		/// Separate from the base class flag; it stops the keyboard from handling input on the
		/// frame the window is shown.
		/// </summary>
		private bool _justOpen;

		public ComputerKeyboard()
		{
			_keyboard = new OnScreenKeyboard();

			//Handle the result based on on enter or on cancel
			_keyboard.OnCancel += _ => { Common.PlaySound("BACK", "HUD_FRONTEND_DEFAULT_SOUNDSET"); Visible = false; MenuCloseInvoke(); };
			_keyboard.OnEnter += OnResultReceived;
		}
		public string CurrentInput { get; set; }

		public override bool Visible
		{
			get => base.Visible;
			set
			{
                base.Visible = value;
				// Showing or hiding always empties the typed text.
				_keyboard.CurrentString = "";
				_justOpen = true;
			}
		}


		public override void ProcessControls()
		{
			if (!Visible) return;

			if (!_justOpen)
			{
				_keyboard.ProcessControls();
			}
            // These native calls run on every visible frame, the first one included, after the
            // keyboard handles input; each of the last six is given one phone control.
            NativeFunction.CallByHash<uint>(0x5F4B6931816E599B, 0);
            NativeFunction.CallByHash<uint>(0x351220255D64C155, 0, (int)GameControl.PhoneLeft, true);
            NativeFunction.CallByHash<uint>(0x351220255D64C155, 0, (int)GameControl.PhoneUp, true);
            NativeFunction.CallByHash<uint>(0x351220255D64C155, 0, (int)GameControl.PhoneDown, true);
            NativeFunction.CallByHash<uint>(0x351220255D64C155, 0, (int)GameControl.PhoneRight, true);
            NativeFunction.CallByHash<uint>(0x351220255D64C155, 0, (int)GameControl.PhoneSelect, true);
            NativeFunction.CallByHash<uint>(0x351220255D64C155, 0, (int)GameControl.PhoneCancel, true);

            _justOpen = false;
		}

		public override void Draw(bool scaleform = true)
		{
			if (!Visible) return;

			base.Draw();
			_keyboard.Draw();
		}

        protected virtual void OnResultReceived(string s) { ResultReceived?.Invoke(s); }

	}
}
