/*
 * Base for desktop program windows: a GwenForm built from a given form type, plus an Init hook
 * that runs after layout.
 */
using Rage.Forms;
using System;
using Gwen;
using Gwen.Control;

namespace RAGEComputer.GwenDesktop
{
    public class DesktopWindow : GwenForm
    {
        public DesktopWindow(Type origin) : base(origin)
        {
        }

        public virtual void Init()
        {
        }

        public override void InitializeLayout()
        {
            base.InitializeLayout();
        }
    }
}
