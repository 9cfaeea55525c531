/*
 * Localizes interface text through the MensajesComs resource manager: grid column captions,
 * top-level menu and first-level submenu texts, and single messages by id. Each method builds a
 * key from a fixed prefix plus a control name and either applies the found text or keeps a
 * fallback. The methods share no state.
 */
using System;
using System.Linq;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;


namespace FuncionesCom
{
    public class Traduccion
    {

        public static void TraducirColumnasGrid(DevExpress.XtraGrid.Views.Grid.GridView gridViewListado)
        {
            ResourceManager resourceMan = MensajesComs.ResourceManager;
            foreach (GridColumn gc in gridViewListado.Columns)
            {
                try
                {
                    // Replace drops every "col" in the name, so a column named colPrecio is looked
                    // up as _colum_Precio; a missing or empty resource falls through to the else.
                    if (!String.IsNullOrEmpty(resourceMan.GetString("_colum_" + gc.Name.Replace("col", String.Empty))))
                    {
                        gc.Caption = resourceMan.GetString("_colum_" + gc.Name.Replace("col", String.Empty));
                    }
                    else
                    {
                        gc.Caption = "_colum_" + gc.Name.Replace("col", String.Empty);
                    }
                }
                catch
                {
                    // Both fallback paths set the raw key as caption, so the column never keeps
                    // its designer caption.
                    gc.Caption = "_colum_" + gc.Name.Replace("col", String.Empty);
                }
            }
        }

        /// <summary>
        /// Se le pasa un id con que tiene que llamar al mensaje (el identificador) y me devuelve el texto
        /// </summary>
        /// <param name="idMensaje">Id del mensaje en MensajesCom</param>
        public static string ObtenerTraduccion(string idMensaje)
        {
            ResourceManager resourceMan = MensajesComs.ResourceManager;
            string texto;
            try
            {
                texto = resourceMan.GetString(idMensaje);
            }
            catch
            {
                // The retry repeats the same lookup outside any try, so a second failure
                // propagates to the caller.
                resourceMan = MensajesComs.ResourceManager;
                texto = resourceMan.GetString(idMensaje);
            }
            // GetString returns null for a missing key, and the id itself is then returned
            // instead.
            if (texto == null)
                texto = idMensaje;
            return texto;
        }

        public static void traducirMenu(MenuStrip oMenuStrip)
        {
            ResourceManager resourceMan = MensajesComs.ResourceManager;

            foreach (ToolStripMenuItem elemento in oMenuStrip.Items.OfType<ToolStripMenuItem>())
            {
                try
                {
                    // Unlike the grid, a missing key leaves the current menu text unchanged; the
                    // key is _mnu plus the unmodified item name.
                    if (!String.IsNullOrEmpty(resourceMan.GetString("_mnu" + elemento.Name)))
                    {
                        elemento.Text = resourceMan.GetString("_mnu" + elemento.Name);
                    }

                    for (int i = 0; i < elemento.DropDownItems.Count; i++)
                    {
                        // Only ToolStripMenuItem entries whose name does not contain "separator"
                        // are translated; other drop-down items are skipped.
                        if (elemento.DropDownItems[i] is ToolStripMenuItem && !elemento.DropDownItems[i].Name.ToLower().Contains("separator"))
                        {
                            ToolStripMenuItem silog = ((ToolStripMenuItem)elemento.DropDownItems[i]);
                            if (!String.IsNullOrEmpty(resourceMan.GetString("_mnu" + silog.Name)))
                            {
                                silog.Text = resourceMan.GetString("_mnu" + silog.Name);
                            }
                        }
                    }
                }
                catch
                {
                    // After an exception only the top-level text is retried, so submenu items
                    // after the failing one keep their current text.
                    if (!String.IsNullOrEmpty(MensajesComs.ResourceManager.GetString("_mnu" + elemento.Name)))
                    {
                        elemento.Text = MensajesComs.ResourceManager.GetString("_mnu" + elemento.Name);

                    }
                }

            }
        }
    }
}
