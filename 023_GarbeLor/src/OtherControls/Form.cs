/*
 * Base window of the suite's forms (the one DORROREL.OtherControls.Form1 models): on load, outside
 * the designer, a center-screen window is placed in the middle of the first screen, and the
 * TextBox controls are set right-to-left when the UI culture reads right to left.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GarbeLor.OtherControls
{
    public class Form : System.Windows.Forms.Form
    {
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                if (this.StartPosition == FormStartPosition.CenterScreen)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = new Point(Screen.AllScreens[0].Bounds.X + (Screen.AllScreens[0].Bounds.Width - this.Width) / 2, Screen.AllScreens[0].Bounds.Y + (Screen.AllScreens[0].Bounds.Height - this.Height) / 2);
                }
                foreach (Control c in this.Controls)
                {
                    ApplyRTL(true, c);
                }
            }

            base.OnLoad(e);
        }

        protected void ApplyRTL(bool apply, Control startControl)
        {
            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                if (startControl is TextBox)
                {
                    startControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                }
                foreach (Control c in startControl.Controls)
                {
                    ApplyRTL(apply, c);
                }
            }
        }
    }
}
