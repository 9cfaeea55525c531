/*
 * Fills every drop-down list on a settings form with fixed, numbered choices, then reads the
 * letter substitution rows for the current company. Each list gets its own two-column table of
 * `Id` and `Valor` rows. `Valor` holds the display text, usually the code, a dash and a translated
 * label. The control is bound so that its value is the code as a string. `CargarOtrosDatos` does
 * all of this in one top-to-bottom pass. It copies a single empty template table for every list
 * and reuses the locals `dsCombo` and `drNuevaFila` block after block. Plain two-way lists are
 * handed to `DatosConfiguracion.CargarValoresNoSi` along with those same locals. The method ends
 * by storing the query result in `dsLetrasSustitutivas`, and only a failure to open a connection
 * is caught, and then thrown on to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarbeLor;
using AccesoMensajes = GarbeLor.AccesoMensajes;
using SolmeZo;
using DevExpress.XtraEditors;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosH : frmHijoDetalle
    {


        /// <summary>
        /// Overrides the base form's hook and builds each list in turn. No block depends on the
        /// result of an earlier one, so blocks can be moved or removed one at a time. A new block
        /// needs four things: its own fresh `DataSet`, a copy of `dtIds`, rows added with matching
        /// `Id` and prefix, and the three binding lines in the order used below. Every bound value
        /// is a string such as "2", never the number 2, so any code that reads a selection must
        /// compare text or parse it.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            // Only `AbrirConexionException` is handled here. Any other exception, whether from a
            // translation lookup, a binding step or the query, leaves the method without being
            // caught. A failure partway through leaves the lists built so far bound and the later
            // ones empty.
            try
            {
                // `dtIds` is only a template and is never bound or filled itself. `Columns.Add`
                // with just a name creates columns of type string. So `Id` holds text such as "0",
                // and the value a bound list reports is that text, not an integer.
                System.Data.DataTable dtIds = new System.Data.DataTable();
                dtIds.Columns.Add("Id", typeof(int));
                dtIds.Columns.Add("Valor");
                // A `DataTable` can belong to only one `DataSet`, and adding one that already
                // belongs to another throws. For that reason every list adds `dtIds.Copy()` rather
                // than `dtIds`. Since `dtIds` never receives rows, each copy starts with the two
                // columns and no rows.
                DataSet dsCombo = new DataSet();
                dsCombo.Tables.Add(dtIds.Copy());
                // One row variable serves every list. `NewRow` gives a row that follows the
                // table's columns but is not yet part of it. Only `Rows.Add` puts it into the
                // list, so a row that is set up but never added is silently left out of the
                // choices.
                DataRow drNuevaFila;

                //Combo de movimientos del día
                drNuevaFila = dsCombo.Tables[0].NewRow();
                // The `Id` and the number at the start of `Valor` are typed separately and must
                // agree. For example, `Id` "1" pairs with "1-" plus the translated text. Changing
                // a code means editing both strings, or the list will show one number and store
                // another.
                drNuevaFila["Id"] = "0";
                // Display text is the code, a dash, and the result of `ObtenerTraduccion` for the
                // key, so the label follows the current language while the stored code stays
                // fixed. In this list 0 is No, 1 is Si and 2 is a third translated choice, so any
                // reading of this value has more than a yes/no case.
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_avisos_email_FinDia");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                // `DataColumn.ToString` returns the column name when the column has no expression,
                // so this sets `ValueMember` to "Id", the same as the plain string literals used
                // near the end of the method. Both members are set before `DataSource`, so the
                // table is bound with the right columns as soon as it is attached.
                cboMovDia.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboMovDia.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                // Binding `Tables[0]` ties `cboMovDia` to this `DataSet`'s table. Every later
                // block builds its own table before binding, so this list's rows are never changed
                // by the code that follows.
                cboMovDia.DataSource = dsCombo.Tables[0];

                //Combo Cierre Diario
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboFinDia); //0-No;1-Si;


                //Combo Marcar Mensaje de Etiqueta
                dsCombo = new DataSet();
                // Only this `DataSet` was handed to `CargarValoresNoSi` for `cboFinDia`, and the
                // block replaces the local with a new one right before this line. That keeps
                // `Tables[0]` here a fresh copy rather than a table already passed on for another
                // list. The argument is passed by value, so nothing that call does to its
                // parameter can change this local.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                // Option 0 uses the translation key "normal", and option 1 a separate key. The
                // result is a two-way list in which 0 is the ordinary case, not a No/Si pair.
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("normal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Diferenciar");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                // The same three binding steps end every block. The value column, then the display
                // column, then the data source, so the list shows `Valor` and reports `Id`.
                cboMarcarMsgEtiqueta.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboMarcarMsgEtiqueta.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboMarcarMsgEtiqueta.DataSource = dsCombo.Tables[0];

                //Combo Cálculo Ticket
                dsCombo = new DataSet();
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                // These five labels are fixed text with no translation call, so they read the same
                // in every language. Only the number before the dash, 0 to 4, is stored as the
                // value.
                drNuevaFila["Valor"] = "0-LA";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-LY";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-HV";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-HT";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-HA";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                // With `ValueMember` "Id", picking "2-HV" makes the list's value the string "2".
                // Picking "4-HA" gives "4".
                cboRegTicketPC.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboRegTicketPC.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboRegTicketPC.DataSource = dsCombo.Tables[0];

                //COMBO INFORMES TICKET PC
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboInformeComPC); //0-No;1-Si;

                //Combo Stock Automático
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboEnviarMovimientosStock); //0-No;1-Si;

                //Combo Recibir Parámetros de Impresión
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboRecibirParametrosImpresion); //0-No;1-Si;


                //Combo Devolución de Peso
                dsCombo = new DataSet();
                // The blocks for a weight return and the next few lists put Si at 0 and No at 1.
                // That is the reverse of the lists filled through `CargarValoresNoSi`, whose
                // trailing notes show 0 as No. For example, a stored "0" shows Si here but No in
                // `cboFinDia`.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                // Code 0 is paired with the Si label and code 1 with No in this list. Swapping
                // these two rows would flip the meaning of every value already stored for this
                // setting.
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                // Binding follows the same order as every other list, with the columns named
                // before the table is attached.
                cboDevolucionPeso.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboDevolucionPeso.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboDevolucionPeso.DataSource = dsCombo.Tables[0];

                //Combo Fijar Precio
                dsCombo = new DataSet();
                // Same reversed order as the list above: 0 is Si, 1 is No. Each list still builds
                // its own table even though the rows match, so changing one list's rows cannot
                // affect the other.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboFijarPrecio.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboFijarPrecio.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboFijarPrecio.DataSource = dsCombo.Tables[0];

                //Combo Permitir Precio Libre
                dsCombo = new DataSet();
                // Again Si is 0 and No is 1. A stored "1" therefore shows as No for this setting.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboPermitirPrecioLibre.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboPermitirPrecioLibre.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboPermitirPrecioLibre.DataSource = dsCombo.Tables[0];

                //Combo PRECIO DIRECTO PERMITIDO
                dsCombo = new DataSet();
                // Five codes from 0 to 4. Codes 0 to 2 use the Permitido, NoPermitido and Obligado
                // keys, and codes 3 and 4 each have a key of their own. The same first three keys
                // appear again, in the same order, in the list for one item per ticket.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Permitido");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Obligado");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DSPPDNormal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DSPNormalPD");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                // The value is the bare code. For example, choosing the fourth row gives "3", not
                // its translated text.
                cboPrecioDirecto.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboPrecioDirecto.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboPrecioDirecto.DataSource = dsCombo.Tables[0];

                //Combo MULTIPLICACION PERMITIDA
                dsCombo = new DataSet();
                // Si at 0, No at 1, and a third code 2 with its own key. A check for this setting
                // cannot treat every non-zero value as No.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ForzarUnidad");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboMultiplicacion.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboMultiplicacion.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboMultiplicacion.DataSource = dsCombo.Tables[0];

                //Combo PERMITIR RESTAR
                dsCombo = new DataSet();
                // A two-way list with Si at 0 and No at 1, built the same way as the weight return
                // list but in its own table.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboResta.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboResta.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboResta.DataSource = dsCombo.Tables[0];

                //Combo PERMITIR SUMAR
                dsCombo = new DataSet();
                // Same Si-at-0 order as the list just above. The two lists have identical rows but
                // separate tables.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboSuma.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboSuma.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboSuma.DataSource = dsCombo.Tables[0];


                //Combo OPERACION SUBTOTAL
                dsCombo = new DataSet();
                // Four codes. 0 and 1 use the Habilitar and Deshabilitar keys, and 2 and 3 each
                // use a key of their own.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Habilitar");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Deshabilitar");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_StstTemporal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloStTemporal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboOperacionSubtotal.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboOperacionSubtotal.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboOperacionSubtotal.DataSource = dsCombo.Tables[0];

                //Combo CONVERTIR PRODUCTOS A PESO VARIABLE
                dsCombo = new DataSet();
                // Again Si is 0 and No is 1, for the option that turns products into
                // variable-weight ones.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboConvertirNoPesado.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboConvertirNoPesado.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboConvertirNoPesado.DataSource = dsCombo.Tables[0];

                //Combo calculo de cambio.
                dsCombo = new DataSet();
                // Here No is 0 and Si is 2, with a timed choice at 1 between them. Code that reads
                // this setting cannot assume "1" means Si.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                // The first row uses the No key with code 0, like the lists filled through
                // `CargarValoresNoSi`, unlike the Si-at-0 lists above.
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Temp5seg");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboCalculoCambio.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCalculoCambio.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCalculoCambio.DataSource = dsCombo.Tables[0];

                //Combo numero de cliente
                dsCombo = new DataSet();
                // Eight codes from 0 to 7, each with its own translation key. The codes run
                // without gaps, so a stored value outside 0 to 7 has no matching row in this list.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NVendedor");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NVendedorNCliente");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTicket");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTicketNCliente");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NVendedorNClienteACuenta");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NVendedorNClienteOClienteACuenta");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTicketNClienteACuenta");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTicketNClienteOClienteACuenta");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboNumeroCliente.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboNumeroCliente.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                // The table bound here is discarded as far as this method is concerned. The next
                // block replaces `dsCombo` before its next use, but this list keeps its reference
                // to the table.
                cboNumeroCliente.DataSource = dsCombo.Tables[0];
                
                //Combo numero TICKET 
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboCodigoTicket); //0-No;1-Si;

                //Combo TARA TICKET 
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboTaraTicket); //0-No;1-Si;


                //Combo DESCUENTO EN TOTAL
                dsCombo = new DataSet();
                // Five codes from 0 to 4: No, Si and three further keys. 0 and 1 keep the
                // No-then-Si order.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Falta");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Selectivo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SelectivoFalta");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboDescuentoEnTotal.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboDescuentoEnTotal.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboDescuentoEnTotal.DataSource = dsCombo.Tables[0];

                //Combo DESCUENTO EN LINEA
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboDescuentoLinea); //0-No;1-Si;

                //Combo IMPRIMIR DESGLOCE DE IVA EN TICKET
                dsCombo = new DataSet();
                // Si at 0, No at 1, then two detailed variants at 2 and 3.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Detallado");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DetalladoIVA");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboIVATicket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboIVATicket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboIVATicket.DataSource = dsCombo.Tables[0];

                //Combo Tipo de Ticket Etiqueta
                dsCombo = new DataSet();
                // Seven codes from 0 to 6. Code 0 reuses the "normal" key also used for the label
                // message list, and codes 1 to 6 each have their own key.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("normal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketReducido");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormTotalMonSec");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedTotalMonSec");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormalTotalLineasMonSec");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedTotalLineasMonSec");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTExtendidoDesgloseIVA");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboTipoTicketEtiqueta.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboTipoTicketEtiqueta.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboTipoTicketEtiqueta.DataSource = dsCombo.Tables[0];


                //Combo LINEAS ANULADAS
                dsCombo = new DataSet();
                // Five codes from 0 to 4, each with its own key describing what happens to a
                // cancelled line.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EliminanCompletamente");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimeAnuladaNoEnviaPC");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoImprimeAnuladaEnviaPC");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimeAnuladaEnviaPC");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermiteAnular");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboLineasAnuladas.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboLineasAnuladas.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboLineasAnuladas.DataSource = dsCombo.Tables[0];


                //Combo REDONDEO TICKETS
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboRedondeoTicket); //0-No;1-Si;

                //Combo UN ARTÍCULO PERMITIDO EN TICKET
                dsCombo = new DataSet();
                // Codes 0 to 2 use the same three keys, in the same order, as the direct price
                // list. Code 3 adds one key found only here.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Permitido");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Obligado");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ObligaUnArticulo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboUnArticulo.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboUnArticulo.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboUnArticulo.DataSource = dsCombo.Tables[0];

                //Combo PAPEL ADHESIVO
                dsCombo = new DataSet();
                // Four codes from 0 to 3, one key each, for the combinations of paper types.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonEtiAdhesivo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonContiEtiAdhesivo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonAdheEtiCont");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonEtiContinuo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboPapelAdhesivo.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboPapelAdhesivo.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboPapelAdhesivo.DataSource = dsCombo.Tables[0];

                //Combo PESAJE AUTOMÁTICO
                dsCombo = new DataSet();
                // No at 0, then two choices at 1 and 2. The same three keys and codes are used
                // again for the scanner sale mode list.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConPreseleccionMemoria");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinPreseleccionMemoria");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboPesajeAutomatico.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboPesajeAutomatico.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboPesajeAutomatico.DataSource = dsCombo.Tables[0];

                //Combo Etiqueta por Pesada
                dsCombo = new DataSet();
                // No at 0 and Si at 1, like the shared yes/no lists, plus two more codes, 2 and 3.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SelecPorPesada");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiSinScanner");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboEtiquetaPorPesada.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboEtiquetaPorPesada.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboEtiquetaPorPesada.DataSource = dsCombo.Tables[0];

                //Combo Centrar Textos
                dsCombo = new DataSet();
                // Si is 0 and No is 1 for centring text, the reversed order.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboCentrarTextos.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCentrarTextos.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCentrarTextos.DataSource = dsCombo.Tables[0];

                //Combo Acumular Etiquetaje
                dsCombo = new DataSet();
                // Three codes from 0 to 2, each with a key of its own.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormalNoAcumulaCopia");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuarcion_NoAcumulaEti");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormalAcumulaCopia");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboAcumularEtiquetaje.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboAcumularEtiquetaje.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboAcumularEtiquetaje.DataSource = dsCombo.Tables[0];

                //Combo JUSTIFICAR TEXTO
                dsCombo = new DataSet();
                // Codes 0 and 1 are single labels. Codes 2 and 3 reuse those two labels and add ".
                // " plus a second translation. For example, code 2 shows "2-", then the no-justify
                // text, a full stop, a space and the word-splitting text.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoJustifica");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Justifica");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                // The two translations are joined at run time, so the combined label changes
                // whenever either key's text changes.
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoJustifica") + ". " +
                                    AccesoMensajes.ObtenerTraduccion("dat_configuracion_SeparaPalabra");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Justifica") + ". " +
                                    AccesoMensajes.ObtenerTraduccion("dat_configuracion_SeparaPalabra");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboTextoGeneral.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboTextoGeneral.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboTextoGeneral.DataSource = dsCombo.Tables[0];

                //Combo CONFIRMAR ETIQUETA
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboConfirmarEtiqueta); //0-No;1-Si;

                //Combo TALON DE CAJA
                dsCombo = new DataSet();
                // Four codes from 0 to 3 for the till stub, one key each.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinTalon");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConTalon");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCBTalonNoTicket");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCBTalonSiTicket");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboTalonCaja.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboTalonCaja.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboTalonCaja.DataSource = dsCombo.Tables[0];

                //Combo TALON DE CAJA numero copias
                dsCombo = new DataSet();
                // A count list with no translated text: `Valor` equals `Id` for every row, so "0"
                // to "9" are both shown and stored as they are.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "8";
                drNuevaFila["Valor"] = "8";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "9";
                drNuevaFila["Valor"] = "9";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                // Values 0 to 9 with no gaps. A stored value of 10 or more has no matching row.
                cboTalonCaja2.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboTalonCaja2.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboTalonCaja2.DataSource = dsCombo.Tables[0];

                //Combo COPIA DE TICKET
                dsCombo = new DataSet();
                // Si is 0 and No is 1 for ticket copies.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboCopiaTicket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCopiaTicket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCopiaTicket.DataSource = dsCombo.Tables[0];

                //Combo REAPERTURA DE TICKET
                dsCombo = new DataSet();
                // Code 0 is No and code 1 a plain reopen choice. Codes 2 to 8 all use one key
                // followed by a fixed duration written in the code, and code 9 has its own key.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaNormal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                // The duration suffix is plain text added after the translation, so it is not
                // translated. Each code's suffix is typed separately.
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (1')";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (1'30'')";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (2')";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (2'30'')";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (3')";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (3'30'')";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "8";
                drNuevaFila["Valor"] = "8-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (4')";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "9";
                // The last code, 9, uses a separate key instead of a duration suffix.
                drNuevaFila["Valor"] = "9-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReabrirCualquierTicket");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboReaperturaTicket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboReaperturaTicket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboReaperturaTicket.DataSource = dsCombo.Tables[0];

                //Combo DOS MODOS DE PAGO
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboDosModosPago); //0-No;1-Si;

                //Combo IMPRIMIR TICKET TALÓN SÓLO SÓLO SECCIONES
                dsCombo = new DataSet();
                // Four codes from 0 to 3. 0 is the no-print choice and 1 to 3 each have their own
                // key.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoImprimir");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketTalonSecciones");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketTalonSeccion");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketSeccion");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboCodBarrasSeccTalon.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCodBarrasSeccTalon.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCodBarrasSeccTalon.DataSource = dsCombo.Tables[0];

                //Combo DESTACAR TEXTO TICKET TALÓN
                dsCombo = new DataSet();
                // Codes 0 to 2 each use one key.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Normal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Negrita");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Subrayado");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                // Code 3 is shown as the bold label, " + " and the underline label, so its text
                // always matches codes 1 and 2 put together.
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Negrita") + " + " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Subrayado");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboDestacarTexto.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboDestacarTexto.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboDestacarTexto.DataSource = dsCombo.Tables[0];

                //Combo ETIQUETA CONJUNTO ARTÍCULOS
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboEtiquetaConjuntoArticulos); //0-No;1-Si;

                //Combo IMPRIMIR EAN 5 DÍGITOS
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboImprimirEAN5); //0-No;1-Si;

                //Combo IMPRIMIR TRAZA DE DATOS EN TICKET
                dsCombo = new DataSet();
                // No at 0, Si at 1, then two limited choices at 2 and 3.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloTotales");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloRespuestas");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboImprimirTrazaTicket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboImprimirTrazaTicket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboImprimirTrazaTicket.DataSource = dsCombo.Tables[0];

                //Combo COD BARRAS TICKET
                dsCombo = new DataSet();
                // Code 0 joins the No label, ". " and a second translated label. Codes 1 to 3 each
                // have one key.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No") + ". " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinCB");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloSiTotalPositivo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiTotPosTotNegImport0");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiempreValorAbsoluto");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboCodBarrasTicket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCodBarrasTicket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCodBarrasTicket.DataSource = dsCombo.Tables[0];

                //Combo COD BARRAS ETIQUETA
                dsCombo = new DataSet();
                // Same four codes and keys as the ticket barcode list just above. They are rebuilt
                // here into a new table so the two lists stay independent.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No") + ". " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinCB");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloSiTotalPositivo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiTotPosTotNegImport0");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiempreValorAbsoluto");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboCodBarrasEtiqueta.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCodBarrasEtiqueta.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCodBarrasEtiqueta.DataSource = dsCombo.Tables[0];

                //Combo LÍNEA DE INTERPRETACIÓN
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboLineaInterpretacion); //0-No;1-Si;

                //Combo FORMATO EAN13
                dsCombo = new DataSet();
                // Two codes. Code 1 adds a fixed text in brackets after its translation, which is
                // not translated.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoDefecto");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEspecial") + " (3.6.5)";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboFtoEAN13Ticket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboFtoEAN13Ticket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboFtoEAN13Ticket.DataSource = dsCombo.Tables[0];

                //Combo FORMATO EAN13 ETIQUETA
                dsCombo = new DataSet();
                // Five codes from 0 to 4. Code 1 adds its own fixed bracketed text, and codes 2 to
                // 4 each use a key of their own.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoDefecto");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEspecial") + " (3.6.7)";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoFtoEANArticulo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEANarticulo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEANSeccion");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboFtoEAN13Etiqueta.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboFtoEAN13Etiqueta.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboFtoEAN13Etiqueta.DataSource = dsCombo.Tables[0];

                //Combo FORMATO EAN128
                dsCombo = new DataSet();
                // Three codes from 0 to 2 for the EAN128 format, using the global, section and
                // item keys in that order.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoGlobal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoSeccion");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoArticulo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboFtoEAN128.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboFtoEAN128.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboFtoEAN128.DataSource = dsCombo.Tables[0];

                //Combo MODO VENTA SCANNER
                dsCombo = new DataSet();
                // Same three codes and keys as the automatic weighing list, in a separate table.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConPreseleccionMemoria");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinPreseleccionMemoria");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboModoVentaScanner.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboModoVentaScanner.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboModoVentaScanner.DataSource = dsCombo.Tables[0];

                //Combo LECTURA EAN128
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboLecturaEAN128); //0-No;1-Si;

                //Combo LETRAS SUSTITUCIÓN PRE
                dsCombo = new DataSet();
                // NoPermitido is 0 and Permitido is 1, the reverse of the direct price list, where
                // Permitido is 0.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Permitido");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboLetrasSustitucionPre.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboLetrasSustitucionPre.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboLetrasSustitucionPre.DataSource = dsCombo.Tables[0];

                //Combo CHecksum
                dsCombo = new DataSet();
                // The labels here have a space after the dash, "0- " rather than "0-". The keys
                // come from the barcode group rather than the configuration group.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0- " + AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_0");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1- " + AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_1");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2- " + AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_2");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboCheksum.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCheksum.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCheksum.DataSource = dsCombo.Tables[0];

                //Combo alineación de código QR
                dsCombo = new DataSet();
                // Three codes for QR alignment: left 0, centred 1, right 2.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Izquierda");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Centrado");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Derecha");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboAlineacionQRTicket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboAlineacionQRTicket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboAlineacionQRTicket.DataSource = dsCombo.Tables[0];

                //Combo formato fijo de QR en Ticket
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboQRFtoFijoTicket);

                //Combo formato de QR en Etiqueta.
                dsCombo = new DataSet();
                // Four codes from 0 to 3 for the QR format on labels: global, section, item and a
                // text choice.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Global");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Seccion");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Articulo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TextoG");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboFormatoQREtiqueta.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboFormatoQREtiqueta.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboFormatoQREtiqueta.DataSource = dsCombo.Tables[0];

                //Combo tamaño QR ticket
                dsCombo = new DataSet();
                // This size list starts at 2 and ends at 5, and `Valor` equals `Id`. Codes 0 and 1
                // are not offered, so a stored value below 2 or above 5 has no matching row.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboTamanoImpresionQR.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboTamanoImpresionQR.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboTamanoImpresionQR.DataSource = dsCombo.Tables[0];

                //Combo Máscara QR Ticket
                dsCombo = new DataSet();
                // Nine plain values from 0 to 8, shown and stored as the same string.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "8";
                drNuevaFila["Valor"] = "8";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboMascaraQR.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboMascaraQR.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboMascaraQR.DataSource = dsCombo.Tables[0];

                //Combo código qr todos los EAN
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboQRTodosEANsArticulos); //0-No;1-Si;

                //Combo Include ECI
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboIncluirInfoECI); //0-No;1-Si;

                //Combo Include Enter
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboIncluirEnter); //0-No;1-Si;

                // unidadesFactor
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboUnidadesx1000); //0-No;1-Si;

                //Combo cifras código
                dsCombo = new DataSet();
                // Seven plain values from 0 to 6 for the number of code digits.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboCifrasCodigo.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCifrasCodigo.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCifrasCodigo.DataSource = dsCombo.Tables[0];

                //Combo caducidad
                dsCombo = new DataSet();
                // Four codes from 0 to 3, each with a key of its own for how the expiry date is
                // chosen.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloFechaCArt");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrevaleceCGlobal");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Ninguna");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrevaleceCArticulo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                cboCaducidad.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCaducidad.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCaducidad.DataSource = dsCombo.Tables[0];

                //Combo PUBLICIDAD
                dsCombo = new DataSet();
                // Code 0 is no advertising. Codes 1 to 9 use one key followed by a fixed number of
                // seconds, and the code is not the number of seconds. For example, code 4 shows
                // 7'' and code 9 shows 50''.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPublicidad");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                // Each suffix is typed after the translation, so it is not translated, and the
                // list is not evenly spaced: 1, 2, 3, 7, 10, 20, 30, 40 and 50 seconds.
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 1''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 2''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 3''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 7''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 10''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 20''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 30''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "8";
                drNuevaFila["Valor"] = "8-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 40''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "9";
                drNuevaFila["Valor"] = "9-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 50''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboPublicidad.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboPublicidad.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboPublicidad.DataSource = dsCombo.Tables[0];

                //Combo Control Cajón
                dsCombo = new DataSet();
                // Three codes from 0 to 2: off, on, and a detector choice.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Desactivado");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Activado");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DetectorActivo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboControlCajon.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboControlCajon.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboControlCajon.DataSource = dsCombo.Tables[0];

                //Combo INCREMENTO PRECIO
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboIncrementoPrecio); //0-No;1-Si;


                // Modo auto.
                dsCombo = new DataSet();
                // Two codes: manual 0 and automatic 1.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Manual");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Automatico");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboModoAuto.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboModoAuto.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboModoAuto.DataSource = dsCombo.Tables[0];

                //Combo Temporizador búsqueda código
                dsCombo = new DataSet();
                // Codes 1 to 6 show half a second per step. For example, code 3 shows 1.5'' and
                // code 6 shows 3''. Code 0 is No and code 7 has its own key. These labels also
                // have a space after the dash.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                // The seconds are plain text with no translation call, using a point as the
                // decimal sign in every language.
                drNuevaFila["Valor"] = "1- 0.5''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2- 1''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3- 1.5''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4- 2''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5- 2.5''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6- 3''";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Autobusqueda");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboTempCodigoArticulo.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboTempCodigoArticulo.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboTempCodigoArticulo.DataSource = dsCombo.Tables[0];

                //Combo MEMO IMPORTE 0
                dsCombo = new DataSet();
                // Si is 0 and No is 1, the reversed order, for remembering a zero amount.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboMemoImporteCero.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboMemoImporteCero.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboMemoImporteCero.DataSource = dsCombo.Tables[0];

                //Combo MEMO PESO 0
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboMemoPesoCero);

                //Combo Cabecera Listados.
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboCabeceraLineaListado);

                //Combo controlStock.
                dsCombo = new DataSet();
                // Four codes from 0 to 3: no stock control, then control on tickets, on tickets
                // and labels, and on labels.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinControlStock");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlStockTickets");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlStockTicketsEtiquetas");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlStockEtiquetas");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboControlStock.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboControlStock.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboControlStock.DataSource = dsCombo.Tables[0];

                //Combo control peso control de lote
                dsCombo = new DataSet();
                // Three codes from 0 to 2 for the batch weight check: ignore, warn, prevent.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Ignorar");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Avisar");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Impedir");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                // Plain column names are used here instead of `Columns[...].ToString()`. Both give
                // "Id" and "Valor", so the binding is the same.
                cboControlPesoLote.ValueMember = "Id";
                cboControlPesoLote.DisplayMember = "Valor";
                cboControlPesoLote.DataSource = dsCombo.Tables[0];

                //Combo cifras referencia
                dsCombo = new DataSet();
                // Values from 4 to 9 only, with `Valor` equal to `Id`. Values 0 to 3 are not
                // offered.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "8";
                drNuevaFila["Valor"] = "8";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "9";
                drNuevaFila["Valor"] = "9";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                // Set with the literal column names, which match the columns copied from `dtIds`.
                cboCifrasReferencia.ValueMember = "Id";
                cboCifrasReferencia.DisplayMember = "Valor";
                cboCifrasReferencia.DataSource = dsCombo.Tables[0];


                //Combo modo publicidad
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboModoPublicidad); //0-No;1-Si;

                //Combo Checkweigher
                dsCombo = new DataSet();
                // No at 0. Codes 1 and 2 both show the Si label, followed by " - " and a second
                // translation, the item key and the "Global" key, so only the code tells the two
                // Si choices apart.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si") + " - " + AccesoMensajes.ObtenerTraduccion("articulo");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si") + " - " + AccesoMensajes.ObtenerTraduccion("Global");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboCheckweigher.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboCheckweigher.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboCheckweigher.DataSource = dsCombo.Tables[0];


                // Set among the lists because it is an input setting of the same form. The edit
                // mask comes from `FuncionesGenerales.GetMascara` for the `ImporteNeg` mask type,
                // so the text box follows whatever mask that method returns.
                txeLimiteMayoristas.Properties.Mask.EditMask = FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.ImporteNeg);

                //Combo segunda etiqueta
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboSegundaEtiqueta);

                // A new `DataSet` is started here without the usual header comment. It holds plain
                // values from 0 to 9 for the second-label delay.
                dsCombo = new DataSet();
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "8";
                drNuevaFila["Valor"] = "8";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "9";
                drNuevaFila["Valor"] = "9";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                // Bound like the other count lists: the value shown and the value stored are the
                // same digit.
                cboRetardoEtiqueta2.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboRetardoEtiqueta2.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboRetardoEtiqueta2.DataSource = dsCombo.Tables[0];

                // These two calls get the same locals as every other shared call. `dsCombo` still
                // refers to the `DataSet` bound to `cboRetardoEtiqueta2`, and it is replaced
                // before the method builds its next table.
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboEtiquetaAutoextensible); //0-No;1-Si;
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboImprimirTextoDesbordado);

                // Fills the nutrition table style list through a separate helper that takes the
                // same template table, `DataSet` and row. Its choices are not built in this
                // method.
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresEstiloTablaNutricional(dtIds, dsCombo, drNuevaFila, cboEstiloTablaNutricional);

                // Plain values from 0 to 9 for the lines at the end of a ticket, in a new table so
                // they don't share rows with the delay list above.
                dsCombo = new DataSet();
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "4";
                drNuevaFila["Valor"] = "4";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "5";
                drNuevaFila["Valor"] = "5";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "6";
                drNuevaFila["Valor"] = "6";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "7";
                drNuevaFila["Valor"] = "7";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "8";
                drNuevaFila["Valor"] = "8";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "9";
                drNuevaFila["Valor"] = "9";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboLineasFinTicket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboLineasFinTicket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboLineasFinTicket.DataSource = dsCombo.Tables[0];

                // Four plain values from 0 to 3 for the ticket format.
                dsCombo = new DataSet();
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "2";
                drNuevaFila["Valor"] = "2";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "3";
                drNuevaFila["Valor"] = "3";
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboFormatoTicket.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboFormatoTicket.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboFormatoTicket.DataSource = dsCombo.Tables[0];


                // A shared yes/no list for printing a ticket from the labelling machine, filled by
                // the same helper as the other two-way lists.
                Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtIds, dsCombo, drNuevaFila, cboTicketPorEtiquetadora); //0-No;1-Si;

                //Combo Contador
                dsCombo = new DataSet();
                // Two codes: 0 uses the do-not-use-counter key and 1 the use-counter key.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoUsarContador");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiUsarContador");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboContadorYAviso.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboContadorYAviso.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboContadorYAviso.DataSource = dsCombo.Tables[0];

                //Combo IMPRIMIR CAJÓN EN AVISOS
                dsCombo = new DataSet();
                // Two codes: 0 for no drawer output in warnings and 1 for drawer output.
                dsCombo.Tables.Add(dtIds.Copy());
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "0";
                drNuevaFila["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoSalidaCajon");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);
                drNuevaFila = dsCombo.Tables[0].NewRow();
                drNuevaFila["Id"] = "1";
                drNuevaFila["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiSalidaCajon");
                dsCombo.Tables[0].Rows.Add(drNuevaFila);

                cboSalidaCajonAvisos.ValueMember = dsCombo.Tables[0].Columns["Id"].ToString();
                cboSalidaCajonAvisos.DisplayMember = dsCombo.Tables[0].Columns["Valor"].ToString();
                cboSalidaCajonAvisos.DataSource = dsCombo.Tables[0];

                //Combo CHINO
                String strQuery;
                // Both queries keep only rows for `Globales.IdEmpresa` where `Modificado` is 0, or
                // where `Modificado` is 1 and `Operacion` is not 'B'. For example, a row with
                // `Modificado` 1 and `Operacion` 'A' is kept, while `Modificado` 1 with 'B' is
                // dropped. Under SQL's three-valued logic, a row whose `Modificado` is NULL, or
                // whose `Operacion` is NULL when `Modificado` is 1, also fails the filter. When
                // `PC_Chino` is false, letter 'P' is also left out. Rows come back sorted by
                // `IdLetra`.
                if (FuncionesGenerales.PC_Chino)
                    strQuery = "SELECT * FROM sys_letras_sustitucion WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdLetra";
                else
                    strQuery = "SELECT * FROM sys_letras_sustitucion WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND (IdLetra!='P') ORDER BY IdLetra";

                // The result goes into `dsLetrasSustitutivas` and is not bound to any list in this
                // method. It is run last, so a failure here happens only after every list above
                // has been bound.
                dsLetrasSustitutivas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strQuery);
            }
            catch (AbrirConexionException excepcion)
            {
                // An `AbrirConexionException` from opening the connection is handed on to the
                // caller unchanged in type. `dsLetrasSustitutivas` keeps whatever it held before
                // the call, while the lists above stay bound.
                throw excepcion;
            }
        }
    }
}
