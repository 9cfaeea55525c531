/*
 * Keeps one dat_tienda row in step with this panel and hosts the scale buttons drawn on it. Both
 * constructors end by storing a semicolon-joined snapshot from GetValoresTienda in
 * valoresOriginales. ValoresModificados compares against that snapshot, and RecargarTienda
 * refreshes it. Field edits are written one column at a time through GuardarCampoTienda. Mouse
 * handlers draw a rubber-band rectangle that selects buttons, and DragOver and
 * MoverDemasControlesSeleccionados move selected buttons while keeping them inside the panel.
 * Deletion reaches the FrmMultitienda found three parents up, so the control must sit at that
 * depth whenever it deletes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using GarbeLor;
using Mantenimientos.PropertiesFiles.Types;
using Mantenimientos.Properties;

namespace Mantenimientos.Controls
{
    /// <summary>
    /// Its child controls are the store checkbox, a hidden cancel button and any number of
    /// MyButtonScale buttons, and those buttons are the only children that selection, moving and
    /// deletion act on.
    /// </summary>
    public class MyFormShop : UserControl
    {
        /// <summary>
        /// Tells which edge a proposed button rectangle crosses. Only one value is reported even
        /// when two edges are crossed, because in BotonDentroArea a later check overwrites an
        /// earlier one.
        /// </summary>
        public enum enuBotonFueraArea {
            DENTRO,
            FUERA_IZQUIERDA,
            FUERA_DERECHA,
            FUERA_SUPERIOR,
            FUERA_INFERIOR
        }

		#region Variables y propiedades

        private int idTienda;
        private string nombreTienda;
        private string rutaImagen;
        private int decimalesPrecio;
        private string moneda;
        /// <summary>
        /// Holds the raw integer that ValorLayoutImagen casts to ImageLayout.
        /// </summary>
        private int valorLayoutImagen;

        /// <summary>
        /// When true, Paint draws the gradient border.
        /// </summary>
        private bool seleccionado;
        /// <summary>
        /// Read by MoverDemasControlesSeleccionados as the dragged button's starting location, and
        /// reset there to Point.Empty once the other buttons have been shifted.
        /// </summary>
        public Point puntoOrigen;
        /// <summary>
        /// Cursor offset inside the grabbed button. DragOver subtracts it from the screen position
        /// so the button keeps the spot where it was grabbed under the cursor.
        /// </summary>
        public Point posicionDentroBoton;

        public delegate void MyFormShopClickEventHandler(Object sender, EventArgs e);
        /// <summary>
        /// Raised on a plain click or mouse-down while no rubber band is active, and also after
        /// checked scales are deleted.
        /// </summary>
        public event MyFormShopClickEventHandler MyFormShopClick;

        public delegate void CheckedChangedEvent(Object sender, EventArgs e);
        /// <summary>
        /// Relays user changes of the store checkbox, with this control as the sender.
        /// </summary>
        public event CheckedChangedEvent CheckedChanged;

        /// <summary>
        /// Not null only while a rubber-band drag is in progress. The click handlers also use it as
        /// a flag to stay quiet during that drag.
        /// </summary>
        private Panel pnlRecuadroSeleccion;
        /// <summary>
        /// Fixed corner of the rubber band, set at the point where the drag started.
        /// </summary>
        private Point puntoInicioPnlAyuda;

        /// <summary>
        /// Snapshot of the whole control taken when the band starts. MouseMove copies pieces of it
        /// into the band so the band shows the buttons beneath it.
        /// </summary>
        private Bitmap pantalla;

        public frmMenuDesign MenuDesign;

        private IContainer components = null;
        protected Button btnCancelar;
        private CheckBox chkChequeado;

        private ImgLayout imgLayout = new ImgLayout();

        public int IdTienda
        {
            get { return idTienda;}
            set { idTienda = value; }
        }

        /// <summary>
        /// Also copies the name into the direct parent's Text when a parent exists, so the parent's
        /// caption follows the store name.
        /// </summary>
        public string NombreTienda
        {
            get { return nombreTienda;}
            set
            {
                nombreTienda = value;
                if (this.Parent != null)
                {
                    this.Parent.Text = nombreTienda;
                }
            }
        }

        /// <summary>
        /// Empty input or a path that does not exist clears both the stored path and the
        /// background. rutaImagen therefore only ever holds a path that existed when it was set,
        /// and that is what the snapshot and the PathImagen save use.
        /// </summary>
        public string RutaImagen
        {
            get { return rutaImagen;}
            set
            {
                string rutaImg = value;
                if (string.IsNullOrEmpty(rutaImg))
                {
                    this.rutaImagen = string.Empty;
                    this.BackgroundImage = null;
                    return;
                }

                if (File.Exists(rutaImg))
                {
                    this.rutaImagen = rutaImg;
                    Image imagenAnterior = this.BackgroundImage;
                    this.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(rutaImg)));
                    if (imagenAnterior != null)
                    {
                        imagenAnterior.Dispose();
                    }
                }
                else
                {
                    this.rutaImagen = string.Empty;
                    this.BackgroundImage = null;
                }
            }
        }

        public int DecimalesPrecio
        {
            get { return decimalesPrecio;}
            set { decimalesPrecio = value; }
        }

        /// <summary>
        /// Turns null into an empty string, so a null from a caller and an empty value from the
        /// database give the same snapshot.
        /// </summary>
        public string Moneda
        {
            get { return moneda; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.moneda = "";
                }
                else
                {
                    this.moneda = value;
                }
            }
        }

        /// <summary>
        /// Casts the number straight to ImageLayout. For example, 2 gives Center and 3 gives
        /// Stretch.
        /// </summary>
        public int ValorLayoutImagen
        {
            get { return valorLayoutImagen; }
            set {
                valorLayoutImagen = value;
                this.BackgroundImageLayout = (ImageLayout)valorLayoutImagen;
            }
        }

        /// <summary>
        /// Invalidate makes Paint redraw the border so it matches the new value.
        /// </summary>
        public bool Seleccionado
        {
            get { return seleccionado; }
            set
            {
                this.seleccionado = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The setter detaches the handler while it assigns the value. A programmatic change
        /// therefore never raises CheckedChanged, and only user clicks do.
        /// </summary>
        public bool Chequeado
        {
            get { return chkChequeado.Checked; }
            set
            {
                this.chkChequeado.CheckedChanged -= new EventHandler(this.chkChequeado_CheckedChanged);
                this.chkChequeado.Checked = value;
                this.chkChequeado.CheckedChanged += new EventHandler(this.chkChequeado_CheckedChanged);
            }
        }

		#endregion

        /// <summary>
        /// Snapshot from GetValoresTienda taken at load, creation or reload time, compared by
        /// ValoresModificados.
        /// </summary>
        private string valoresOriginales = string.Empty;

        #region constructores

        /// <summary>
        /// Creating a control with no arguments inserts a new dat_tienda row straight away. The
        /// snapshot is taken after the insert, so a fresh store reports no changes.
        /// </summary>
        public MyFormShop()
        {
            this.DoubleBuffered = true;
            InitializeComponent();
            this.AllowDrop = true;
            CrearNuevaTienda();
            valoresOriginales = GetValoresTienda();
        }

        /// <summary>
        /// The row must contain the IdTienda, Nombre, PathImagen, DecimalesPrecio, Moneda and
        /// DisenoImagen columns. Setting them through the properties applies their side effects
        /// (background image, layout, parent caption) before the snapshot is taken.
        /// </summary>
        public MyFormShop(DataRow drTienda)
        {
            this.DoubleBuffered = true;
            InitializeComponent();
            this.AllowDrop = true;
            this.IdTienda = Convert.ToInt32(drTienda["IdTienda"]);
            this.NombreTienda = Convert.ToString(drTienda["Nombre"]);
            this.RutaImagen = Convert.ToString(drTienda["PathImagen"]);
            this.DecimalesPrecio = Convert.ToInt32(drTienda["DecimalesPrecio"]);
            this.Moneda = Convert.ToString(drTienda["Moneda"]);
            this.ValorLayoutImagen = Convert.ToInt32(drTienda["DisenoImagen"]);
            valoresOriginales = GetValoresTienda();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Chooses the smallest positive IdTienda not yet used by the current company, fills in
        /// default fields, and inserts the row. For example, if ids 1, 2 and 4 exist, the new store
        /// gets 3 and the name "Shop 3".
        /// </summary>
        private void CrearNuevaTienda()
        {
            int idNueva = 0;
            // The query has no Operacion filter, so an id that appears on any row for the company
            // counts as taken.
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, 
                "SELECT DISTINCT(IdTienda) FROM dat_tienda WHERE IdEmpresa=" + Globales.IdEmpresa).Tables[0];

            // Stops at the first gap. With n ids on record, a free id turns up within n+1 tries.
            for (int i = 1; i <= Int32.MaxValue; i++)
            {
                DataRow[] drSel = dt.Select("IdTienda=" + i);
                if (drSel.Length == 0)
                {
                    idNueva = i;
                    break;
                }
            }

            this.idTienda = idNueva;
            this.NombreTienda = "Shop " + idNueva;
            this.RutaImagen = string.Empty;
            // 2 casts to ImageLayout.Center.
            this.ValorLayoutImagen = 2;

            // Only the id, name and user come from parameters. Price decimals are stored as 0 and
            // currency as empty text, while the in-memory decimalesPrecio stays 0 and moneda stays
            // unset.
            string qry = "INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio, Moneda, Operacion, Usuario, Modificado) VALUES ("
                + "?IdEmpresa, ?IdTienda, ?Nombre, 0, '', 'A', ?Usuario, 1)";
            qry = AccesoDatosGenerico.AdaptarSentenciaProveedor(qry);
            IDbCommand command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, qry);
            AccesoDatosGenerico.LimpiarParametros(command);
            AccesoDatosGenerico.AddParametro(command, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(command, "IdTienda", this.idTienda);
            AccesoDatosGenerico.AddParametro(command, "Nombre", this.nombreTienda);
            AccesoDatosGenerico.AddParametro(command, "Usuario", Globales.UsuarioActual.NombreUsuario);

            // Runs inside the constructor, so a database failure here stops the control from being
            // created.
            command.ExecuteNonQuery();
        }

        #endregion

        /// <summary>
        /// Returns an empty string when nothing changed since the last snapshot, otherwise the full
        /// current snapshot. For example, a renamed store 3 returns "3;Bakery;;2;0;".
        /// </summary>
        public string ValoresModificados()
        {
            string strValoresModificados = string.Empty;
            string strValoresActuales = GetValoresTienda();
            if (valoresOriginales != strValoresActuales)
            {
                strValoresModificados = strValoresActuales;
            }
            return strValoresModificados;
        }

        /// <summary>
        /// Joins id, name, image path, layout, decimals and currency with semicolons, reading the
        /// fields directly. A semicolon inside the name is not escaped, so the string serves for
        /// comparison rather than for splitting back into fields.
        /// </summary>
        private string GetValoresTienda()
        {
            string strRetorno = ";";
            return Convert.ToString(this.idTienda)
                + strRetorno + this.nombreTienda
                + strRetorno + this.rutaImagen
                + strRetorno + Convert.ToString(this.valorLayoutImagen)
                + strRetorno + this.decimalesPrecio.ToString()
                + strRetorno + this.moneda;
        }

        /// <summary>
        /// Has two modes. With the store checkbox ticked, it either deletes the whole store and its
        /// scales or, when this is the only store, offers to delete just the checked scales.
        /// Without the tick, it deletes the checked scales after one confirmation. Afterwards it
        /// either hands the store to EliminarTienda or raises MyFormShopClick.
        /// </summary>
        public void EliminarElementosSeleccionados(bool preguntar)
        {
            bool preguntarEliminarMultiples = true;
            bool seHanEliminado = false;
            bool tiendaBorrada = false;

            #region Escalas chequeadas
            if (this.chkChequeado.Checked)
            {
                // The whole store can be deleted only when FrmMultitienda holds more than one.
                // When preguntar is false, no confirmation is asked.
                if (((FrmMultitienda)this.Parent.Parent.Parent).Tiendas.Count > 1)
                {
                    if (!preguntar
                        || (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("borrarTiendaYBalanzas"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                            && CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("estaSeguro"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        tiendaBorrada = true;
                    }
                }
                else
                {
                    // With a single store, the two confirmations here are always shown, whatever
                    // preguntar says.
                    tiendaBorrada = false;

                    if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("borrarBalanzasChequeadas"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                        && CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("estaSeguro"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Walks backwards because removing an item from Controls shifts the
                        // indexes of the later ones.
                        for (int i = this.Controls.Count - 1; i >= 0; i--)
                        {
                            Control c = this.Controls[i];
                            if (c is MyButtonScale && ((MyButtonScale)c).Chequeado)
                            {
                                // Each scale is removed in order: first through its own
                                // EliminarBalanza, then from FrmMultitienda's records, then from
                                // this panel's Controls.
                                seHanEliminado = true;
                                ((MyButtonScale)c).EliminarBalanza();
                                ((FrmMultitienda)this.Parent.Parent.Parent).EliminarBalanza((MyButtonScale)c);
                                this.Controls.Remove(c);
                            }
                        }
                    }
                }
            }
            #endregion

            // The condition amounts to "store not ticked, or store being deleted". It runs after
            // the single-store branch, which has already removed its scales, so nothing is deleted
            // twice.
            if (!this.chkChequeado.Checked || (this.chkChequeado.Checked && tiendaBorrada))
            {
                for (int i = this.Controls.Count - 1; i >= 0; i--)
                {
                    Control c = this.Controls[i];
                    if (c is MyButtonScale && ((MyButtonScale)c).Chequeado)
                    {
                        // The confirmation is asked once, at the first checked scale, and only
                        // when the store is not ticked. When the store is being deleted, its
                        // scales go without a further prompt.
                        if (preguntarEliminarMultiples && !this.chkChequeado.Checked)
                        {
                            // If the user declines either prompt, the method returns before any
                            // scale is removed, because this happens at the first match. When
                            // preguntar is false, it moves straight to the else branch.
                            if (preguntar
                                && (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("borrarBalanzasChequeadas"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes
                                    || CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("estaSeguro"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
                            {
                                return;
                            }
                            else
                            {
                                preguntarEliminarMultiples = false;
                            }
                        }
                        seHanEliminado = true;
                        ((MyButtonScale)c).EliminarBalanza();
                        ((FrmMultitienda)this.Parent.Parent.Parent).EliminarBalanza((MyButtonScale)c);
                        this.Controls.Remove(c);
                    }
                }
            }

            // Store deletion is left to FrmMultitienda.EliminarTienda. The click event is raised
            // only when the store stays and something was removed.
            if (tiendaBorrada)
            {
                ((FrmMultitienda)this.Parent.Parent.Parent).EliminarTienda(this);
            }
            else if (seHanEliminado && MyFormShopClick != null)
            {
                MyFormShopClick.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Turns the named column's current field value into a string and saves it. A name outside
        /// the five cases reaches GuardarValorCampoTienda with an empty string.
        /// </summary>
        internal void GuardarCampoTienda(string nombreCampo)
        {
            string valorCampo = string.Empty;
            switch (nombreCampo)
            {
                case "Nombre":
                    valorCampo = this.nombreTienda;
                    break;

                case "PathImagen":
                    valorCampo = this.rutaImagen;
                    break;

                case "DisenoImagen":
                    valorCampo = Convert.ToString(this.valorLayoutImagen);
                    break;

                case "DecimalesPrecio":
                    valorCampo = this.decimalesPrecio.ToString();
                    break;

                case "Moneda":
                    valorCampo = this.moneda;
                    break;
            }
            GuardarValorCampoTienda(nombreCampo, valorCampo);
        }

        /// <summary>
        /// nombreCampo becomes both the column name and the parameter name, so it must be a real
        /// dat_tienda column. Each save also sets Modificado, Operacion, Usuario and TimeStamp, and
        /// leaves alone any row whose Operacion is 'B'.
        /// </summary>
        internal void GuardarValorCampoTienda(string nombreCampo, string valorCampo)
        {
            try
            {
                string qry = "update dat_tienda set "
                    + nombreCampo + " = ?" + nombreCampo + ", Modificado = 1, Operacion = 'M', "
                    + "Usuario = ?Usuario, TimeStamp = ?TimeStamp where IdEmpresa = ?IdEmpresa and IdTienda = ?IdTienda and Operacion <> 'B'";
                qry = AccesoDatosGenerico.AdaptarSentenciaProveedor(qry);
                IDbCommand command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, qry);
                AccesoDatosGenerico.LimpiarParametros(command);
                AccesoDatosGenerico.AddParametro(command, nombreCampo, valorCampo);
                AccesoDatosGenerico.AddParametro(command, "Usuario", Globales.UsuarioActual.NombreUsuario);
                AccesoDatosGenerico.AddParametro(command, "TimeStamp", DateTime.Now);
                AccesoDatosGenerico.AddParametro(command, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(command, "IdTienda", this.idTienda);

                command.ExecuteNonQuery();
            }
            catch (AbrirConexionException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reloads every field from the database and takes a new snapshot, so ValoresModificados
        /// returns empty until the next edit. If the row is not found, nothing changes.
        /// </summary>
        internal void RecargarTienda()
        {
            string qry = "SELECT * FROM dat_tienda WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + this.idTienda;
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, qry).Tables[0];
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                this.NombreTienda = Convert.ToString(dr["Nombre"]);
                this.RutaImagen = Convert.ToString(dr["PathImagen"]);
                this.ValorLayoutImagen = Convert.ToInt32(dr["DisenoImagen"]);
                this.DecimalesPrecio = Convert.ToInt32(dr["DecimalesPrecio"]);
                this.Moneda = Convert.ToString(dr["Moneda"]);
                valoresOriginales = GetValoresTienda();
            }
        }

        private void MyFormShop_Click(object sender, EventArgs e)
        {
            // ModifierKeys is 0 only when no Shift, Ctrl or Alt key is held. A click during a band
            // drag or with a modifier therefore raises nothing.
            if (pnlRecuadroSeleccion == null && Control.ModifierKeys == 0 && MyFormShopClick != null)
            {
                MyFormShopClick.Invoke(this, new EventArgs());
            }
        }

        private void MyFormShop_MouseDown(object sender, MouseEventArgs e)
        {
            if (pnlRecuadroSeleccion == null && Control.ModifierKeys == 0 && MyFormShopClick != null)
            {
                MyFormShopClick.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// The pen is transparent unless the store is selected. In that case the 4-pixel pen, drawn
        /// at an inset of 2, paints a gradient frame along the panel edges.
        /// </summary>
        private void MyFormShop_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Transparent, 4);
            LinearGradientBrush br = null;
            if (seleccionado)
            {
                br = new LinearGradientBrush(((MyFormShop)sender).ClientRectangle, Color.DodgerBlue, Color.SpringGreen, LinearGradientMode.ForwardDiagonal);
                pen.Brush = br;
            }
            e.Graphics.DrawRectangle(pen, 2, 2, this.Width - 4, this.Height - 4);
            pen.Dispose();
            if (br != null)
            {
                br.Dispose();
            }
        }

        /// <summary>
        /// Only a selected MyButtonScale is moved. The dragged control is read using the first
        /// format offered by the drag data, and bounds are checked against the button's own parent.
        /// </summary>
        private void MyFormShop_DragOver(object sender, DragEventArgs e)
        {
            Control controlMovido = e.Data.GetData(e.Data.GetFormats()[0]) as Control;
            if (controlMovido is MyButtonScale && ((MyButtonScale)controlMovido).Seleccionado)
            {
                // e.X and e.Y are screen coordinates. The grab offset is subtracted before
                // converting to client coordinates, so Location gets the button's new top-left
                // corner.
                Point pointClick = this.PointToClient(new Point(e.X - posicionDentroBoton.X, e.Y - posicionDentroBoton.Y));
                enuBotonFueraArea fueraLimite = BotonDentroArea(new Rectangle(pointClick, controlMovido.Size), controlMovido.Parent);

                if (fueraLimite == enuBotonFueraArea.DENTRO)
                {
                    e.Effect = DragDropEffects.Move;
                    controlMovido.Location = pointClick;
                }
                else
                {
                    // When outside, only the crossed coordinate snaps to the edge and the other
                    // keeps the button's current value. For example, a button 80 wide dragged past
                    // the right side of a 435-wide panel sits at X=355.
                    Point pLimite = GetPuntoLimiteArea(fueraLimite, controlMovido, controlMovido.Parent);
                    controlMovido.Location = pLimite;
                    e.Effect = DragDropEffects.None;
                }
                this.Invalidate();
                controlMovido.SendToBack();
            }
        }


        /// <summary>
        /// Returns DENTRO when the rectangle fits entirely inside the parent's client size.
        /// Otherwise the last matching check wins: left, then top, then right, then bottom. For
        /// example, (-10, 500) in a 435x413 parent gives FUERA_INFERIOR, so only Y is fixed.
        /// </summary>
        private enuBotonFueraArea BotonDentroArea(Rectangle recControl, Control ctrlParent)
        {
            enuBotonFueraArea fueraLimite = enuBotonFueraArea.DENTRO;
            Rectangle recParent = new Rectangle(0, 0, ctrlParent.Width, ctrlParent.Height);
            if (!recParent.Contains(recControl))
            {
                if (recControl.Left < 0)
                {
                    fueraLimite = enuBotonFueraArea.FUERA_IZQUIERDA;
                }

                if (recControl.Top < 0)
                {
                    fueraLimite = enuBotonFueraArea.FUERA_SUPERIOR;
                }

                if (recControl.Left + recControl.Width > ctrlParent.Width)
                {
                    fueraLimite = enuBotonFueraArea.FUERA_DERECHA;
                }

                if (recControl.Top + recControl.Height > ctrlParent.Height)
                {
                    fueraLimite = enuBotonFueraArea.FUERA_INFERIOR;
                }

            }
            return fueraLimite;
        }

        /// <summary>
        /// Starts from the button's present Location rather than the proposed one. The axis that is
        /// not clamped therefore stays where the button already is.
        /// </summary>
        private Point GetPuntoLimiteArea(enuBotonFueraArea fueraLimite, Control boton, Control ctrlParent)
        {
            Point pRetorno = boton.Location;
            switch (fueraLimite)
            {
                case enuBotonFueraArea.FUERA_IZQUIERDA:
                    pRetorno.X = 0;
                    break;

                case enuBotonFueraArea.FUERA_SUPERIOR:
                    pRetorno.Y = 0;
                    break;

                case enuBotonFueraArea.FUERA_DERECHA:
                    pRetorno.X = ctrlParent.Width - boton.Width;
                    break;

                case enuBotonFueraArea.FUERA_INFERIOR:
                    pRetorno.Y = ctrlParent.Height - boton.Height;
                    break;
            }
            return pRetorno;
        }

        /// <summary>
        /// Starts from the proposed rectangle, so the axis that is not clamped keeps its shifted
        /// value.
        /// </summary>
        private Point GetPuntoLimiteAreaRectangulo(enuBotonFueraArea fueraLimite, Rectangle botonRectangle, Control ctrlParent)
        {
            Point pRetorno = botonRectangle.Location;
            switch (fueraLimite)
            {
                case enuBotonFueraArea.FUERA_IZQUIERDA:
                    pRetorno.X = 0;
                    break;

                case enuBotonFueraArea.FUERA_SUPERIOR:
                    pRetorno.Y = 0;
                    break;

                case enuBotonFueraArea.FUERA_DERECHA:
                    pRetorno.X = ctrlParent.Width - botonRectangle.Width;
                    break;

                case enuBotonFueraArea.FUERA_INFERIOR:
                    pRetorno.Y = ctrlParent.Height - botonRectangle.Height;
                    break;
            }
            return pRetorno;
        }

        /// <summary>
        /// Moves every other selected button by the distance the origin button has moved from
        /// puntoOrigen. For example, an origin at (100,50) now at (130,40) gives a shift of
        /// (30,-10). PuntoAnt is updated on each button moved.
        /// </summary>
        public void MoverDemasControlesSeleccionados(Control botonOrigen)
        {
            int xDif = botonOrigen.Left - puntoOrigen.X;
            int yDif = botonOrigen.Top - puntoOrigen.Y;

            ((MyButtonScale)botonOrigen).PuntoAnt = botonOrigen.Location;
            Control parentBoton = botonOrigen.Parent;

            // After this reset, puntoOrigen must be set again before the next call, or the shift
            // is measured from (0,0).
            puntoOrigen = Point.Empty;
            for (int i = 0; i < parentBoton.Controls.Count; i++)
            {
                Control c = parentBoton.Controls[i];
                if (c is MyButtonScale && ((MyButtonScale)c).Seleccionado && !botonOrigen.Equals(c))
                {
                    enuBotonFueraArea fueraLimite = BotonDentroArea(new Rectangle(c.Left + xDif, c.Top + yDif, c.Width, c.Height), parentBoton);

                    if (fueraLimite == enuBotonFueraArea.DENTRO)
                    {
                        c.Location = new Point(c.Left + xDif, c.Top + yDif);
                        ((MyButtonScale)c).PuntoAnt = c.Location;
                    }
                    else
                    {
                        Rectangle botonRectangle = new Rectangle(c.Left + xDif, c.Top + yDif, c.Width, c.Height);
                        Point pLimite = this.GetPuntoLimiteAreaRectangulo(fueraLimite, botonRectangle, parentBoton);
                        c.Location = new Point(pLimite.X, pLimite.Y);
                        ((MyButtonScale)c).PuntoAnt = c.Location;
                    }
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// Saves positions only for selected buttons, so it must run while the moved buttons are
        /// still selected.
        /// </summary>
        internal void GuardarLocationScales()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                Control c = this.Controls[i];
                if (c is MyButtonScale && ((MyButtonScale)c).Seleccionado)
                {
                    ((MyButtonScale)c).GuardarLocation();
                }
            }
        }

        /// <summary>
        /// The first move with the left button held creates the band. Later moves resize it from
        /// the fixed corner to the cursor and fill it with the matching part of the snapshot.
        /// </summary>
        private void MyFormShop_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (pnlRecuadroSeleccion != null)
                {
                    Size s = new Size();
                    Point p = new Point();
                    #region posiciones y tamaños formulario

                    // Picks the quadrant the cursor is in relative to the fixed corner, so the
                    // band always has a non-negative size. For example, with the corner at
                    // (100,100) and the cursor at (40,160), the band is at (40,100) with size
                    // 60x60. The last branch also covers the cases where the cursor is level with
                    // the corner on either axis.
                    if (e.X > this.puntoInicioPnlAyuda.X & e.Y > this.puntoInicioPnlAyuda.Y)
                    {
                        p.X = this.puntoInicioPnlAyuda.X;
                        p.Y = this.puntoInicioPnlAyuda.Y;
                        s.Width = e.X - p.X;
                        s.Height = e.Y - p.Y;
                    }
                    else if (e.X < this.puntoInicioPnlAyuda.X & e.Y > this.puntoInicioPnlAyuda.Y)
                    {
                        p.X = e.X;
                        p.Y = this.puntoInicioPnlAyuda.Y;

                        if (p.X < 0)
                        {
                            p.X = 0;
                        }
                        s.Width = this.puntoInicioPnlAyuda.X - p.X;
                        s.Height = e.Y - p.Y;
                    }
                    else if (e.X < this.puntoInicioPnlAyuda.X & e.Y < this.puntoInicioPnlAyuda.Y)
                    {
                        p.X = e.X;
                        p.Y = e.Y;
                        if (p.X < 0)
                        {
                            p.X = 0;
                        }
                        if (p.Y < 0)
                        {
                            p.Y = 0;
                        }
                        s.Width = this.puntoInicioPnlAyuda.X - p.X;
                        s.Height = this.puntoInicioPnlAyuda.Y - p.Y;
                    }
                    else
                    {
                        p.Y = e.Y;
                        p.X = this.puntoInicioPnlAyuda.X;
                        if (p.Y < 0)
                        {
                            p.Y = 0;
                        }
                        s.Width = e.X - p.X;
                        s.Height = this.puntoInicioPnlAyuda.Y - p.Y;
                    }

                    // Keeps the band off the 4-pixel frame. For example, with Height 413, p.Y 300
                    // and a height of 150, 450 >= 409, so the height becomes 108.
                    if (p.Y + s.Height >= this.Height - 4)
                    {
                        s.Height = this.Height - p.Y - 5;
                    }
                    if (p.X + s.Width >= this.Width - 4)
                    {
                        s.Width = this.Width - p.X - 5;
                    }
                    #endregion

                    this.pnlRecuadroSeleccion.Location = p;
                    this.pnlRecuadroSeleccion.Size = s;
                    this.pnlRecuadroSeleccion.Location = p;
                    this.pnlRecuadroSeleccion.Size = s;
                    this.pnlRecuadroSeleccion.Refresh();

                    // Moved one pixel so the crop lines up with the panel's client area inside its
                    // FixedSingle border.
                    Rectangle rectCut = new Rectangle(pnlRecuadroSeleccion.Location, pnlRecuadroSeleccion.Size);
                    rectCut.X = rectCut.X + 1;
                    rectCut.Y = rectCut.Y + 1;
                    // Any exception from cropping or drawing is ignored, so that move simply
                    // leaves the band without its picture.
                    try
                    {
                        Bitmap bmp = pantalla.Clone(rectCut, PixelFormat.Format24bppRgb);
                        Graphics gr = pnlRecuadroSeleccion.CreateGraphics();
                        gr.SmoothingMode = SmoothingMode.HighSpeed;
                        gr.InterpolationMode = InterpolationMode.Low;
                        gr.CompositingQuality = CompositingQuality.HighSpeed;
                        gr.DrawImageUnscaled(bmp, new Point(0, 0));
                        gr.Dispose();
                        bmp.Dispose();
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // Starts the band at the cursor with zero size and remembers that point as the
                    // fixed corner.
                    this.pnlRecuadroSeleccion = new Panel();
                    this.DoubleBuffered = true;

                    this.pnlRecuadroSeleccion.Location = new Point(e.X, e.Y);
                    this.pnlRecuadroSeleccion.Size = new Size(0, 0);

                    this.puntoInicioPnlAyuda = this.pnlRecuadroSeleccion.Location;

                    this.pnlRecuadroSeleccion.BackColor = Color.Transparent;
                    this.pnlRecuadroSeleccion.BorderStyle = BorderStyle.FixedSingle;
                    // The snapshot is taken before the band is added, so the band never appears in
                    // its own picture.
                    if (pantalla != null)
                    {
                        pantalla.Dispose();
                    }
                    pantalla = new Bitmap(this.Width, this.Height);
                    this.DrawToBitmap(pantalla, new Rectangle(new Point(0, 0), this.Size));
                    this.Controls.Add(this.pnlRecuadroSeleccion);
                    this.pnlRecuadroSeleccion.BringToFront();
                }
            }
        }

        private void MyFormShop_MouseUp(object sender, MouseEventArgs e)
        {
            // SeleccionarControles reads the band's Location and Size, so pnlRecuadroSeleccion is
            // set to null only after it has run.
            if (e.Button == MouseButtons.Left && pnlRecuadroSeleccion != null)
            {
                this.Controls.Remove(this.pnlRecuadroSeleccion);
                SeleccionarControles();
                pnlRecuadroSeleccion.Dispose();
                pnlRecuadroSeleccion = null;
            }
        }

        /// <summary>
        /// Any button that overlaps the band counts, even partly. Buttons already selected are left
        /// as they are, and the others are selected through LanzarClick with false. Returns true if
        /// any button overlapped, though MouseUp ignores the result.
        /// </summary>
        private bool SeleccionarControles()
        {
            bool bSeleccionados = false;
            Rectangle rectanguloSeleccion = new Rectangle(this.pnlRecuadroSeleccion.Location, this.pnlRecuadroSeleccion.Size);
            foreach (Control c in this.Controls)
            {
                if (c is MyButtonScale && rectanguloSeleccion.IntersectsWith(new Rectangle(c.Location, c.Size)))
                {
                    bSeleccionados = true;
                    if (!((MyButtonScale)c).Seleccionado)
                    {
                        ((MyButtonScale)c).LanzarClick(new EventArgs(), false);
                    }
                }
            }
            return bSeleccionados;
        }

		private void chkChequeado_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged.Invoke(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The CheckedChanged hookup and the event handlers are wired here, and the constructors
        /// call this before setting any property that relies on them. btnCancelar starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancelar = new Button();
            this.chkChequeado = new CheckBox();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelar.BackgroundImage = Resources.RojoTecla40x40;
            this.btnCancelar.BackgroundImageLayout = ImageLayout.None;
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new Font("Arial", 20.25F, FontStyle.Bold);
            this.btnCancelar.Image = Resources.ACruzBlanca27x27;
            this.btnCancelar.ImeMode = ImeMode.NoControl;
            this.btnCancelar.Location = new Point(392, 375);
            this.btnCancelar.Margin = new Padding(3, 4, 3, 4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(41, 38);
            this.btnCancelar.TabIndex = 56;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Visible = false;
            // 
            // chkChequeado
            // 
            this.chkChequeado.AutoSize = true;
            this.chkChequeado.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkChequeado.Location = new Point(10, 10);
            this.chkChequeado.Name = "chkChequeado";
            this.chkChequeado.Size = new Size(15, 14);
            this.chkChequeado.TabIndex = 57;
            this.chkChequeado.UseVisualStyleBackColor = true;
            this.chkChequeado.CheckedChanged += new EventHandler(this.chkChequeado_CheckedChanged);
            // 
            // MyFormShop
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.DarkGray;
            this.Controls.Add(this.chkChequeado);
            this.Controls.Add(this.btnCancelar);
            this.Name = "MyFormShop";
            this.Size = new Size(435, 413);
            this.Paint += new PaintEventHandler(this.MyFormShop_Paint);
            this.DragOver += new DragEventHandler(this.MyFormShop_DragOver);
            this.Click += new EventHandler(this.MyFormShop_Click);
            this.MouseMove += new MouseEventHandler(this.MyFormShop_MouseMove);
            this.MouseDown += new MouseEventHandler(this.MyFormShop_MouseDown);
            this.MouseUp += new MouseEventHandler(this.MyFormShop_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
