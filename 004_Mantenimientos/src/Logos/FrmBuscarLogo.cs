/*
 * Picker of a logo for the section, payment mode and recipe editors: it lists the company's logos
 * of the kinds asked for (section: dat_logos_articulo, start-up: dat_logos_inicio, print:
 * dat_logos_impresion, the tables the upgrade splits dat_logos into) with a preview, and closes with
 * OK and IdLogo set to the chosen one. It does not add or delete logos, so CambiadoDataTable stays
 * false and the callers keep their lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos.Logos
{
    public class FrmBuscarLogo : GarbeLor.OtherControls.Form
    {
        internal ListBox lstLogos;
        private PictureBox picLogo;
        internal Button btnAceptar;
        private Button btnCancelar;
        private DataTable dtLogos;

        /// <summary>Logo elegido (null si no se elige ninguno).</summary>
        public object IdLogo;

        /// <summary>True si se han añadido o borrado logos (este selector no los cambia).</summary>
        public bool CambiadoDataTable;

        public FrmBuscarLogo(bool seccion, bool inicio, bool impresion)
        {
            InitializeComponent();
            Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Titulo");
            List<string> tablas = new List<string>();
            if (seccion) tablas.Add("dat_logos_articulo");
            if (inicio) tablas.Add("dat_logos_inicio");
            if (impresion) tablas.Add("dat_logos_impresion");
            CargarLogos(tablas);
        }

        private void InitializeComponent()
        {
            lstLogos = new ListBox { Location = new Point(12, 12), Size = new Size(260, 260), Name = "lstLogos" };
            picLogo = new PictureBox { Location = new Point(284, 12), Size = new Size(260, 260), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Name = "picLogo" };
            btnAceptar = new Button { Location = new Point(364, 284), Size = new Size(85, 28), Text = "OK", Name = "btnAceptar" };
            btnCancelar = new Button { Location = new Point(459, 284), Size = new Size(85, 28), Text = "X", DialogResult = DialogResult.Cancel, Name = "btnCancelar" };
            lstLogos.SelectedIndexChanged += (s, e) => MostrarLogo();
            lstLogos.DoubleClick += (s, e) => btnAceptar.PerformClick();
            btnAceptar.Click += btnAceptar_Click;
            Controls.AddRange(new Control[] { lstLogos, picLogo, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(556, 324);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmBuscarLogo";
        }

        private void CargarLogos(List<string> tablas)
        {
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, string.Join(" UNION ", tablas.ConvertAll(t =>
                "SELECT IdLogo, NombreLogo, Bmp FROM " + t + " WHERE IdEmpresa = ?IdEmpresa AND (Operacion IS NULL OR Operacion <> 'B')")) + " ORDER BY IdLogo");
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
            dtLogos = new DataTable("dat_logos");
            using (IDataReader lector = cmd.ExecuteReader())
                dtLogos.Load(lector);
            lstLogos.DisplayMember = "NombreLogo";
            lstLogos.ValueMember = "IdLogo";
            lstLogos.DataSource = dtLogos;
        }

        private void MostrarLogo()
        {
            picLogo.Image = null;
            DataRowView fila = lstLogos.SelectedItem as DataRowView;
            if (fila != null && fila["Bmp"] is byte[] bytes && bytes.Length > 0)
                picLogo.Image = Image.FromStream(new MemoryStream(bytes));
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (lstLogos.SelectedValue == null)
                return;
            IdLogo = lstLogos.SelectedValue;
            DialogResult = DialogResult.OK;
        }
    }
}
