/*
 * Asks for the language a record file was written in before FrmImportar reads it: the culture's
 * ANSI code page decodes the record texts. The list holds English, the current interface language
 * and the languages the users of the connected database work in (sys_seg_usuario.IdiomaVendedor);
 * the interface language is preselected. Accepting sets CulturaSeleccionada and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;

namespace CYVIREL
{
    public class FrmSeleccionIdioma : GarbeLor.OtherControls.Form
    {
        private Label lblIdioma;
        private ComboBox cboIdioma;
        private Button btnAceptar;
        private Button btnCancelar;

        /// <summary>
        /// Culture chosen when the form closed with OK; the current interface culture until then.
        /// </summary>
        public CultureInfo CulturaSeleccionada = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// The constructor reads the language list through the connection, so it must be usable at
        /// this point; ObtenerIdiomas opens it if needed and leaves it open afterwards.
        /// </summary>
        public FrmSeleccionIdioma(IDbConnection conexion)
        {
            InitializeComponent();
            Text = AccesoMensajes.ObtenerTraduccion("Idiomas");
            lblIdioma.Text = AccesoMensajes.ObtenerTraduccion("Idiomas") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            cboIdioma.DisplayMember = "NativeName";
            cboIdioma.DataSource = ObtenerIdiomas(conexion);
            // Set after DataSource so that it picks from the bound list; the interface culture is
            // always in that list, so it starts selected.
            cboIdioma.SelectedItem = CulturaSeleccionada;
        }

        private List<CultureInfo> ObtenerIdiomas(IDbConnection conexion)
        {
            // English comes first and the interface language second; database languages follow in
            // reader order. The removal of duplicates below keeps the first occurrence, so this
            // order is the order shown.
            List<CultureInfo> idiomas = new List<CultureInfo> { CultureInfo.GetCultureInfo("en"), Thread.CurrentThread.CurrentUICulture };
            if (conexion.State != ConnectionState.Open)
                conexion.Open();
            using (IDbCommand cmd = conexion.CreateCommand())
            {
                cmd.CommandText = "SELECT DISTINCT IdiomaVendedor FROM sys_seg_usuario WHERE IdiomaVendedor IS NOT NULL AND IdiomaVendedor <> ''";
                using (IDataReader lector = cmd.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        try
                        {
                            // A stored name that is no known culture throws
                            // CultureNotFoundException and is skipped, so one bad row doesn't
                            // empty the list.
                            idiomas.Add(CultureInfo.GetCultureInfo(Convert.ToString(lector[0])));
                        }
                        catch (CultureNotFoundException)
                        {
                        }
                    }
                }
            }
            // Removes duplicates by Name, keeping the first. For example, if the interface is
            // "en", the list starts with a single English entry.
            List<CultureInfo> lista = new List<CultureInfo>();
            foreach (CultureInfo cultura in idiomas)
                if (!lista.Exists(c => c.Name == cultura.Name))
                    lista.Add(cultura);
            return lista;
        }

        private void InitializeComponent()
        {
            lblIdioma = new Label { Location = new Point(20, 23), AutoSize = true, Name = "lblIdioma" };
            cboIdioma = new ComboBox { Location = new Point(130, 20), Width = 220, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboIdioma" };
            btnAceptar = new Button { Location = new Point(170, 60), Size = new Size(85, 28), Text = "OK", Name = "btnAceptar" };
            btnCancelar = new Button { Location = new Point(265, 60), Size = new Size(85, 28), Text = "X", DialogResult = DialogResult.Cancel, Name = "btnCancelar" };
            btnAceptar.Click += btnAceptar_Click;
            Controls.AddRange(new Control[] { lblIdioma, cboIdioma, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(380, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmSeleccionIdioma";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // With nothing selected, CulturaSeleccionada keeps the interface culture and the form
            // still closes with OK.
            if (cboIdioma.SelectedItem != null)
                CulturaSeleccionada = (CultureInfo)cboIdioma.SelectedItem;
            // btnAceptar has no DialogResult of its own, so setting it here is what closes the
            // modal form.
            DialogResult = DialogResult.OK;
        }
    }
}
