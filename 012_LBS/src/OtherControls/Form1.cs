/*
 * Base window whose load step, outside the designer, places a center-screen window in the middle
 * of the first screen in Screen.AllScreens, then walks all child controls recursively and sets
 * TextBox controls right-to-left when Globales.GetRightToLeft is true; both run before base.OnLoad
 * raises Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LBS.OtherControls
{
    public class Form1 : Form
    {
        /// <summary>
        /// Éste método en cada formulario de la empresa, avisa a los TexBox
        /// de que deben aparecer a la derecha, si la propiedad GetRightToLeft
        /// de la clase Global está a true
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                if (this.StartPosition == FormStartPosition.CenterScreen)
                {
                    // Manual is needed so the Location set next is kept rather than replaced by
                    // automatic centering.
                    this.StartPosition = FormStartPosition.Manual;
                    // Example: 1920x1080 bounds and an 800x600 window give (560, 240).
                    this.Location = new Point(Screen.AllScreens[0].Bounds.X + (Screen.AllScreens[0].Bounds.Width - this.Width) / 2, Screen.AllScreens[0].Bounds.Y + (Screen.AllScreens[0].Bounds.Height - this.Height) / 2);
                }
                foreach (Control c in this.Controls)
                {
                    ApplyRTL(true, c);
                }
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Método utilizado en OnLoad
        /// </summary>
        /// <param name="apply"></param>
        /// <param name="startControl"></param>
        protected void ApplyRTL(bool apply, Control startControl)
        {
            // When the flag is false, the method returns at once and no child is visited.
            if(Globales.GetRightToLeft)
            {
                if (startControl is TextBox)
                {
                    startControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                }
                // Recursing reaches text boxes nested inside panels and other containers.
                foreach (Control c in startControl.Controls)
                {
                    ApplyRTL(apply, c);
                }
            }            
        }
    }
}
