/*
 * Editor of a traceability product (dat_elem_asociado): code, name, class, logical address and
 * animal state, and its creation, expiry and maturing dates (one HijriDate each: a Hijri text under
 * an Arabic culture, else the date picker); changes are queued for the scales in
 * dat_elem_asociado_t_b.
 */
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos
{
    public class frmElemAsociado : EditorTabla
    {
        /// <summary>
        /// The three arrays are matched by index: position i of columnasFecha names the row column,
        /// the label and the HijriDate control for that date.
        /// </summary>
        private static readonly string[] columnasFecha = { "FechaCreacion", "FechaCaducidad", "FechaMaduracion" };
        private readonly HijriDate[] fechas = new HijriDate[3];
        private readonly Label[] etiquetasFecha = new Label[3];

        public frmElemAsociado()
            : base()
        {
            InitializeComponent();
        }

        public frmElemAsociado(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The date rows start below the rows already counted in campos and sit 34 pixels apart,
        /// and the client area grows by the same 3 × 34 = 102 pixels so they fit.
        /// </summary>
        private void InitializeComponent()
        {
            tablaEnvio = "dat_elem_asociado_t_b";
            AgregarCampo("IdElemAsociado", "Numero", true, true);
            AgregarCampo("NombreElemAsociado", "Texto", true, false);
            AgregarCampo("IdClase", "Numero", false, false);
            AgregarCampo("DireccionLogica", "Texto", false, false);
            AgregarCampo("EstadoAnimal", "Numero", false, false);
            for (int i = 0; i < fechas.Length; i++)
            {
                int y = 100 + (campos.Count + i) * 34;
                etiquetasFecha[i] = new Label { Name = "lbl" + columnasFecha[i], AutoSize = false, Width = 200, Location = new Point(22, y), TextAlign = ContentAlignment.MiddleLeft, Text = columnasFecha[i] };
                fechas[i] = new HijriDate { Name = "hd" + columnasFecha[i], Location = new Point(230, y) };
                Controls.Add(etiquetasFecha[i]);
                Controls.Add(fechas[i]);
            }
            columnasFila.AddRange(columnasFecha);
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + 3 * 34);
            Name = "frmElemAsociado";
        }

        /// <summary>
        /// After the base translation, each date label takes the translation of tablaPantalla plus
        /// "_" plus its column name, followed by the translated colon, and the calendar culture is
        /// set again.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            for (int i = 0; i < fechas.Length; i++)
            {
                etiquetasFecha[i].Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_" + columnasFecha[i]) + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                fechas[i].SetCalendarCulture();
            }
        }

        /// <summary>
        /// The base binding runs first, then each control's Value property is bound through bmb to
        /// the column at the same index.
        /// </summary>
        public override void VincularDatos()
        {
            base.VincularDatos();
            for (int i = 0; i < fechas.Length; i++)
                fechas[i].VincularDato("Value", bmb, columnasFecha[i]);
        }

        /// <summary>
        /// The Hijri values are reloaded only after the base has updated the controls for the
        /// current row.
        /// </summary>
        public override void HabilitarControles()
        {
            base.HabilitarControles();
            foreach (HijriDate fecha in fechas)
                fecha.CargarDatoHijri();
        }
    }
}
