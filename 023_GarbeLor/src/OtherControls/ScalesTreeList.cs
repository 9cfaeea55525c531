/*
 * Loads stores and their scales from the database into a two-level tree, with stores at level 0
 * and scales at level 1, and can add a third level of linked items or clients under each scale.
 * The AfterCheck handler keeps each store's check box in step with its scales. CargarArbolBalanzas
 * is the entry point: it rebuilds the nodes, keeps the scale table in dtBalanzas, and switches to
 * owner drawing when a secondary table is requested. When pinging is enabled it also starts a
 * thread that reads Globales.EstadosPing every second and passes each scale's status to
 * SetResultPing, which swaps the node image on the UI thread. Each node's Tag holds the DataRow it
 * was built from, and the drawing and status code read it back.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace GarbeLor.OtherControls
{   
    public class ScalesTreeList : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// Scale rows from the last load; null until CargarArbolBalanzas has run.
        /// </summary>
        private DataTable dtBalanzas;
        /// <summary>
        /// Thread running ComprobarConexiones; that method sets it back to null when its loop ends.
        /// </summary>
        private Thread hiloEstadoConexiones;

        #region Propiedades

        public DataTable DtBalanzas
        {
            get { return dtBalanzas; }
        }

        /// <summary>
        /// Becomes true as soon as any level-1 scale node is checked; the store nodes' own check
        /// state is not looked at, and an empty tree gives false. The inner break only leaves the
        /// scale loop, so the test on result is what ends the store loop.
        /// </summary>
        public bool CheckeadasBalanzas
        {
            get
            {
                bool result = false;

                foreach (TreeNode nodo in Nodes)
                {
                    foreach (TreeNode nodoChildren in nodo.Nodes)
                    {
                        if (nodoChildren.Checked)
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

        #region Delegados

        /// <summary>
        /// Same signature as SetResultPing, so that method can be handed to Invoke.
        /// </summary>
        private delegate void SetResultado(int iResult, TreeNode oNodo);

        #endregion

        #region Constructores

        /// <summary>
        /// Only the check handler is attached here; the drawing and expand handlers are attached by
        /// CargarArbolBalanzas in secondary-table mode.
        /// </summary>
        public ScalesTreeList()
        {
            AfterCheck += ScalesTreeList_AfterCheck;
        }

        #endregion

        #region Eventos de controles

        /// <summary>
        /// Keeps a store checked exactly when all of its scales are checked. Around each change it
        /// makes, the handler detaches itself so that setting Checked in code does not call it
        /// again. Level-2 item or client nodes fall through both branches unchanged.
        /// </summary>
        private void ScalesTreeList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Tienda
            if (e.Node.Level == 0)
            {
                // Without detaching, checking the first scale would run the level-1 branch, find
                // unchecked siblings and uncheck the store, which would then run this branch again
                // and uncheck every scale.
                AfterCheck -= ScalesTreeList_AfterCheck;

                foreach (TreeNode nodo in e.Node.Nodes)
                {
                    nodo.Checked = e.Node.Checked;
                }

                AfterCheck += ScalesTreeList_AfterCheck;
            }
            // Balanza
            else if (e.Node.Level == 1)
            {
                // Actualizamos nodo padre
                if (!e.Node.Checked)
                {
                    // Unchecking any one scale always clears its store; for example, a store with
                    // three checked scales becomes unchecked when one of them is cleared.
                    AfterCheck -= ScalesTreeList_AfterCheck;
                    e.Node.Parent.Checked = false;
                    AfterCheck += ScalesTreeList_AfterCheck;
                }
                else
                {
                    AfterCheck -= ScalesTreeList_AfterCheck;
                    // The store ends up checked only if every scale under it is checked, this one
                    // included; for example, checking the second of two scales while the first is
                    // already checked checks the store.
                    bool checkTodos = true;

                    foreach (TreeNode nodo in e.Node.Parent.Nodes)
                    {
                        if (!nodo.Checked)
                        {
                            checkTodos = false;
                            break;
                        }
                    }

                    e.Node.Parent.Checked = checkTodos;
                    AfterCheck += ScalesTreeList_AfterCheck;
                }
            }
        }

        /// <summary>
        /// Repaints the whole control so the owner-drawn rows that have just become visible get
        /// their white background and icons.
        /// </summary>
        private void ScalesTreeList_AfterExpand(object sender, TreeViewEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Owner-draw handler, attached only in secondary-table mode. It paints a white background
        /// over the measured bounds, draws the item or client icon for level-2 rows, and then draws
        /// the text, adding a highlight and a dotted outline when the node has focus. The Tag row's
        /// columns decide the style: a NombreElemAsociado column selects image 4, and otherwise
        /// image 5 is used.
        /// </summary>
        private void ScalesTreeList_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            TreeNode oNodo = e.Node;
            DataRow row = oNodo.Tag as DataRow;
            Rectangle bounds = NodeBounds(e.Node);

            // Dibujamos el fondo blanco del nodo
            if (oNodo.Level == 2 && ImageList != null)
            {
                Image img = null;

                // Elemento asociado
                if (row.Table.Columns.Contains("NombreElemAsociado"))
                    img = ImageList.Images[4];
                // Cliente
                else
                    img = ImageList.Images[5];

                // Widens the rectangle 35 pixels to the left to cover the icon area, then reuses
                // it as a 16 by 16 square centred vertically; a row 20 pixels high moves down by
                // (20 - 16) / 2 = 2.
                bounds.X -= 35;
                bounds.Width += 35;
                e.Graphics.FillRectangle(Brushes.White, bounds);

                bounds.Y += (bounds.Height - 16) / 2;
                bounds.Width = 16;
                bounds.Height = 16;
                e.Graphics.DrawImage(img, bounds);
            }
            else
                e.Graphics.FillRectangle(Brushes.White, bounds);

            // Restored because the icon step above changed the rectangle.
            bounds = NodeBounds(e.Node);

            // Dibujamos el texto del nodo
            Font fuenteDibujo = Font;
            System.Drawing.Brush brushDibujo = Brushes.Black;

            // Izquierda en nodos hijos
            if (oNodo.Level == 2)
            {
                // Child text starts 15 pixels left of its measured bounds and uses a
                // regular-weight font; at other levels, rows whose table has an IdBalanza column
                // are drawn blue.
                bounds.X -= 15;
                fuenteDibujo = new Font(Font.Name, Font.Size, FontStyle.Regular);
            }
            else if (row.Table.Columns.Contains("IdBalanza"))
                brushDibujo = Brushes.Blue;

            // Dibujamos la seleccion
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                // Focused text is drawn white on the system highlight colour, and a 15-pixel white
                // strip is painted just to the right of the highlight.
                brushDibujo = Brushes.White;
                Rectangle rcolorFont = bounds;

                e.Graphics.FillRectangle(SystemBrushes.Highlight, rcolorFont);
                Rectangle rcolorBack = new Rectangle(rcolorFont.Right, rcolorFont.Y, 15, rcolorFont.Height);
                e.Graphics.FillRectangle(Brushes.White, rcolorBack);

                // Dibujamos el rectángulo punteado del foco
                using (Pen p = new Pen(Color.Black))
                {
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    // DrawRectangle draws one pixel beyond the width and height, so shrinking by
                    // one keeps the dotted outline inside the highlighted area.
                    rcolorFont.Size = new System.Drawing.Size(rcolorFont.Width - 1, rcolorFont.Height - 1);
                    e.Graphics.DrawRectangle(p, rcolorFont);
                }
            }

            using (StringFormat format = new StringFormat())
            {
                format.LineAlignment = StringAlignment.Center;
                // Text is centred vertically, and text that overflows the bounds is cut at a
                // character.
                format.Trimming = StringTrimming.Character;

                e.Graphics.DrawString(e.Node.Text, fuenteDibujo, brushDibujo, bounds, format);
            }

            if (oNodo.Level == 2)
                fuenteDibujo.Dispose();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Rebuilds the tree from scratch. When cargarBalanzasSerieL is true, every scale of
        /// company 1 that passes the Modificado/Operacion filter is loaded. Otherwise only scales
        /// with BalanzaTradicional above 1 are loaded, and also below 40 when cargarBalanzasD900 is
        /// false. cargarTablaSec set to "dat_elem_asociado" or "dat_cliente" adds a third level;
        /// any other value leaves the scales as leaves.
        /// </summary>
        public void CargarArbolBalanzas(bool cargarBalanzasSerieL, bool cargarBalanzasD900, string cargarTablaSec)
        {
            this.Nodes.Clear();

            // Cogemos las balanzas y las tiendas
            string sConsulta;
            if (cargarBalanzasSerieL)
                sConsulta = "select * from dat_balanza where IdEmpresa = 1 and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by IdBalanza";
            else
            {
                sConsulta = "select * from dat_balanza where BalanzaTradicional>1 ";
                if (!cargarBalanzasD900)
                    sConsulta += " AND BalanzaTradicional<40 ";

                sConsulta += " AND IdEmpresa = 1 and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by IdBalanza";
            }

            // Kept in the field for DtBalanzas; the grouping by store below filters this table in
            // memory.
            dtBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sConsulta).Tables[0];

            sConsulta = "select * from dat_tienda where IdEmpresa = 1 and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by IdTienda";

            // Si la licencia comercialización no está activada, solo cargamos la tienda 1
            if (!FuncionesGenerales.EstadoLicencia("DFS_MTT", false))
                sConsulta += " Limit 1";

            DataTable dtTiendas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sConsulta).Tables[0];

            DataTable dtElemAd = null;
            DataTable dtCli= null;

            // En caso de cargar balanzas de elem. asociado o cliente
            if ("dat_elem_asociado".Equals(cargarTablaSec))
            {
                // Secondary mode uses a 9-point font and owner-drawn text, so that
                // ScalesTreeList_DrawNode can place icons and colours.
                this.Font = new Font(Font.Name, 9, Font.Style);

                // Each scale-lot row gets the linked item's name, and the filter applies to the
                // item's Modificado and Operacion columns.
                sConsulta = "Select A.*, B.NombreElemAsociado from dat_balanzas_lotes A left join dat_elem_asociado B ON A.IdLote = B.IdElemAsociado WHERE B.Modificado = 0 OR (B.Modificado = 1 AND B.Operacion <> 'B')";
                dtElemAd = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sConsulta).Tables[0];
                DrawMode = TreeViewDrawMode.OwnerDrawText;
                DrawNode += new DrawTreeNodeEventHandler(ScalesTreeList_DrawNode);
                this.AfterExpand += ScalesTreeList_AfterExpand;
            }

            else if ("dat_cliente".Equals(cargarTablaSec))
            {
                this.Font = new Font(Font.Name, 9, Font.Style);

                sConsulta = "Select * from dat_balanzas_clientes";
                dtCli = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sConsulta).Tables[0];
                DrawMode = TreeViewDrawMode.OwnerDrawText;
                DrawNode += new DrawTreeNodeEventHandler(ScalesTreeList_DrawNode);
                this.AfterExpand += ScalesTreeList_AfterExpand;
            }

            // Each store becomes a level-0 node with image 0. Its scales are taken from dtBalanzas
            // using Globales.IdEmpresa and the store's IdTienda, while the queries themselves use
            // company 1.
            foreach (DataRow dRowTienda in dtTiendas.Rows)
            {
                TreeNode nodoPadre = new TreeNode(Convert.ToString(dRowTienda["Nombre"]));
                nodoPadre.ImageIndex = 0;
                nodoPadre.SelectedImageIndex = 0;
                nodoPadre.Tag = dRowTienda;

                foreach (DataRow drow in dtBalanzas.Select("IdEmpresa = " + Globales.IdEmpresa + " and IdTienda = " + dRowTienda["IdTienda"]))
                {
                    // The label is "DireccionLogica - Nombre". Image 1 is also the image
                    // SetResultPing uses for status -1.
                    TreeNode nodo = new TreeNode(Convert.ToString(drow["DireccionLogica"]) + " - " + Convert.ToString(drow["Nombre"]));
                    nodo.ImageIndex = 1;
                    nodo.SelectedImageIndex = 1;
                    nodo.ForeColor = Color.Blue;
                    nodo.Tag = drow;                    
                    nodoPadre.Nodes.Add(nodo);

                    if ("dat_elem_asociado".Equals(cargarTablaSec) && dtElemAd != null && dtElemAd.Rows.Count > 0)
                    {
                        // Matches on the scale's full key of company, store and scale.
                        DataRow[] matches = dtElemAd.Select("IdEmpresa = " + drow["IdEmpresa"] + " and IdTienda = " + drow["IdTienda"]
                            + " and IdBalanza = " + drow["IdBalanza"]);
                        // The count is appended even when it is zero, giving for example "3 -
                        // Counter (0)"; the client branch below adds no space before the bracket.
                        nodo.Text += " (" + matches.Length + ")";

                        if (matches.Length != 0)
                        {
                            foreach (DataRow row in matches)
                            {
                                TreeNode nodoElemAd = new TreeNode(Convert.ToString(row["NombreElemAsociado"]));
                                nodoElemAd.ImageIndex = 4;
                                nodoElemAd.SelectedImageIndex = 4;
                                nodoElemAd.Tag = row;
                                nodo.Nodes.Add(nodoElemAd);
                            }
                        }
                    }

                    else if ("dat_cliente".Equals(cargarTablaSec) && dtCli != null && dtCli.Rows.Count > 0)
                    {
                        DataRow[] matches = dtCli.Select("IdEmpresa = " + drow["IdEmpresa"] + " and IdTienda = " + drow["IdTienda"]
                            + " and IdBalanza = " + drow["IdBalanza"]);
                        nodo.Text += "(" + matches.Length + ")";

                        if (matches.Length != 0)
                        {
                            foreach (DataRow row in matches)
                            {
                                // Client labels read "IdCliente-Nombre".
                                TreeNode nodoCli = new TreeNode(Convert.ToString(row["IdCliente"]) + "-" + Convert.ToString(row["Nombre"]));
                                nodoCli.ImageIndex = 5;
                                nodoCli.SelectedImageIndex = 5;
                                nodoCli.Tag = row;
                                nodo.Nodes.Add(nodoCli);
                            }
                        }
                    }

                }

                this.Nodes.Add(nodoPadre);
            }

            // Si la tabla son las tablas secundarias, mostramos los nodos colapsados por defecto
            if (String.IsNullOrEmpty(cargarTablaSec))
            {
                this.ExpandAll();
            }
            else
            {
                foreach (TreeNode node in Nodes)
                    node.Expand();
            }

            // Cargamos el hilo que comprueba las conexiones
            if (Globales.PingActivado && (hiloEstadoConexiones == null || !hiloEstadoConexiones.IsAlive))
            {
                // Started only when pinging is on and no check thread is already running; its
                // loop ends once Globales.PingActivado becomes false.
                hiloEstadoConexiones = new Thread(ComprobarConexiones);
                hiloEstadoConexiones.IsBackground = true;
                hiloEstadoConexiones.Start();
            }
        } // CargarArbolBalanzas

        /// <summary>
        /// Returns the node's bounds with the width set to the measured text width plus 6. The
        /// offset and the inflate cancel out on X: with a width of 87, the rectangle moves right by
        /// 43 and then back left by 43, so only the width changes. Nodes without a Tag keep their
        /// default bounds.
        /// </summary>
        private System.Drawing.Rectangle NodeBounds(TreeNode node)
        {
            System.Drawing.Rectangle bounds = node.Bounds;

            if (node.Tag != null)
            {
                Graphics g = CreateGraphics();
                // Obtenemos el ancho de la cadena
                int intWidth = (int)g.MeasureString(node.Text.ToString(), Font).Width + 6;
                System.Drawing.Size size = new System.Drawing.Size(intWidth, 0);

                // Redondeamos el rectangulo para ajustarnos a la ubicacion del texto
                bounds.Offset(size.Width / 2, 0);
                bounds = System.Drawing.Rectangle.Inflate(bounds, size.Width / 2, 0);
                bounds.Width = intWidth;
                g.Dispose();
            }
            return bounds;
        }

        /// <summary>
        /// Clears every store and scale with the handler detached, so nothing cascades; level-2
        /// nodes keep their state.
        /// </summary>
        public void DeschequearTodas()
        {
            AfterCheck -= ScalesTreeList_AfterCheck;
            foreach (TreeNode nodoPadre in Nodes)
            {
                nodoPadre.Checked = false;
                foreach (TreeNode nodoHijo in nodoPadre.Nodes)
                {
                    nodoHijo.Checked = false;
                }
            }
            AfterCheck += ScalesTreeList_AfterCheck;
        }

        /// <summary>
        /// Once a second, reads each scale's entry in Globales.EstadosPing, keyed
        /// "IdEmpresa-IdTienda-IdBalanza" (for example "1-2-5"). The text "1" gives status 1 and
        /// "0" gives 0; a null entry or any other text gives -1.
        /// </summary>
        private void ComprobarConexiones()
        {
            while (Globales.PingActivado && !IsDisposed)
            {
                try
                {
                    Invoke((MethodInvoker)delegate
                    {
                        foreach (TreeNode nodoPadre in Nodes)
                        {
                            foreach (TreeNode nodo in nodoPadre.Nodes)
                            {
                                String sKey = ((DataRow)nodo.Tag)["IdEmpresa"] + "-" + ((DataRow)nodo.Tag)["IdTienda"] + "-" + ((DataRow)nodo.Tag)["IdBalanza"];
                                if (Globales.EstadosPing[sKey] != null)
                                {
                                    if (Convert.ToString(Globales.EstadosPing[sKey]) == "1")
                                        SetResultPing(1, nodo);
                                    else if (Convert.ToString(Globales.EstadosPing[sKey]) == "0")
                                        SetResultPing(0, nodo);
                                    else
                                        SetResultPing(-1, nodo);
                                }
                                else
                                    SetResultPing(-1, nodo);
                            }
                        }
                    });
                }
                catch (Exception)
                {
                    if (IsDisposed || Disposing)
                        break;
                }

                Application.DoEvents();
                Thread.Sleep(1000);
            }

            // Ponemos todas a desconectadas
            foreach (TreeNode nodoPadre in Nodes)
            {
                foreach (TreeNode nodo in nodoPadre.Nodes)
                {
                    // En cada balanza
                    if (nodo.Level == 1)
                        SetResultPing(-1, nodo);
                }
            }

            hiloEstadoConexiones = null;
        }

        /// <summary>
        /// Sets a scale's image: status 1 gives image 2, status 0 gives image 3, and status -1
        /// gives image 1; any other value changes nothing. When called from the worker thread, the
        /// method calls itself again on the UI thread through Invoke. Exceptions from Invoke or
        /// from the image update are caught and ignored.
        /// </summary>
        private void SetResultPing(int iResult, TreeNode oNodo)
        {
            // Invocación frente a los delegados, ya que son modificar paramentos de la ventana desde OTRO HILO.
            if (this.InvokeRequired)
            {
                SetResultado oResultado = new SetResultado(SetResultPing);
                try
                {
                    base.Invoke(oResultado, new object[] { iResult, oNodo });
                }
                catch (Exception) { }
            }
            else
            {
                try
                {
                    // Cambiamos la imagen del nodo
                    if (iResult == 1)
                    {
                        // The image is set only when it differs, so an unchanged status leaves the
                        // node untouched.
                        if (oNodo.ImageIndex != 2)
                        {
                            oNodo.ImageIndex = 2;
                            oNodo.SelectedImageIndex = 2;
                        }
                    }
                    else if (iResult == 0)
                    {
                        if (oNodo.ImageIndex != 3)
                        {
                            oNodo.ImageIndex = 3;
                            oNodo.SelectedImageIndex = 3;
                        }
                    }
                    else if (iResult == -1)
                    {
                        if (oNodo.ImageIndex != 1)
                        {
                            oNodo.ImageIndex = 1;
                            oNodo.SelectedImageIndex = 1;
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        #endregion
    }
}
