/*
 * Saves one scale settings profile to the dat_configuracion table and reads the stored row back.
 * Every option comes from a control on the form: list selections as their SelectedValue objects,
 * free-text fields as strings, some given an explicit numeric DbType. InicializarVariables runs
 * only in copy mode and sets ten option lists to 0 when nothing is selected. QuitarEventos and
 * AnadirEventos detach and reattach the Code25 text handler as a pair. CargaUpdateCommand and
 * CargaInsertCommand read the same controls and follow the same steps: adapt the SQL text, clear
 * the parameters, bind every value, then stamp who saved the row and when.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using SolmeZo;
using GarbeLor;


namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionL : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Acts only in copy mode. Each of ten option lists gets the value 0 when SelectedValue is
        /// null, so the copied profile saves 0 for those options instead of a null parameter. The
        /// other lists keep whatever they already hold.
        /// </summary>
        public override void InicializarVariables()
        {
            // The mode is compared as the exact string "Copiar". Any other text, including a
            // different letter case, skips every default below.
            if (OperacionPantalla == "Copiar")
            {
                // Each check tests only for null, so a list that already shows a value, 0
                // included, is left as it is.
                if (cboMovDia2.SelectedValue == null)
                {
                    cboMovDia2.SelectedValue = 0;
                }

                if (cboOperacionSubtotal.SelectedValue == null)
                {
                    cboOperacionSubtotal.SelectedValue = 0;
                }
                if (cboCalculoCambio.SelectedValue == null)
                {
                    cboCalculoCambio.SelectedValue = 0;
                }
                if (cboDescuentoEnTotal.SelectedValue == null)
                {
                    cboDescuentoEnTotal.SelectedValue = 0;
                }
                if (cboTipoTicketEtiqueta.SelectedValue == null)
                {
                    cboTipoTicketEtiqueta.SelectedValue = 0;
                }
                if (cboUnArticulo.SelectedValue == null)
                {
                    cboUnArticulo.SelectedValue = 0;
                }
                if (cboEtiquetaPorPesada.SelectedValue == null)
                {
                    cboEtiquetaPorPesada.SelectedValue = 0;
                }
                if (cboCodBarrasSeccTalon.SelectedValue == null)
                {
                    cboCodBarrasSeccTalon.SelectedValue = 0;
                }
                if (cboControlCajon.SelectedValue == null)
                {
                    cboControlCajon.SelectedValue = 0;
                }
                // This is the last default. The checks can run in any order because each one
                // touches a separate list.
                if (cboTempCodigoArticulo.SelectedValue == null)
                {
                    cboTempCodigoArticulo.SelectedValue = 0;

                }

            }
        }

        #region Gestion de Eventos
        //Aqui se retiran los eventos cargados en el Layout
        public override void QuitarEventos()
        {
            // Removing the handler needs a delegate for the same method on the same form. A new
            // delegate for txtCODE25_TextChanged compares equal to the one that was added, so it
            // is removed. If no handler is subscribed, the removal does nothing.
            txtCODE25.TextChanged -= new System.EventHandler(txtCODE25_TextChanged);
        }

        //Aqui se vuelven a cargar los eventos retirados en el metodo anterior
        public override void AnadirEventos()
        {
            // Must stay paired with QuitarEventos. Each call adds one more subscription, so two
            // calls without a removal between them make txtCODE25_TextChanged run twice for every
            // text change.
            txtCODE25.TextChanged += new System.EventHandler(txtCODE25_TextChanged);
        }

        #endregion

        #region CargasCommand

        /// <summary>
        /// Builds a two-statement batch: an UPDATE of the row keyed by IdEmpresa and
        /// IdConfiguracion, then a SELECT of that same row, so the stored values come back to the
        /// adapter. The SET also assigns both key columns from the same two parameters used in the
        /// WHERE. The key is therefore rewritten with its own values and cannot change through this
        /// statement.
        /// </summary>
        public override void CargaUpdateCommand(DbDataAdapter daPantalla)
        {
            //Aqui se crea el objeto UpdateCommand.
            string sCommand = "UPDATE dat_configuracion " +
                "SET IdEmpresa = ?IdEmpresa, IdConfiguracion=?IdConfiguracion, IdModeloBalanza = ?IdModeloBalanza, " +
                " NombreConfiguracion=?NombreConfiguracion, Grupo=?Grupo, LimiteMayoristas=?LimiteMayoristas, MovimientoDia=?MovimientoDia, " +
                " FinDia=?FinDia, MarcarMensajeEtiqueta=?MarcarMensajeEtiqueta, RegistroCompletoVentas=?RegistroCompletoVentas, " +
                " InformeComunicaciones=?InformeComunicaciones, DevolucionPeso=?DevolucionPeso, FijarPrecio=?FijarPrecio, " +
                " PrecioLibre=?PrecioLibre, PrecioDirecto=?PrecioDirecto, Multiplicacion=?Multiplicacion, Resta=?Resta, Suma=?Suma, " +
                " Subtotal=?Subtotal, CalculoCambio=?CalculoCambio, NumeroCliente=?NumeroCliente, CodigoEnTicket=?CodigoEnTicket, " +
                " TaraEnTicket=?TaraEnTicket, DescuentoEnTicket=?DescuentoEnTicket, DescuentoEnLinea=?DescuentoEnLinea, IVAEnTicket=?IVAEnTicket, " +
                " ConfiguracionTicket=?ConfiguracionTicket, LineasAnuladas=?LineasAnuladas, RedondeoTicket=?RedondeoTicket, UnArticulo=?UnArticulo, " +
                " PapelAdhesivo=?PapelAdhesivo, PesajeAutomatico=?PesajeAutomatico, EtiquetaPorPesada=?EtiquetaPorPesada, CentradoTextos=?CentradoTextos, " +
                " AcumularEnEtiqueta=?AcumularEnEtiqueta, ImprimirTextoG=?ImprimirTextoG, TalonCaja=?TalonCaja, TalonCaja2=?TalonCaja2, CopiaTicket=?CopiaTicket, " +
                " Reapertura=?Reapertura, DosModosPago=?DosModosPago, CodigoBarrasSeccion=?CodigoBarrasSeccion, CodigoBarrasTicket=?CodigoBarrasTicket, " +
                " LineaInterpretacionEAN=?LineaInterpretacionEAN, FormatoEAN13Ticket=?FormatoEAN13Ticket, " +
                " EAN13Ticket=?EAN13Ticket, EAN13Etiqueta=?EAN13Etiqueta, UnidadesX1000=?UnidadesX1000, CifrasCodigo=?CifrasCodigo, " +
                " Caducidad=?Caducidad, Publicidad=?Publicidad, ControlCajon=?ControlCajon, PrecioPorcentaje=?PrecioPorcentaje, ModoAutomatico=?ModoAutomatico, " +
                " TemporizacionCodigo=?TemporizacionCodigo, ClaseDefecto=?ClaseDefecto, " +
                " TrazabilidadGenerica=?TrazabilidadGenerica, IdPuntosFidelidad=?IdPuntosFidelidad, PrecioSello=?PrecioSello, PrecioReferencia=?PrecioReferencia, NombreSello=?NombreSello, " +
                " CodigoSello=?CodigoSello, PuntosBonoRegalo=?PuntosBonoRegalo, DiasSinActividad=?DiasSinActividad, Code25=?Code25, Code25Checksum=?Code25Checksum, " +
                " Modificado = ?Modificado, Operacion = ?Operacion, Usuario = ?Usuario, TimeStamp = ?TimeStamp " +
                " WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion;" +
                "SELECT * FROM dat_configuracion WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion";
            // The text goes through AdaptarSentenciaProveedor, and its result replaces sCommand.
            // The command is built from that result, not from the ?name text written above.
            sCommand = AccesoDatosGenerico.AdaptarSentenciaProveedor(sCommand);
            IDbCommand Comando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sCommand);
            // The parameters are cleared before any is added. Every ?name placeholder in the text
            // then needs an AddParametro with the same name below.
            AccesoDatosGenerico.LimpiarParametros(Comando);

            // One IdEmpresa parameter and one IdConfiguracion parameter serve the SET, the WHERE
            // and the trailing SELECT alike. Both are taken from control text as strings.
            AccesoDatosGenerico.AddParametro(Comando, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(Comando, "IdConfiguracion", txtIdConfiguracion.Text);
            AccesoDatosGenerico.AddParametro(Comando, "IdModeloBalanza", txtIdBalanza.Text);
            AccesoDatosGenerico.AddParametro(Comando, "NombreConfiguracion", txtNombreConfiguracion.Text);
            // An empty group is replaced by 50 in the text box itself. The screen then shows the
            // default after saving, and the next line reads it from there.
            if (String.IsNullOrEmpty(txtGrupo.Text))
            {
                txtGrupo.Text = "50";
            }
            AccesoDatosGenerico.AddParametro(Comando, "Grupo", txtGrupo.Text);
            // Numeric text fields are sent with an explicit DbType, Decimal here. List selections
            // go as their SelectedValue objects with no type given.
            AccesoDatosGenerico.AddParametro(Comando, "LimiteMayoristas", txeLimiteMayoristas.Text, DbType.Decimal);
            AccesoDatosGenerico.AddParametro(Comando, "MovimientoDia", cboMovDia.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "FinDia", cboFinDia.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "MarcarMensajeEtiqueta", cboMarcarMsgEtiqueta.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "RegistroCompletoVentas", cboRegTicketPC.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "InformeComunicaciones", cboInformeComPC.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "DevolucionPeso", cboDevolucionPeso.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "FijarPrecio", cboFijarPrecio.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PrecioLibre", cboPermitirPrecioLibre.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PrecioDirecto", cboPrecioDirecto.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Multiplicacion", cboMultiplicacion.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Suma", cboSuma.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Resta", cboResta.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Subtotal", cboOperacionSubtotal.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CalculoCambio", cboCalculoCambio.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "NumeroCliente", cboNumeroCliente.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CodigoEnTicket", cboCodigoTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "TaraEnTicket", cboTaraTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "DescuentoEnTicket", cboDescuentoEnTotal.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "DescuentoEnLinea", cboDescuentoLinea.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "IVAEnTicket", cboIVATicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ConfiguracionTicket", cboTipoTicketEtiqueta.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "LineasAnuladas", cboLineasAnuladas.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "RedondeoTicket", cboRedondeoTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "UnArticulo", cboUnArticulo.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PapelAdhesivo", cboPapelAdhesivo.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PesajeAutomatico", cboPesajeAutomatico.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "EtiquetaPorPesada", cboEtiquetaPorPesada.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CentradoTextos", cboCentrarTextos.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "AcumularEnEtiqueta", cboAcumularEtiquetaje.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ImprimirTextoG", cboTextoGeneral.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "TalonCaja", cboTalonCaja.SelectedValue);
            // TalonCaja2 is taken from a text box and typed Int32, unlike the TalonCaja list value
            // just before it.
            AccesoDatosGenerico.AddParametro(Comando, "TalonCaja2", txtTalonCaja2.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "CopiaTicket", cboCopiaTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Reapertura", cboReaperturaTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "DosModosPago", cboDosModosPago.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CodigoBarrasSeccion", cboCodBarrasSeccTalon.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CodigoBarrasTicket", cboCodBarras.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "LineaInterpretacionEAN", cboLineaInterpretacion.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "FormatoEAN13Ticket", cboFtoEAN13Ticket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "EAN13Ticket", txtEAN80.Text);
            AccesoDatosGenerico.AddParametro(Comando, "EAN13Etiqueta", txtEAN81.Text);
            AccesoDatosGenerico.AddParametro(Comando, "UnidadesX1000", cboUnidadesx1000.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CifrasCodigo", txtCifrasCodigo.Text);
            AccesoDatosGenerico.AddParametro(Comando, "Caducidad", cboCaducidad.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Publicidad", cboPublicidad.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ControlCajon", cboControlCajon.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PrecioPorcentaje", cboIncrementoPrecio.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ModoAutomatico", cboModoAuto.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "TemporizacionCodigo", cboTempCodigoArticulo.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ClaseDefecto", txtClaseDefecto.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "TrazabilidadGenerica", txtTrazabilidadGenerica.Text, DbType.Int32);

            // An empty loyalty-points id is sent as null rather than as empty text under an Int32
            // type.
            if (string.IsNullOrEmpty(txtIdPuntosFidelidad.Text))
            {
                AccesoDatosGenerico.AddParametro(Comando, "IdPuntosFidelidad", null);
            }
            else
            {
                // Any non-empty text is sent typed as Int32.
                AccesoDatosGenerico.AddParametro(Comando, "IdPuntosFidelidad", txtIdPuntosFidelidad.Text, DbType.Int32);
            }

            AccesoDatosGenerico.AddParametro(Comando, "PrecioSello", txtPrecioSello.Text, DbType.Decimal);
            AccesoDatosGenerico.AddParametro(Comando, "PrecioReferencia", txtPrecioReferencia.Text, DbType.Decimal);
            AccesoDatosGenerico.AddParametro(Comando, "NombreSello", txtNombreSello.Text);
            AccesoDatosGenerico.AddParametro(Comando, "CodigoSello", txtCodigoSello.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "PuntosBonoRegalo", txtPuntosBonoRegalo.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "DiasSinActividad", txtDiasSinActividad.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "Code25", txtCODE25.Text);
            AccesoDatosGenerico.AddParametro(Comando, "Code25Checksum", cboCheksum.SelectedValue);

            // Modificado is always set to the string "1" on every save, whatever was changed.
            AccesoDatosGenerico.AddParametro(Comando, "Modificado", "1", DbType.String);
            // Operacion and Usuario are read from labels, so the row records the operation and the
            // user who saved it.
            AccesoDatosGenerico.AddParametro(Comando, "Operacion", lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(Comando, "Usuario", lblNombreUsuario.Text, DbType.String);

            // Time is always assigned before use by one of three paths: the label's parsed value,
            // or the database date when the label is empty or cannot be parsed.
            string Time;
            // A stamp shown on the form is kept as it is. The database time is used only when
            // there is no stamp or it cannot be parsed.
            if (lblTimeStamp.Text != string.Empty)
            {
                try
                {
                    // Convert.ToDateTime parses with the current culture. Text written in another
                    // culture's order may fail and fall through to the database date, or may be
                    // read with day and month swapped.
                    DateTime Fecha = Convert.ToDateTime(lblTimeStamp.Text);
                    // Written with the invariant culture, "/" and ":" stay literal and HH is a
                    // 24-hour clock. A time of 9:05:03 pm ends in "21:05:03".
                    Time = Fecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    // Any parse failure is caught and replaced by ObtenerFechaBD on the shared
                    // connection, so an unreadable stamp still saves with the database's time.
                    DateTime Fecha = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                    Time = Fecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // With no stamp on the form, the database's time is used.
                DateTime Fecha = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                Time = Fecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            // The stamp is sent as a formatted string, not as a DateTime value.
            AccesoDatosGenerico.AddParametro(Comando, "TimeStamp", Time, DbType.String);
            // The finished command is handed to the adapter through AsignarUpdateCommand.
            AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, Comando);
        }

        /// <summary>
        /// Builds the INSERT for a new profile from the same controls and with the same conversions
        /// as the update. It is followed by a SELECT that reads the new row back by IdEmpresa and
        /// IdConfiguracion.
        /// </summary>
        public override void CargaInsertCommand(DbDataAdapter daPantalla)
        {
            // The column list and the VALUES list must keep the same order and count. Each ?name
            // needs a matching parameter added below.
            string sCommand = "INSERT INTO dat_configuracion" +
                "(IdEmpresa, IdConfiguracion, IdModeloBalanza, NombreConfiguracion, Grupo, LimiteMayoristas, MovimientoDia, " +
                " FinDia, MarcarMensajeEtiqueta, RegistroCompletoVentas, InformeComunicaciones, DevolucionPeso, FijarPrecio, " +
                " PrecioLibre, PrecioDirecto, Multiplicacion, Resta, Suma, Subtotal, CalculoCambio, NumeroCliente, CodigoEnTicket, " +
                " TaraEnTicket, DescuentoEnTicket, DescuentoEnLinea, IVAEnTicket, ConfiguracionTicket, LineasAnuladas, RedondeoTicket, UnArticulo, " +
                " PapelAdhesivo, PesajeAutomatico, EtiquetaPorPesada, CentradoTextos, AcumularEnEtiqueta, ImprimirTextoG, TalonCaja, TalonCaja2, CopiaTicket, " +
                " Reapertura, DosModosPago, CodigoBarrasSeccion, CodigoBarrasTicket, LineaInterpretacionEAN, FormatoEAN13Ticket, " +
                " EAN13Ticket, EAN13Etiqueta, UnidadesX1000, CifrasCodigo, " +
                " Caducidad, Publicidad, ControlCajon, PrecioPorcentaje, ModoAutomatico, TemporizacionCodigo, " +
                " ClaseDefecto, TrazabilidadGenerica, IdPuntosFidelidad, PrecioSello, PrecioReferencia, NombreSello, " +
                " CodigoSello, PuntosBonoRegalo, DiasSinActividad, Code25, Code25Checksum, " +
                " Modificado, Operacion, Usuario, TimeStamp)" +
                " VALUES (?IdEmpresa, ?IdConfiguracion, ?IdModeloBalanza, ?NombreConfiguracion, ?Grupo, ?LimiteMayoristas, ?MovimientoDia, " +
                " ?FinDia, ?MarcarMensajeEtiqueta, ?RegistroCompletoVentas, ?InformeComunicaciones, ?DevolucionPeso, ?FijarPrecio, " +
                " ?PrecioLibre, ?PrecioDirecto, ?Multiplicacion, ?Resta, ?Suma, ?Subtotal, ?CalculoCambio, ?NumeroCliente, ?CodigoEnTicket, " +
                " ?TaraEnTicket, ?DescuentoEnTicket, ?DescuentoEnLinea, ?IVAEnTicket, ?ConfiguracionTicket, ?LineasAnuladas, ?RedondeoTicket, ?UnArticulo, " +
                " ?PapelAdhesivo, ?PesajeAutomatico, ?EtiquetaPorPesada, ?CentradoTextos, ?AcumularEnEtiqueta, ?ImprimirTextoG, ?TalonCaja, ?TalonCaja2, ?CopiaTicket, " +
                " ?Reapertura, ?DosModosPago, ?CodigoBarrasSeccion, ?CodigoBarrasTicket, ?LineaInterpretacionEAN, ?FormatoEAN13Ticket, " +
                " ?EAN13Ticket, ?EAN13Etiqueta, ?UnidadesX1000, ?CifrasCodigo, " +
                " ?Caducidad, ?Publicidad, ?ControlCajon, ?PrecioPorcentaje, ?ModoAutomatico, ?TemporizacionCodigo, " +
                " ?ClaseDefecto, ?TrazabilidadGenerica, ?IdPuntosFidelidad, ?PrecioSello, ?PrecioReferencia, ?NombreSello, " +
                " ?CodigoSello, ?PuntosBonoRegalo, ?DiasSinActividad, ?Code25, ?Code25Checksum, " +
                " ?Modificado,?Operacion, ?Usuario, ?TimeStamp);" +
                "SELECT * FROM dat_configuracion " +
                " WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion";
            // Same steps as the update: adapt the text, create the command on the shared
            // connection, and clear its parameters before binding.
            sCommand = AccesoDatosGenerico.AdaptarSentenciaProveedor(sCommand);
            IDbCommand Comando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sCommand);
            AccesoDatosGenerico.LimpiarParametros(Comando);

            // The key values come from the same label and text box as in the update. The trailing
            // SELECT reuses them to find the row just inserted.
            AccesoDatosGenerico.AddParametro(Comando, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(Comando, "IdConfiguracion", txtIdConfiguracion.Text);
            AccesoDatosGenerico.AddParametro(Comando, "IdModeloBalanza", txtIdBalanza.Text);
            AccesoDatosGenerico.AddParametro(Comando, "NombreConfiguracion", txtNombreConfiguracion.Text);
            // Same empty-group default of 50 as the update, also written back to the text box.
            if (String.IsNullOrEmpty(txtGrupo.Text))
            {
                txtGrupo.Text = "50";
            }
            AccesoDatosGenerico.AddParametro(Comando, "Grupo", txtGrupo.Text);
            AccesoDatosGenerico.AddParametro(Comando, "LimiteMayoristas", txeLimiteMayoristas.Text, DbType.Decimal);
            AccesoDatosGenerico.AddParametro(Comando, "MovimientoDia", cboMovDia.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "FinDia", cboFinDia.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "MarcarMensajeEtiqueta", cboMarcarMsgEtiqueta.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "RegistroCompletoVentas", cboRegTicketPC.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "InformeComunicaciones", cboInformeComPC.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "DevolucionPeso", cboDevolucionPeso.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "FijarPrecio", cboFijarPrecio.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PrecioLibre", cboPermitirPrecioLibre.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PrecioDirecto", cboPrecioDirecto.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Multiplicacion", cboMultiplicacion.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Suma", cboSuma.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Resta", cboResta.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Subtotal", cboOperacionSubtotal.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CalculoCambio", cboCalculoCambio.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "NumeroCliente", cboNumeroCliente.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CodigoEnTicket", cboCodigoTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "TaraEnTicket", cboTaraTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "DescuentoEnTicket", cboDescuentoEnTotal.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "DescuentoEnLinea", cboDescuentoLinea.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "IVAEnTicket", cboIVATicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ConfiguracionTicket", cboTipoTicketEtiqueta.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "LineasAnuladas", cboLineasAnuladas.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "RedondeoTicket", cboRedondeoTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "UnArticulo", cboUnArticulo.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PapelAdhesivo", cboPapelAdhesivo.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PesajeAutomatico", cboPesajeAutomatico.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "EtiquetaPorPesada", cboEtiquetaPorPesada.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CentradoTextos", cboCentrarTextos.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "AcumularEnEtiqueta", cboAcumularEtiquetaje.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ImprimirTextoG", cboTextoGeneral.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "TalonCaja", cboTalonCaja.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "TalonCaja2", txtTalonCaja2.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "CopiaTicket", cboCopiaTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Reapertura", cboReaperturaTicket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "DosModosPago", cboDosModosPago.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CodigoBarrasSeccion", cboCodBarrasSeccTalon.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CodigoBarrasTicket", cboCodBarras.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "LineaInterpretacionEAN", cboLineaInterpretacion.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "FormatoEAN13Ticket", cboFtoEAN13Ticket.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "EAN13Ticket", txtEAN80.Text);
            AccesoDatosGenerico.AddParametro(Comando, "EAN13Etiqueta", txtEAN81.Text);
            AccesoDatosGenerico.AddParametro(Comando, "UnidadesX1000", cboUnidadesx1000.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "CifrasCodigo", txtCifrasCodigo.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "Caducidad", cboCaducidad.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "Publicidad", cboPublicidad.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ControlCajon", cboControlCajon.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "PrecioPorcentaje", cboIncrementoPrecio.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ModoAutomatico", cboModoAuto.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "TemporizacionCodigo", cboTempCodigoArticulo.SelectedValue);
            AccesoDatosGenerico.AddParametro(Comando, "ClaseDefecto", txtClaseDefecto.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "TrazabilidadGenerica", txtTrazabilidadGenerica.Text, DbType.Int32);

            // An empty loyalty-points id goes as null. Any other text is passed with no DbType
            // given.
            if (string.IsNullOrEmpty(txtIdPuntosFidelidad.Text))
            {
                AccesoDatosGenerico.AddParametro(Comando, "IdPuntosFidelidad", null);
            }
            else
            {
                AccesoDatosGenerico.AddParametro(Comando, "IdPuntosFidelidad", txtIdPuntosFidelidad.Text);
            }

            AccesoDatosGenerico.AddParametro(Comando, "PrecioSello", txtPrecioSello.Text, DbType.Decimal);
            AccesoDatosGenerico.AddParametro(Comando, "PrecioReferencia", txtPrecioReferencia.Text, DbType.Decimal);
            AccesoDatosGenerico.AddParametro(Comando, "NombreSello", txtNombreSello.Text);
            AccesoDatosGenerico.AddParametro(Comando, "CodigoSello", txtCodigoSello.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "PuntosBonoRegalo", txtPuntosBonoRegalo.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "DiasSinActividad", txtDiasSinActividad.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(Comando, "Code25", txtCODE25.Text);
            AccesoDatosGenerico.AddParametro(Comando, "Code25Checksum", cboCheksum.SelectedValue);

            // Same audit fields as the update: Modificado set to "1", plus the operation and user
            // labels.
            AccesoDatosGenerico.AddParametro(Comando, "Modificado", "1", DbType.String);
            AccesoDatosGenerico.AddParametro(Comando, "Operacion", lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(Comando, "Usuario", lblNombreUsuario.Text, DbType.String);

            // The timestamp is chosen as in the update: the parsed label text, or else the
            // database's time.
            string Time;
            if (lblTimeStamp.Text != string.Empty)
            {
                try
                {
                    DateTime Fecha = Convert.ToDateTime(lblTimeStamp.Text);
                    Time = Fecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    DateTime Fecha = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                    Time = Fecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
            }
            else
            {
                DateTime Fecha = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                Time = Fecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            AccesoDatosGenerico.AddParametro(Comando, "TimeStamp", Time, DbType.String);
            // Hands the command to the adapter as its insert command.
            AccesoDatosGenerico.AsignarInsertCommand(daPantalla, Comando);
        }

        #endregion
    }
}
