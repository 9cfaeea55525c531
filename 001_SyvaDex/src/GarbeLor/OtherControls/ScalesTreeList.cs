/*
 * Loads scale rows and store rows through BD.AccesoDatosGenerico into a two-level TreeView, with
 * stores at the root and each store's scales beneath them, and keeps the check boxes of the two
 * levels consistent. CargarArbolBalanzas fills dtBalanzas first and then matches its rows to each
 * store, so DtBalanzas holds data only after that call. The AfterCheck handler cascades checks,
 * and every path that sets Checked in code detaches the handler first so that those assignments do
 * not raise it again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GarbeLor.OtherControls
{
    public class ScalesTreeList : TreeView
    {
        /// <summary>
        /// Null until CargarArbolBalanzas runs, and it then holds every loaded scale row, including
        /// rows whose IdTienda matches no loaded store.
        /// </summary>
        public DataTable DtBalanzas
        {
            get { return dtBalanzas; }
        }

        #region custom controls routine

        DataTable dtBalanzas;

        public ScalesTreeList()
            : base()
        {
            this.AfterCheck += new TreeViewEventHandler(ScalesTreeList_AfterCheck);
        }

        /// <summary>
        /// Level 0 is a store and level 1 a scale. Checking a store copies its state to all its
        /// scales. Unchecking a scale unchecks its store. Checking a scale checks the store only
        /// when every sibling is checked, so with three scales the store becomes checked on the
        /// third.
        /// </summary>
        void ScalesTreeList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level == 0) // tienda
            {
                // Detached so that setting each child does not re-enter the scale branch, which
                // would rewrite the store's Checked state partway through the loop.
                AfterCheck -= new TreeViewEventHandler(ScalesTreeList_AfterCheck);
                foreach (TreeNode node in e.Node.Nodes)
                    node.Checked = e.Node.Checked;
                AfterCheck += new TreeViewEventHandler(ScalesTreeList_AfterCheck);
            }
            else if (e.Node.Level == 1) // balanza
            {
                if (!e.Node.Checked)
                {
                    // deschequear la tienda
                    AfterCheck -= new TreeViewEventHandler(ScalesTreeList_AfterCheck);
                    // Detached during this assignment so that unchecking the store does not
                    // cascade and uncheck the sibling scales.
                    e.Node.Parent.Checked = false;
                    AfterCheck += new TreeViewEventHandler(ScalesTreeList_AfterCheck);
                }
                else
                {
                    // si todas las balanzas estan chequeadas, chequear la tienda
                    AfterCheck -= new TreeViewEventHandler(ScalesTreeList_AfterCheck);
                    // Stops at the first unchecked sibling; the node just checked is among the
                    // siblings and already counts as checked.
                    bool allcheck = true;
                    foreach (TreeNode node in e.Node.Parent.Nodes)
                    {
                        if (!node.Checked)
                        {
                            allcheck = false;
                            break;
                        }
                    }
                    e.Node.Parent.Checked = allcheck;
                    AfterCheck += new TreeViewEventHandler(ScalesTreeList_AfterCheck);
                }
            }
        }

        /// <summary>
        /// True as soon as any scale node is checked, whatever its store's state; false for an
        /// empty tree or for stores that have no scales.
        /// </summary>
        public bool CheckeadasBalanzas
        {
            get
            {
                bool result = false;
                foreach (TreeNode nodecat in this.Nodes)
                {
                    foreach (TreeNode nodebal in nodecat.Nodes)
                    {
                        if (nodebal.Checked)
                        {
                            result = true;
                            break;
                        }
                    }
                    if (result)
                        break;
                }
                return result;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the tree from scratch on every call, so existing checks and expansion state are
        /// lost.
        /// </summary>
        public void CargarArbolBalanzas(bool cargarBalanzasSerieL)
        {
            // Limpiar el arbol
            this.Nodes.Clear();

            // Cargar las balanzas
            string query = @"select c.Grupo, b.* from dat_balanza b left join dat_configuracion c on c.IdEmpresa = b.IdEmpresa and c.IdConfiguracion = b.IdConfiguracion where b.BalanzaTradicional>1";

            #region //ASIGNACION HARDCODEADA DE IDEMPRESA POR EL MOMENTO
            query += " and b.IdEmpresa = 1";
            #endregion

            // Keeps rows that are unmodified, or modified with an Operacion other than 'B'; the
            // store query below applies the same rule.
            query += " and (b.Modificado = 0 or (b.Modificado = 1 and b.Operacion <> 'B'))";
            query += " order by b.IdBalanza";
            // Only the first table of the result is used; the left join adds the configuration's
            // Grupo column, which is null when no configuration matches.
            this.dtBalanzas = BD.AccesoDatosGenerico.EjecutaQuery(query).Tables[0];

            // Cargar el arbol con la tiendas
            query = "select * from dat_tienda where IdEmpresa = 1";

            query += " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
            query += " order by IdTienda";
            foreach (DataRow rowtienda in BD.AccesoDatosGenerico.EjecutaQuery(query).Tables[0].Rows)
            {
                TreeNode tiendaNode = new TreeNode(Convert.ToString(rowtienda["Nombre"]));
                tiendaNode.ImageIndex = 0;
                tiendaNode.SelectedImageIndex = 0;
                tiendaNode.Tag = rowtienda;
                // DataTable.Select filters the cached scale rows in memory for each store, and a
                // store with no matching scales still gets its node.
                foreach (DataRow rowbalanza in dtBalanzas.Select("IdEmpresa = 1 and IdTienda = " + rowtienda["IdTienda"].ToString()))
                {
                    // The label is DireccionLogica, a dash and Nombre, and the Tag keeps the
                    // DataRow so callers can read the scale's columns from a checked node.
                    TreeNode balanzaNode = new TreeNode(Convert.ToString(rowbalanza["DireccionLogica"]) + " - " + Convert.ToString(rowbalanza["Nombre"]));
                    balanzaNode.ImageIndex = 1;
                    balanzaNode.SelectedImageIndex = 1;
                    balanzaNode.ForeColor = Color.Blue;
                    balanzaNode.Tag = rowbalanza;
                    tiendaNode.Nodes.Add(balanzaNode);
                }
                this.Nodes.Add(tiendaNode);
            }
            this.ExpandAll();
        }

        /// <summary>
        /// Clears every store and scale with the handler detached, so none of the cascade logic
        /// runs during the reset.
        /// </summary>
        public void DeschequearTodas()
        {
            AfterCheck -= new TreeViewEventHandler(ScalesTreeList_AfterCheck);
            foreach (TreeNode node in this.Nodes)
            {
                node.Checked = false;
                foreach (TreeNode subnode in node.Nodes)
                    subnode.Checked = false;
            }
            AfterCheck += new TreeViewEventHandler(ScalesTreeList_AfterCheck);
        }

    }
}
