/*
 * Handles the main form's ribbon and grid events for moving label and ticket designs between this
 * tool and the scales. Each send or receive click follows the same path: check the input, collect
 * the selected scale rows, disable the four transfer buttons, open the shared frmEspera wait form
 * and hand the work to conManager. The Comunicador completion handlers report the per-scale
 * outcome to that same frmEspera, so it must be created before conManager is called. When the wait
 * form closes, received designs are split and written to files, and the buttons are re-enabled.
 * The rest keeps the property grid and the elements grid in step with the design on panelDesign1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using LN.Designs;
using LN.Elementos;
using System.Threading;
using ComunicacionesBalPC;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid.Views.Layout;
using System.IO;
using DevExpress.Skins;
using ConfigCompany;
using System.Xml.XPath;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraVerticalGrid.Events;

namespace JALNENOR
{
    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Eventos
        /// <summary>
        /// Runs when a send finishes; the sender is the result object, not the raising component.
        /// Anything that is not ResultEnvioFicheros is cast to ResultEnvioDatos, so any other
        /// sender type would throw InvalidCastException. It relies on frmEspera being set, which
        /// the send handlers do before calling conManager.
        /// </summary>
        private void Comunicador_EnvioFinalizado(object sender, EventArgs e)
        {
            if (sender is ComunicacionesBalPC.Comunicador.ResultEnvioFicheros)
            {
                ComunicacionesBalPC.Comunicador.ResultEnvioFicheros resultado = (ComunicacionesBalPC.Comunicador.ResultEnvioFicheros)sender;
                // Parar gets the lists of scales that succeeded and that failed, so the wait form
                // can report both.
                frmEspera.Parar(resultado.ListaBalanzasCorrectos, resultado.ListaBalanzasErrones);
            }
            else
            {
                ComunicacionesBalPC.Comunicador.ResultEnvioDatos resultado = (ComunicacionesBalPC.Comunicador.ResultEnvioDatos)sender;
                frmEspera.Parar(resultado.ListaBalanzasCorrectos, resultado.ListaBalanzasErrones);
            }
        }

        /// <summary>
        /// Runs when a receive finishes; a sender of any other type is ignored, and the wait form
        /// is then not told to stop.
        /// </summary>
        private void Comunicador_GetDesignFinalized(object sender, EventArgs e)
        {
            if (sender is ComunicacionesBalPC.Comunicador.ResultRecogidaDisenios)
            {
                ComunicacionesBalPC.Comunicador.ResultRecogidaDisenios resultado = (ComunicacionesBalPC.Comunicador.ResultRecogidaDisenios)sender;
                frmEspera.Parar(resultado.ListaBalanzasCorrectos, resultado.ListaBalanzasErrones);
            }
        }

        /// <summary>
        /// Sends the design open on the panel to every selected scale whose model matches the
        /// design. The checks go in order: a valid format number, a non-empty IP, at least one
        /// matching scale, confirmation if some selected scales differ, and a design already saved
        /// to disk.
        /// </summary>
        private void btnEnviar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                Int32 IdFormato = 0;
                // TryParse leaves IdFormato at 0 when the text is empty or not a number, so 0 is
                // what NumeroFormatoValido then judges.
                Int32.TryParse(Convert.ToString(txtFormato.EditValue), out IdFormato);
                panelDesign1.Design.IdFormato = IdFormato;

                // The valid range is decided inside Design; on failure the else branch picks the
                // message by design type and model.
                if (panelDesign1.Design.NumeroFormatoValido)
                {
                    if (!String.IsNullOrEmpty(Convert.ToString(txtIp.EditValue)))
                    {
                        panelDesign1.Design.IdFormato = IdFormato;

                        ArrayList alBalanzas = new ArrayList();
                        // The grid can show a card view or a layout view, so each selected handle
                        // is read from whichever view is the main view.
                        Int32[] listaFilas = ObtenerFilasBalanzasSeleccionadas();
                        bool hayBalanzasDiferentes = false;

                        foreach (Int32 fila in listaFilas)
                        {
                            DataRow row;
                            if (grdBalanzas.MainView is CardView)
                            {
                                row = cardView.GetDataRow(fila);
                            }
                            else
                            {
                                row = rowView.GetDataRow(fila);
                            }
                            Int16 BalazaTradicional = Convert.ToInt16(row["BalanzaTradicional"]);

                            // A TP25SLCDA scale is compared as if it were TP25SLCTA, so a TA
                            // design also goes to DA scales. Example: row value DA and design
                            // model TA, so the row is mapped to TA, matches, and is added.
                            if (BalazaTradicional.Equals(Convert.ToInt16(Balanza.MODELO.SERIE_L)))
                            {
                                BalazaTradicional = Convert.ToInt16(Balanza.MODELO.SERIE_L);
                            }
                            if (BalazaTradicional.Equals(Convert.ToInt16(panelDesign1.Design.Balanza.Modelo)))
                            {
                                alBalanzas.Add(row);
                            }
                            else
                            {
                                // Non-matching scales are left out of the send rather than
                                // stopping it; the flag only triggers the confirmation below.
                                hayBalanzasDiferentes = true;
                            }

                        }

                        if (alBalanzas.Count > 0)
                        {

                            bool enviar = true;
                            if (hayBalanzasDiferentes)
                            {
                                if (DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.BalanzasDistintas + "\n" + JALNENOR.Traducciones.MensajesDLD.DeseaContinuar, FrmPrincipal.APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                {
                                    enviar = false;
                                }
                            }
                            if (enviar)
                            {


                                // Temporary files live in the program folder and are overwritten
                                // on every send.
                                String ficheroTemporal = Application.StartupPath + "\\send.txt";
                                String ficheroCabecerasTemporal = Application.StartupPath + "\\headers.txt";

                                // The design must already have been saved to a path (one with a folder
                                // separator); otherwise the user is asked to save first and nothing is sent.
                                if (panelDesign1.Design.Path != "" && panelDesign1.Design.Path.IndexOfAny(new char[] { '\\', '/' }) >= 0)
                                {

                                    // The headers are also written next to the design's own file.
                                    // Example: a path C:\a\b\x.dld gives C:\a\b\headers.txt.
                                    String ficheroCabecerasGuardado = panelDesign1.Design.Path.Substring(0, panelDesign1.Design.Path.LastIndexOfAny(new char[] { '\\', '/' })) + "\\headers.txt";
                                    panelDesign1.GuardarTxCabeceras(ficheroCabecerasGuardado);

                                    // The design's path is stored before it is written to send.txt
                                    // and restored once the send starts, so the design keeps
                                    // pointing at the user's file.
                                    String originalPath = panelDesign1.Design.Path;
                                    panelDesign1.Guardar(ficheroTemporal);
                                    List<String> allFiles = new List<String>();
                                    allFiles.Add(ficheroTemporal);


                                    // Only LP designs add the header file, and only if
                                    // GuardarTxCabeceras actually created it.
                                    if (panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                                    {//Si es diseño LP añadimos la cabecera a los archivos a enviar

                                        panelDesign1.GuardarTxCabeceras(ficheroCabecerasTemporal);
                                        if (File.Exists(ficheroCabecerasTemporal))
                                        {
                                            allFiles.Add(ficheroCabecerasTemporal);
                                        }
                                    }
                                    // The transfer buttons stay disabled until
                                    // frmEspera_FormClosed re-enables them, so a second transfer
                                    // cannot start while one is running.
                                    btnEnviar.Enabled = false;
                                    btnEnviarVarios.Enabled = false;
                                    btnEnviarLogos.Enabled = false;
                                    btnRecibir.Enabled = false;
                                    frmEspera = new FrmEspera(FrmEspera.OPERACION.ENVIAR);
                                    // The close handler is attached before Show so that closing
                                    // always restores the buttons.
                                    frmEspera.FormClosed += new FormClosedEventHandler(frmEspera_FormClosed);
                                    frmEspera.Show(this);
                                    conManager.EnviarFichero(alBalanzas, allFiles, Convert.ToString(txtIp.EditValue));
                                    panelDesign1.Design.Path = originalPath;
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.GuardadoPrevio, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SeleccioneBalazaCorrespondiente, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorIP, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Message choice for an invalid number: LP on MODELO_80 gets ErrorFormato999,
                    // any other LP gets ErrorFormato, and tickets get ErrorFormatoTicket.
                    if (panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                    {
                        if (panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato999, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {

                            DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormatoTicket, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Sends several design files chosen by the user to the selected scales, which must all be
        /// the same model. Unlike the single send, TP25SLCDA and TP25SLCTA are not treated as equal
        /// here.
        /// </summary>
        private void btnEnviarVarios_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ArrayList alBalanzas = new ArrayList();
            Int32[] listaFilas = ObtenerFilasBalanzasSeleccionadas();
            bool hayBalanzasDiferentes = false;
            // A model value of 0 marks "not set yet", so the first selected row fixes the model.
            Balanza.MODELO BalazaTradicional = 0;
            foreach (Int32 fila in listaFilas)
            {
                DataRow row;
                if (grdBalanzas.MainView is CardView)
                {
                    row = cardView.GetDataRow(fila);
                }
                else
                {
                    row = rowView.GetDataRow(fila);
                }
                // Example: rows with models A, A, B. The first sets A, the second matches and is
                // added, and the third sets the flag and breaks, so the mismatch message is shown
                // and nothing is sent.
                if (Convert.ToInt16(BalazaTradicional) == 0)
                {
                    BalazaTradicional = (Balanza.MODELO)Convert.ToInt16(row["BalanzaTradicional"]);
                }
                else if (Convert.ToInt16(row["BalanzaTradicional"]) != Convert.ToInt16(BalazaTradicional))
                {
                    hayBalanzasDiferentes = true;
                    break;
                }

                alBalanzas.Add(row);
            }

            if (alBalanzas.Count > 0)
            {
                if (!hayBalanzasDiferentes)
                {
                    // The dialog is given the model; its FileNames are the files the user picked
                    // for that model.
                    using (FrmEnviarVarios frmEnviarVarios = new FrmEnviarVarios(BalazaTradicional))
                    {
                        if (frmEnviarVarios.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            // A fresh headers.txt is generated by the series object matching the
                            // model. For any model not listed, nothing is written here, and the
                            // file is included only if it already exists in the program folder.
                            String cabecera = Application.StartupPath + "\\headers.txt";
                            switch (BalazaTradicional)
                            {
                                case Balanza.MODELO.SERIE_500:
                                    Balanza TP30X = new Serie500();
                                    TP30X.GuardarTxCabeceras(cabecera);
                                    break;
                                case Balanza.MODELO.SERIE_L:
                                    Balanza TP25X = new SerieL();
                                    TP25X.GuardarTxCabeceras(cabecera);
                                    break;
                            }

                            // The header file, when present, goes first in the list, ahead of the
                            // chosen design files.
                            List<String> allFiles = new List<String>();
                            if (File.Exists(cabecera))
                            {
                                allFiles.Add(cabecera);
                            }
                            foreach (String s in frmEnviarVarios.FileNames)
                            {
                                allFiles.Add(s);
                            }


                            btnEnviar.Enabled = false;
                            btnEnviarVarios.Enabled = false;
                            btnEnviarLogos.Enabled = false;
                            btnRecibir.Enabled = false;
                            frmEspera = new FrmEspera(FrmEspera.OPERACION.ENVIAR);
                            frmEspera.FormClosed += new FormClosedEventHandler(frmEspera_FormClosed);
                            frmEspera.Show(this);
                            conManager.EnviarFichero(alBalanzas, allFiles, Convert.ToString(txtIp.EditValue));
                        }
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.BalanzasDistintasEnviarVarios, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SeleccioneBalanza, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sends the print logos stored in dat_logos_impresion (IdEmpresa 1, Operacion other than
        /// 'B') to the selected scales. On industrial installs, when the last row's OrdenLP is not
        /// 94, an extra row is inserted for the send and deleted afterwards.
        /// </summary>
        private void btnEnviarLogos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Data.DataTable dt = ((System.Data.DataTable)BD.AccesoDatosGenerico.EjecutaQuery("select * from dat_logos_impresion where IdEmpresa = 1 and Operacion <> 'B'").Tables[0]);
            bool borrarEste = false;
            Int32 IdLogoInsertado = 0;
            if (dt.Rows.Count > 0)
            {

                if (FrmPrincipal.EsIndutrial)
                {
                    if (dt.Rows[dt.Rows.Count - 1]["OrdenLP"].ToString() != "94")
                    {


                        // borrarEste records that the extra row was inserted by this call, so only
                        // then is it deleted at the end.
                        borrarEste = true;
                        //COGGEMOS DE LA ULTIMA FILA TODOS LOS DATOS
                        Int32 IdEmpresa = int.Parse(dt.Rows[dt.Rows.Count - 1]["IdEmpresa"].ToString());
                        // Example: the last row has IdEmpresa 1, IdLogo 7 and Activo 1, so the
                        // inserted row is (1, 8, 1, 94, 'A', 2).
                        Int32 IdLogo = int.Parse(dt.Rows[dt.Rows.Count - 1]["IdLogo"].ToString()) + 1;
                        IdLogoInsertado = IdLogo;
                        Int32 Activo = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["Activo"]);
                        //INSERTAMOS UNA FILA DESPUES CON ESTOS DATOS PERO CON EL ORDENLP DE 94 2.0
                        BD.AccesoDatosGenerico.EjecutaNonQuery("INSERT dat_logos_impresion (IdEmpresa, IdLogo, Activo,OrdenLP,Operacion,TipoLogo) VALUES (" + IdEmpresa.ToString() + "," + IdLogo.ToString() + "," + Activo.ToString() + ",94,'A',2)");
                        //ACTUALIZAMOS EL DATATABLE
                        dt = ((System.Data.DataTable)BD.AccesoDatosGenerico.EjecutaQuery("select * from dat_logos_impresion where IdEmpresa = 1 and Operacion <> 'B'").Tables[0]);
                    }
                }



                // No model check is done here; every selected scale receives the logos.
                ArrayList alBalanzas = new ArrayList();
                Int32[] listaFilas = ObtenerFilasBalanzasSeleccionadas();

                foreach (Int32 fila in listaFilas)
                {
                    DataRow row;
                    if (grdBalanzas.MainView is CardView)
                    {
                        row = cardView.GetDataRow(fila);
                    }
                    else
                    {
                        row = rowView.GetDataRow(fila);
                    }
                    alBalanzas.Add(row);
                }

                if (alBalanzas.Count > 0)
                {
                    btnEnviar.Enabled = false;
                    btnEnviarVarios.Enabled = false;
                    btnEnviarLogos.Enabled = false;
                    btnRecibir.Enabled = false;
                    frmEspera = new FrmEspera(FrmEspera.OPERACION.ENVIAR);
                    frmEspera.FormClosed += new FormClosedEventHandler(frmEspera_FormClosed);
                    frmEspera.Show(this);
                    // dt.Select() with no filter returns every row of the table, including the
                    // inserted one when the table was reloaded.
                    conManager.EnviarLogos(alBalanzas, dt.Select(), Convert.ToString(txtIp.EditValue));
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SeleccioneBalanza, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The delete runs after EnviarLogos returns, whether or not any scale was
                // selected. It removes only the row inserted above, while the rows already read into
                // dt stay in memory.
                if (borrarEste)
                {
                    IDbCommand command = BD.AccesoDatosGenerico.CreateCommand(BD.AccesoDatosGenerico.AdaptarSentenciaProveedor("DELETE FROM dat_logos_impresion WHERE OrdenLP = 94 AND IdEmpresa = 1 AND IdLogo = ?IdLogo"));//BORRAMOS LA FILA INSERTADA ANTERIORMENTE
                    BD.AccesoDatosGenerico.AddParametro(command, "IdLogo", IdLogoInsertado);
                    command.ExecuteNonQuery();
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.NoLogosProgramables, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Ends every transfer. For a receive, it splits the text collected by conManager into
        /// single designs and saves them where the user chooses. In all cases it then disposes the
        /// wait form and re-enables the buttons.
        /// </summary>
        private void frmEspera_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmEspera.Operacion == FrmEspera.OPERACION.RECIBIR)
            {
                if (!String.IsNullOrEmpty(conManager.Disenios))
                {
                    // The separator is the first two characters of the received text followed by
                    // Serie500.CLAVE, so every design is expected to begin with that same prefix.
                    string[] separator = new string[] { conManager.Disenios[0].ToString() + conManager.Disenios[1].ToString() + LN.Designs.Serie500.CLAVE.ToString() };
                    // RemoveEmptyEntries drops the empty piece before the first separator. Split
                    // also strips the prefix from each design, which the loop below puts back.
                    string[] diseniosVarios = conManager.Disenios.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < diseniosVarios.Length; i++)
                    {
                        diseniosVarios[i] = separator[0] + diseniosVarios[i];
                    }
                    String[] listaFicheros = new String[diseniosVarios.Length];
                    bool correcto = false;

                    // Several designs are saved to a folder the user picks, one .dld per design.
                    // Each file name is the two characters at positions 7 and 8 of that design's
                    // text, so two designs with the same characters write to the same file.
                    if (diseniosVarios.Length > 1)
                    {
                        FolderBrowserDialog saveFileDialog = new FolderBrowserDialog();
                        if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            correcto = true;
                            String sPath = saveFileDialog.SelectedPath;
                            for (int j = 0; j < diseniosVarios.Length; j++)
                            {
                                listaFicheros[j] = sPath + "\\" + diseniosVarios[j].Substring(7, 2) + ".dld";
                            }
                        }
                    }
                    else if (diseniosVarios.Length == 1)
                    {
                        // A single design is saved through a normal save dialog, with .dld as the
                        // default extension.
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.DefaultExt = ".dld";
                        saveFileDialog.Filter = "dld|*.dld|txt|*.txt|dld, txt|*.txt;*.dld";
                        saveFileDialog.FilterIndex = 1;
                        saveFileDialog.RestoreDirectory = true;
                        if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            correcto = true;
                            listaFicheros[0] = saveFileDialog.FileName;
                        }
                    }
                    // If either dialog is cancelled, correcto stays false and the received designs
                    // are not saved anywhere.
                    if (correcto)
                    {
                        for (int j = 0; j < diseniosVarios.Length; j++)
                        {
                            // Each file is overwritten (append false) using the ANSI code page of
                            // the current culture.
                            StreamWriter sw = new StreamWriter(listaFicheros[j], false, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                            sw.Write(diseniosVarios[j]);
                            sw.Close();
                            sw.Dispose();
                        }
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.DisenioVacio, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
			// Disposal and re-enabling run for every operation, so the next transfer gets a new
			// frmEspera.
			frmEspera.Dispose();
            frmEspera = null;

            btnEnviar.Enabled = true;
            btnEnviarVarios.Enabled = true;
            btnEnviarLogos.Enabled = true;
            btnRecibir.Enabled = true;
        }

        /// <summary>
        /// Keeps the format number in step with the editor. Text that is not a number becomes 21
        /// for LP designs and 2 for tickets, and LP values below 21 are raised to 21. Example:
        /// typing 5 on an LP design gives 21, and typing abc on a ticket gives 2.
        /// </summary>
        private void riFormato_EditValueChanged(object sender, EventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                //definimos el formato, si no ponen nada se pondrá por defecto el primero
                Int32 formato;
                if (!Int32.TryParse(Convert.ToString(((DevExpress.XtraEditors.TextEdit)sender).EditValue), out formato))
                {
                    if (panelDesign1.Design.Tipo == LN.Designs.Design.TIPO.ETIQUETA)
                    {
                        formato = 21;
                    }
                    else
                    {
                        formato = 2;
                    }
                }


                if (panelDesign1.Design.Tipo == LN.Designs.Design.TIPO.ETIQUETA)
                {
                    //que el formato no deje poner dentro del minimo 21
                    try
                    {
                        if (Convert.ToDouble(((DevExpress.XtraEditors.TextEdit)sender).EditValue) < 21)
                        {
                            formato = 21;
                        }
                    }
                    catch
                    {
                    }
                }

                panelDesign1.Design.IdFormato = formato;

                // The corrected value is written back so the box shows what the design actually
                // holds.
                txtFormato.EditValue = formato;
                txtFormato.Refresh();
            }
        }

        /// <summary>
        /// The check item is toggled by hand here. When "all" is on, the format box is disabled and
        /// btnRecibir skips the format-number check.
        /// </summary>
        private void chkTodos_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            chkTodos.EditValue = !(Boolean)chkTodos.EditValue;
            if ((Boolean)chkTodos.EditValue)
            {
                txtFormatoRecepcion.Enabled = false;
            }
            else
            {
                txtFormatoRecepcion.Enabled = true;
            }
        }

        /// <summary>
        /// The rotation flag is set both on SerieLP, which is shared by the whole type, and on the
        /// open design.
        /// </summary>
        private void chkRotado180_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            chkRotado180.EditValue = !(Boolean)chkRotado180.EditValue;
            if ((Boolean)chkRotado180.EditValue)
            {
                SerieLP.IMPRIMIR_ROTADO_180 = true;
                panelDesign1.Design.Imprimir_Rotado = true;
            }
            else
            {
                SerieLP.IMPRIMIR_ROTADO_180 = false;
                panelDesign1.Design.Imprimir_Rotado = false;
            }
        }

        /// <summary>
        /// Receives designs from exactly one selected scale, which must be TP25SLCTA, TP25SLCDA or
        /// MODELO_80. Unless "all" is checked, the typed number is checked first.
        /// </summary>
        private void btnRecibir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Boolean recibir = false;
            Int32 IdFormato = 0;
            //si han marcado el toggle de todos sí que les dejamos, en caso contrario comprobamos
            //que el número escrito es válido
            if ((Boolean)chkTodos.EditValue)
            {
                recibir = true;
            }
            else
            {
                Int32.TryParse(Convert.ToString(txtFormatoRecepcion.EditValue), out IdFormato);
                // A temporary Design on a TP25SLCTA scale is used only to apply that model's
                // format-number rule to the typed value.
                Design d = new Design(0, 0);
                d.Balanza = new Balanza(Balanza.MODELO.SERIE_L);
                d.IdFormato = IdFormato;

                if (d.NumeroFormatoValido)
                {
                    recibir = true;
                }
            }

            if (recibir)
            {
                DataRow drBalanza = null;
                ArrayList alBalanzas = new ArrayList();
                Int32[] listaFilas = ObtenerFilasBalanzasSeleccionadas();
                bool esValida = false;
                //comprobar que solo se ha seleccionado una balanza
                if (listaFilas.Length == 1)
                {
                    if (grdBalanzas.MainView is CardView)
                    {
                        drBalanza = cardView.GetDataRow(listaFilas[0]);
                    }
                    else
                    {
                        drBalanza = rowView.GetDataRow(listaFilas[0]);
                    }
                    if (Convert.ToInt16(drBalanza["BalanzaTradicional"]) == Convert.ToInt16(Balanza.MODELO.SERIE_L) ||
                        Convert.ToInt16(drBalanza["BalanzaTradicional"]) == Convert.ToInt16(Balanza.MODELO.SERIE_L) ||
                        Convert.ToInt16(drBalanza["BalanzaTradicional"]) == Convert.ToInt16(Balanza.MODELO.SERIE_LP))
                    {
                        esValida = true;
                    }
                }

                if (esValida)
                {
                    btnEnviar.Enabled = false;
                    btnEnviarVarios.Enabled = false;
                    btnEnviarLogos.Enabled = false;
                    btnRecibir.Enabled = false;
                    frmEspera = new FrmEspera(FrmEspera.OPERACION.RECIBIR);
                    frmEspera.FormClosed += new FormClosedEventHandler(frmEspera_FormClosed);
                    frmEspera.Show(this);
                    // When "all" is checked, IdFormato is still 0; the flag, number, IP and the
                    // chosen scale row are passed on.
                    conManager.RecibirDisenios((Boolean)chkTodos.EditValue, IdFormato, Convert.ToString(txtIp.EditValue),drBalanza);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorBalanzaRecepcion, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The error message depends on the model of the design open on the panel, not on
                // the selected scale.
                if (panelDesign1.Design != null && panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    //el caso de que estemos tratando con un diseño de tipo 500 con panel y lo que queremos escribir no sea correcto
                    DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato999, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #region Eventos del PropertyGridControl
        /// <summary>
        /// Replaces the grid's error text with its translation and puts the exception's Max value
        /// in place of each "*". Example: a translation "Maximum *" with Max 100 shows "Maximum
        /// 100". Without Max, the "*" is removed; without a translation, the original text stays.
        /// </summary>
        private void propertyGridControl1_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            string max = string.Empty;

            if (e.Exception is EditorValueException)
            {

                //Controlar la excepcion
                if (((EditorValueException)e.Exception).SourceException.Data.Contains("Max"))
                    max = Convert.ToString(((EditorValueException)e.Exception).SourceException.Data["Max"]);

                string strError = LN.Designs.Design.traductor.GetString(Convert.ToString(e.ErrorText));

                if (!string.IsNullOrEmpty(strError))
                    e.ErrorText = strError.Replace("*", max);
            }

        }


        /// <summary>
        /// For MODELO_80 designs, font rows are locked by TipoFont. Windows locks NombreFuente and
        /// Magnificacion, while Propio locks MagnificacionW, FontVariable and NombreFuenteWindows.
        /// Editable applies to the whole grid, so moving to any other row turns it back on.
        /// </summary>
        private void propertyGridControl1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            //Comporbación de datos cuando el modelo es la ntro.500
            if (panelDesign1.Design != null && panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
            {
                if (e.Row != null)
                {
                    if (e.Row.Name == "rowNombreFuente" || e.Row.Name == "rowMagnificacion"
                        || e.Row.Name == "rowMagnificacionW"
                        || e.Row.Name == "rowFontVariable"
                        || e.Row.Name == "rowNombreFuenteWindows")
                    {
                        // TipoFont is read from the grid's one record (0), so the lock
                        // follows the font type of the element being edited.
                        object tipoFont = propertyGridControl1.GetCellValue(new RowProperties("TipoFont"), 0);
                        if ("Windows".Equals(Convert.ToString(tipoFont)))
                        {
                            if (e.Row.Name == "rowNombreFuente" || e.Row.Name == "rowMagnificacion")
                            {
                                propertyGridControl1.OptionsBehavior.Editable = false;
                            }
                            else
                            {
                                propertyGridControl1.OptionsBehavior.Editable = true;
                            }
                        }
                        else if ("Propio".Equals(Convert.ToString(tipoFont)))
                        {
                            if (e.Row.Name == "rowMagnificacionW" || e.Row.Name == "rowFontVariable"
                                || e.Row.Name == "rowNombreFuenteWindows")
                            {
                                propertyGridControl1.OptionsBehavior.Editable = false;
                            }
                            else
                            {
                                propertyGridControl1.OptionsBehavior.Editable = true;
                            }
                        }
                    }
                    else
                    {
                        propertyGridControl1.OptionsBehavior.Editable = true;
                    }
                }
                else
                {
                    propertyGridControl1.OptionsBehavior.Editable = true;
                }
            }
            // The help labels show the translated caption and the text stored under "Info" plus
            // the caption.
            if (e.Row != null)
            {
                string info = e.Row.GetRowProperties(0).Caption;
                lblPropiedad.Text = LN.Designs.Design.traductor.GetString(info);
                lblDescripcion.Text = LN.Designs.Design.traductor.GetString("Info" + info);
            }
            else
            {
                lblPropiedad.Text = string.Empty;
                lblDescripcion.Text = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Captions are translated at draw time, so the grid always shows the current language.
        /// </summary>
        private void propertyGridControl1_CustomDrawRowHeaderCell(object sender, CustomDrawRowHeaderCellEventArgs e)
        {
            if (e.Caption != null)
            {
                e.Caption = LN.Designs.Design.traductor.GetString(e.Caption);
            }
        }

        private void pnlVersion_Click(object sender, EventArgs e)
        {
            pnlVersion.HidePopup();
        }

        #region Eventos del GRID de Elementos
        /// <summary>
        /// The list's only column has no field: each row shows its element's field name in the
        /// current language (the name itself when it has no translation).
        /// </summary>
        private void grvElementos_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            Elemento elemento = grvElementos.GetRow(grvElementos.GetRowHandle(e.ListSourceRowIndex)) as Elemento;
            if (e.Column == gcInfo && elemento != null && elemento.NombreCampo != null)
            {
                e.DisplayText = LN.Designs.Design.traductor.GetString(elemento.NombreCampo) ?? elemento.NombreCampo;
            }
        }

        /// <summary>
        /// recargar el listado de elementos en el grid
        /// </summary>
        private void CargarListaControles()
        {
            // The selection handler is detached while the data source is replaced, so rebinding
            // does not write selection flags back to the elements.
            grvElementos.SelectionChanged -= new DevExpress.Data.SelectionChangedEventHandler(grvElementos_SelectionChanged);
            // Ticket designs hide containers, lines and non-selectable fields from the list, while
            // other designs show every element.
            if (panelDesign1.Design.Tipo == Design.TIPO.TICKET)
            {
                List<Elemento> list = new List<Elemento>();
                foreach (Elemento e in panelDesign1.Design.Elementos)
                {
                    if (e is TicketContenedor || e is Linea)
                        continue;
                    else if (e is TicketCampo && !((TicketCampo)e).Seleccionable)
                        continue;
                    else
                        list.Add(e);
                }
                grdElementos.DataSource = list;
            }
            else
            {
                grdElementos.DataSource = panelDesign1.Design.Elementos;
            }
            grvElementos.RefreshData();
            grvElementos.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(grvElementos_SelectionChanged);
        }

        /// <summary>
        /// eventos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grvElementos_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // CollectionChange is detached while the Seleccionado flags are written, then attached
            // again. Each element is marked selected when its gcInfo cell is selected, then the
            // panel is redrawn and its properties are shown.
            Design.CollectionChange -= new Design.CollectionChangeEventHandler(Design_CollectionAccess);
            for (int i = 0; i < grvElementos.RowCount; i++)
            {
                (grvElementos.GetRow(i) as Elemento).Seleccionado = grvElementos.IsCellSelected(i, gcInfo);
            }
            panelDesign1.Invalidate();
            Design.CollectionChange += new Design.CollectionChangeEventHandler(Design_CollectionAccess);

            MostrarPropiedades();
        }
        #endregion
        #endregion
    }
}
