/*
 * Routes the base detail form's grid actions to the matching child edit form, and implements the
 * base class's send hooks for each kind of scale data. LlamarFormularioHijo picks a form from the
 * inherited ventana name and shows it modally. Every child form gets the same dataset, data
 * adapter, table name and grid, so edits land in the data the grid shows. The send overrides share
 * one pattern: set the wait cursor, show a FrmComunicaciones dialog for one table, dispose it,
 * then restore the cursor. Some add a follow-up dialog only in live mode, and
 * EnviarPublicidadAzulSimple first builds .tx files from templates, uploads them and then deletes
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using System.IO;
using System.Text;
using System.Threading;
using Mantenimientos.ParametrosConfiguracion;
using GarbeLor;
using Mantenimientos.Publicidad;
using Mantenimientos.Customers;
using Mantenimientos.TeclasDirectas;
using Mantenimientos.Trazabilidad;

namespace Mantenimientos
{
    public partial class frmDetalleManten : SolmeZo.frmDetalle
    {
        /// <summary>
        /// The form is chosen only by the ventana string, not by the table or operation, except
        /// where a branch tests operation itself. A name that matches no case opens nothing.
        /// </summary>
        public override void LlamarFormularioHijo(string operacion, DataSet dsDatos, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
        {
            // Stays null for names with no case, for configuration rows of an unlisted scale
            // model, and for cases that show their own dialog. The final null check then skips
            // ShowDialog.
            Form frmHijo = null;
            switch (ventana)
            {
                case "frmArticulo":
                    frmHijo = new Mantenimientos.frmArticulo(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmVendedor":
                    frmHijo = new Mantenimientos.frmVendedor(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmConfiguracionParametros":
                    // Alta and Copiar have dedicated forms that do not depend on any selected row.
                    // Every other operation needs a focused row to read the scale model from.
                    if (operacion == "Alta")
                    {
                        frmHijo = new Mantenimientos.ParametrosConfiguracion.FrmAltaConfiguracion(operacion, dsDatos, this.da, tabla, grvDatos);

                    }
                    else if (operacion == "Copiar")
                    {
                        frmHijo = new Mantenimientos.ParametrosConfiguracion.FrmCopiaConfiguracion(operacion, dsDatos, this.da, tabla, grvDatos);
                    }
                    else
                    {
                        DataRow drFila = grvDatos.GetDataRow(grvDatos.FocusedRowHandle);
                        // Both sides are compared as strings: the row value goes through
                        // Convert.ToString, and the enum member goes through its Int32 value and
                        // then ToString. A row holding the same number as STYLUS therefore matches
                        // even if the column is not an Int32.
                        if (System.Convert.ToString(drFila["IdModeloBalanza"]) == System.Convert.ToInt32(ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L).ToString())
                        {
                            frmHijo = new Mantenimientos.ParametrosConfiguracion.FrmConfiguracionL(operacion, dsDatos, this.da, tabla, grvDatos);
                        }
                        else if (System.Convert.ToString(drFila["IdModeloBalanza"]) == System.Convert.ToInt32(ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H).ToString())
                        {
                            frmHijo = new Mantenimientos.ParametrosConfiguracion.FrmConfiguracionParametrosH(operacion, dsDatos, this.da, tabla, grvDatos);
                        }
                        else if (System.Convert.ToString(drFila["IdModeloBalanza"]) == System.Convert.ToInt32(ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.D900).ToString())
                        {
                            // A model other than STYLUS, HECTOR or D900 falls through with frmHijo
                            // still null, so no form opens for that row.
                            frmHijo = new Mantenimientos.ParametrosConfiguracion.FrmConfiguracionParametrosD900(operacion, dsDatos, this.da, tabla, grvDatos);
                        }
                    }
                    break;
                case "FrmPublicidadAlfanumerica":
                    frmHijo = new Mantenimientos.Publicidad.FrmPublicidadAlfanumerica(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmPublicidadGrafica":
                    frmHijo = new Mantenimientos.Publicidad.FrmPublicidadGrafica(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmSeccion":
                    frmHijo = new Mantenimientos.frmSeccion(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmClase":
                    frmHijo = new Mantenimientos.frmClase(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmDatosAdicionales":
                    {
                        frmDatosAdicionales FormDatAd = null;
                        // int.MinValue means no list was chosen yet. After each dialog closes, its
                        // list index is stored and handed to the next instance, so repeated
                        // entries reopen on the same list.
                        int nListaSeleccionada = int.MinValue;
                        do
                        {
                            FormDatAd = new frmDatosAdicionales(operacion, dsDatos, this.da, tabla, grvDatos);

                            if (nListaSeleccionada != int.MinValue)
                                FormDatAd.sListaInicialmenteSeleccionada = nListaSeleccionada;

                            // This dialog is shown here rather than through frmHijo, because the
                            // loop must read cboLista and Cerrar from this same instance once it
                            // closes.
                            FormDatAd.ShowDialog();
                            nListaSeleccionada = FormDatAd.cboLista.SelectedIndex;

                        } while (((operacion == "Alta") && (!FormDatAd.Cerrar)));

                    }
                    break;
                case "frmElemAsociado":
                    frmHijo = new Mantenimientos.frmElemAsociado(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmRecetas":
                    frmHijo = new Mantenimientos.FrmRecetas(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmDivisas":
                    frmHijo = new Mantenimientos.frmDivisas(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmTaras":
                    frmHijo = new Mantenimientos.FrmTaras(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmPuntosFidelidad":
                    frmHijo = new Mantenimientos.FrmPuntosFidelidad(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmIVA":
                    frmHijo = new Mantenimientos.frmIVA(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmGrupoCabeceras":
                    frmHijo = new FrmGrupoCabeceras(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmCodBarras":
                    frmHijo = new Mantenimientos.frmCodBarras(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmEstado":
                    frmHijo = new Mantenimientos.frmEstado(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmGrupoVendedores":
                    frmHijo = new Mantenimientos.FrmGrupoVendedores(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmPubliGrafica":
                case "FrmGruposPublicidadGrafica":
                    frmHijo = new Mantenimientos.Publicidad.FrmGruposPublicidadGrafica(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmTablaTeclasVendedor":
                    frmHijo = new Mantenimientos.FrmTablaTeclasVendedor(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmTecladosTradicionales":
                    frmHijo = new Mantenimientos.TeclasDirectas.FrmTecladosTradicionales(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmFormaPago":
                case "FrmModosPago":
                    frmHijo = new Mantenimientos.frmFormaPago(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmMacro":
                    frmHijo = new Mantenimientos.FrmMacro(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmPublicidadAzul":
                    frmHijo = new Mantenimientos.FrmPublicidadAzulSimple(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmNumTicket":
                    frmHijo = new Mantenimientos.FrmNumTicket(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmCliente":
                    frmHijo = new Mantenimientos.FrmCliente(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmtxtExtendido":
                    frmHijo = new Mantenimientos.FrmtxtExtendido(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmClavesBalanza":
                    frmHijo = new Mantenimientos.FrmClavesBalanza(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "frmPasswordUsuario":
                    frmHijo = new Mantenimientos.frmPassUsuario(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;               
                case "frmPerfil":
                    frmHijo = new Mantenimientos.frmPerfil(operacion, dsDatos, this.da, tabla, grvDatos);
                    break;
                case "FrmEditarPlantillas":
                    {
                        int nIdPlantilla = 0;
                        // The grid's row handle is turned into a data source index, because
                        // sorting or filtering makes handles differ from positions in Tables[0].
                        int nRowIndex = grvDatos.GetDataSourceRowIndex(grvDatos.FocusedRowHandle);
                        // TryParse leaves nIdPlantilla at 0 when the cell is empty or not a
                        // number, and no exception is raised.
                        int.TryParse(dsDatos.Tables[0].Rows[nRowIndex]["idPlantilla"].ToString(), out nIdPlantilla);
                        string sNombrePlantilla = dsDatos.Tables[0].Rows[nRowIndex]["Nombre"].ToString();

                        // This form gets only the template id and name, not the dataset, adapter
                        // or grid that the other child forms share.
                        frmHijo = new FrmEditarPlantilla(nIdPlantilla, sNombrePlantilla);
                    }
                    break;
            }
            if (frmHijo != null)
            {
                // Passing this as the owner keeps the child form above this one. The call blocks
                // until the child closes.
                frmHijo.ShowDialog(this);
            }
        }

        protected override void RecogerVentas(List<Balanza> lstBalanzas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The sales-collection mode takes only the scale list, with no rows and a false last
            // argument.
            Mantenimientos.FrmComunicaciones frmCom = new FrmComunicaciones(Mantenimientos.FrmComunicaciones.Operacion.RECOGIDA_VENTAS, lstBalanzas, false);
            frmCom.ShowDialog();
            frmCom.Dispose();
            // The grid is refreshed through the refresh button's handler after the dialog closes,
            // so the newly collected sales appear.
            btnRefrescar_Click(btnRefrescar, new EventArgs());
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarNumeroTicket(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            // Nothing is sent unless the user answers Yes to the two-part translated message.
            if (CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("EnvioNumTicket1") + "\n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("EnvioNumTicket2"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.NumeroTicket, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
                frmCom.ShowDialog();
                // The FIN_DIA dialog runs only when bGenerarFicheroTxOffline is false. When the
                // global flag asks for an offline file, only the send dialog is shown.
                if (GarbeLor.Globales.bGenerarFicheroTxOffline == false)
                {
                    frmCom = new FrmComunicaciones(FrmComunicaciones.Operacion.FIN_DIA, lstBalanzas, false);
                    frmCom.ShowDialog();
                }
                // frmCom now refers to the FIN_DIA dialog when that step ran, otherwise to the
                // send dialog, and Dispose is called on that reference.
                frmCom.Dispose();
                base.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        protected override void EnviarLotes(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Animales, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            if (GarbeLor.Globales.bGenerarFicheroTxOffline == false)
            {
                // In live mode the lot send is followed by a BORRAR request on BLOQUE_TRAZABILIDAD
                // with argument 0, shown as a second modal dialog.
                frmCom = new FrmComunicaciones(Comunicador.Campo.Lotes, Comunicador.TipoPeticion.TODOS, 0, lstBalanzas, false);
                frmCom.ShowDialog();
            }
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarClientes(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Clientes, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            if (GarbeLor.Globales.bGenerarFicheroTxOffline == false)
            {
                // The same follow-up as for lots, here a BORRAR request on BLOQUE_CLIENTE with
                // argument 0, runs only when no offline file is being generated.
                frmCom = new FrmComunicaciones(Comunicador.Campo.Clientes, Comunicador.TipoPeticion.TODOS, 0, lstBalanzas, false);
                frmCom.ShowDialog();
            }
            frmCom.Dispose();
            // The grid is refreshed after customers are sent, whichever path ran.
            btnRefrescar_Click(btnRefrescar, new EventArgs());
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarPasswordsBalanza(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Passwords get a single send dialog and no follow-up request, even in live mode.
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.PasswordsBalanza, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();

            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarLogos(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The last argument is fixed at false instead of bGenerarFicheroTxOffline, so ticket
            // images use the live path whatever the global setting is.
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Logos, drFilas, false);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarMacros(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // From here on, the table-specific send hooks differ only in the Comunicador.Tablas
            // value. Each passes the global offline flag and shows one dialog.
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Macros, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarArticulos(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The selected grid rows are passed unchanged, and the dialog decides what to send
            // from them and the table value.
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Articulos, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarVendedor(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Vendedores, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarPublicidadAzulSimple(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            // Collects every .tx path written in this call. The list feeds both the upload dialog
            // and the cleanup that deletes the files afterwards.
            List<string> lstFicherosSalida = new List<string>();
            // Each placeholder is its label plus 40 spaces, 54 characters in all, which matches
            // the total width given to AdaptarCampo. A template must contain that exact run of
            // spaces for Replace to find the placeholder.
            string escena1Texto1 = "ESCENA1 TEXTO1" + new string(' ', 40);
            string escena1Texto2 = "ESCENA1 TEXTO2" + new string(' ', 40);
            string escena1Texto3 = "ESCENA1 TEXTO3" + new string(' ', 40);
            string escena2Texto1 = "ESCENA2 TEXTO1" + new string(' ', 40);
            string escena2Texto2 = "ESCENA2 TEXTO2" + new string(' ', 40);
            string escena2Texto3 = "ESCENA2 TEXTO3" + new string(' ', 40);
            string escena3Texto1 = "ESCENA3 TEXTO1" + new string(' ', 40);
            string escena3Texto2 = "ESCENA3 TEXTO2" + new string(' ', 40);
            string escena3Texto3 = "ESCENA3 TEXTO3" + new string(' ', 40);
            string escena4Texto1 = "ESCENA4 TEXTO1" + new string(' ', 40);
            string escena4Texto2 = "ESCENA4 TEXTO2" + new string(' ', 40);
            string escena4Texto3 = "ESCENA4 TEXTO3" + new string(' ', 40);
            string escena5Texto1 = "ESCENA5 TEXTO1" + new string(' ', 40);
            string escena5Texto2 = "ESCENA5 TEXTO2" + new string(' ', 40);
            string escena5Texto3 = "ESCENA5 TEXTO3" + new string(' ', 40);
            // A single counter is shared by all rows and only advances when a file name repeats.
            // Rows named A, A, B, A give A.tx, A1.tx, B.tx and A2.tx.
            int contadorFicheros = 1;
            foreach (DataRow dr in drFilas)
            {
                // IdTipo picks the template: 2, 3, 4 and 5 have their own files, and 1 or any
                // other value keeps the CARNE default.
                int tipoPlantilla = System.Convert.ToInt16(dr["IdTipo"]);
                string rutaPlantilla = Application.StartupPath + "\\Publicity\\TX-PUBLICIDAD-CARNE.TXT";
                if (tipoPlantilla == 2)
                {
                    rutaPlantilla = Application.StartupPath + "\\Publicity\\TX-PUBLICIDAD-FRUTA.TXT";
                }
                else if (tipoPlantilla == 3)
                {
                    rutaPlantilla = Application.StartupPath + "\\Publicity\\TX-PUBLICIDAD-PESCADO.TXT";
                }
                else if (tipoPlantilla == 4)
                {
                    rutaPlantilla = Application.StartupPath + "\\Publicity\\TX-PUBLICIDAD-GENERAL.TXT";
                }
                else if (tipoPlantilla == 5)
                {
                    rutaPlantilla = Application.StartupPath + "\\Publicity\\TX-PUBLICIDAD-SIMPLE.TXT";
                }
                
                // A row whose template file does not exist is skipped without any message, and no
                // output file is made for it.
                if (System.IO.File.Exists(rutaPlantilla))
                {
                    // The whole template is read into memory and the reader is closed before any
                    // replacement happens.
                    System.IO.StreamReader sr = new System.IO.StreamReader(rutaPlantilla);
                    string contenidoPlantilla = sr.ReadToEnd();
                    sr.Close();
                    // Texts 1 of scenes 1 to 4 are centred in 12 characters, texts 2 and 3 in 24,
                    // and all three scene 5 texts in 34. Each result is padded to 54 so it takes
                    // the placeholder's full width. A DBNull cell becomes an empty string, so
                    // AdaptarCampo never gets null.
                    string d_teE1T1 = AdaptarCampo(System.Convert.ToString(dr["Escena1Texto1"]), 12, 54);
                    string d_teE1T2 = AdaptarCampo(System.Convert.ToString(dr["Escena1Texto2"]), 24, 54);
                    string d_teE1T3 = AdaptarCampo(System.Convert.ToString(dr["Escena1Texto3"]), 24, 54);

                    string d_teE2T1 = AdaptarCampo(System.Convert.ToString(dr["Escena2Texto1"]), 12, 54);
                    string d_teE2T2 = AdaptarCampo(System.Convert.ToString(dr["Escena2Texto2"]), 24, 54);
                    string d_teE2T3 = AdaptarCampo(System.Convert.ToString(dr["Escena2Texto3"]), 24, 54);

                    string d_teE3T1 = AdaptarCampo(System.Convert.ToString(dr["Escena3Texto1"]), 12, 54);
                    string d_teE3T2 = AdaptarCampo(System.Convert.ToString(dr["Escena3Texto2"]), 24, 54);
                    string d_teE3T3 = AdaptarCampo(System.Convert.ToString(dr["Escena3Texto3"]), 24, 54);

                    string d_teE4T1 = AdaptarCampo(System.Convert.ToString(dr["Escena4Texto1"]), 12, 54);
                    string d_teE4T2 = AdaptarCampo(System.Convert.ToString(dr["Escena4Texto2"]), 24, 54);
                    string d_teE4T3 = AdaptarCampo(System.Convert.ToString(dr["Escena4Texto3"]), 24, 54);

                    string d_teE5T1 = AdaptarCampo(System.Convert.ToString(dr["Escena5Texto1"]), 34, 54);
                    string d_teE5T2 = AdaptarCampo(System.Convert.ToString(dr["Escena5Texto2"]), 34, 54);
                    string d_teE5T3 = AdaptarCampo(System.Convert.ToString(dr["Escena5Texto3"]), 34, 54);

                    // Each Replace changes every occurrence in the text. A template with a
                    // placeholder repeated gets the same text in every spot.
                    string contenidoFichero = contenidoPlantilla.Replace(escena1Texto1, d_teE1T1);
                    contenidoFichero = contenidoFichero.Replace(escena1Texto2, d_teE1T2);
                    contenidoFichero = contenidoFichero.Replace(escena1Texto3, d_teE1T3);

                    contenidoFichero = contenidoFichero.Replace(escena2Texto1, d_teE2T1);
                    contenidoFichero = contenidoFichero.Replace(escena2Texto2, d_teE2T2);
                    contenidoFichero = contenidoFichero.Replace(escena2Texto3, d_teE2T3);

                    contenidoFichero = contenidoFichero.Replace(escena3Texto1, d_teE3T1);
                    contenidoFichero = contenidoFichero.Replace(escena3Texto2, d_teE3T2);
                    contenidoFichero = contenidoFichero.Replace(escena3Texto3, d_teE3T3);

                    contenidoFichero = contenidoFichero.Replace(escena4Texto1, d_teE4T1);
                    contenidoFichero = contenidoFichero.Replace(escena4Texto2, d_teE4T2);
                    contenidoFichero = contenidoFichero.Replace(escena4Texto3, d_teE4T3);

                    contenidoFichero = contenidoFichero.Replace(escena5Texto1, d_teE5T1);
                    contenidoFichero = contenidoFichero.Replace(escena5Texto2, d_teE5T2);
                    contenidoFichero = contenidoFichero.Replace(escena5Texto3, d_teE5T3);

                    string nombreFichero = System.Convert.ToString(dr["NombrePublicidad"]);

                    //el fichero de salida se genera en la carpeta de trabajo
                    string ficheroSalida = Application.StartupPath + "\\" + nombreFichero + ".tx";
                    // Names are only checked against files written in this call. A file already on
                    // disk with the same name is overwritten, because the writer is opened with
                    // append set to false.
                    if (lstFicherosSalida.Contains(ficheroSalida))
                    {
                        ficheroSalida = Application.StartupPath + "\\" + nombreFichero + contadorFicheros + ".tx";
                        contadorFicheros++;    // si ya existe en la carpeta de trabajo uno con el mismo nombre se añade un número
                    }
                    // The file is written in the ANSI code page of the current thread's culture,
                    // not in UTF-8.
                    StreamWriter sw = new System.IO.StreamWriter(ficheroSalida, false, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                    sw.Write(contenidoFichero);
                    sw.Close();

                    // The check keeps each path in the list once, so every file is uploaded once
                    // and deleted once.
                    if (!lstFicherosSalida.Contains(ficheroSalida))
                    {
                        lstFicherosSalida.Add(ficheroSalida);
                    }
                }
            }
            // The wait cursor is set only after the files are built. The upload dialog opens even
            // when no file was produced and the list is empty.
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Mantenimientos.FrmComunicaciones frmCom = new FrmComunicaciones(Mantenimientos.FrmComunicaciones.Operacion.ENVIO_FICHEROTX, lstBalanzas, lstFicherosSalida, false);
            frmCom.ShowDialog();
            frmCom.Dispose();
            //Quitar los fichero tx que se han subido
            foreach (string ficheroSalida in lstFicherosSalida)
            {
                // Deletion runs after the dialog closes, whatever the upload's result. File.Delete
                // does not throw for a path that no longer exists.
                File.Delete(ficheroSalida);
            }
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarSeccion(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Secciones, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarReceta(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Recetas, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarPreguntasNutricionales(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.PreguntasNutricionales, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarIVA(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.IVAs, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }
        
        protected override void EnviarTaras(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Taras, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }
        
        protected override void EnviarDivisas(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Divisas, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarCodBarras(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.CodigoBarras, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarPuntoFidelidad(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.PuntosFidelidad, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarOfertasTemporales(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.OfertasTemporales, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void EnviarConfiguracion(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The loop does not stop at the first mismatch. Each scale of a different model shows
            // its own message, and any mismatch cancels the whole send.
            bool error = false;
            for (int i = 0; i < lstBalanzas.Count; i++)
            {
                // Only the first selected row's model is compared. The (int) cast unboxes the
                // cell, so the column must hold an Int32 or the cast throws.
                if ((int)lstBalanzas[i].TipoBalanza != (int)drFilas[0]["IdModeloBalanza"])
                {
                    CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("BalanzaDistintoModelo"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    error = true;
                }
            }
            if (error == false)
            {
                FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Configuracion, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
                frmCom.ShowDialog();
                frmCom.Dispose();
                base.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                // The cursor is restored on both paths, so the error branch does not leave the
                // wait cursor showing.
                base.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        protected override void EnviarModosPago(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
            base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Mantenimientos.FrmComunicaciones frmCom = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.ModosPago, drFilas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            frmCom.ShowDialog();
            frmCom.Dispose();
            base.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Centres a value in numeroCaracteresCentrado characters, then pads the end with spaces up
        /// to numeroCaracteresTotal. Values longer than the centring width come back unchanged,
        /// with no padding and no cutting, so Replace then puts in text whose length differs from
        /// the placeholder. Callers must keep the centring width at or below the total width, or
        /// the padding count goes negative and new string throws.
        /// </summary>
        private string AdaptarCampo(string valor, int numeroCaracteresCentrado, int numeroCaracteresTotal)
        {
            string textoCentrado = valor;
            if (valor.Length <= numeroCaracteresCentrado)
            {
                int spaceToAdd = (numeroCaracteresCentrado - valor.Length);
                // Leading spaces are rounded down. Trailing spaces use Math.Round, which rounds
                // halves to even, so the centred part can be one short. For a 7-character value in
                // 12: 5 spaces to add gives 2 leading, Round(2.5) is 2 trailing, so 11 characters.
                int iniSpaces = (int)Math.Floor(spaceToAdd / 2.0);
                int endSpaces = (int)Math.Round(spaceToAdd / 2.0);
                textoCentrado = new string(' ', iniSpaces) + valor + new string(' ', endSpaces);
                // The end fill hides that shortfall. In the 7-in-12 example it adds 54 minus 11,
                // which is 43 spaces, so the result is 54 characters with 2 leading spaces either
                // way.
                string endsStr = new string(' ', numeroCaracteresTotal - textoCentrado.Length);
                textoCentrado += endsStr;
            }
            return textoCentrado;
        }

        protected override void btnAltaTrazabilidad_Click(object sender, EventArgs e)
        {
            // The EAN-128 reading dialog saves lots by itself. This form only checks afterwards
            // whether anything was saved.
            Mantenimientos.Trazabilidad.frmLecturaEAN128 frmLecturaEAN128 = new frmLecturaEAN128();
            frmLecturaEAN128.ShowDialog();
            // Data is reloaded only when at least one lot was saved, which avoids a needless
            // database round trip after a cancelled reading.
            if (frmLecturaEAN128.AlgunLoteGrabado)
            {
                base.CargarDatos();
            }
        }
    }
}
