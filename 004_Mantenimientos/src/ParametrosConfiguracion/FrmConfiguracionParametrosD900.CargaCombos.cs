/*
 * Builds every option list of the scale settings screen in one pass. A two-column template table
 * (Id, Valor) is created once. For each setting, a fresh DataSet receives an empty copy of the
 * template, gets its rows and is bound to one combo box. Labels are the numeric code, a dash and a
 * translated text. Many two-way lists are handed to helpers in DatosConfiguracion along with the
 * template and the current working variables, and three kinds of text editor get input masks from
 * FuncionesGenerales. Two queries filtered by the current company end the method: one fills the
 * section combo, the other fills the substitution-letter DataSet field.
 */
using System;
using SolmeZo;
using GarbeLor;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosD900 : frmHijoDetalle
    {
        /// <summary>
        /// Overrides the base form's hook and fills every list this screen binds. After it runs,
        /// the value each combo reports for its chosen row comes from the Id column, an integer
        /// (as on the H screen), so it matches the integer settings it is bound to. Running the method again builds new tables and rebinds each control, discarding the
        /// earlier row lists, and it repeats both database queries at the end.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            //ID LISTA DESPLEGABLE DI
            DataTable dtmuestra = new System.Data.DataTable();
            // Only these two column names exist in every list. Each ValueMember and DisplayMember
            // below looks them up by name, so renaming either column here means changing every
            // "Id" and "Valor" lookup in the method as well.
            dtmuestra.Columns.Add("Id", typeof(int));
            dtmuestra.Columns.Add("Valor");
            //PUBLICIDAD
            System.Data.DataSet _dsPublicidad = new DataSet();
            // A copy is added instead of dtmuestra itself because a DataTable can belong to only
            // one DataSet. Adding the same template object to a second DataSet would throw an
            // ArgumentException on the next block. Copy() also copies rows, but the template never
            // has any, so every list starts empty.
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            System.Data.DataRow drPublicidad;
            // NewRow only creates a detached row that has the table's schema. The row becomes part
            // of the list only at Rows.Add, so every NewRow must be paired with an Add, or that
            // option silently never appears. The same drPublicidad variable is reused for the next
            // row; that does not disturb the row just added, which stays in the table.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            // ToString() on a string literal returns the same string, so these calls change
            // nothing. The column is found by name, so "Id" and "Valor" must match the template's
            // column names. The text "0" is stored as the integer 0.
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Display pattern used by most lists: code, dash, then the translation looked up by
            // key. If the lookup for dat_configuracion_NoPublicidad returned "No advertising",
            // this row would read "0-No advertising" while its value stays "0". Whatever
            // ObtenerTraduccion returns is concatenated as is.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPublicidad");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Publicidad");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            // DataColumn.ToString() returns the column's Expression when one is set and its
            // ColumnName otherwise. No expression is set on these columns, so the calls give "Id"
            // and "Valor". Both members are set before DataSource, so when the table is attached
            // the control already knows which column supplies the value and which supplies the
            // text.
            cboPublicidad.ValueMember = (_dsPublicidad.Tables[0].Columns["Id".ToString()]).ToString();
            cboPublicidad.DisplayMember = (_dsPublicidad.Tables[0].Columns["Valor".ToString()]).ToString();
            // The combo keeps a reference to this DataSet's first table. The local variable is
            // later pointed at a new DataSet, but that does not affect this binding, so
            // cboPublicidad keeps exactly these two rows.
            cboPublicidad.DataSource = _dsPublicidad.Tables[0];

            //DISPLAY PUBLICIDAD
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // The code-to-label mapping is fixed by these rows: key Trasero at 0, Delantero at 1
            // and Ambos at 2. The list for cboImagenPublicidadArticulos below uses the same two
            // keys with different ids, so the two combos do not share a numbering.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Trasero");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Delantero");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Ambos");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboDisplayPublicidad.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboDisplayPublicidad.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboDisplayPublicidad.DataSource = _dsPublicidad.Tables[0];

            //IMAGEN PUBLICIDAD ARTICULOS
            _dsPublicidad = new DataSet();
            // This list has no 0 row. Its ids run 1 to 3, with Delantero at 1 and Trasero at 2,
            // the reverse of the order in cboDisplayPublicidad. A value of 0 therefore has no
            // matching entry in this combo.
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            // The label joins two translations with a space after the dash. For example: "1-" +
            // translation of display + " " + translation of Delantero.
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("display") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("Delantero");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("display") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("Trasero");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            // Row 3 is built from five lookups. The two side names are lowercased with the current
            // culture's rules so they read inside the phrase: "3-" + display + " " + lowercase
            // Delantero + " " + _y + " " + lowercase Trasero. Only this row lowercases; rows 1 and
            // 2 keep the lookups' own casing.
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("display") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("Delantero").ToLower() + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("_y") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("Trasero").ToLower();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboImagenPublicidadArticulos.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboImagenPublicidadArticulos.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboImagenPublicidadArticulos.DataSource = _dsPublicidad.Tables[0];

            //IMAGEN PLU
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboImagenPLU);

            //CENTRAR TEXTOS ENTRE RALLAS
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCentrarTextos.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCentrarTextos.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCentrarTextos.DataSource = _dsPublicidad.Tables[0];
            //FORMATO TEXTO GENERAL
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Four combinations of two keys. 0 is NoJustifica and 1 is Justifica; 2 and 3 repeat
            // them with ". " plus SeparaPalabra appended.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoJustifica");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Justifica");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            // Ids 2 and 3 differ from 0 and 1 only by the extra text. For example, id 2 shows "2-"
            // + NoJustifica + ". " + SeparaPalabra.
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoJustifica") + ". " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SeparaPalabra");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Justifica") + ". " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SeparaPalabra");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboTextoGeneral.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboTextoGeneral.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboTextoGeneral.DataSource = _dsPublicidad.Tables[0];
            //TALON CAJA
            _dsPublicidad = new DataSet();
            // Four talon modes with ids 0 to 3, each from its own translation key: SinTalon,
            // ConTalon, then two barcode variants. The rows are added in id order, so the dropdown
            // lists them in ascending order, and the position of a row matches its id.
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinTalon");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConTalon");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCBTalonNoTicket");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCBTalonSiTicket");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboTalonCaja.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboTalonCaja.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboTalonCaja.DataSource = _dsPublicidad.Tables[0];
            //TALON CAJA2
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // A plain numeric list from 0 to 9. The label equals the id, with no dash and no
            // translation, so the visible text is exactly the value the combo reports; picking "7"
            // gives the value "7". Each of the ten rows is written out one by one, so widening the
            // range means adding rows here.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "8".ToString();
            drPublicidad[("Valor".ToString())] = "8".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "9".ToString();
            drPublicidad[("Valor".ToString())] = "9".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboTalonCaja2.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboTalonCaja2.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboTalonCaja2.DataSource = _dsPublicidad.Tables[0];
            //IMPRIMIR TRAZA POR TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // 0 is No and 1 is Si, followed by two partial modes: 2 for SoloTotales and 3 for
            // SoloRespuestas. So 0 and 1 keep the common no/yes order, unlike the inverted lists
            // elsewhere in this method.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloTotales");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloRespuestas");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboImprimirTrazaTicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboImprimirTrazaTicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboImprimirTrazaTicket.DataSource = _dsPublicidad.Tables[0];
            //CODIGO UN SOLO ARTICULO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Permitido is at 0 and NoPermitido at 1, followed by Obligado at 2 and
            // ObligaUnArticulo at 3. The list for cboLetrasSustitucionPre further down uses the
            // opposite order, with 0 as NoPermitido, so the same id means different things in the
            // two combos.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Permitido");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Obligado");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ObligaUnArticulo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboUnArticulo.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboUnArticulo.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboUnArticulo.DataSource = _dsPublicidad.Tables[0];
            //PAPEL PARA ADHESIVO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Four paper and label combinations, ids 0 to 3, each label from a single translation
            // key. Nothing here depends on other lists, so the rows can change without touching
            // any other combo.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonEtiAdhesivo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonContiEtiAdhesivo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonAdheEtiCont");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonEtiContinuo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboPapelAdhesivo.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboPapelAdhesivo.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboPapelAdhesivo.DataSource = _dsPublicidad.Tables[0];
            //ACUMULAR ETIQUETAS
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Three rows, ids 0 to 2; there is no id 3. The keys at 0 and 2 are the two normal
            // modes, and the key at 1 is the no-accumulate option.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormalNoAcumulaCopia");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuarcion_NoAcumulaEti");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormalAcumulaCopia");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboAcumularEtiquetaje.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboAcumularEtiquetaje.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboAcumularEtiquetaje.DataSource = _dsPublicidad.Tables[0];
            //CODIGO BARRAS ETIQUETA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // This list has the same four keys in the same order as the barcode list for
            // cboCodBarrasTicket further down. Each combo gets its own DataSet and table, so
            // editing one of the two lists does not change the other. Row 0 joins two keys with ".
            // ".
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No") + ". " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinCB");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloSiTotalPositivo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiTotPosTotNegImport0");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiempreValorAbsoluto");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCodBarrasEtiqueta.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCodBarrasEtiqueta.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCodBarrasEtiqueta.DataSource = _dsPublicidad.Tables[0];
            //LINEA DE INTERPRETACION
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboLineaInterpretacion);
            //FORMATO CODIFICACION EAN13 ETIQUETA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Five formats, ids 0 to 4. Only row 1 appends a fixed literal after its translation,
            // giving "1-" + FormatoEspecial text + " (81)". The literal is not translated.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoDefecto");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            // The ticket counterpart for cboFtoEAN13Ticket appends " (80)" instead. The two combos
            // are built independently, so changing this suffix does not affect the ticket list.
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEspecial") + " (81)";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoFtoEANArticulo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEANarticulo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEANSeccion");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboFtoEAN13Etiqueta.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboFtoEAN13Etiqueta.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboFtoEAN13Etiqueta.DataSource = _dsPublicidad.Tables[0];
            //CONTROL PESO EN LOTE
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Four reactions for this setting: 0 Ignorar, 1 Avisar, 2 Impedir, and 3
            // Impedir_y_cancelar_lote. The ids rise with the strictness of each key's name.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Ignorar");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Avisar");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Impedir");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Impedir_y_cancelar_lote");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboControlPesoLote.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboControlPesoLote.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboControlPesoLote.DataSource = _dsPublicidad.Tables[0];
            //FORMATO CODIFICACION EAN128
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Three scopes, ids 0 to 2: FtoGlobal, FtoSeccion and FtoArticulo. The QR list for
            // cboFormatoQREtiqueta further down has similar scope keys but a fourth row, and it is
            // built separately.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoGlobal");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoSeccion");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoArticulo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboFtoEAN128.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboFtoEAN128.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboFtoEAN128.DataSource = _dsPublicidad.Tables[0];
            //2ª ETIQUETA
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboSegundaEtiqueta);
            //TRAZABILIDAD EN BARRAS PDF417
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // 0 is No; 1 and 2 use the keys dat_configuracion_CVI and dat_configuracion_ASPR. Only
            // three rows exist, so the combo offers ids 0 to 2 and nothing else.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_CVI");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ASPR");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboTrazabilidadPDF417.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboTrazabilidadPDF417.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboTrazabilidadPDF417.DataSource = _dsPublicidad.Tables[0];
            //RETARDO ENTRE LINEAS ETIQUETA 2
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Another numeric list from 0 to 9 whose label equals its id. It has the same content
            // as the cboTalonCaja2 list but is built as a separate table, so the two combos never
            // share rows.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "8".ToString();
            drPublicidad[("Valor".ToString())] = "8".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "9".ToString();
            drPublicidad[("Valor".ToString())] = "9".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboRetardoEtiqueta2.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboRetardoEtiqueta2.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboRetardoEtiqueta2.DataSource = _dsPublicidad.Tables[0];
            //CONTADOR SALIDA CAJON
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // A two-row list, with 0 for NoUsarContador and 1 for SiUsarContador. The next list,
            // for cboSalidaCajonAvisos, follows the same 0/1 pattern with its own keys.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoUsarContador");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiUsarContador");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboContadorYAviso.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboContadorYAviso.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboContadorYAviso.DataSource = _dsPublicidad.Tables[0];
            //SALIDA CAJON POR AVISOS
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoSalidaCajon");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiSalidaCajon");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboSalidaCajonAvisos.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboSalidaCajonAvisos.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboSalidaCajonAvisos.DataSource = _dsPublicidad.Tables[0];
            //CHECKSUM IMPRESION
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // The checksum labels use "- " with a trailing space, so they render as "0- " + text
            // instead of "0-" + text as most lists do. Only the display differs; the ids stay "0"
            // to "2".
            drPublicidad[("Valor".ToString())] = "0" + "- " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_0");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "- " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_1");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "- " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum_2");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCheksum.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCheksum.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCheksum.DataSource = _dsPublicidad.Tables[0];
            //ETIQUETA AUTOEXTENSIBLE
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboEtiquetaAutoextensible);
            //IMPRIMIR TEXTOS DESBORDADOS
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboImprimirTextoDesbordado);
            //ESTILO TABLA NUTRICIONAL
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresEstiloTablaNutricional(dtmuestra, _dsPublicidad, drPublicidad, cboEstiloTablaNutricional);
            //IMPRIMIR EAN5 O EAN17
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboImprimirEAN5);
            //FORMATO TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Ticket format ids 0 to 3, where the label is just the number. Unlike the 0–9 lists,
            // it stops at 3, so no higher value has an entry.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboFormatoTicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboFormatoTicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboFormatoTicket.DataSource = _dsPublicidad.Tables[0];
            //LINEAS FINALES IMPRESION TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Numeric 0 to 9 again, built row by row. The displayed text and the value are the
            // same string.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "8".ToString();
            drPublicidad[("Valor".ToString())] = "8".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "9".ToString();
            drPublicidad[("Valor".ToString())] = "9".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboLineasFinTicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboLineasFinTicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboLineasFinTicket.DataSource = _dsPublicidad.Tables[0];
            //TICKET POR ETIQUETADORA
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboTicketPorEtiquetadora);
            //CODIGO BARRAS TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // The same four barcode rows as the label list: 0 is No plus SinCB, 1 is
            // SoloSiTotalPositivo, 2 is SiTotPosTotNegImport0, and 3 is SiempreValorAbsoluto.
            // Because this combo has its own table, any difference between ticket and label
            // options is made only here.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No") + ". " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinCB");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloSiTotalPositivo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiTotPosTotNegImport0");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiempreValorAbsoluto");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCodBarrasTicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCodBarrasTicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCodBarrasTicket.DataSource = _dsPublicidad.Tables[0];
            //CODIGO BARRAS TALON
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Four modes, ids 0 to 3: NoImprimir, then ticket/talon by sections, ticket/talon by
            // section, and ticket by section only.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoImprimir");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketTalonSecciones");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketTalonSeccion");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketSeccion");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCodBarrasSeccTalon.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCodBarrasSeccTalon.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCodBarrasSeccTalon.DataSource = _dsPublicidad.Tables[0];
            //FORMATO CODIFICACION EAN13 TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Only two rows, 0 and 1. Row 1 carries FormatoEspecial followed by " (80)", so this
            // ticket combo offers fewer choices than the five-row label version.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoDefecto");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEspecial") + " (80)";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboFtoEAN13Ticket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboFtoEAN13Ticket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboFtoEAN13Ticket.DataSource = _dsPublicidad.Tables[0];
            //OPCION CALCULO CAMBIO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Note the position of yes: 0 is No, 1 is Temp5seg, and 2 is Si. So id 1 is not a
            // plain yes for this setting, and any code that treats 1 as "on" would select the
            // timed variant.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Temp5seg");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCalculoCambio.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCalculoCambio.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCalculoCambio.DataSource = _dsPublicidad.Tables[0];
            //OPCION NUMERO CLIENTE
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Eight rows, ids 0 to 7, combining seller, ticket, customer and on-account keys. Even
            // ids start with a seller or ticket number alone (0, 2) or an on-account variant (4,
            // 6); odd ids add the alternative customer form.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NVendedor");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NVendedorNCliente");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTicket");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTicketNCliente");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NVendedorNClienteACuenta");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NVendedorNClienteOClienteACuenta");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTicketNClienteACuenta");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTicketNClienteOClienteACuenta");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboNumeroCliente.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboNumeroCliente.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboNumeroCliente.DataSource = _dsPublicidad.Tables[0];
            //MENSAJE CLIE FALTA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // These five rows are bound to cboDescuentoEnTotal: 0 No, 1 Si, 2 Falta, 3 Selectivo,
            // and 4 SelectivoFalta. The last id combines the two before it.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Falta");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Selectivo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SelectivoFalta");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboDescuentoEnTotal.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboDescuentoEnTotal.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboDescuentoEnTotal.DataSource = _dsPublicidad.Tables[0];
            //OPCION DESCUENTO POR LINEA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Three rows: 0 No, 1 Si, and 2 DescuentoUnidad. The third option sits after the plain
            // yes, so 1 and 2 are both forms of yes.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_DescuentoUnidad");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboDescuentoLinea.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboDescuentoLinea.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboDescuentoLinea.DataSource = _dsPublicidad.Tables[0];
            //LINEAS ANULADAS
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Five handlings, ids 0 to 4: remove completely, print without sending, send without
            // printing, print and send, and finally NoPermiteAnular at 4. Ids 1 to 3 cover the
            // print/send combinations.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_EliminanCompletamente");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimeAnuladaNoEnviaPC");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoImprimeAnuladaEnviaPC");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimeAnuladaEnviaPC");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermiteAnular");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboLineasAnuladas.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboLineasAnuladas.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboLineasAnuladas.DataSource = _dsPublicidad.Tables[0];
            //REDONDEO TICKET
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboRedondeoTicket);
            //COPIA TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Inverted order again: 0 is Si and 1 is No. The id the combo reports for yes is "0".
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCopiaTicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCopiaTicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCopiaTicket.DataSource = _dsPublicidad.Tables[0];

            // OPCION REAPERTURA TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Ten rows, ids 0 to 9. 0 is No, 1 is ReaperturaNormal, and 2 to 8 reuse the single
            // key ReaperturaTemp with a different literal suffix. 9 is ReabrirCualquierTicket.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaNormal");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (1')";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            // The time suffixes are fixed text appended after the translation and are not
            // translated. For example, id 3 reads "3-" + ReaperturaTemp text + " (1'30'')". Only
            // the id tells the rows apart when they are read back.
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (1'30'')";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (2')";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (2'30'')";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (3')";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (3'30'')";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "8".ToString();
            drPublicidad[("Valor".ToString())] = "8" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTemp") + " (4')";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "9".ToString();
            drPublicidad[("Valor".ToString())] = "9" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReabrirCualquierTicket");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboReaperturaTicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboReaperturaTicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboReaperturaTicket.DataSource = _dsPublicidad.Tables[0];
            //FORMAS DE PAGO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Three payment options, ids 0 to 2: none, one and two payment modes. Here the id
            // equals the count named by each key.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinModosPago");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_UnModoPago");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_DosModosPago");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboDosModosPago.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboDosModosPago.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboDosModosPago.DataSource = _dsPublicidad.Tables[0];
            //MANDAR CODIGO TICKET AL CAJON AVISOS
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboCodigoTicket);
            //IMPRIMIR TARA EN TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Two rows in the plain order: 0 No, 1 Si. This is the opposite of the next list for
            // cboIVATicket, where 0 is Si.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboTaraTicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboTaraTicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboTaraTicket.DataSource = _dsPublicidad.Tables[0];
            //IMPRIMIR TEXTO IVA EN TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Four rows: 0 Si, 1 No, 2 Detallado, and 3 DetalladoIVA. The yes row is at 0, so a
            // value of 1 means no.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Detallado");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_DetalladoIVA");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboIVATicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboIVATicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboIVATicket.DataSource = _dsPublicidad.Tables[0];
            //OPCION IMPRESION TECKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Seven ticket styles, ids 0 to 6. Row 0 uses the general key "normal" instead of a
            // dat_configuracion_ key, and the others combine reduced or normal with totals or
            // lines in secondary currency. Row 6 is the extended one with VAT breakdown.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("normal");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketReducido");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormTotalMonSec");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedTotalMonSec");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NormalTotalLineasMonSec");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedTotalLineasMonSec");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NTExtendidoDesgloseIVA");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboTipoTicketEtiqueta.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboTipoTicketEtiqueta.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboTipoTicketEtiqueta.DataSource = _dsPublicidad.Tables[0];
            //NOMNBRE PARA LISTADO DE ARTICULOS - IMPRESION
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Row 0 shows just "0", with no dash and no text, unlike every other row in this list.
            // Rows 1 to 7 start with the translation of Mostrar followed by one or more
            // description fields.
            drPublicidad[("Valor".ToString())] = "0";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Mostrar") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Mostrar") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion1");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            // Composite labels join description keys with the translation of _y. For example, id 3
            // is Mostrar + " " + Descripcion + " " + _y + " " + Descripcion1. Row 7 lists three
            // fields, separated by " , " and then _y.
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Mostrar") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("_y") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion1");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Mostrar") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion2");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Mostrar") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion2") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("_y") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Mostrar") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion2") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("_y") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion1");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Mostrar") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion") + " , " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion1") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("_y") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion2");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboNombreArticuloImpresion.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboNombreArticuloImpresion.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboNombreArticuloImpresion.DataSource = _dsPublicidad.Tables[0];
            //MOV DIA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // 0 is No and 1 is Si; row 2 uses dat_avisos_email_FinDia, a key from another group of
            // messages, so the option text is shared with that other part of the application.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_avisos_email_FinDia");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboMovDia.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboMovDia.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboMovDia.DataSource = _dsPublicidad.Tables[0];
            //FIN DIA
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboFinDia);
            //DIFERENCIA MENSAJES AVISOS ETIQUETA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Two rows: 0 uses the general "normal" key and 1 uses Diferenciar.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("normal");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Diferenciar");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboMarcarMsgEtiqueta.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboMarcarMsgEtiqueta.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboMarcarMsgEtiqueta.DataSource = _dsPublicidad.Tables[0];
            //MEMORIZAR TICKET
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // These labels are the code, a dash and a fixed two-letter text with no translation
            // lookup, so for id 2 the combo shows "2-HV" in every language. Five rows, ids 0 to 4.
            drPublicidad[("Valor".ToString())] = "0" + "-" + "LA";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + "LY";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + "HV";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + "HT";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + "HA";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboRegTicketPC.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboRegTicketPC.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboRegTicketPC.DataSource = _dsPublicidad.Tables[0];
            //INFORME PC
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboInformeComPC);
            //RECIBIR PARAMETRO IMPRIMIR
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboRecibirParametrosImpresion);
            //DEVOLUCION PESO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Inverted order: 0 Si, 1 No. The next five lists, for fixed total price, free price,
            // multiplication limit, subtract and add, follow the same yes-at-0 order.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboDevolucionPeso.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboDevolucionPeso.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboDevolucionPeso.DataSource = _dsPublicidad.Tables[0];
            //PERMITIR FIJAR PRECIO TOTAL
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Same yes-at-0 layout. A reported value of "1" means no for this setting.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboFijarPrecio.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboFijarPrecio.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboFijarPrecio.DataSource = _dsPublicidad.Tables[0];
            //PERMITIDO PRECIO LIBRE
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Yes at 0 and no at 1, following the same pattern as the lists just before.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboPermitirPrecioLibre.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboPermitirPrecioLibre.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboPermitirPrecioLibre.DataSource = _dsPublicidad.Tables[0];
            //OPCION FIJADO PRECIO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Five rows, ids 0 to 4. The plain Permitido and NoPermitido are at 0 and 1, then
            // three direct-price variants at 2 to 4. Rows 3 and 4 differ by which price comes
            // first in their key names.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Permitido");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_PermiteFijarPD");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_DSPPDNormal");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_DSPNormalPD");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboPrecioDirecto.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboPrecioDirecto.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboPrecioDirecto.DataSource = _dsPublicidad.Tables[0];
            //LIMITADOR DE FACTOR MULTIPLICACION
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // 0 Si, 1 No, and 2 ForzarUnidad. The third row extends the inverted yes/no pair
            // instead of the plain one.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ForzarUnidad");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboMultiplicacion.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboMultiplicacion.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboMultiplicacion.DataSource = _dsPublicidad.Tables[0];
            //PERMITIR RESTA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Yes at 0 for subtraction. The cboSuma list below is identical in content but built
            // as a separate table.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboResta.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboResta.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboResta.DataSource = _dsPublicidad.Tables[0];
            //PERMITIR SUMA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboSuma.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboSuma.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboSuma.DataSource = _dsPublicidad.Tables[0];
            //MODO VENTA SCANNER
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Three rows: 0 No, 1 with memory preselection, and 2 without. The same three keys are
            // used for cboPesajeAutomatico further down, each in its own table.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConPreseleccionMemoria");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinPreseleccionMemoria");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboModoVentaScanner.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboModoVentaScanner.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboModoVentaScanner.DataSource = _dsPublicidad.Tables[0];
            //OPCION LECTURA EAN128
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboLecturaEAN128);
            //OPCION LETRAS SUSTITUCION PRECIO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // 0 is NoPermitido and 1 is Permitido, the opposite of the cboUnArticulo and
            // cboPrecioDirecto lists, where Permitido is 0.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Permitido");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboLetrasSustitucionPre.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboLetrasSustitucionPre.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboLetrasSustitucionPre.DataSource = _dsPublicidad.Tables[0];
            //MODO TRABAJO       
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Eleven rows, ids 0 to 10, the only list with a two-digit id. Ticket and label keys
            // alternate from 0 to 3, six self-service keys fill 4 to 9, and 10 is ModoMixto.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Ticket1");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Etiqueta1");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Ticket2");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Etiqueta2");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Autoservicio1");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Autoservicio2");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Autoservicio3");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Autoservicio4");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "8".ToString();
            drPublicidad[("Valor".ToString())] = "8" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Autoservicio5");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "9".ToString();
            drPublicidad[("Valor".ToString())] = "9" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Autoservicio6");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            // Id is a text column, so "10" would sort before "2" under text ordering. No sort is
            // applied, so the rows show in insertion order from 0 to 10.
            drPublicidad[("Id".ToString())] = "10".ToString();
            drPublicidad[("Valor".ToString())] = "10" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("ModoMixto");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboModoTrabajo.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboModoTrabajo.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboModoTrabajo.DataSource = _dsPublicidad.Tables[0];

            //Máscaras
            this.txeLimiteMayoristas.Properties.Mask.EditMask = GarbeLor.FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.Entero);

            //OPCION PESAJE AUTOMATICO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // The same three keys and ids as the scanner list: 0 No, then with and without memory
            // preselection. The combo has its own table.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConPreseleccionMemoria");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinPreseleccionMemoria");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboPesajeAutomatico.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboPesajeAutomatico.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboPesajeAutomatico.DataSource = _dsPublicidad.Tables[0];
            //OPCION ETIQUETAS POR PESADA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Five rows, ids 0 to 4: No, Si, SelecPorPesada, SiSinScanner and SiExceptFto0. Ids 3
            // and 4 are restricted forms of yes.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SelecPorPesada");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiSinScanner");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SiExceptFto0");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboEtiquetaPorPesada.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboEtiquetaPorPesada.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboEtiquetaPorPesada.DataSource = _dsPublicidad.Tables[0];
            //UNIDADES X MIL
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboUnidadesx1000);
            //CIFRAS CODIGO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Digit counts from 0 to 6, where the label equals the value.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCifrasCodigo.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCifrasCodigo.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCifrasCodigo.DataSource = _dsPublicidad.Tables[0];
            //CODIGO TEMPORIZADO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Delay options use "- " as the separator. Row 0 is the translated No, and rows 1 to 6
            // are fixed literal times from 0.5'' to 3'' in half-unit steps. Row 7 is Autobusqueda.
            drPublicidad[("Valor".ToString())] = "0" + "- " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "- 0.5''";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "- 1''";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            // The time text is not translated. For example, id 3 shows "3- 1.5''" in every
            // language.
            drPublicidad[("Valor".ToString())] = "3" + "- 1.5''";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4" + "- 2''";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5" + "- 2.5''";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6" + "- 3''";
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7" + "- " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Autobusqueda");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboTempCodigoArticulo.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboTempCodigoArticulo.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboTempCodigoArticulo.DataSource = _dsPublicidad.Tables[0];
            //OPCION CADUCIDAD
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Four rows, ids 0 to 3: item date only, global prevails, none, and item prevails. The
            // two "prevails" options are split by Ninguna at 2.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SoloFechaCArt");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrevaleceCGlobal");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Ninguna");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrevaleceCArticulo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCaducidad.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCaducidad.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCaducidad.DataSource = _dsPublicidad.Tables[0];
            //CONTROL CAJON
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Three states: 0 Desactivado, 1 Activado, and 2 DetectorActivo.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Desactivado");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Activado");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_DetectorActivo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboControlCajon.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboControlCajon.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboControlCajon.DataSource = _dsPublicidad.Tables[0];
            //INCREMENTAR POR PRECIO
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboIncrementoPrecio);
            //MEMORIZAR TICKET IMPORTE CERO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Yes at 0 and no at 1 for zero-amount tickets. The zero-weight counterpart on the
            // next call goes through the helper instead of these inline rows.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboMemoImporteCero.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboMemoImporteCero.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboMemoImporteCero.DataSource = _dsPublicidad.Tables[0];
            //MEMORIZAR TICKET PESO CERO
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboMemoPesoCero);
            //MODO AUTOMATICO IMPRESION
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            // Two rows: 0 Manual, 1 Automatico.
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Manual");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Automatico");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboModoAuto.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboModoAuto.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboModoAuto.DataSource = _dsPublicidad.Tables[0];
            //CABECERA LINEA EN LISTADO
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboCabeceraLineaListado);
            //CIFRAS REFERENCIA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            // This list starts at 4 and ends at 9; ids 0 to 3 do not exist. A value below 4
            // therefore has no matching entry in this combo, and six rows are offered.
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "8".ToString();
            drPublicidad[("Valor".ToString())] = "8".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "9".ToString();
            drPublicidad[("Valor".ToString())] = "9".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboCifrasReferencia.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboCifrasReferencia.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboCifrasReferencia.DataSource = _dsPublicidad.Tables[0];
            //DESTACAR TEXTO
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Four styles: 0 Normal, 1 Negrita, 2 Subrayado, and 3 both joined with " + ". Id 3
            // behaves like the sum of 1 and 2.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Normal");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Negrita");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Subrayado");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Negrita") + " + " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Subrayado");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboDestacarTexto.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboDestacarTexto.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboDestacarTexto.DataSource = _dsPublicidad.Tables[0];

            //PARA OPCIONES AUTOSERVICIO
            this.txtAutoservicio.Properties.Mask.EditMask = GarbeLor.FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.Plu);

            //IDENTIFICADOR DE ARTICULO BALANZA
            string _lecturaSql = "SELECT IdSeccion, NombreSeccion FROM dat_seccion WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdSeccion;";
            // Runs the query on the shared AccesoDatosGenerico.Connection. The lines below index
            // Tables[0] without checking, so they need the call to return a DataSet that contains
            // a table.
            System.Data.DataSet _dsDatos = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, _lecturaSql);
            // Adds a column to the in-memory result only, not to the database table, so the loop
            // below has somewhere to store the combined text.
            _dsDatos.Tables[0].Columns.Add("IdSeccionNombre");
            foreach (System.Data.DataRow _drFila in _dsDatos.Tables[0].Rows)
            {
                // Convert.ToString turns DBNull into an empty string, so a section without a name
                // shows as "5- ". For example, IdSeccion 3 with name "Fruta" gives "3- Fruta". The
                // separator here is "- ", with a space.
                _drFila["IdSeccionNombre"] = Convert.ToString(_drFila["IdSeccion"]) + "- " + Convert.ToString(_drFila["NombreSeccion"]);
            }

            // The rows are copied into the same Id/Valor shape as the fixed lists, so cboSeccion
            // binds the same way. If the query returns no rows, the table stays empty and the
            // combo has no options.
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            foreach (System.Data.DataRow _drFila in _dsDatos.Tables[0].Rows)
            {
                drPublicidad = _dsPublicidad.Tables[0].NewRow();
                // IdSeccion becomes text, such as "3". The order still follows the numeric ORDER
                // BY from SQL, because rows are added in query order and never re-sorted as
                // strings.
                drPublicidad[("Id".ToString())] = _drFila["IdSeccion"].ToString();
                drPublicidad[("Valor".ToString())] = _drFila["IdSeccionNombre"].ToString();
                _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            }
            cboSeccion.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboSeccion.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboSeccion.DataSource = _dsPublicidad.Tables[0];
            //ETIQUETA DE CONJUNTO
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboEtiquetaConjuntoArticulos);
            //CONTROL STOCKS - CONCURRENCIA STOCKS
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Four modes, ids 0 to 3: no control, tickets, tickets and labels, and labels only.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_SinControlStock");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlStockTickets");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlStockTicketsEtiquetas");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlStockEtiquetas");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboControlStock.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboControlStock.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboControlStock.DataSource = _dsPublicidad.Tables[0];
            // AVISO DE STOCK
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboAvisoStock);
            // Umbrales stock
            this.txtUmbralAvisoStockPesados.Properties.Mask.EditMask = GarbeLor.FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.Decimal_3c);
            this.txtUmbralAvisoStockUnitarios.Properties.Mask.EditMask = GarbeLor.FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.Plu);
            //FORMATO CODIFICACION QR ETIQUETA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Four sources, ids 0 to 3: Global, Seccion, Articulo and TextoG. This goes one row
            // beyond the three-scope EAN128 list.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Global");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Seccion");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Articulo");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_TextoG");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboFormatoQREtiqueta.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboFormatoQREtiqueta.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboFormatoQREtiqueta.DataSource = _dsPublicidad.Tables[0];
            // PREVALENCIA QR FIJO TICKET
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboQRFtoFijoTicket);
            // ALINEACIÓN QR TICKET        
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "0".ToString();
            // Three alignments in reading order: 0 Izquierda, 1 Centrado, and 2 Derecha.
            drPublicidad[("Valor".ToString())] = "0" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Izquierda");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Centrado");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2" + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Derecha");
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboAlineacionQRTicket.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboAlineacionQRTicket.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboAlineacionQRTicket.DataSource = _dsPublicidad.Tables[0];
            // prevalencia QR en artículos con PRO declarado
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboQRTodosEANsArticulos);
            // Tamaño impresion QR
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            // Sizes run from 2 to 5 only. Ids 0 and 1 do not exist, so a value below 2 has no
            // entry in this combo.
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboTamanoImpresionQR.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboTamanoImpresionQR.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboTamanoImpresionQR.DataSource = _dsPublicidad.Tables[0];
            //MASCARA QR ETIQUETA
            _dsPublicidad = new DataSet();
            _dsPublicidad.Tables.Add(dtmuestra.Copy());
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            // Nine numeric rows, ids 0 to 8, where the label equals the value.
            drPublicidad[("Id".ToString())] = "0".ToString();
            drPublicidad[("Valor".ToString())] = "0".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "1".ToString();
            drPublicidad[("Valor".ToString())] = "1".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "2".ToString();
            drPublicidad[("Valor".ToString())] = "2".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "3".ToString();
            drPublicidad[("Valor".ToString())] = "3".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "4".ToString();
            drPublicidad[("Valor".ToString())] = "4".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "5".ToString();
            drPublicidad[("Valor".ToString())] = "5".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "6".ToString();
            drPublicidad[("Valor".ToString())] = "6".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "7".ToString();
            drPublicidad[("Valor".ToString())] = "7".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            drPublicidad = _dsPublicidad.Tables[0].NewRow();
            drPublicidad[("Id".ToString())] = "8".ToString();
            drPublicidad[("Valor".ToString())] = "8".ToString();
            _dsPublicidad.Tables[0].Rows.Add(drPublicidad);
            cboMascaraQR.ValueMember = _dsPublicidad.Tables[0].Columns["Id".ToString()].ToString();
            cboMascaraQR.DisplayMember = _dsPublicidad.Tables[0].Columns["Valor".ToString()].ToString();
            cboMascaraQR.DataSource = _dsPublicidad.Tables[0];
            // INCLUIR INFO ECI QR
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboIncluirInfoECI);
            // Incluir intro en QR
            Mantenimientos.Configuracion.DatosConfiguracion.CargarValoresNoSi(dtmuestra, _dsPublicidad, drPublicidad, cboIncluirEnter);
            //LETRAS SUSTITUTIVAS
            string _lecturaSqlSustitutivas = "";
            // When FuncionesGenerales.PC_Chino is true, the query reads every non-deleted
            // substitution letter of the company. Otherwise it adds IdLetra != 'P', which leaves
            // out that one letter. Both versions use the same deletion filter as the section query
            // and sort by IdLetra.
            if (GarbeLor.FuncionesGenerales.PC_Chino)
            {
                _lecturaSqlSustitutivas = "SELECT * FROM sys_letras_sustitucion WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdLetra";
            }
            else
            {
                _lecturaSqlSustitutivas = "SELECT * FROM sys_letras_sustitucion WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND (IdLetra!='P') ORDER BY IdLetra";
            }
            // The result is kept in the dsLetrasSustitutivas field instead of being bound to a
            // control in this method. SELECT * returns every column of the table, unreshaped,
            // unlike the section list.
            dsLetrasSustitutivas = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, _lecturaSqlSustitutivas);
        }
    }
}
