/*
 * Picker of a logo of dat_logos for the section, payment mode and recipe editors: it lists the
 * company's logos of the kinds asked for (section, start-up, print) with a preview, and closes with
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
            List<int> tipos = new List<int>();
            if (seccion) tipos.Add((int)Saco.TipoLogo.Seccion);
            if (inicio) tipos.Add((int)Saco.TipoLogo.Inicio);
            if (impresion) tipos.Add((int)Saco.TipoLogo.Impresion);
            CargarLogos(tipos);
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

        private void CargarLogos(List<int> tipos)
        {
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection,
                "SELECT IdLogo, NombreLogo, TipoLogo, Bmp FROM dat_logos WHERE IdEmpresa = ?IdEmpresa AND (Operacion IS NULL OR Operacion <> 'B') ORDER BY IdLogo");
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
            dtLogos = new DataTable("dat_logos");
            using (IDataReader lector = cmd.ExecuteReader())
                dtLogos.Load(lector);
            for (int i = dtLogos.Rows.Count - 1; i >= 0; i--)
                if (tipos.Count > 0 && !tipos.Contains(Convert.ToInt32(dtLogos.Rows[i]["TipoLogo"] == DBNull.Value ? 0 : dtLogos.Rows[i]["TipoLogo"])))
                    dtLogos.Rows.RemoveAt(i);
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
