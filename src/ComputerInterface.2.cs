using System;
using LSPD_First_Response.Mod.API;
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;
using RAGEComputer.GwenDesktop;

namespace RAGEComputer
{
    /// <summary>
    /// Callback types used by the computer interface menu.
    /// </summary>
    public delegate void MenuClose(ComputerInterface window);
    public delegate void ItemSelect(ComputerInterface window, ComputerItem item);
    public delegate void ScreenKeyboardResult(String String);
}
