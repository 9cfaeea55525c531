/*
 * Lets staff move promotional offers between an available list (right) and a destination list
 * (left) for one store or customer, and then writes the destination list to that store's or
 * customer's assignment table. Tabla must be set first to choose the table and key column.
 * CargarDatos then fills the available list and keeps the caller's BindingSource, and
 * CargarOfertasDestino fills the shared field lista for one destination. The buttons change only
 * lista in memory and flag the caller's current row as modified. OtrasInserciones and
 * OtrosBorrados later bring the database in line with lista, using each entry's operation code and
 * its Grabado flag.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using GarbeLor;
using System.Data;
using System.Drawing;

namespace Mantenimientos
{
    /// <summary>
    /// Clase que gestiona las ofertas destino de tienda y de cliente
    /// </summary>
    public class Ofertas : UserControl
    {
        /// <summary>
        /// Only the Tabla setter assigns tabla and campoDestino, and every SQL statement below is
        /// built from them, so Tabla must be set before any load or save.
        /// </summary>
        private string tabla;
        private string campoDestino;
        /// <summary>
        /// Key of the current store or customer, used in the where clause of every query and as the
        /// inserted key value.
        /// </summary>
        private int idDestino;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ListBoxControl lbcOfertas;
        private Button btnAdd;
        private Button btnAddAll;
        private Button btnRemove;
        private Button btnRemoveAll;
        private DevExpress.XtraEditors.ListBoxControl lbcDestino;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        public int IdDestino
        {
            set
            {
                idDestino = value;

                foreach (Oferta oferta in lista) //Para que se cree un registro para la tienda o cliente seleccionado nuevo
                {
                    // The entries stay in lista. With Grabado cleared, a removal in multi-store
                    // mode drops the entry from lista instead of marking it 'B'.
                    oferta.Grabado = false;
                }
            }
        }

        /// <summary>
        /// Establece la tabla sobre la que se cargan los datos (se pinta el subformulario)
        /// </summary>
        public string Tabla
        {
            set
            {
                // Any other value selects the customer table. A null value throws from Equals.
                if (value.Equals("dat_tienda"))
                {
                    tabla = "dat_tarifa_tienda";
                    campoDestino = "IdTienda";
                }
                else
                {
                    tabla = "dat_tarifa_cliente";
                    campoDestino = "IdCliente";
                }
            }
        }

        /// <summary>
        /// Destination list, bound to lbcDestino and shared by the buttons and the save methods.
        /// CargarOfertasDestino replaces the instance rather than clearing it.
        /// </summary>
        private List<Oferta> lista = new List<Oferta>();
        /// <summary>
        /// Stays null until CargarDatos runs, and MarcarRegistroModificado dereferences it, so the
        /// buttons need CargarDatos first.
        /// </summary>
        private BindingSource bmb;

        public Ofertas()
        {
            InitializeComponent();
        }

        public void CargarDatos(BindingSource bmb_)
        {
            bmb = bmb_;

            // Picks the company's general offers and skips only pending deletions. A row with
            // Modificado 1 and 'M' is listed, while one with Modificado 1 and 'B' is not.
            string sentencia = "select IdTarifa, NombreTarifa, Operacion from dat_tarifa where IdArticulo = 0 and TipoTarifa = 'O' and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) and IdEmpresa = " + Globales.IdEmpresa;
            // This local list is bound only to lbcOfertas, so the field lista and the destination
            // list are left as they were.
            List<Oferta> lista = CargarListaOfertas(sentencia);

            lbcOfertas.DataSource = lista;
            lbcOfertas.DisplayMember = "Nombre";
            lbcOfertas.ValueMember = "IdTarifa";
        }

        /// <summary>
        /// Pinta la lista de ofertas del destino seleccionado sin tener en cuenta si ya está vendiendo en multitienda o no
        /// </summary>
        /// <param name="id">Id del destino (tienda o cliente)</param>
        public void CargarOfertasDestino(int id)
        {
            idDestino = id;

            // IdArticulo = 0 sits in the join condition. Destination rows whose offer is missing,
            // or is not a general one, still load, but with an empty name.
            string sentencia = "select A.IdTarifa, A.Operacion, B.NombreTarifa from (" + tabla + " A left join dat_tarifa B on A.IdTarifa = B.IdTarifa and A.IdEmpresa = B.IdEmpresa and B.IdArticulo = 0) where A.IdEmpresa = " + Globales.IdEmpresa + " and A." + campoDestino + " = " + idDestino;
            lista = CargarListaOfertas(sentencia);

            // The control must be rebound because the query produced a new list instance.
            lbcDestino.DataSource = lista;
            lbcDestino.DisplayMember = "Nombre";
            lbcDestino.ValueMember = "IdTarifa";
        }

        public void OtrasInserciones()
        {
            if (!Globales.Config.MultiTienda) //Sin multitienda las ofertas se borran en BD cuando se van del destino
            {
                // Only offers in the available list are checked. If CargarDatos has not bound a
                // List<Oferta>, the cast gives null and the loop throws.
                foreach (Oferta oferta in lbcOfertas.DataSource as List<Oferta>)
                {
                    Oferta ofertaDestino;
                    if (!ExisteOfertaEnLista(oferta, out ofertaDestino))
                    {
                        // An offer that is missing from lista but still stored for this
                        // destination was removed by the user, so its row goes.
                        if (ExisteOfertaEnBD(oferta))
                        {
                            BorrarOfertaDestino(oferta);
                        }
                    }
                }
            }

            // Second pass: inserts new entries and, in multi-store mode, rewrites the ones already
            // stored.
            foreach (Oferta oferta in lista)
            {
                if (!ExisteOfertaEnBD(oferta))
                {
                    if (oferta.Operacion != 'B') //Si es una operación de Remove no se añade desde el principio
                    {
                        AddOferta(oferta); //Insertar el destino!!
                    }
                }
                else
                {
                    if (Globales.Config.MultiTienda) //Los borrados y modificados sólo en modo multitienda...
                    {
                        // Writes the entry's code with Modificado=1: 'B' if removed, 'M' if
                        // re-added, or else the loaded value. So every stored entry is flagged
                        // again on each save.
                        ActualizarOferta(oferta);
                    }
                }
            }
        }

        public void OtrasActualizaciones()
        {
            // An edited record is saved with the same reconciliation as a new one.
            OtrasInserciones();
        }

        public void OtrosBorrados()
        {
            // Clears the assignments of idDestino. Whether rows are deleted or marked depends on
            // the mode, as in BorrarTodasOfertasDestino.
            BorrarTodasOfertasDestino();
        }

        private void AddOferta(Oferta oferta)
        {
            // A new row always starts as 'A' with Modificado=1, whatever the entry's code in
            // memory. The values go in as parameters through the ?-placeholders.
            string sentencia = "insert into " + tabla + " (IdTarifa, " + campoDestino + ", Operacion, Modificado, Usuario, IdEmpresa, TimeStamp) values (?IdTarifa, ?" + campoDestino + ", 'A', 1, ?Usuario, ?IdEmpresa, ?TimeStamp)";
            sentencia = AccesoDatosGenerico.AdaptarSentenciaProveedor(sentencia);
            using (IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sentencia))
            {
                AccesoDatosGenerico.LimpiarParametros(cmd);
                AccesoDatosGenerico.AddParametro(cmd, "IdTarifa", oferta.IdOferta);
                AccesoDatosGenerico.AddParametro(cmd, campoDestino, idDestino);
                AccesoDatosGenerico.AddParametro(cmd, "Usuario", Globales.UsuarioActual.NombreUsuario);
                AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(cmd, "TimeStamp", DateTime.Now);

                cmd.ExecuteNonQuery();
            }
            // Once stored, a later removal in multi-store mode marks the entry 'B' instead of
            // dropping it.
            oferta.Grabado = true;
        }

        /// <summary>
        /// Borrado de todas las ofertas del destino en BD
        /// </summary>
        private void BorrarTodasOfertasDestino()
        {
            string sentencia;
            // Without multi-store the rows are deleted. With it they are kept and marked 'B',
            // Modificado=1, so a later step can propagate the removal.
            if (!Globales.Config.MultiTienda)
            {
                sentencia = "delete from " + tabla + " where " + campoDestino + " = " + idDestino + " and IdEmpresa = " + Globales.IdEmpresa;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentencia);
            }
            else
            {
                sentencia = "update " + tabla + " set Operacion = 'B', Modificado=1 where " + campoDestino + " = " + idDestino + " and IdEmpresa = " + Globales.IdEmpresa;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentencia);
            }
        }

        /// <summary>
        /// Borrado de una oferta destino de BD
        /// </summary>
        private void BorrarOfertaDestino(Oferta oferta)
        {
            string sentencia;
            if (!Globales.Config.MultiTienda)
            {
                sentencia = "delete from " + tabla + " where " + campoDestino + " = " + idDestino + " and IdTarifa = " + oferta.IdOferta + " and IdEmpresa = " + Globales.IdEmpresa;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentencia);
            }
            else
            {
                sentencia = "update " + tabla + " set Operacion = 'B', Modificado=1 where " + campoDestino + " = " + idDestino + " and IdTarifa = " + oferta.IdOferta + " and IdEmpresa = " + Globales.IdEmpresa;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentencia);
            }
        }

        private void ActualizarOferta(Oferta oferta)
        {
            // Stores the in-memory code as-is, so it must be a single character that the table
            // accepts.
            string sentencia = "update " + tabla + " set Modificado=1, Operacion = '" + oferta.Operacion.ToString() + "' where " + campoDestino + " = " + idDestino + " and IdTarifa = " + oferta.IdOferta + " and IdEmpresa = " + Globales.IdEmpresa;
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentencia);
        }

        private bool ExisteOfertaEnBD(Oferta oferta)
        {
            string sentencia = "select count(*) from " + tabla + " where IdTarifa = " + oferta.IdOferta + " and " + campoDestino + " = " + idDestino + " and IdEmpresa = " + Globales.IdEmpresa;
            // Nonzero counts become true and zero becomes false. For example, a count of 2 gives
            // true.
            return Convert.ToBoolean(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sentencia));
        }

        private List<Oferta> CargarListaOfertas(string sql)
        {
            DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);

            List<Oferta> lista = new List<Oferta>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Operacion must hold exactly one character for Convert.ToChar to succeed.
                Oferta oferta = new Oferta(Convert.ToInt32(dr["IdTarifa"]), Convert.ToString(dr["NombreTarifa"]),
                    Convert.ToChar(dr["Operacion"]));
                // Rows read from the database are already stored, which decides how a later
                // removal is handled.
                oferta.Grabado = true;

                lista.Add(oferta);
            }

            return lista;
        }

        /// <summary>
        /// EndEdit commits any pending edit. Then an unchanged bound row is forced to Modified so
        /// it reports a change, since offer edits touch none of its columns. Requires bmb.Current
        /// to be a DataRowView.
        /// </summary>
        private void MarcarRegistroModificado()
        {
            ((DataRowView)bmb.Current).EndEdit(); //Si no la base de datos no es consciente del cambio
            if (((DataRowView)bmb.Current).Row.RowState == DataRowState.Unchanged) //La siguiente sirve para el modificado
                ((DataRowView)bmb.Current).Row.SetModified();
        }

        /// <summary>
        /// Linear search of lista by IdOferta. It returns the first match, or false with null.
        /// </summary>
        private bool ExisteOfertaEnLista(Oferta oferta, out Oferta ofertaCoincidente)
        {
            bool existe = false;
            ofertaCoincidente = null;
            foreach (Oferta o in lista)
            {
                if (o.IdOferta.Equals(oferta.IdOferta))
                {
                    existe = true;
                    ofertaCoincidente = o;
                    break;
                }
            }
            return existe;
        }

        #region Manejadores de eventos

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing happens when no offer is selected.
            Oferta oferta_origen = lbcOfertas.SelectedItem as Oferta;
            if (oferta_origen == null)
                return;

            Oferta ofertaCoincidente = null;
            if (!ExisteOfertaEnLista(oferta_origen, out ofertaCoincidente))
            {
                // The copy is a separate object with Grabado false, so marking or removing it
                // never touches the entry in the available list.
                lista.Add(oferta_origen.Copy());
                MarcarRegistroModificado();
                lbcDestino.Refresh();
            }
            else
            {
                // A destination entry marked for removal is revived as 'M'. Any other existing
                // entry is a duplicate and is ignored.
                if (ofertaCoincidente.Operacion == 'B')
                {
                    ofertaCoincidente.Operacion = 'M';
                    MarcarRegistroModificado();
                    lbcDestino.Refresh();
                }
            }
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // Same rules as btnAdd for every available item. The list is refreshed once at the
            // end.
            for (int i = 0; i < lbcOfertas.ItemCount; i++)
            {
                Oferta oferta_origen = lbcOfertas.GetItem(i) as Oferta;

                Oferta ofertaCoincidente = null;
                if (!ExisteOfertaEnLista(oferta_origen, out ofertaCoincidente))
                {
                    lista.Add(oferta_origen.Copy());
                    MarcarRegistroModificado();
                }
                else
                {
                    if (ofertaCoincidente.Operacion == 'B')
                    {
                        ofertaCoincidente.Operacion = 'M';
                        MarcarRegistroModificado();
                    }
                }
            }

            lbcDestino.Refresh();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Oferta oferta_destino = lbcDestino.SelectedItem as Oferta;
            if (oferta_destino != null)
            {
                // Entries that were never stored, or any entry without multi-store, leave lista.
                // Stored entries in multi-store mode stay, marked 'B', so the save can record the
                // removal.
                if (!Globales.Config.MultiTienda || !oferta_destino.Grabado)
                    lista.Remove(oferta_destino);
                else
                {
                    oferta_destino.Operacion = 'B';
                }

                MarcarRegistroModificado();
                lbcDestino.Refresh();
            }
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            if (lista.Count > 0)
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    Oferta oferta_destino = lista[i] as Oferta;
                    if (!Globales.Config.MultiTienda || !oferta_destino.Grabado)
                    {
                        lista.Remove(oferta_destino);
                        // Stepping back re-checks index i, which now holds the next element. For
                        // example, with [A unsaved, B stored] in multi-store mode, A is removed, i
                        // returns to 0, and B is marked 'B'.
                        i--;
                    }
                    else
                    {
                        oferta_destino.Operacion = 'B';
                    }
                }
                // Called once whenever lista was non-empty, even if every entry was already 'B'.
                MarcarRegistroModificado();
                lbcDestino.Refresh();
            }
        }

        private void lbcDestino_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            // Entries marked for removal stay listed and are drawn in red.
            if ((lbcDestino.GetItem(e.Index) as Oferta).Operacion == 'B')
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three columns of 40/20/40 percent: the destination list on the left, the
        /// buttons in the middle, the available list on the right. The middle column has five rows;
        /// the add buttons sit at the top, the remove buttons at the bottom, and the empty 40% row
        /// spaces them.
        /// </summary>
        private void InitializeComponent()
        {
            lbcDestino = new DevExpress.XtraEditors.ListBoxControl();
            lbcOfertas = new DevExpress.XtraEditors.ListBoxControl();
            btnAddAll = new Button();
            btnRemove = new Button();
            btnRemoveAll = new Button();
            btnAdd = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)lbcDestino).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lbcOfertas).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            //
            // lbcDestino
            //
            lbcDestino.Appearance.Font = new Font("Arial", 15.75f, FontStyle.Bold);
            lbcDestino.Appearance.Options.UseFont = true;
            lbcDestino.Dock = DockStyle.Fill;
            lbcDestino.ItemHeight = 30;
            lbcDestino.Location = new Point(3, 3);
            lbcDestino.LookAndFeel.SkinName = "Black";
            lbcDestino.LookAndFeel.UseDefaultLookAndFeel = false;
            lbcDestino.Name = "lbcDestino";
            lbcDestino.Size = new Size(290, 438);
            lbcDestino.TabIndex = 0;
            lbcDestino.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(lbcDestino_DrawItem);
            //
            // lbcOfertas
            //
            lbcOfertas.Appearance.Font = new Font("Arial", 15.75f, FontStyle.Bold);
            lbcOfertas.Appearance.Options.UseFont = true;
            lbcOfertas.Dock = DockStyle.Fill;
            lbcOfertas.ItemHeight = 30;
            lbcOfertas.Location = new Point(447, 3);
            lbcOfertas.LookAndFeel.SkinName = "Black";
            lbcOfertas.LookAndFeel.UseDefaultLookAndFeel = false;
            lbcOfertas.Name = "lbcOfertas";
            lbcOfertas.Size = new Size(292, 438);
            lbcOfertas.TabIndex = 0;
            //
            // btnAddAll
            //
            btnAddAll.Anchor = AnchorStyles.Top;
            btnAddAll.Image = Properties.Resources.AddAll;
            btnAddAll.Location = new Point(3, 68);
            btnAddAll.Name = "btnAddAll";
            btnAddAll.Size = new Size(136, 50);
            btnAddAll.TabIndex = 0;
            btnAddAll.UseVisualStyleBackColor = true;
            btnAddAll.Click += new EventHandler(btnAddAll_Click);
            //
            // btnRemove
            //
            btnRemove.Anchor = AnchorStyles.Bottom;
            btnRemove.Image = Properties.Resources.Remove;
            btnRemove.Location = new Point(3, 317);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(136, 50);
            btnRemove.TabIndex = 0;
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new EventHandler(btnRemove_Click);
            //
            // btnRemoveAll
            //
            btnRemoveAll.Anchor = AnchorStyles.Bottom;
            btnRemoveAll.Image = Properties.Resources.RemoveAll;
            btnRemoveAll.Location = new Point(3, 385);
            btnRemoveAll.Name = "btnRemoveAll";
            btnRemoveAll.Size = new Size(136, 50);
            btnRemoveAll.TabIndex = 0;
            btnRemoveAll.UseVisualStyleBackColor = true;
            btnRemoveAll.Click += new EventHandler(btnRemoveAll_Click);
            //
            // btnAdd
            //
            btnAdd.Anchor = AnchorStyles.Top;
            btnAdd.Image = Properties.Resources.Add;
            btnAdd.Location = new Point(3, 3);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(136, 50);
            btnAdd.TabIndex = 0;
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(btnRemoveAll, 0, 4);
            tableLayoutPanel1.Controls.Add(btnRemove, 0, 3);
            tableLayoutPanel1.Controls.Add(btnAddAll, 0, 1);
            tableLayoutPanel1.Controls.Add(btnAdd, 0, 0);
            tableLayoutPanel1.Location = new Point(299, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15f));
            tableLayoutPanel1.Size = new Size(142, 438);
            tableLayoutPanel1.TabIndex = 1;
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel2.Controls.Add(lbcOfertas, 2, 0);
            tableLayoutPanel2.Controls.Add(lbcDestino, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel1, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.Size = new Size(742, 444);
            tableLayoutPanel2.TabIndex = 2;
            //
            // Ofertas
            //
            BackColor = Color.Transparent;
            Controls.Add(tableLayoutPanel2);
            Name = "Ofertas";
            Size = new Size(742, 444);
            ((System.ComponentModel.ISupportInitialize)lbcDestino).EndInit();
            ((System.ComponentModel.ISupportInitialize)lbcOfertas).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// In-memory offer entry in both lists. Operacion is 'A' on insert, 'M' when revived and
        /// 'B' when marked for removal. Grabado is true when the entry was loaded or inserted for
        /// the current destination.
        /// </summary>
        public class Oferta
        {
            private int idOferta;
            private string nombre;
            private char operacion;
            private bool grabado;

            public int IdOferta
            {
                get { return idOferta; }
                set { idOferta = value; }
            }

            public string Nombre
            {
                get { return nombre; }
                set { nombre = value; }
            }

            public char Operacion
            {
                get { return operacion; }
                set { operacion = value; }
            }

            public bool Grabado
            {
                get { return grabado; }
                set { grabado = value; }
            }

            public Oferta(int idOferta_, string nombre_, char operacion_)
            {
                IdOferta = idOferta_;
                Nombre = nombre_;
                Operacion = operacion_;
                // Every new entry, copies included, starts as not stored.
                Grabado = false;
            }

            /// <summary>
            /// Carries over the id, name and code but not Grabado, so the copy counts as not
            /// stored.
            /// </summary>
            public Oferta Copy()
            {
                return new Oferta(IdOferta, Nombre, Operacion);
            }
        }
    }
}
