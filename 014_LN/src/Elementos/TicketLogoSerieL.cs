/*
 * Makes a logo that is always centred: whatever alignment is assigned, the setter applies CENTRO,
 * and the property is hidden from the grid.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.OleDb;
using LN.Designs;
using BD;
using LN.Fonts;
using System.Drawing;

namespace LN.Elementos
{
    /// <summary>
    /// Representa el logo del ticket.
    /// </summary>
    public class TicketLogoSerieL : TicketLogo
    {
        #region Propiedades
        [System.ComponentModel.Browsable(false)]
        public override TicketCampo.ALINEACION Alineacion
        {
            get
            {
                return base.Alineacion;
            }
            set
            {
                // The container and the rotation setter both reapply the alignment, so the logo is
                // centred again after each add and each rotation.
                base.Alineacion = TicketCampo.ALINEACION.CENTRO;
            }
        }
        #endregion
        #region Constructores
        public TicketLogoSerieL(Int32 idElemento_, Int32 idLogo_, Int32 numeroLogo_, string nombre_, System.Drawing.Bitmap imagen_)
            : base(idElemento_, idLogo_, numeroLogo_, nombre_, imagen_)
        {
        }
        #endregion
    }
}
