/*
 * Fills the logo maintenance form for the current logo type (tipoLogo) and operation
 * (operacionPantalla). For an existing logo, CargarDatos loads the selected row's bitmaps and
 * order numbers. For a new logo it takes the next id from ObtenerMaxIdLogo and proposes the first
 * free order per device by scanning the logo table's order columns. Those scans read the lists and
 * ranges that CargarCombosOrden sets, so CargarCombosOrden must run before them. CargarLimites
 * sets the size limits and masks per type and presets every size to its maximum with its change
 * handlers detached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GarbeLor;
using System.Data;

namespace Mantenimientos.Logos
{
    public partial class FrmLogo : Form
    {
        #region Eventos
        /// <summary>
        /// Any operacionPantalla other than "Alta" is treated as an existing row at
        /// dtDatos.Rows[filaAct]. The per-type locks and the "Baja" lock run after either branch,
        /// so a deleted logo ends up with both sets of disabled controls.
        /// </summary>
        private void CargarDatos()
        {
            if (operacionPantalla != "Alta")
            {
                // filaAct must be a valid index into dtDatos.Rows, and IdLogo must fit in a 16-bit
                // integer for Convert.ToInt16.
                DataRow drActual = dtDatos.Rows[filaAct];
                idLogo = Convert.ToInt16(drActual["IdLogo"]);
                lblNombre.Text = Convert.ToString(drActual["NombreLogo"]);

                // The generic bitmap is optional; a DBNull column leaves BmpOriginal unchanged.
                if (drActual["Bmp"] != System.DBNull.Value)
                {
                    // The stream is left open, because a Bitmap built from a stream needs that
                    // stream for its whole lifetime.
                    MemoryStream ms = new MemoryStream((Byte[])drActual["Bmp"]);
                    BmpOriginal = new Bitmap(ms);
                }
                // Must run before the scans below, so that the order combos hold their items and
                // nudOrdenStar has its range.
                CargarCombosOrden();
                DataTable dts = null;
                object algunoDisponibleL = System.DBNull.Value;
                object algunoDisponible500 = System.DBNull.Value;

                #region Dispositivo L
                // The table is read when Orden500 or OrdenL is DBNull, which covers every case
                // where a proposal below runs; both proposals read this same dts.
                if (drActual["Orden500"] == System.DBNull.Value || drActual["OrdenL"] == System.DBNull.Value)//Logo antiguo
                {
                    //Obtener todos los OrdenL e Orden500 de la tabla
                    string nombreTabla = this.ObtenerNombreTabla();
                    // The table name comes from ObtenerNombreTabla; the free-order scans need only
                    // the five order columns.
                    string query = "SELECT OrdenL, Orden500, OrdenStar, OrdenD900_12, OrdenD900_15 FROM " + nombreTabla;
                    dts = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];
                }

                if (drActual["OrdenL"] != System.DBNull.Value)//Logo nuevo
                {
                    // Combo items are strings, so the stored order is converted to text before
                    // SelectedItem can match it.
                    cboOrdenSerieL.SelectedItem = Convert.ToString(drActual["OrdenL"]);

                    // A row with OrdenL set must also hold BmpL, since the column is cast straight
                    // to byte[].
                    MemoryStream ms = new MemoryStream((Byte[])drActual["BmpL"]);
                    BmpSerieL = new Bitmap(ms);
                    // The handler is detached while the stored adjustment is written, so loading
                    // the value does not run its change logic.
                    tbcAjusteSerieL.EditValueChanged -= tbcAjusteSerieL_EditValueChanged;
                    tbcAjusteSerieL.Value = Convert.ToInt16(drActual["AjusteBmpL"]);
                    tbcAjusteSerieL.EditValueChanged += tbcAjusteSerieL_EditValueChanged;
                }
                else if(tipoLogo != Saco.TipoLogo.Publicidad)
                {
                    // Takes the first order in the list that no row uses. Example for Seccion
                    // (items "60" to "89"): if rows hold OrdenL 60 and 61, the filter finds rows
                    // for both, then none for 62, so "62" is chosen. If every item is taken, the
                    // loop ends on "89". Publicidad skips this because its L controls are disabled
                    // further down.
                    for (int i = 0; i < cboOrdenSerieL.Properties.Items.Count; i++)
                    {
                        // Builds a DataTable.Select filter such as "OrdenL=62"; an empty result
                        // means no row holds that order. Rows with a null OrdenL never match, so
                        // they block no number.
                        if (dts.Select("OrdenL=" + cboOrdenSerieL.Properties.Items[i]).Length == 0)
                        {
                            algunoDisponibleL = cboOrdenSerieL.Properties.Items[i];
                            break;
                        }
                        else
                        {
                            algunoDisponibleL = cboOrdenSerieL.Properties.Items[i];
                        }
                    }
                    cboOrdenSerieL.SelectedItem = Convert.ToString(algunoDisponibleL);
                }
                #endregion

                #region Dispositivo 500

                // Same pattern as the L device, but here the proposal branch runs for every logo
                // type.
                if (drActual["Orden500"] != System.DBNull.Value)//Logo nuevo
                {
                    cboOrden500.SelectedItem = Convert.ToString(drActual["Orden500"]);
                    MemoryStream ms = new MemoryStream((Byte[])drActual["Bmp500"]);
                    BmpSerie500 = new Bitmap(ms);
                    tbcAjusteSerie500.EditValueChanged -= tbcAjusteSerie500_EditValueChanged;
                    tbcAjusteSerie500.Value = Convert.ToInt16(drActual["AjusteBmp500"]);
                    tbcAjusteSerie500.EditValueChanged += tbcAjusteSerie500_EditValueChanged;
                }
                else
                {
                    // Example: with items "101" to "200" and rows holding Orden500 101, 102 and
                    // 103, the scan stops on "104".
                    for (int i = 0; i < cboOrden500.Properties.Items.Count; i++)
                    {
                        if (dts.Select("Orden500=" + cboOrden500.Properties.Items[i]).Length == 0)
                        {
                            algunoDisponible500 = cboOrden500.Properties.Items[i];
                            break;
                        }
                        else
                        {
                            algunoDisponible500 = cboOrden500.Properties.Items[i];
                        }
                    }
                    cboOrden500.SelectedItem = Convert.ToString(algunoDisponible500);
                }
                #endregion

                #region Dispositivo Star
                // For Star and both D900 sizes, stored values are only loaded when present;
                // nothing is proposed for these devices while editing.
                if (drActual["OrdenStar"] != System.DBNull.Value)//Logo nuevo
                {
                    nudOrdenStar.Text = Convert.ToString(drActual["OrdenStar"]);
                    // As with BmpL, the bitmap column is cast whenever its order is present, so
                    // the two must be stored together.
                    MemoryStream ms = new MemoryStream((Byte[])drActual["BmpStar"]);
                    BmpSerieStar = new Bitmap(ms);
                }
                #endregion

                #region Dispositivo D900 12"
                // For this device, as for Star, only the order and the bitmap are restored; there
                // is no adjustment value to reload here.
                if (drActual["OrdenD900_12"] != System.DBNull.Value)
                {
                    nudOrdenD900_12.Text = Convert.ToString(drActual["OrdenD900_12"]);
                    MemoryStream ms = new MemoryStream((Byte[])drActual["BmpD900_12"]);
                    BmpD900_12 = new Bitmap(ms);
                }
                #endregion

                #region Dispositivo D900 15"
                if (drActual["OrdenD900_15"] != System.DBNull.Value)
                {
                    nudOrdenD900_15.Text = Convert.ToString(drActual["OrdenD900_15"]);
                    MemoryStream ms = new MemoryStream((Byte[])drActual["BmpD900_15"]);
                    BmpD900_15 = new Bitmap(ms);
                }
                #endregion
            }
            else
            {
                //Deshabilito todos los grupos de dispositivos
                pnlSerie500.Enabled = false;
                // In a new logo the device groups start disabled, while their free orders are
                // still proposed below.
                pnlSerieL.Enabled = false;
                pnlStar.Enabled = false;
                pnlD900_12.Enabled = false;
                pnlD900_15.Enabled = false;

                // Fills the order lists and sets the Star and D900 ranges that the proposal loops
                // below read.
                CargarCombosOrden();
                // The new id is one above the highest id across all logo tables, so it cannot
                // collide with any of them.
                idLogo = ObtenerMaxIdLogo();

                //Obtejo los OrdenL para verificar qué número de orden puedo seleccionar como
                //el primer disponible
                string nombreTabla = this.ObtenerNombreTabla();
                // Every logo's orders are read once; all five proposals below scan this one table.
                string query = "SELECT OrdenL, Orden500, OrdenStar, OrdenD900_12, OrdenD900_15 FROM " + nombreTabla;
                DataTable dts = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];
                // DBNull means no candidate has been found for a device; further down, such
                // devices fall back to the first item or the minimum.
                object algunoDisponibleL = System.DBNull.Value;
                object algunoDisponible500 = System.DBNull.Value;
                object algunoDisponibleStar = System.DBNull.Value;
                object algunoDisponibleD900_12 = System.DBNull.Value;
                object algunoDisponibleD900_15 = System.DBNull.Value;
                // Same first-free scan as in edit mode; when the list is full, the last item
                // becomes the candidate.
                for (int i = 0; i < cboOrdenSerieL.Properties.Items.Count; i++)
                {
                    if (dts.Select("OrdenL=" + cboOrdenSerieL.Properties.Items[i]).Length == 0)
                    {
                        algunoDisponibleL = cboOrdenSerieL.Properties.Items[i];
                        break;
                    }
                    else
                    {
                        algunoDisponibleL = cboOrdenSerieL.Properties.Items[i];
                    }
                }
                for (int i = 0; i < cboOrden500.Properties.Items.Count; i++)
                {
                    if (dts.Select("Orden500=" + cboOrden500.Properties.Items[i]).Length == 0)
                    {
                        algunoDisponible500 = cboOrden500.Properties.Items[i];
                        break;
                    }
                    else
                    {
                        algunoDisponible500 = cboOrden500.Properties.Items[i];
                    }
                }

                #region Obtener orden star disponible
                // Printing logos reuse the 500 order for Star and both D900 sizes. All these
                // devices share the range 101 to 200 for this type, so the value always fits.
                if (tipoLogo == Saco.TipoLogo.Impresion)
                {
                    algunoDisponibleStar = algunoDisponible500;
                    algunoDisponibleD900_12 = algunoDisponible500;
                    algunoDisponibleD900_15 = algunoDisponible500;
                }
                else
                {
                    // The bounds come from CargarCombosOrden: 1 to 999999 for Seccion, 1 to 200
                    // for Publicidad, and 0 to 0 for Inicio. For Inicio the loop runs once and
                    // yields 0.
                    int minimo = Convert.ToInt32(nudOrdenStar.Properties.MinValue);
                    int maximo = Convert.ToInt32(nudOrdenStar.Properties.MaxValue);
                    // Example for Publicidad: rows with OrdenStar 1 and 2 match for cont 1 and 2,
                    // cont 3 finds none, so 3 is proposed. Unlike the string items of the combos,
                    // this candidate is an int.
                    for (int cont = minimo; cont <= maximo; cont++)
                    {
                        if (dts.Select("OrdenStar=" + cont).Length == 0)
                        {
                            algunoDisponibleStar = cont;
                            break;
                        }
                        else
                        {
                            algunoDisponibleStar = cont;
                        }
                    }
                    // Section and advertising logos give both D900 sizes the Star order, which
                    // fits because their D900 ranges equal the Star range. For Inicio the D900
                    // candidates stay DBNull and fall back to their minimum, 0.
                    if (tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Publicidad)
                    {
                        algunoDisponibleD900_12 = algunoDisponibleStar;
                        algunoDisponibleD900_15 = algunoDisponibleStar;
                    }
                }
                #endregion

                // A candidate is DBNull only if its scan had no items to visit. CargarCombosOrden
                // always adds at least one item, because its loops are inclusive even when both
                // bounds are 0; Publicidad's L list, for example, is just "0".
                if (algunoDisponibleL != System.DBNull.Value)
                {
                    cboOrdenSerieL.SelectedItem = algunoDisponibleL.ToString();
                }
                else
                {
                    cboOrdenSerieL.SelectedIndex = 0;
                }

                if (algunoDisponible500 != System.DBNull.Value)
                {
                    cboOrden500.SelectedItem = algunoDisponible500.ToString();
                }
                else
                {
                    cboOrden500.SelectedIndex = 0;
                }

                #region Asignar ordenes de cada dispositivo disponible
                // The order editors take their value as text, so the int candidate is converted
                // here.
                if (algunoDisponibleStar != System.DBNull.Value)
                {
                    nudOrdenStar.Text = algunoDisponibleStar.ToString();
                }
                else
                {
                    // Falls back to the editor's lower bound, which is 0 for a type that set no
                    // range.
                    nudOrdenStar.Text = nudOrdenStar.Properties.MinValue.ToString();
                }

                if (algunoDisponibleD900_12 != System.DBNull.Value)
                {
                    nudOrdenD900_12.Text = algunoDisponibleD900_12.ToString();
                }
                else
                {
                    nudOrdenD900_12.Text = nudOrdenD900_12.Properties.MinValue.ToString();
                }

                if (algunoDisponibleD900_15 != System.DBNull.Value)
                {
                    nudOrdenD900_15.Text = algunoDisponibleD900_15.ToString();
                }
                else
                {
                    nudOrdenD900_15.Text = nudOrdenD900_15.Properties.MinValue.ToString();
                }

                #endregion



            }//Fin del else (else del if operacion != Alta

            #region Quitar dispositivos según el tipo de logo
            // These per-type locks apply to both new and existing logos. Seccion keeps L, 500 and
            // Star editable but locks both D900 sizes.
            if (tipoLogo == Saco.TipoLogo.Seccion)
            {
                this.tbcAjusteStar.Visible = false;
                btnCambiarD900_12.Enabled = false;
                nudAnchoD900_12.Enabled = false;
                nudAltoD900_12.Enabled = false;
                nudOrdenD900_12.Enabled = false;
                btnCambiarD900_15.Enabled = false;
                nudAnchoD900_15.Enabled = false;
                nudAltoD900_15.Enabled = false;
                nudOrdenD900_15.Enabled = false;
            }
            else if (tipoLogo == Saco.TipoLogo.Impresion)
            {
                // Impresion is the only type that shows the Star adjustment bar, and it relabels
                // the Star and both D900 panels as three D900 screen sizes.
                this.tbcAjusteStar.Visible = true;
                btnCambiarD900_12.Enabled = false;
                nudAnchoD900_12.Enabled = false;
                nudAltoD900_12.Enabled = false;
                nudOrdenD900_12.Enabled = false;
                btnCambiarD900_15.Enabled = false;
                nudAnchoD900_15.Enabled = false;
                nudAltoD900_15.Enabled = false;
                nudOrdenD900_15.Enabled = false;
                pnlStar.Text = "D900 (TFT 7\")";
                pnlD900_12.Text = "D900 (TFT 12\")";
                pnlD900_15.Text = "D900 (TFT 15\")";
            }
            else if (tipoLogo == Saco.TipoLogo.Inicio)
            {
                // Inicio keeps only L and 500 editable; its Star and D900 ranges were left at 0.
                this.tbcAjusteStar.Visible = false;
                btnCambiarStar.Enabled = false;
                nudAnchoSerieStar.Enabled = false;
                nudAltoSerieStar.Enabled = false;
                nudOrdenStar.Enabled = false;
                btnCambiarD900_12.Enabled = false;
                nudAnchoD900_12.Enabled = false;
                nudAltoD900_12.Enabled = false;
                nudOrdenD900_12.Enabled = false;
                btnCambiarD900_15.Enabled = false;
                nudAnchoD900_15.Enabled = false;
                nudAltoD900_15.Enabled = false;
                nudOrdenD900_15.Enabled = false;
            }
            else if (tipoLogo == Saco.TipoLogo.Publicidad)
            {
                // Advertising logos lock the L device completely, plus the change buttons of Star
                // and both D900 sizes. Their order and size editors stay enabled.
                btnCambiarL.Enabled = false;
                nudAnchoSerieL.Enabled = false;
                nudAltoSerieL.Enabled = false;
                cboOrdenSerieL.Enabled = false;
                tbcAjusteSerieL.Enabled = false;

                this.tbcAjusteStar.Visible = false;

                btnCambiarStar.Enabled = false;

                btnCambiarD900_12.Enabled = false;
                btnCambiarD900_15.Enabled = false;
            }

            #endregion

            #region Si el logo es de tipo Baja
            // This runs after the per-type locks, so a delete leaves every editing control of all
            // five devices disabled, whatever the type.
            if (operacionPantalla == "Baja")
            {
                btnCargar.Enabled = false;

                btnCambiar500.Enabled = false;
                cboOrden500.Enabled = false;
                nudAnchoSerie500.Enabled = false;
                nudAltoSerie500.Enabled = false;
                tbcAjusteSerie500.Enabled = false;

                btnCambiarL.Enabled = false;
                cboOrdenSerieL.Enabled = false;
                nudAnchoSerieL.Enabled = false;
                nudAltoSerieL.Enabled = false;
                tbcAjusteSerieL.Enabled = false;

                btnCambiarStar.Enabled = false;
                nudOrdenStar.Enabled = false;
                nudAnchoSerieStar.Enabled = false;
                nudAltoSerieStar.Enabled = false;

                btnCambiarD900_12.Enabled = false;
                nudAnchoD900_12.Enabled = false;
                nudAltoD900_12.Enabled = false;
                nudOrdenD900_12.Enabled = false;

                btnCambiarD900_15.Enabled = false;
                nudAnchoD900_15.Enabled = false;
                nudAltoD900_15.Enabled = false;
                nudOrdenD900_15.Enabled = false;
            }
            #endregion
        }

        /// <summary>
        /// Public and static, so it can be called without a form instance. An empty table returns
        /// DBNull, whose string is empty; int.TryParse then fails and the value stays 0.
        /// </summary>
        public static int ObtenerMaxIdLogo()
        {
            //Se obtiene el mayor id de cada tabla y se le suma 1
            string query = "select max(IdLogo) from dat_logos_articulo";
            object art = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query);
            int maxArt = 0; int.TryParse(Convert.ToString(art), out maxArt);

            query = "select max(IdLogo) from dat_logos_impresion";
            object imp = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query);
            int maxImp = 0; int.TryParse(Convert.ToString(imp), out maxImp);

            query = "select max(IdLogo) from dat_logos_inicio";
            object ini = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query);
            int maxIni = 0; int.TryParse(Convert.ToString(ini), out maxIni);

            query = "select max(IdLogo) from dat_logos_publicidad";
            object pub = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query);
            int maxPub = 0; int.TryParse(Convert.ToString(pub), out maxPub);

            int maximo = 0;
            // When all four tables are empty, the id continues from the highest IdLogo in
            // sys_logos (a max of 30 gives 31). If that query yields nothing parsable, the id is
            // 57.
            if (maxArt == 0 && maxImp == 0 && maxIni == 0 && maxPub == 0)//No hay ningún logo
            {
                query = "SELECT MAX(IdLogo) FROM sys_logos";
                if(int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query)), out maximo)){
                    maximo++;
                }else{
                    maximo = 57;
                }
            }
            else
            {
                //Se escoge el máximo
                if (maxArt >= maxImp && maxArt >= maxPub && maxArt >= maxIni) maximo = maxArt;
                else if (maxImp >= maxArt && maxImp >= maxPub && maxImp >= maxIni) maximo = maxImp;
                else if (maxPub >= maxArt && maxPub >= maxImp && maxPub >= maxIni) maximo = maxPub;
                else if (maxIni >= maxArt && maxIni >= maxImp && maxIni >= maxPub) maximo = maxIni;

                // The chain above picks the largest of the four, and a tie goes to the table
                // tested first. Example: art 12, imp 40, ini 3, pub 40 gives 40 from the imp test,
                // so the new id is 41.
                maximo++;
            }
            return maximo;
        }

        /// <summary>
        /// Fills both order combos with string items and sets the range, length and mask of the
        /// three order editors, all by tipoLogo. Items are appended, not replaced. A type with no
        /// branch for a device keeps its bounds at 0, so a combo still gets the single item "0" and
        /// an editor gets the range 0 to 0 with an empty mask.
        /// </summary>
        private void CargarCombosOrden()
        {
            int minimo = 0; int maximo = 0; int maxLength = 0; string mascara = string.Empty;

            //Serie L
            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                // L order ranges: Seccion 60 to 89 (30 items), Impresion 11 to 15, Inicio 10 to
                // 19. Publicidad has no branch and gets "0".
                minimo = 60; maximo = 89;
            }
            else if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                minimo = 11; maximo = 15;
            }
            else if (this.tipoLogo == Saco.TipoLogo.Inicio)
            {
                minimo = 10; maximo = 19;
            }

            for (int cont = minimo; cont <= maximo; cont++)
            {
                this.cboOrdenSerieL.Properties.Items.Add(cont.ToString());
            }

            //Serie 500
            minimo = 0; maximo = 0;
            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                // Every listed type uses 101 to 200 for the 500 device, which gives 100 items.
                minimo = 101; maximo = 200;
            }
            else if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                minimo = 101; maximo = 200;
            }
            else if (this.tipoLogo == Saco.TipoLogo.Inicio)
            {
                minimo = 101; maximo = 200;
            }
            else if (this.tipoLogo == Saco.TipoLogo.Publicidad)
            {
                minimo = 101; maximo = 200;
            }

            for (int cont = minimo; cont <= maximo; cont++)
            {
                this.cboOrden500.Properties.Items.Add(cont.ToString());
            }

            //Star
            minimo = 0; maximo = 0; maxLength = 0; mascara = string.Empty;
            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                // Section logos allow Star orders of up to six digits (1 to 999999) with a
                // six-place mask. Impresion matches the 500 range, and Publicidad uses 1 to 200.
                // Inicio falls through with 0 to 0.
                minimo = 1;
                maximo = 999999;
                maxLength = 6;
                mascara = "######";
            }
            else if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                minimo = 101; maximo = 200;
                maxLength = 3;
                mascara = "###";
            }
            else if (this.tipoLogo == Saco.TipoLogo.Publicidad)
            {
                minimo = 1; maximo = 200;
                maxLength = 3;
                mascara = "###";
            }

            // CargarDatos scans these bounds when it proposes a free Star order, so they must be
            // in place before that scan.
            this.nudOrdenStar.Properties.MinValue = minimo;
            this.nudOrdenStar.Properties.MaxValue = maximo;
            this.nudOrdenStar.Properties.MaxLength = maxLength;
            this.nudOrdenStar.Properties.Mask.EditMask = mascara;

            //D900 12"
            minimo = 0; maximo = 0;maxLength = 0; mascara = string.Empty;
            // For every type these are the same as the Star ranges, which is what lets CargarDatos
            // copy the Star or 500 candidate into the D900 editors.
            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                minimo = 1;
                maximo = 999999;
                maxLength = 6;
                mascara = "######";
            }
            else if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                minimo = 101; maximo = 200;
                maxLength = 3;
                mascara = "###";
            }
            else if (this.tipoLogo == Saco.TipoLogo.Publicidad)
            {
                minimo = 1; maximo = 200;
                maxLength = 3;
                mascara = "###";
            }

            this.nudOrdenD900_12.Properties.MinValue = minimo;
            this.nudOrdenD900_12.Properties.MaxValue = maximo;
            this.nudOrdenD900_12.Properties.MaxLength = maxLength;
            this.nudOrdenD900_12.Properties.Mask.EditMask = mascara;

            //D900 15"
            minimo = 0; maximo = 0; maxLength = 0; mascara = string.Empty;
            // Identical to the 12" ranges.
            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                minimo = 1;
                maximo = 999999;
                maxLength = 6;
                mascara = "######";
            }
            else if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                minimo = 101; maximo = 200;
                maxLength = 3;
                mascara = "###";
            }
            else if (this.tipoLogo == Saco.TipoLogo.Publicidad)
            {
                minimo = 1; maximo = 200;
                maxLength = 3;
                mascara = "###";
            }

            this.nudOrdenD900_15.Properties.MinValue = minimo;
            this.nudOrdenD900_15.Properties.MaxValue = maximo;
            this.nudOrdenD900_15.Properties.MaxLength = maxLength;
            this.nudOrdenD900_15.Properties.Mask.EditMask = mascara;
        }

        /// <summary>
        /// Sets width and height limits, lengths and masks per device and type, then presets each
        /// size to its maximum. The change handlers are detached around each preset so it does not
        /// run them. Only the limits are reset before each device, so a type with no branch keeps
        /// the previous device's lengths and masks.
        /// </summary>
        public void CargarLimites()
        {
            //Dispositivo L
            int maximoAncho = 0, maximoAlto = 0, minimo = 0, maxLngAl = 0, maxLngAn = 0;
            string mascaraAl = string.Empty, mascaraAn = string.Empty;
            //Maxima cantidad de pixeles de acuerdo al dispositivo, Mínima dimensión posible,
            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                // L limits, with a minimum of 16: Seccion 40 by 32, Impresion 432 by 1200, Inicio
                // 240 by 64. Publicidad keeps 0 for everything.
                maximoAncho = 40; maximoAlto = 32; minimo = 16;
                maxLngAn = 2; maxLngAl = 2;
                mascaraAn = "##";
                mascaraAl = "##";
            }

            if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                maximoAncho = 432; maximoAlto = 1200; minimo = 16;
                maxLngAn = 3; maxLngAl = 4;
                mascaraAn = "###";
                mascaraAl = "####";
            }
            else if (this.tipoLogo == Saco.TipoLogo.Inicio)
            {
                maximoAncho = 240; maximoAlto = 64; minimo = 16;
                maxLngAn = 3; maxLngAl = 2;
                mascaraAn = "###";
                mascaraAl = "##";
            }

            this.nudAnchoSerieL.Properties.MaxValue = maximoAncho;
            this.nudAnchoSerieL.Properties.MinValue = minimo;
            this.nudAnchoSerieL.Properties.MaxLength = maxLngAn;
            this.nudAnchoSerieL.Properties.Mask.EditMask = mascaraAn;

            this.nudAltoSerieL.Properties.MaxValue = maximoAlto;
            this.nudAltoSerieL.Properties.MinValue = minimo;
            this.nudAltoSerieL.Properties.MaxLength = maxLngAl;
            this.nudAltoSerieL.Properties.Mask.EditMask = mascaraAl;
            // The spin buttons step sizes by 8; for a Seccion height that gives 16, 24, 32.
            this.nudAltoSerieL.Properties.Increment = 8;
            this.nudAnchoSerieL.Properties.Increment = 8;
            nudAnchoSerieL.EditValueChanged -= nudSerieL_EditValueChanged;
            nudAltoSerieL.EditValueChanged -= nudSerieL_EditValueChanged;
            // Presets the maximum, for example 40 by 32 for Seccion.
            this.nudAnchoSerieL.Value = this.nudAnchoSerieL.Properties.MaxValue;
            this.nudAltoSerieL.Value = this.nudAltoSerieL.Properties.MaxValue;
            nudAnchoSerieL.EditValueChanged += nudSerieL_EditValueChanged;
            nudAltoSerieL.EditValueChanged += nudSerieL_EditValueChanged;

            //Dispositivo 500
            maximoAncho = 40; maximoAlto = 32; minimo = 16;
            //Maxima cantidad de pixeles de acuerdo al dispositivo, Mínima dimensión posible,
            if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                // The 500 device defaults to 40 by 32 (Seccion and any unlisted type) and in that
                // case keeps the L lengths and masks. Impresion is 432 square; Inicio and
                // Publicidad are 240 by 64.
                maximoAncho = 432; maximoAlto = 432; minimo = 16;
                maxLngAn = 3; maxLngAl = 3;
                mascaraAn = "###";
                mascaraAl = "###";
            }
            else if (this.tipoLogo == Saco.TipoLogo.Inicio ||
                this.tipoLogo == Saco.TipoLogo.Publicidad)
            {
                maximoAncho = 240; maximoAlto = 64; minimo = 16;
                maxLngAn = 3; maxLngAl = 2;
                mascaraAn = "###";
                mascaraAl = "##";
            }

            this.nudAnchoSerie500.Properties.MaxValue = maximoAncho;
            this.nudAnchoSerie500.Properties.MinValue = minimo;
            this.nudAnchoSerie500.Properties.MaxLength = maxLngAn;
            this.nudAnchoSerie500.Properties.Mask.EditMask = mascaraAn;

            this.nudAltoSerie500.Properties.MaxValue = maximoAlto;
            this.nudAltoSerie500.Properties.MinValue = minimo;
            this.nudAltoSerie500.Properties.MaxLength = maxLngAl;
            this.nudAltoSerie500.Properties.Mask.EditMask = mascaraAl;

            // Only the width steps by 8 here; this method does not set the height's increment.
            this.nudAnchoSerie500.Properties.Increment = 8;
            //Se desactiva el evento para colocar el ancho y alto máximos
            nudAnchoSerie500.EditValueChanged -= nudSerie500_EditValueChanged;
            nudAltoSerie500.EditValueChanged -= nudSerie500_EditValueChanged;
            this.nudAnchoSerie500.Value = this.nudAnchoSerie500.Properties.MaxValue;
            this.nudAltoSerie500.Value = this.nudAltoSerie500.Properties.MaxValue;
            //Se activa el evento para colocar el ancho y alto máximos
            nudAnchoSerie500.EditValueChanged += nudSerie500_EditValueChanged;
            nudAltoSerie500.EditValueChanged += nudSerie500_EditValueChanged;

            //Dispositivo Star
            maximoAncho = 0; maximoAlto = 0; minimo = 0;
            //Maxima cantidad de pixeles de acuerdo al dispositivo, Mínima dimensión posible,
            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                // Star: Seccion 210 square, Impresion 432 by 1200, Publicidad 800 by 480. Inicio
                // gets the range 0 to 0 but keeps the 500 lengths and masks, "###" and "##".
                maximoAncho = 210; maximoAlto = 210; minimo = 16;
                maxLngAn = 3; maxLngAl = 3;
                mascaraAn = "###";
                mascaraAl = "###";
            }

            if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                maximoAncho = 432; maximoAlto = 1200; minimo = 16;
                maxLngAn = 3; maxLngAl = 4;
                mascaraAn = "###";
                mascaraAl = "####";
            }

            if (this.tipoLogo == Saco.TipoLogo.Publicidad)
            {
                maximoAncho = 800; maximoAlto = 480; minimo = 16;
                maxLngAn = 3; maxLngAl = 3;
                mascaraAn = "###";
                mascaraAl = "###";
            }

            this.nudAnchoSerieStar.Properties.MaxValue = maximoAncho;
            this.nudAnchoSerieStar.Properties.MinValue = minimo;
            this.nudAnchoSerieStar.Properties.MaxLength = maxLngAn;
            this.nudAnchoSerieStar.Properties.Mask.EditMask = mascaraAn;

            this.nudAltoSerieStar.Properties.MaxValue = maximoAlto;
            this.nudAltoSerieStar.Properties.MinValue = minimo;
            this.nudAltoSerieStar.Properties.MaxLength = maxLngAl;
            this.nudAltoSerieStar.Properties.Mask.EditMask = mascaraAl;

            //Se desactiva el evento para colocar el ancho y alto máximos
            nudAnchoSerieStar.EditValueChanged -= nudSerieStar_EditValueChanged;
            nudAltoSerieStar.EditValueChanged -= nudSerieStar_EditValueChanged;
            this.nudAnchoSerieStar.Value = this.nudAnchoSerieStar.Properties.MaxValue;
            this.nudAltoSerieStar.Value = this.nudAltoSerieStar.Properties.MaxValue;
            //Se activa el evento para colocar el ancho y alto máximos
            nudAnchoSerieStar.EditValueChanged += nudSerieStar_EditValueChanged;
            nudAltoSerieStar.EditValueChanged += nudSerieStar_EditValueChanged;

            #region Dispositivo D900 12"
            maximoAncho = 0; maximoAlto = 0; minimo = 0;

            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                // Same as Star except for Publicidad, which is 800 by 600 here.
                maximoAncho = 210; maximoAlto = 210; minimo = 16;
                maxLngAn = 3; maxLngAl = 3;
                mascaraAn = "###";
                mascaraAl = "###";
            }

            if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                maximoAncho = 432; maximoAlto = 1200; minimo = 16;
                maxLngAn = 3; maxLngAl = 4;
                mascaraAn = "###";
                mascaraAl = "####";
            }

            if (this.tipoLogo == Saco.TipoLogo.Publicidad)
            {
                maximoAncho = 800; maximoAlto = 600; minimo = 16;
                maxLngAn = 3; maxLngAl = 3;
                mascaraAn = "###";
                mascaraAl = "###";
            }

            this.nudAnchoD900_12.Properties.MaxValue = maximoAncho;
            this.nudAnchoD900_12.Properties.MinValue = minimo;
            this.nudAnchoD900_12.Properties.MaxLength = maxLngAn;
            this.nudAnchoD900_12.Properties.Mask.EditMask = mascaraAn;

            this.nudAltoD900_12.Properties.MaxValue = maximoAlto;
            this.nudAltoD900_12.Properties.MinValue = minimo;
            this.nudAltoD900_12.Properties.MaxLength = maxLngAl;
            this.nudAltoD900_12.Properties.Mask.EditMask = mascaraAl;

            //Se desactiva el evento para colocar el ancho y alto máximos
            nudAnchoD900_12.EditValueChanged -= nudD900_12_EditValueChanged;
            nudAltoD900_12.EditValueChanged -= nudD900_12_EditValueChanged;
            this.nudAnchoD900_12.Value = this.nudAnchoD900_12.Properties.MaxValue;
            this.nudAltoD900_12.Value = this.nudAltoD900_12.Properties.MaxValue;
            //Se activa el evento para colocar el ancho y alto máximos
            nudAnchoD900_12.EditValueChanged += nudD900_12_EditValueChanged;
            nudAltoD900_12.EditValueChanged += nudD900_12_EditValueChanged;
            #endregion

            #region Dispositivo D900 15"
            maximoAncho = 0; maximoAlto = 0; minimo = 0;

            if (this.tipoLogo == Saco.TipoLogo.Seccion)
            {
                // For Publicidad this is 1024 by 768, the only case that needs a four-digit width
                // mask.
                maximoAncho = 210; maximoAlto = 210; minimo = 16;
                maxLngAn = 3; maxLngAl = 3;
                mascaraAn = "###";
                mascaraAl = "###";
            }

            if (this.tipoLogo == Saco.TipoLogo.Impresion)
            {
                maximoAncho = 432; maximoAlto = 1200; minimo = 16;
                maxLngAn = 3; maxLngAl = 4;
                mascaraAn = "###";
                mascaraAl = "####";
            }

            if (this.tipoLogo == Saco.TipoLogo.Publicidad)
            {
                maximoAncho = 1024; maximoAlto = 768; minimo = 16;
                maxLngAn = 4; maxLngAl = 3;
                mascaraAn = "####";
                mascaraAl = "###";
            }

            this.nudAnchoD900_15.Properties.MaxValue = maximoAncho;
            this.nudAnchoD900_15.Properties.MinValue = minimo;
            this.nudAnchoD900_15.Properties.MaxLength = maxLngAn;
            this.nudAnchoD900_15.Properties.Mask.EditMask = mascaraAn;

            this.nudAltoD900_15.Properties.MaxValue = maximoAlto;
            this.nudAltoD900_15.Properties.MinValue = minimo;
            this.nudAltoD900_15.Properties.MaxLength = maxLngAl;
            this.nudAltoD900_15.Properties.Mask.EditMask = mascaraAl;

            //Se desactiva el evento para colocar el ancho y alto máximos
            nudAnchoD900_15.EditValueChanged -= nudD900_15_EditValueChanged;
            nudAltoD900_15.EditValueChanged -= nudD900_15_EditValueChanged;
            // For Publicidad the editors start at 1024 by 768.
            this.nudAnchoD900_15.Value = this.nudAnchoD900_15.Properties.MaxValue;
            this.nudAltoD900_15.Value = this.nudAltoD900_15.Properties.MaxValue;
            //Se activa el evento para colocar el ancho y alto máximos
            nudAnchoD900_15.EditValueChanged += nudD900_15_EditValueChanged;
            nudAltoD900_15.EditValueChanged += nudD900_15_EditValueChanged;
            #endregion
        }
        #endregion

    }
}
