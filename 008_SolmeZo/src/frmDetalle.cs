/*
 * Loads the rows of one table from a SQL query into a DevExpress grid, and for a fixed list of
 * sendable tables shows a tree of stores and scales beside it so that selected rows can be sent.
 * The constructor stores the query, table name and window name, then resizes and shows controls to
 * suit that table. CargarDatos must run after the constructor. It saves the current grid layout,
 * rebinds the grid, rebuilds the data adapter, and reloads the scale tree while keeping the user's
 * checked scales. The fields sql, tabla, ventana, fileConfigGrid and commandBuilder are shared
 * between these steps.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;


using GarbeLor;
using GarbeLor.OtherControls;

using System.Collections;
using System.Collections.Generic;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;

using DevExpress.XtraPrinting;

using DevExpress.XtraGrid;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;

#endregion

namespace SolmeZo
{
    public partial class frmDetalle : GarbeLor.OtherControls.Form
    {
        #region Variables
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        public int AEnviarCodigosBarras = 1;

        private DataTable dtTipoLogo, dtDivisaActiva;
        protected DataTable dtGrupoVendedores, dtGrupoArticulos, dtSecciones;
        private DataTable dtFormatos, dtTipos, dtBalanzas, dtLogos;
        /// <summary>
        /// Rebuilt on every CargarDatos call from the same sql text, separately from the DataSet
        /// that the grid shows.
        /// </summary>
        protected DbDataAdapter da;
        protected String sql, tabla, ventana, fileConfigGrid;
        private ArrayList arrDatosSeleccionados = new ArrayList();
        private FrmVisor frmVisor = null;
        /// <summary>
        /// Passed to CreateDataAdapter, so it must be set through CommandBuilder before CargarDatos
        /// runs to affect the adapter.
        /// </summary>
        protected bool commandBuilder = false;
        #endregion

        #region Controles
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.FlowLayoutPanel fLPBotoneraPrincipal;
        protected System.Windows.Forms.Button bCancelar;
        protected System.Windows.Forms.Button btnNuevo;
        protected System.Windows.Forms.Button btnModificar;
        protected System.Windows.Forms.Button btnBorrar;
        protected System.Windows.Forms.Button btnPrevisualizar;
        protected System.Windows.Forms.Button btnRefrescar;
        protected System.Windows.Forms.Button btnExpandir;
        protected System.Windows.Forms.Button btnContraer;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.GroupControl gbxRedBalanza;
        protected GarbeLor.OtherControls.ScalesTreeList scalesTreeList;
        private System.Windows.Forms.ImageList imageList1;
        protected System.Windows.Forms.Button btnCopiar;
        protected System.Windows.Forms.Button btnAltaTrazabilidad;
        protected DevExpress.XtraGrid.Views.Grid.GridView grvDatos;
        protected DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        protected DevExpress.XtraGrid.GridControl grdDatos;
        private GarbeLor.OtherControls.ImageButton btnEnviar;
        private GarbeLor.OtherControls.ImageButton btnFuncionSec;
        protected System.Windows.Forms.Button btnImprimir;
        protected System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnTxt;
        private System.Windows.Forms.Button btnRtf;
        private System.Windows.Forms.Button btnXls;
        private System.Windows.Forms.Button btnPdf;
        protected System.Windows.Forms.Button btnVisualizar;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.Panel pnlMenuExportar;
        #endregion

        #region Properties
        /// <summary>
        /// True only for an exact, case-sensitive match against this list. tabla must already be
        /// set, so reading this after the parameterless constructor alone throws on the null tabla.
        /// Derived forms may override the list.
        /// </summary>
        public virtual bool EnvioSelectivo
        {
            get { 
                    if (tabla.Equals("dat_macro") || tabla.Equals("dat_publicidad_grafica_simple") || tabla.Equals("dat_articulo") ||
                        tabla.Equals("dat_elem_asociado") || tabla.Equals("dat_numero_ticket") || tabla.Equals("dat_pwd_balanza") ||
                        tabla.Equals("dat_cliente") || tabla.Equals("dat_seccion") || tabla.Equals("dat_receta") ||
                        tabla.Equals("dat_nutricionales_preguntas") || tabla.Equals("dat_iva") || tabla.Equals("dat_taras") ||
                        tabla.Equals("dat_divisas") || tabla.Equals("dat_cod_barras") || tabla.Equals("dat_puntos_fidelidad") ||
                        tabla.Equals("dat_ofertas_temporales") || tabla.Equals("dat_vendedor") || tabla.Equals("dat_configuracion") ||
                        tabla.Equals("dat_forma_pago"))
                        return true;
                return false;
            }
        }

        //Esta propiedad la utilizo de referencia para saber si la ventana que se está cargando hereda de ésta o no
        public bool FormularioDetalle
        {
            // Compares the form's Name, so a derived form whose Name differs gets false, and the
            // constructor and CargarDatos then skip the scale tree and multi-select.
            get { if (this.Name.Equals("frmDetalle")) return true; return false; }
        }

        /// <summary>
        /// Write-only; the value is read only when CargarDatos creates the adapter.
        /// </summary>
        public bool CommandBuilder
        {
            set { commandBuilder = value; }
        }
        #endregion
        public frmDetalle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so every control exists before the
        /// table-specific layout below changes it.
        /// </summary>
        public frmDetalle(String sql_, String tabla_, String ventana_)
            : this()
        {
            sql = sql_;
            tabla = tabla_;
            ventana = ventana_;

            // The two excluded windows keep the tree hidden even when their table would otherwise
            // qualify.
            if (EnvioSelectivo && FormularioDetalle
                && !ventana.Equals("FrmGrupoArticulos") && !ventana.Equals("FrmAsocConfiguracionParametros"))
            {
                this.gbxRedBalanza.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("RedDeBalanzas");
                // The grid gives up the tree box's width plus a 15-pixel gap, so the tree fits
                // beside it without overlapping.
                this.grdDatos.Width -= this.gbxRedBalanza.Width + 15;
                this.tableLayoutPanel1.Visible = true;
                this.btnEnviar.Visible = true;
            }

            // Only the associated-elements table shows the traceability button and the secondary
            // function button.
            if (tabla.Equals("dat_elem_asociado"))
            {
                btnAltaTrazabilidad.Visible = true;

                btnFuncionSec.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("recogidaVentas");
                btnFuncionSec.Visible = true;
            }
            else
            {
                // For every other table the network box spans two rows of tableLayoutPanel1.
                tableLayoutPanel1.SetRowSpan(gbxRedBalanza, 2);
            }

            if ("frmPasswordUsuario".Equals(ventana))
            {
                grvDatos.OptionsMenu.EnableColumnMenu = false; //Hay que quitar la opción de ordenar columnas del grid
            }
        }

        #region Métodos
        /// <summary>
        /// Sets the send button caption by table. For ticket numbers it also drops the font to 10
        /// points, keeping its family and style, and left-aligns the text.
        /// </summary>
        private void CargarTextosIdiomas()
        {
            if (tabla.Equals("dat_numero_ticket"))
            {
                btnEnviar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("EnviarNumTicket");
                btnEnviar.Font = new Font(btnEnviar.Font.Name,  10, btnEnviar.Font.Style);
                btnEnviar.TextAlign = ContentAlignment.MiddleLeft;
            }
            else
                btnEnviar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("enviarSeleccion");
        }

        /// <summary>
        /// Guarda la configuración de diseño actual del gridView, carga los datos de la tabla en el grid
        /// y, si la ventana permite el envío selectivo, recarga la red de balanzas conservando la selección.
        /// </summary>
        public virtual void CargarDatos()
        {   
            // A layout is saved only once a data source exists, so the first load writes nothing.
            // Later reloads keep the user's column changes in fileConfigGrid.
            if (grdDatos.DataSource != null)
            {
                this.grvDatos.SaveLayoutToXml(fileConfigGrid);
            }

            // The query is run here to fill the grid. The adapter on the next line is built from
            // the same sql for later writes back.
            DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
            this.da = GarbeLor.AccesoDatosGenerico.CreateDataAdapter(sql, GarbeLor.AccesoDatosGenerico.Connection, commandBuilder);
            // Renaming the first table lets DataMember bind to it by the table's own name.
            ds.Tables[0].TableName = tabla;

            this.grdDatos.DataSource = ds;
            this.grdDatos.DataMember = ds.Tables[0].TableName;

            //Esto es lo básico, actualiza all enviar botones si un registro está seleccionado en el grid
            grvDatos_FocusedRowChanged(grvDatos, new FocusedRowChangedEventArgs(Int32.MinValue,
                this.grvDatos.FocusedRowHandle));
            //Primero ponemos los datos en los grid
            this.CargarTablasSecundarias();
            //Imprescindible para saber cómo hay que pintar el footer del gridView
            this.CargarSumatorio();
            //Activamos el multi-select
            if (EnvioSelectivo && FormularioDetalle)
            {
                this.grvDatos.OptionsSelection.MultiSelect = true;
                // Passed to CargarArbolBalanzas; it is false for the five tables listed below.
                bool conGrupoBalanza = true;
                //Sólo desactivamos para estas tablas
                if (tabla.Equals("dat_ofertas_temporales") || tabla.Equals("dat_pwd_balanza") ||
                    tabla.Equals("dat_mensajes") || tabla.Equals("dat_puntos_fidelidad") ||
                    tabla.Equals("dat_txtextendido"))
                    conGrupoBalanza = false;
                // Left empty unless the table is associated elements or clients, in which case the
                // table name is passed to the tree loader.
                string visionGeneral = "";
                if (tabla.Equals("dat_elem_asociado") || tabla.Equals("dat_cliente"))
                    visionGeneral = tabla;
                // Both macros and simple graphic advertising load the tree with conLocucion false.
                bool conLocucion = true;
                if (tabla.Equals("dat_macro") || tabla.Equals("dat_publicidad_grafica_simple"))
                    conLocucion = false;

                //22-06-10, intento de preservar los nodos seleccionados del la red de balanzas cuando vuelvo a entrar en la pantalla
                List<string> skus = new List<string>();
                // Holds one "IdTienda-IsExpanded" entry per store node, such as "3-True". skus
                // holds "IdTienda-IdBalanza-IsExpanded" for each checked scale, such as
                // "3-12-False". These are read before CargarArbolBalanzas rebuilds the nodes.
                List<string> skusYaExpandidos = new List<string>();
                foreach (TreeNode nodeB in this.scalesTreeList.Nodes)
                {
                    DataRow drB_ = nodeB.Tag as DataRow;
                    skusYaExpandidos.Add(Convert.ToString(drB_["IdTienda"]) + "-" + Convert.ToString(nodeB.IsExpanded));
                    foreach (TreeNode node in nodeB.Nodes)
                    {
                        // Only checked scales are remembered; unchecked ones come back in whatever
                        // state the reload gives them.
                        if (node.Checked)
                        {
                            DataRow dr = node.Tag as DataRow;
                            skus.Add(Convert.ToString(dr["IdTienda"]) + "-" + Convert.ToString(dr["IdBalanza"]) + "-" + Convert.ToString(node.IsExpanded));
                        }
                    }
                }                
                ((ScalesTreeList)this.scalesTreeList).CargarArbolBalanzas(conGrupoBalanza, conLocucion, visionGeneral);
                //Preservamos la expansión del tree porque si no siempre aparece todo sin expandar
                if (skus.Count > 0)
                {
                    // Store expansion is restored only when at least one scale was checked. With
                    // none checked, the rebuilt tree keeps its default expansion.
                    foreach (string expand in skusYaExpandidos)
                    {
                        // Splitting "3-True" gives "3" and "True", which are parsed back to an int
                        // and a bool for the match below.
                        string[] partesN = expand.Split('-');
                        foreach (TreeNode nodeT in this.scalesTreeList.Nodes)
                        {
                            DataRow drT = nodeT.Tag as DataRow;
                            // Both sides are compared as integers, so the stored string and the
                            // new row's value match whatever their text form.
                            if (int.Parse(Convert.ToString(drT["IdTienda"])) == int.Parse(partesN[0]))
                            {
                                if (bool.Parse(partesN[1]))
                                    nodeT.Expand();
                                else
                                    nodeT.Collapse();
                            }
                        }
                    }

                    // Each saved entry scans every scale under every store and matches on both
                    // store and scale id. Saved scales that no longer exist after the reload are
                    // simply not found.
                    foreach (string sku in skus)
                    {
                        string[] partes = sku.Split('-');
                        foreach (TreeNode nodeB in this.scalesTreeList.Nodes)
                        {
                            foreach (TreeNode node in nodeB.Nodes)
                            {
                                DataRow dr = node.Tag as DataRow;
                                if (int.Parse(Convert.ToString(dr["IdTienda"])) == int.Parse(partes[0]) &&
                                        int.Parse(Convert.ToString(dr["IdBalanza"])) == int.Parse(partes[1]))
                                {
                                    // Checking the node here restores the earlier selection after
                                    // the tree was rebuilt with new nodes.
                                    node.Checked = true;
                                    if (bool.Parse(partes[2]))
                                        node.Expand();
                                    else
                                        node.Collapse();
                                }
                            }
                        }
                    }
                }
            }

            // Runs after the multi-select block, so ticket numbers always end up with single
            // selection.
            if (tabla.Equals("dat_numero_ticket"))
                this.grvDatos.OptionsSelection.MultiSelect = false;

            if (tabla.Equals("dat_ofertas_temporales"))//oferta temporal, que por defecto se pueda poner las cantidades sin tener que hacer doble click, aplicado para doble grid de resumen2
            {
                // Set for temporary offers whether or not the tree block above ran, so quantities
                // can be typed straight into cells and several rows selected.
                this.grvDatos.OptionsBehavior.Editable = true;
                this.grvDatos.OptionsSelection.MultiSelect = true;
            }
        }
        #endregion
    }
}
