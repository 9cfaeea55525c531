/*
 * Editor of an article (dat_articulo), the suite's main record: code, names, section, prices,
 * tare, barcode, VAT, direct key and free text, and the expiry, extra and freezing dates (a date,
 * days, or hours and minutes: one FechaODia each, over its columns). Every change is queued for the
 * scales in dat_articulo_t_b (see EditorTabla).
 */
using System.Data;
using System.Data.Common;
using System.Drawing;

namespace Mantenimientos
{
    public class frmArticulo : EditorTabla
    {
        private readonly FechaODia[] fechas = new FechaODia[3];
        private static readonly string[] sufijos = { "Caducidad", "Extra", "Congelacion" };

        public frmArticulo()
            : base()
        {
            InitializeComponent();
        }

        public frmArticulo(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tablaEnvio = "dat_articulo_t_b";
            AgregarCampo("IdArticulo", "Numero", true, true);
            AgregarCampo("Descripcion", "Texto", true, false);
            AgregarCampo("Descripcion1", "Texto", false, false);
            AgregarCampo("Descripcion2", "Texto", false, false);
            AgregarCampo("IdSeccion", "Numero", false, false);
            AgregarCampo("PrecioConIVA", "Decimal", true, false);
            AgregarCampo("PrecioOferta", "Decimal", false, false);
            AgregarCampo("TaraFija", "Decimal", false, false);
            AgregarCampo("IdCodBarras", "Numero", false, false);
            AgregarCampo("EANScanner", "Texto", false, false);
            AgregarCampo("IdIVA", "Numero", false, false);
            AgregarCampo("TeclaDirecta", "Texto", false, false);
            AgregarCampo("TextoLibre", "Texto", false, false);
            for (int i = 0; i < fechas.Length; i++)
            {
                fechas[i] = new FechaODia { Destino = (FechaODia.DESTINO)i, Location = new Point(560, 100 + i * 210), Name = "fecha" + sufijos[i] };
                string columnaFecha = "Fecha" + sufijos[i];
                FechaODia fecha = fechas[i];
                // la fecha fija no tiene enlace en el control: se lleva a la fila al cambiar
                fecha.ValorCambiado += (s, e) => { if (s != null && bmb != null && bmb.Current is DataRowView fila) fila[columnaFecha] = fecha.Fecha; };
                columnasFila.AddRange(new[] { "Fecha" + sufijos[i] + "Activada", "Dias" + sufijos[i], "Horas" + sufijos[i], "Minutos" + sufijos[i], columnaFecha });
                Controls.Add(fecha);
            }
            ClientSize = new Size(1060, 750);
            Name = "frmArticulo";
        }

        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            foreach (FechaODia fecha in fechas)
                fecha.TraducirPantalla();
        }

        public override void VincularDatos()
        {
            base.VincularDatos();
            foreach (FechaODia fecha in fechas)
                fecha.VincularDatos(bmb, tablaPantalla);
        }

        /// <summary>Marca el modo de cada fecha (0 fecha, 1 días, 2 horas) y su fecha fija según la fila.</summary>
        public override void HabilitarControles()
        {
            base.HabilitarControles();
            DataRowView fila = bmb.Current as DataRowView;
            for (int i = 0; i < fechas.Length; i++)
            {
                if (fila != null && fila["Fecha" + sufijos[i]] is System.DateTime)
                    fechas[i].SetFecha((System.DateTime)fila["Fecha" + sufijos[i]]);
                fechas[i].FechaCheck = fechas[i].CheckEstado == "0";
                fechas[i].DiasCheck = fechas[i].CheckEstado == "1";
                fechas[i].HorasCheck = fechas[i].CheckEstado == "2";
                fechas[i].rb_CheckedChanged(null, null);
            }
        }
    }
}
