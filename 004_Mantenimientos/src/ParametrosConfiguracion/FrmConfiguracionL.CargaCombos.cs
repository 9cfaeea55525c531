/*
 * Fills every option list on the configuration detail screen with fixed numbered choices, then
 * shows the loyalty-points amount and text linked to the record on screen, and sets input masks on
 * three numeric editors. The lists share one pattern. An empty template table with the string
 * columns Id and Valor is copied once per list. Rows are added whose Valor repeats the Id as a
 * prefix before a translated text, and the copy is bound with ValueMember and DisplayMember set
 * before DataSource. The loyalty lookup reads the current row through the base form's dsPantalla,
 * tablaPantalla and filaActualPantalla, so that row must already exist when this runs.
 */
using System;
using System.Data;
using GarbeLor;
using System.Windows.Forms;
using SolmeZo;
using DevExpress.XtraCharts;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionL : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Runs straight through with no branching until the loyalty section. Each block builds and
        /// binds exactly one list, so the block order only decides which lists are already filled
        /// if a later step throws.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            try
            {
                // Cargamos los combos
                // dat_configuracion_MovDia
                DataTable table = new DataTable();
                // Columns added with only a name are typed as string, so every Id below is text
                // such as "0" or "5", not a number, and the value a list gives back for a choice
                // is that string.
                table.Columns.Add("Id");
                // Valor is the text the user sees. In every list built from this template it
                // starts with the Id and a dash, so the number shown always matches the Id next to
                // it, provided each prefix is kept in step with its Id.
                table.Columns.Add("Valor");

                DataSet ds = new DataSet();
                // Copy clones the template's schema, and the template never gets rows, so each
                // list starts empty in a table of its own. Rows added for one list never appear in
                // another, and the template stays empty for the next copy.
                ds.Tables.Add(table.Copy());
                // NewRow only creates a detached row with this table's columns. It is not in the
                // table until Rows.Add, so each NewRow and its Rows.Add belong together.
                DataRow row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The text after the prefix comes from AccesoMensajes by key. The prefix typed
                // here must equal the Id set on the line above, e.g. Id "0" is shown as "0-"
                // followed by the text for dat_configuracion_No.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                // Reassigning the row variable does not touch the row already added. That row
                // stays in the table, and the variable now holds a new detached row.
                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                // This list, unlike the similar ones after it, has a third choice with Id 2, whose
                // text comes from the dat_avisos_email_FinDia key.
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_avisos_email_FinDia");
                ds.Tables[0].Rows.Add(row);

                // With no expression set, DataColumn.ToString returns the column name. This sets
                // ValueMember to "Id" and DisplayMember to "Valor". Both are set before
                // DataSource, so the binding is made with the member names already in place.
                cboMovDia.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboMovDia.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                // DataSource is assigned last, after all rows exist, so the list is bound once to
                // its finished table. The same three statements close every block that follows.
                cboMovDia.DataSource = ds.Tables[0];

                // dat_configuracion_MovDia_2

                ds = new DataSet();
                // A new DataSet makes ds.Tables[0] refer to the fresh copy. The table bound just
                // above is still held by cboMovDia, so reassigning ds leaves that list unchanged.
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                // These are the same No/Si texts as cboMovDia's first two rows, rebuilt rather
                // than shared so that cboMovDia2 gets a table of its own.
                row["Id"] = "0";
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                // Only Ids 0 and 1 exist here. A value of 2, valid in cboMovDia, has no matching
                // row in this list.
                cboMovDia2.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboMovDia2.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboMovDia2.DataSource = ds.Tables[0];

                // dat_configuracion_FinDia

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is the plain pair with No at Id 0 and Si at Id 1, which many later lists
                // repeat exactly.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboFinDia.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboFinDia.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboFinDia.DataSource = ds.Tables[0];

                // dat_configuracion_MarcarTicketPendiente

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The key "normal" is passed as it stands, without the dat_configuracion_ prefix
                // used by the other key in this list.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("normal");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Diferenciar");
                ds.Tables[0].Rows.Add(row);

                // Despite the heading above the block, the list filled here is
                // cboMarcarMsgEtiqueta.
                cboMarcarMsgEtiqueta.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboMarcarMsgEtiqueta.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboMarcarMsgEtiqueta.DataSource = ds.Tables[0];

                // dat_configuracion_RegistroTicket

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The first two choices take their text from the LA and LY keys. The last two are
                // fixed text.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LA");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LY");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                // Ids 2 and 3 use the fixed text HV and HT with no translation call, so they read
                // the same whatever AccesoMensajes returns for other keys.
                row["Valor"] = "2-HV";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-HT";
                ds.Tables[0].Rows.Add(row);

                cboRegTicketPC.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboRegTicketPC.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboRegTicketPC.DataSource = ds.Tables[0];

                // dat_configuracion_InformeComPC

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is the plain No/Si pair again, No at 0 and Si at 1, bound to
                // cboInformeComPC.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboInformeComPC.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboInformeComPC.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboInformeComPC.DataSource = ds.Tables[0];

                // dat_configuracion_DevolucionPeso

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This list puts Si at Id 0 and No at Id 1, the reverse of the No/Si lists above.
                // The Id is what gets bound, so such pairs must not be reordered to look like the
                // others, or existing values would show the opposite word.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                cboDevolucionPeso.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboDevolucionPeso.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboDevolucionPeso.DataSource = ds.Tables[0];

                // dat_configuracion_FijarPrecio

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The four keys combine Permite or NoPermite with NoPermiteImporteCero or
                // PermiteImporteCero. The first part alternates fastest: 0 is Permite with
                // NoPermiteImporteCero, 1 is NoPermite with it, and 2 and 3 repeat the pair with
                // the keys ending in PermiteImporteCeroNew.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PermiteYNoPermiteImporteCero");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermiteYNoPermiteImporteCero");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PermiteYPermiteImporteCeroNew");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermiteYPermiteImporteCeroNew");
                ds.Tables[0].Rows.Add(row);

                cboFijarPrecio.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboFijarPrecio.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboFijarPrecio.DataSource = ds.Tables[0];

                // dat_configuracion_PermitirPrecioLibre

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is another reversed pair, Si at 0 and No at 1, like cboDevolucionPeso.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                cboPermitirPrecioLibre.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboPermitirPrecioLibre.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboPermitirPrecioLibre.DataSource = ds.Tables[0];

                // dat_configuracion_PrecioDirecto

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // There are five choices. Ids 0 to 2 use the Permitido, NoPermitido and Obligado
                // keys, and cboUnArticulo reuses the same three further down. Ids 3 and 4 use the
                // keys DSPPDNormal and DSPNormalPD as they stand.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Permitido");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Obligado");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DSPPDNormal");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DSPNormalPD");
                ds.Tables[0].Rows.Add(row);

                cboPrecioDirecto.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboPrecioDirecto.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboPrecioDirecto.DataSource = ds.Tables[0];

                // dat_configuracion_Multiplicacion

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is a reversed pair, Si at 0 and No at 1, plus a third choice at Id 2 from
                // the ForzarUnidad key.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ForzarUnidad");
                ds.Tables[0].Rows.Add(row);

                cboMultiplicacion.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboMultiplicacion.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboMultiplicacion.DataSource = ds.Tables[0];

                // dat_configuracion_Suma

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // cboSuma and cboResta in the next block get identical reversed Si/No rows, each
                // still in its own copied table.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                cboSuma.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboSuma.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboSuma.DataSource = ds.Tables[0];

                // dat_configuracion_Resta

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is the same reversed pair as cboSuma, Si at 0 and No at 1, bound to
                // cboResta.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                cboResta.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboResta.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboResta.DataSource = ds.Tables[0];

                // dat_configuracion_OperacionSubtotal

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // Habilitar is at Id 0 and Deshabilitar at Id 1. Ids 2 and 3 take the StstTemporal
                // and SoloStTemporal keys.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Habilitar");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Deshabilitar");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_StstTemporal");
                ds.Tables[0].Rows.Add(row);


                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloStTemporal");
                ds.Tables[0].Rows.Add(row);

                cboOperacionSubtotal.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboOperacionSubtotal.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboOperacionSubtotal.DataSource = ds.Tables[0];

                // dat_configuracion_CalculoCambio

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                // Id 1 is the Temp10seg choice, so the plain Si of the usual pair is not at 1 in
                // this list.
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Temp10seg");
                ds.Tables[0].Rows.Add(row);


                row = ds.Tables[0].NewRow();
                // The Ids jump from 1 to 5: only 0, 1 and 5 exist, so a value of 2, 3 or 4 matches
                // no row in this list. Keep the prefix "5-" in step with the Id if this number is
                // ever changed.
                row["Id"] = "5";
                row["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboCalculoCambio.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboCalculoCambio.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboCalculoCambio.DataSource = ds.Tables[0];

                // dat_configuracion_NumeroCliente

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                // This list holds the bare numbers 0 to 8 with Valor equal to Id and no translated
                // part. There are nine rows written out one by one, so adding a number means
                // adding another NewRow/Add pair.
                row["Id"] = "0";
                row["Valor"] = "0";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "5";
                row["Valor"] = "5";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "6";
                row["Valor"] = "6";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "7";
                row["Valor"] = "7";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "8";
                row["Valor"] = "8";
                ds.Tables[0].Rows.Add(row);

                cboNumeroCliente.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboNumeroCliente.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboNumeroCliente.DataSource = ds.Tables[0];

                // Cod Ticket

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is the plain No/Si pair for cboCodigoTicket, No at 0 and Si at 1.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboCodigoTicket.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboCodigoTicket.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboCodigoTicket.DataSource = ds.Tables[0];

                // dat_configuracion_TaraTicket

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is the plain No/Si pair for cboTaraTicket.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboTaraTicket.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboTaraTicket.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboTaraTicket.DataSource = ds.Tables[0];

                // dat_configuracion_DescuentoEnTotal

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                // This is the No/Si pair plus a third choice at Id 2 taken from the Falta key.
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Falta");
                ds.Tables[0].Rows.Add(row);

                cboDescuentoEnTotal.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboDescuentoEnTotal.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboDescuentoEnTotal.DataSource = ds.Tables[0];


                // dat_configuracion_DescuentoLinea

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is the plain No/Si pair for cboDescuentoLinea.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboDescuentoLinea.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboDescuentoLinea.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboDescuentoLinea.DataSource = ds.Tables[0];

                // IVA en ticket

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The first four keys combine SiIVA or NoIVA with NoCabecerasListados or
                // SiCabecerasListados. The IVA part alternates fastest, so Ids 0 and 1 share
                // NoCabecerasListados and Ids 2 and 3 share SiCabecerasListados.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiIVANoCabecerasListados");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoIVANoCabecerasListados");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiIVASiCabecerasListados");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoIVASiCabecerasListados");
                ds.Tables[0].Rows.Add(row);


                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                // Ids 4 to 7 show the numbers 0 to 3 after their own prefix. For example, Id 4
                // reads "4-0 + " followed by the text for dat_configuracion_desglosado.
                row["Valor"] = "4-0 + " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_desglosado");
                ds.Tables[0].Rows.Add(row);


                row = ds.Tables[0].NewRow();
                row["Id"] = "5";
                // Ids 5 and 7 have no translated part at all. Their whole text is "5-1 " and "7-3
                // ", each with a trailing space.
                row["Valor"] = "5-1 ";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "6";
                // Id 6 joins two translated texts with a single space, giving "6-2 + " then the
                // desglosado text, a space, and the porArticuloEnLinea text.
                row["Valor"] = "6-2 + " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_desglosado") +
                               " " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_porArticuloEnLinea");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "7";
                row["Valor"] = "7-3 ";
                ds.Tables[0].Rows.Add(row);

                cboIVATicket.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboIVATicket.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboIVATicket.DataSource = ds.Tables[0];

                // dat_configuracion_TipoTicketEtiqueta

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This reuses the bare "normal" key seen in cboMarcarMsgEtiqueta for choice 0.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("normal");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketReducido");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormTotalMonSec");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedTotalMonSec");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                // The Ids run 0 to 3 and then jump to 6 and 7. Values 4 and 5 have no row here, so
                // they would match nothing in this list.
                row["Id"] = "6";
                row["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTExtendidoDesgloseIVA");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "7";
                row["Valor"] = "7-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedTotalLineasMonSec");
                ds.Tables[0].Rows.Add(row);

                cboTipoTicketEtiqueta.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboTipoTicketEtiqueta.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboTipoTicketEtiqueta.DataSource = ds.Tables[0];

                // dat_configuracion_LineasAnuladasTicket

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                // These are the bare numbers 0 to 4 with no translated text, Valor equal to Id.
                row["Id"] = "0";
                row["Valor"] = "0";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4";
                ds.Tables[0].Rows.Add(row);

                cboLineasAnuladas.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboLineasAnuladas.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboLineasAnuladas.DataSource = ds.Tables[0];

                // dat_configuracion_RedondeoTicket

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The four keys combine SinRedondeo or ConRedondeo with SinSellos or ConSellos,
                // with Redondeo alternating fastest. 0 is Sin/Sin, 1 is Con/Sin, 2 is Sin/Con and
                // 3 is Con/Con. These keys carry no dat_configuracion_ prefix.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("SinRedondeoYSinSellos");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("ConRedondeoYSinSellos");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("SinRedondeoYConSellos");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("ConRedondeoYConSellos");
                ds.Tables[0].Rows.Add(row);

                cboRedondeoTicket.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboRedondeoTicket.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboRedondeoTicket.DataSource = ds.Tables[0];

                // dat_configuracion_UnArticulo

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The first three choices share their keys with cboPrecioDirecto's first three.
                // The fourth uses Id 6 with the ObligaUnArticulo key, so Ids 3 to 5 have no row
                // here.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Permitido");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Obligado");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "6";
                row["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ObligaUnArticulo");
                ds.Tables[0].Rows.Add(row);

                cboUnArticulo.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboUnArticulo.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboUnArticulo.DataSource = ds.Tables[0];


                // dat_configuracion_PapelAdhesivo

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // There are four choices, Ids 0 to 3, each taken from a key combining Talon and
                // Eti with Adhesivo or Conti variants, used as they stand.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonEtiAdhesivo");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonContiEtiAdhesivo");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonAdheEtiCont");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonEtiContinuo");
                ds.Tables[0].Rows.Add(row);

                cboPapelAdhesivo.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboPapelAdhesivo.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboPapelAdhesivo.DataSource = ds.Tables[0];


                // dat_configuracion_PesajeAutomatico

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // No is at Id 0, and Ids 1 and 2 take the ConPreseleccionMemoria and
                // SinPreseleccionMemoria keys.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConPreseleccionMemoria");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinPreseleccionMemoria");
                ds.Tables[0].Rows.Add(row);

                cboPesajeAutomatico.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboPesajeAutomatico.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboPesajeAutomatico.DataSource = ds.Tables[0];

                // dat_configuracion_EtiquetaPorPesada

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The Ids offered are 0, 1, 4, 5 and 9 only. A value of 2, 3, 6, 7 or 8 matches no
                // row in this list.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SelecPorPesada");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "5";
                row["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiSinScanner");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "9";
                row["Valor"] = "9-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoSiFto99");
                ds.Tables[0].Rows.Add(row);

                cboEtiquetaPorPesada.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboEtiquetaPorPesada.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboEtiquetaPorPesada.DataSource = ds.Tables[0];

                // dat_configuracion_CentrarTextos

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is a reversed pair, Si at 0 and No at 1, plus Id 2 from the SiSinEspacios
                // key.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiSinEspacios");
                ds.Tables[0].Rows.Add(row);

                cboCentrarTextos.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboCentrarTextos.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboCentrarTextos.DataSource = ds.Tables[0];

                // dat_configuracion_AcumularEtiquetaje

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // There are three choices, Ids 0 to 2. The key for Id 1 is passed exactly as
                // spelled on that line, which differs from the dat_configuracion_ spelling of its
                // neighbours.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormalNoAcumulaCopia");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuarcion_NoAcumulaEti");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormalAcumulaCopia");
                ds.Tables[0].Rows.Add(row);

                cboAcumularEtiquetaje.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboAcumularEtiquetaje.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboAcumularEtiquetaje.DataSource = ds.Tables[0];

                // dat_configuracion_SepararPalabras

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // There are five choices, Ids 0 to 4, built from keys combining NoJusti or Justi
                // with SepPalabras or SepSilabas after a first NoSepPNiS choice.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoSepPNiS");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoJustiSepPalabras");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_JustiSeparaPalabras");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoJustiSepSilabas");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_JustiSepSilabas");
                ds.Tables[0].Rows.Add(row);


                // Despite the SepararPalabras heading, the list filled here is cboTextoGeneral.
                cboTextoGeneral.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboTextoGeneral.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboTextoGeneral.DataSource = ds.Tables[0];

                // dat_configuracion_TalonCajaRegistradora

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // Id 0 takes the SinTalon key, and Ids 1 to 3 take three TalonCB keys, used as
                // they stand.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinTalon");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCBEnTicket");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCBTalonNoTicket");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCBTalonSiTicket");
                ds.Tables[0].Rows.Add(row);

                cboTalonCaja.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboTalonCaja.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboTalonCaja.DataSource = ds.Tables[0];

                // dat_configuracion_CopiaTicket, dat_configuracion_CopiaTicket_embarazadas

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The heading names two settings, but only cboCopiaTicket is filled in this
                // method. Its pair is reversed, Si at 0 and No at 1, with a third choice at Id 2.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Imprimir2Etiqueta");
                ds.Tables[0].Rows.Add(row);

                cboCopiaTicket.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboCopiaTicket.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboCopiaTicket.DataSource = ds.Tables[0];

                // cboReaperturaTicket
                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // No is at Id 0 and ReaperturaNormal at 1. Ids 2 to 8 all use the ReaperturaTemp
                // text followed by a fixed suffix in parentheses, and Id 9 uses
                // ReabrirCualquierTicket.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaNormal");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") +
                               " (1')";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                // A backslash before an apostrophe in a C# string is just an apostrophe, so Id 3
                // ends with " (1'30'')". Id 5 and Id 7 follow the same pattern with 2 and 3
                // minutes.
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") +
                               " (1\'30\'\')";
                ds.Tables[0].Rows.Add(row);


                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") +
                               " (2')";
                ds.Tables[0].Rows.Add(row);


                row = ds.Tables[0].NewRow();
                row["Id"] = "5";
                row["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") +
                               " (2\'30\'\')";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "6";
                // This suffix is " (3')", with an apostrophe after the number.
                row["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") +
                               " (3')";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "7";
                row["Valor"] = "7-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") +
                               " (3\'30\'\')";
                ds.Tables[0].Rows.Add(row);


                row = ds.Tables[0].NewRow();
                row["Id"] = "8";
                row["Valor"] = "8-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") +
                               " (4')";
                ds.Tables[0].Rows.Add(row);


                row = ds.Tables[0].NewRow();
                row["Id"] = "9";
                // The last choice, Id 9, has no suffix and uses its own key.
                row["Valor"] = "9-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReabrirCualquierTicket");
                ds.Tables[0].Rows.Add(row);

                cboReaperturaTicket.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboReaperturaTicket.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboReaperturaTicket.DataSource = ds.Tables[0];
                // dat_configuracion_DosModosPago

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is the plain No/Si pair for cboDosModosPago.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboDosModosPago.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboDosModosPago.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboDosModosPago.DataSource = ds.Tables[0];

                // dat_configuracion_CodBarrasSeccTalon

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // The Ids offered are 0, 1 and 4. Values 2 and 3 have no row, so only these three
                // numbers can be picked from this list.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinCB");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CBPorSeccion");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketSeccion");
                ds.Tables[0].Rows.Add(row);

                cboCodBarrasSeccTalon.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboCodBarrasSeccTalon.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboCodBarrasSeccTalon.DataSource = ds.Tables[0];

                // dat_configuracion_EAN128

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                // All ten choices, Ids 0 to 9, go into one table bound to cboCodBarras. The inline
                // headings further down only group the rows, because ds is not replaced between
                // them.
                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketYEtiquetaSiTotalPositivo");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketYEtiquetaSiempreSiTotalNegativoImporteCero");
                ds.Tables[0].Rows.Add(row);

                //dat_configuracion_CB
                row = ds.Tables[0].NewRow();
                // Ids 2 and 6 both show the SinCB text, so on screen they differ only by their
                // prefix. Their numbers must stay distinct for the two choices to be told apart.
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinCB");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiempreValorAbsoluto");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketNoEtiquetaSiPositivoNegativosNo");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "5";
                row["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketNoEtiquetaSiempreSiTotalNegativoCero");
                ds.Tables[0].Rows.Add(row);

                //dat_configuracion_CB_TE
                row = ds.Tables[0].NewRow();
                row["Id"] = "6";
                row["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinCB");
                ds.Tables[0].Rows.Add(row);
                // This row is created straight after the previous Add with no blank line, but it
                // is still a separate NewRow/Add pair for Id 7.
                row = ds.Tables[0].NewRow();
                row["Id"] = "7";
                row["Valor"] = "7-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketNoEquiteSiempreVAImporte");
                ds.Tables[0].Rows.Add(row);

                //dat_configuracion_EAN128_TE

                row = ds.Tables[0].NewRow();
                row["Id"] = "8";
                // Ids 8 and 9 take the two EAN128 keys. The list then closes with the usual three
                // binding statements without a blank line.
                row["Valor"] = "8-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EAN128SiPositivoTicketYEtiquetaNegativoNo");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "9";
                row["Valor"] = "9-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EAN128SiempreTicketYEtiquetaSiNegativoCero");
                ds.Tables[0].Rows.Add(row);
                cboCodBarras.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboCodBarras.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboCodBarras.DataSource = ds.Tables[0];

                // dat_configuracion_LineaInterpretacion

                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // There are four choices, Ids 0 to 3. The keys for 1 and 3 are long and split
                // across lines, but each is still a single string literal.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiImporteExcedidoNoTicketNoEtiqueta");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" +
                               AccesoMensajes.ObtenerTraduccion(
                                   "dat_configuracion_SiImporteExcedidoNoCBSiLineaInterpretacion");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PermiteLecturaEscanerSiImporteExcedidoNoCB");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" +
                               AccesoMensajes.ObtenerTraduccion(
                                   "dat_configuracion_PermiteLecturaEscanerSiImporteExcedidoNoCBSiLineaInterpretacion");
                ds.Tables[0].Rows.Add(row);

                cboLineaInterpretacion.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboLineaInterpretacion.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboLineaInterpretacion.DataSource = ds.Tables[0];
                
                // Formatos

                 ds = new DataSet();
                // The Formatos list for cboFtoEAN13Ticket offers Ids 0 to 3 and 6 to 9. Values 4
                // and 5 have no row.
                ds.Tables.Add(table.Copy());
                
                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoDefecto");
                ds.Tables[0].Rows.Add(row);
                
                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEspecialTicketDefectoEtiqueta");
                ds.Tables[0].Rows.Add(row);
                
                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEspecialEtiquetaDefectoTicket");
                ds.Tables[0].Rows.Add(row);
                
                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEspecial");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "6";
                row["Valor"] = "6-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoArticuloEtiquetaDefectoTicket");
                ds.Tables[0].Rows.Add(row);
                
                row = ds.Tables[0].NewRow();
                row["Id"] = "7";
                row["Valor"] = "7-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoArticuloEtiquetaYDefinidoUsuarioTicket");
                ds.Tables[0].Rows.Add(row);
                
                row = ds.Tables[0].NewRow();
                row["Id"] = "8";
                row["Valor"] = "8-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEANarticulo");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "9";
                row["Valor"] = "9-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEspecialEnTicketEANEscanerEtiqueta");
                ds.Tables[0].Rows.Add(row);

                cboFtoEAN13Ticket.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboFtoEAN13Ticket.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboFtoEAN13Ticket.DataSource = ds.Tables[0];

                // The checksum list uses a separate table, not the template. Here the key column
                // is named Clave and typed int, so its values are the integers 0, 1 and 2, not
                // strings as in the lists above.
                DataTable dt = new DataTable();
                dt.Columns.Add("Clave", typeof(int));
                dt.Columns.Add("Valor", typeof(string));

                // Rows.Add with values fills the columns in the order they were added, so the
                // number goes to Clave and the text to Valor. The text uses "0- " with a space
                // after the dash, unlike the other lists.
                dt.Rows.Add(0, "0- " + AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_0"));
                dt.Rows.Add(1, "1- " + AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_1"));
                dt.Rows.Add(2, "2- " + AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_2"));
                

                // The member names are given as literal strings here and must match the column
                // names Clave and Valor added above.
                cboCheksum.ValueMember = "Clave";
                cboCheksum.DisplayMember = "Valor";
                cboCheksum.DataSource = dt;

                // grid Letras Sustitutivas

                CargarGridLetrasSustitutivas();



                // dat_configuracion_Unidadesx1000
                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // After the checksum list and the grid call, this goes back to the copied template
                // for a plain No/Si pair bound to cboUnidadesx1000.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboUnidadesx1000.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboUnidadesx1000.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboUnidadesx1000.DataSource = ds.Tables[0];

                // dat_configuracion_Caducidad
                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // These are the bare numbers 0 to 4 with no translated text, bound to
                // cboCaducidad.
                row["Valor"] = "0";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4";
                ds.Tables[0].Rows.Add(row);

                cboCaducidad.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboCaducidad.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboCaducidad.DataSource = ds.Tables[0];

                // dat_configuracion_Publicidad
                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // Id 0 takes the NoPublicidad key. Each Id n from 1 to 5 takes the
                // PublicidadDurante text followed by n times 10 and two apostrophes, e.g. Id 3
                // reads "3-" plus that text plus " 30''".
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPublicidad");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 10''";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 20''";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 30''";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 40''";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "5";
                row["Valor"] = "5-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadDurante") + " 50''";
                ds.Tables[0].Rows.Add(row);

                cboPublicidad.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboPublicidad.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboPublicidad.DataSource = ds.Tables[0];

                // dat_configuracion_ControlCajon
                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // Desactivado is at Id 0 and Activado at Id 1.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Desactivado");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Activado");
                ds.Tables[0].Rows.Add(row);

                cboControlCajon.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboControlCajon.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboControlCajon.DataSource = ds.Tables[0];

                // dat_configuracion_IncrementoPrecio
                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // This is the plain No/Si pair for cboIncrementoPrecio.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
                ds.Tables[0].Rows.Add(row);

                cboIncrementoPrecio.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboIncrementoPrecio.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboIncrementoPrecio.DataSource = ds.Tables[0];

                // dat_configuracion_ModoAuto
                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // Manual is at Id 0 and Automatico at Id 1.
                row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Manual");
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Automatico");
                ds.Tables[0].Rows.Add(row);

                cboModoAuto.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboModoAuto.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboModoAuto.DataSource = ds.Tables[0];

                // dat_configuracion_TempCodigoArticulo
                ds = new DataSet();
                ds.Tables.Add(table.Copy());

                row = ds.Tables[0].NewRow();
                row["Id"] = "0";
                // These are the bare numbers 0 to 6 with Valor equal to Id, seven rows in all.
                row["Valor"] = "0";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "1";
                row["Valor"] = "1";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "2";
                row["Valor"] = "2";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "3";
                row["Valor"] = "3";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "4";
                row["Valor"] = "4";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "5";
                row["Valor"] = "5";
                ds.Tables[0].Rows.Add(row);

                row = ds.Tables[0].NewRow();
                row["Id"] = "6";
                row["Valor"] = "6";
                ds.Tables[0].Rows.Add(row);

                cboTempCodigoArticulo.ValueMember = ds.Tables[0].Columns["Id"].ToString();
                cboTempCodigoArticulo.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
                cboTempCodigoArticulo.DataSource = ds.Tables[0];


                // Mostrar valores de la tabla dat_puntos_fidelidad

                var sql = "Select * from dat_puntos_fidelidad WHERE IdEmpresa = "+ Globales.IdEmpresa
                    + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdPuntosFidelidad";
                // The query loads the loyalty rows for the company in Globales.IdEmpresa, ordered
                // by IdPuntosFidelidad. Rows with Modificado 0 are kept whatever their Operacion,
                // and rows with Modificado 1 are kept unless Operacion is 'B'. Tables[0] of the
                // returned DataSet holds this single result.
                var dtPuntosFidelidad = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection,sql).Tables[0];

                // Convert.ToString turns DBNull or null into an empty string, so a screen row with
                // no IdPuntosFidelidad skips the lookup, and so does an empty list (the first profile).
                var IdPuntosFidelidad = filaActualPantalla < dsPantalla.Tables[tablaPantalla].Rows.Count ? Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdPuntosFidelidad"]) : string.Empty;
                if (!string.IsNullOrEmpty(IdPuntosFidelidad))
                {
                    // Select filters the rows already loaded, in memory, with the Id spliced into
                    // the filter expression. For example, Id 3 gives "IdPuntosFidelidad = 3".
                    var aRows =
                        dtPuntosFidelidad.Select("IdPuntosFidelidad = " + IdPuntosFidelidad);
                    // If nothing matches, for instance because the query left that row out, the
                    // two text boxes keep whatever text they already had and are not cleared here.
                    if (aRows.Length > 0)
                    {
                        // Only the first matching row is used. PuntosFidelidad fills the amount
                        // box and TextoPuntosFidelidad the text box, and a DBNull in either
                        // becomes empty text.
                        txtCantidadPuntosFidelid.Text = Convert.ToString(aRows[0]["PuntosFidelidad"]);
                        txtTextosPuntosFidelid.Text = Convert.ToString(aRows[0]["TextoPuntosFidelidad"]);
                    }
                }

                // The masks are set only after every list and the loyalty lookup, so an exception
                // earlier leaves these editors without them. The limit field gets the PorDefecto
                // mask and the two price fields get the Importe mask.
                txeLimiteMayoristas.Properties.Mask.EditMask = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.PorDefecto);
                txtPrecioSello.Properties.Mask.EditMask = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.Importe);
                txtPrecioReferencia.Properties.Mask.EditMask = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.Importe);


            }
            catch (Exception exre)
            {
                // Any failure while building a list, querying or reading the screen row ends the
                // method here. Lists bound before the failure keep their tables, and every step
                // after it is skipped.
                throw exre;
            }
        }
    }
}
