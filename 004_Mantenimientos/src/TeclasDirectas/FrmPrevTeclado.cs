/*
 * Preview of a keyboard before it is printed: the keyboard image (a traditional keyboard's type
 * image, or the image file chosen for it) with, beside it, what each key will hold: the article of
 * each direct key, or the PLU of each memory and the sellers of the seller keys.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos.TeclasDirectas
{
    public class FrmPrevTeclado : GarbeLor.OtherControls.Form
    {
        internal PictureBox picTeclado;
        internal ListView lvTeclas;
        private Button btnCerrar;

        private FrmPrevTeclado()
        {
            InitializeComponent();
            Text = AccesoMensajes.ObtenerTraduccion("PrevisualizarTeclado");
        }

        /// <summary>Teclas directas del teclado idTeclado (filas con TeclaDirecta, IdArticulo y Descripcion).</summary>
        public FrmPrevTeclado(int idTeclado, DataTable teclas)
            : this()
        {
            Text += " " + idTeclado;
            foreach (DataRow fila in teclas.Rows)
                AgregarTecla(Convert.ToString(fila["TeclaDirecta"]), Convert.ToString(fila["IdArticulo"]) + " " + Convert.ToString(fila["Descripcion"]));
        }

        /// <summary>Teclado tradicional: su fila de dat_teclado_tradicional, los artículos y los vendedores de sus teclas.</summary>
        public FrmPrevTeclado(DataRow teclado, DataTable articulos, DataTable vendedores)
            : this()
        {
            Text += " " + Convert.ToString(teclado["NombreTeclado"]);
            picTeclado.Image = ImagenTeclado(teclado);
            foreach (DataRow fila in articulos.Rows)
                AgregarTecla(Convert.ToString(fila["TeclaDirecta"]), Convert.ToString(fila["IdArticulo"]) + " " + Convert.ToString(fila["Descripcion"]));
            if (Convert.ToInt32(teclado["PintarVendedores"]) != 0)
                foreach (DataRow fila in vendedores.Rows)
                    AgregarTecla(Convert.ToString(fila["MemoriaSerieL"]), Convert.ToString(fila["IdVendedor"]) + " " + Convert.ToString(fila["Nombre"]));
        }

        private void InitializeComponent()
        {
            picTeclado = new PictureBox { Location = new Point(12, 12), Size = new Size(520, 360), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Name = "picTeclado" };
            lvTeclas = new ListView { Location = new Point(544, 12), Size = new Size(300, 360), View = View.Details, FullRowSelect = true, Name = "lvTeclas" };
            lvTeclas.Columns.Add(AccesoMensajes.ObtenerTraduccion("Tecla"), 80);
            lvTeclas.Columns.Add(AccesoMensajes.ObtenerTraduccion("Descripcion"), 210);
            btnCerrar = new Button { Location = new Point(759, 384), Size = new Size(85, 28), Text = "OK", DialogResult = DialogResult.OK, Name = "btnCerrar" };
            Controls.AddRange(new Control[] { picTeclado, lvTeclas, btnCerrar });
            AcceptButton = btnCerrar;
            CancelButton = btnCerrar;
            ClientSize = new Size(856, 424);
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmPrevTeclado";
        }

        private void AgregarTecla(string tecla, string texto)
        {
            lvTeclas.Items.Add(new ListViewItem(new[] { tecla, texto }));
        }

        /// <summary>La imagen elegida para el teclado, o la de su tipo.</summary>
        private static Image ImagenTeclado(DataRow teclado)
        {
            string ruta = Convert.ToString(teclado["ImagenTeclado"]);
            if (File.Exists(ruta))
                return Image.FromFile(ruta);
            int tipo;
            if (int.TryParse(Convert.ToString(teclado["TipoTeclado"]), out tipo) && Enum.IsDefined(typeof(Teclado.TipoTeclado), tipo))
                return new Teclado((Teclado.TipoTeclado)tipo).Bmp;
            return null;
        }
    }
}
