/*
 * Collects several design files for the dialog's scale model into a DataTable bound to the grid,
 * where only the format number can be edited. Adding files opens each one, strips everything from
 * an image marker line onward into a temporary copy when present, and keeps only designs whose
 * model matches. Format numbers are checked when files are added, while a cell is edited and again
 * on accept. Accept writes each row's number into its Design, saves it and sets the static send
 * flags, after which the caller reads FileNames.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LN.Designs;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace JALNENOR
{
    public partial class FrmEnviarVarios : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds one row per accepted design, with the Design object kept in its own column so the
        /// grid handlers and accept can reach it from the row.
        /// </summary>
        private DataTable dtDisenios;
        private LN.Designs.Balanza.MODELO modelo;


        /// <summary>
        /// This class only ever sets it to true, on a successful accept; it is never reset here.
        /// </summary>
        public static bool IMPRIMIR_VARIOS = false;

        /// <summary>
        /// Returns the Path column of every row in table order, for the caller to read after the
        /// dialog closes with OK.
        /// </summary>
        public string[] FileNames
        {
            get
            {
                string[] ficheros = new string[dtDisenios.Rows.Count];

                for (int i = 0; i < dtDisenios.Rows.Count; i++)
                {
                    DataRow dr = dtDisenios.Rows[i];
                    ficheros[i] = Convert.ToString(dr["Path"]);
                }

                return ficheros;
            }
        }

        public FrmEnviarVarios(LN.Designs.Balanza.MODELO modelo_)
        {
            InitializeComponent();
            TraducirPantalla();
            modelo = modelo_;
            dtDisenios = new DataTable();
            // Column names must match the grid columns' FieldName values and the indexers used in
            // the handlers below.
            dtDisenios.Columns.Add("IdFormato", typeof(int));
            dtDisenios.Columns.Add("Path", typeof(string));
            dtDisenios.Columns.Add("Tipo", typeof(string));
            dtDisenios.Columns.Add("Design", typeof(LN.Designs.Design));
            grdDisenios.DataSource = dtDisenios;
        }

        private void TraducirPantalla()
        {
            grvDisenios.ViewCaption = JALNENOR.Traducciones.MensajesNORVOVIK.Disenios;
            gcFormato.Caption = JALNENOR.Traducciones.MensajesNORVOVIK.Numero;
            gcTipo.Caption = JALNENOR.Traducciones.MensajesNORVOVIK.Tipo;
            gcRuta.Caption = JALNENOR.Traducciones.MensajesNORVOVIK.Ruta;
            btnAniadir.Text = JALNENOR.Traducciones.MensajesNORVOVIK.Aniadir;
            btnEliminar.Text = JALNENOR.Traducciones.MensajesNORVOVIK.Quitar;
            this.Text = JALNENOR.Traducciones.MensajesNORVOVIK.EnviarVarios;
        }

        /// <summary>
        /// Returns false and marks only the first row whose design reports an invalid format
        /// number; any later invalid rows stay unmarked until that one is corrected.
        /// </summary>
        private bool ComprobarNumerosFormato()
        {
            bool retorno = true;

            // Clears any earlier selection so that only the failing row ends up highlighted.
            for (int i = 0; i < grvDisenios.RowCount; i++)
            {
                grvDisenios.UnselectRow(i);
            }


            for (int i = 0; i < grvDisenios.RowCount; i++)
            {
                Design design = (grvDisenios.GetDataRow(i)["Design"]) as Design;
                if (design.NumeroFormatoValido == false)
                {
                    retorno = false;
                    grvDisenios.SelectRow(i);
                    grvDisenios.FocusedRowHandle = i;
                    // Opens the editor on the focused row so the user can type a new number
                    // straight away.
                    grvDisenios.ShowEditor();
                    string mensaje = JALNENOR.Traducciones.MensajesNORVOVIK.ErrorFormato;
                    if (design.Tipo == Design.TIPO.TICKET)
                    {
                        mensaje = JALNENOR.Traducciones.MensajesNORVOVIK.ErrorFormatoTicket;
                    }
                    // Ticket designs get their own message; every other type gets the general one.
                    grvDisenios.SetColumnError(grvDisenios.Columns["IdFormato"], mensaje,
                    DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                    break;
                }


            }

            return retorno;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless every row passes the check, and with an empty table the
            // dialog stays open without setting a result.
            if (this.ComprobarNumerosFormato())
            {
                DataTable dtExportar = this.grdDisenios.DataSource as DataTable;
                if (dtExportar.Rows.Count != 0)
                {
                    IMPRIMIR_VARIOS = true;
                    SerieLP.ENVIAR_VARIOS = true;
                    foreach (DataRow dr in dtExportar.Rows)
                    {
                        Design design = dr["Design"] as Design;
                        // Copies the number shown in the grid back into the Design before saving
                        // it, so the saved file carries the edited value.
                        design.IdFormato = Convert.ToInt16(dr["IdFormato"]);
                        // Each design is written back to its own Path.
                        design.Save(design.Path, null);
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }

        }

        private void btnAniadir_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Multiselect = true;
            dialog.DefaultExt = ".norvovik";
            // FilterIndex 1 below selects the first pair, so only .norvovik files are listed at
            // first.
            dialog.Filter = "norvovik|*.norvovik|txt|*.txt|norvovik, txt|*.txt;*.norvovik";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            string strInformativo = string.Empty;

            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                foreach (string s in dialog.FileNames)
                {
                    Design design = new Design();
                    // The design is loaded before the raw text is read, because the reader below
                    // uses design.Path.
                    design.Open(s);

                    // Creamos el codigo sin la la parte de la imagen //

                    string linea;
                    List<string> listLineas = new List<string>();
                    bool encontrada = false;
                    int count = 0;

                    using (StreamReader ficheroNORVOVIK = new StreamReader(design.Path))
                    {
                        // Copies lines until the marker line is reached; the marker line itself is
                        // not copied.
                        while ((linea = ficheroNORVOVIK.ReadLine()) != null && encontrada == false)
                        {
                            if (linea.Contains("***Imagen***"))
                            {
                                encontrada = true;
                            }
                            else
                            {
                                listLineas.Add(linea);
                            }
                            count++;
                            Console.WriteLine(linea);
                        }
                        ficheroNORVOVIK.Close();
                    }

                    string rutaAAbrir = "";
                    // When the marker was found, the lines before it are written to a new file
                    // under img_temp in the startup folder, given a new unique name,
                    // and the design is saved there instead of over its own file.
                    if (encontrada) // El fichero lleva imagen //
                    {
                        if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\img_temp"))
                        {
                            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\img_temp");
                        }

                        string rutaFicheroNuevoSinImg = System.Windows.Forms.Application.StartupPath + "\\img_temp"
                                                      + "\\" + System.Guid.NewGuid().ToString() + ".txt";

                        StreamWriter sw = new StreamWriter(rutaFicheroNuevoSinImg, true);
                        for (int i = 0; i < listLineas.Count; i++)
                        {
                            sw.WriteLine(listLineas[i].ToString());
                        }

                        sw.Close();

                        rutaAAbrir = rutaFicheroNuevoSinImg;
                    }
                    else
                    {
                        rutaAAbrir = design.Path;
                    }

                    // Without a marker the design is saved back to the path it was opened from.
                    design.Save(rutaAAbrir, null);

                    if (design.Tipo == Design.TIPO.TICKET)
                    {
                        design.ConfigurarCamposTicket();
                    }

                    // A PPLZ dialog accepts PPLE designs: with modelo PPLZ, modeloAux becomes
                    // PPLE, so a file whose model is PPLE is added and one whose model is PPLZ is
                    // reported as a different model.
                    LN.Designs.Balanza.MODELO modeloAux = modelo;
                    if (modelo == LN.Designs.Balanza.MODELO.D900)
                        modeloAux = LN.Designs.Balanza.MODELO.SERIE_500;

                    if (design.Balanza.Modelo != modeloAux)
                    {
                        // Files of another model are not added; their names are collected, one per
                        // line, for a single message after the loop.
                        strInformativo = strInformativo + "\n" + Path.GetFileName(design.Path);
                    }
                    else
                    {
                        //Solo lo añadimos si tiene nuestro modelo
                        DataRow dr = dtDisenios.NewRow();
                        dr["IdFormato"] = design.IdFormato;
                        // Tipo holds only a display string; the handlers read the type from the
                        // Design object instead.
                        dr["Tipo"] = LN.Designs.Design.traductor.GetString("Etiqueta");
                        if (design.Tipo == Design.TIPO.TICKET)
                            dr["Tipo"] = LN.Designs.Design.traductor.GetString("Ticket");
                        dr["Path"] = design.Path;
                        dr["Design"] = design;
                        dtDisenios.Rows.Add(dr);
                    }

                }
                grvDisenios.RefreshEditor(true);
                grdDisenios.Update();

                if (!string.IsNullOrEmpty(strInformativo))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesNORVOVIK.FicherosModelosDistintos
                        + strInformativo,
                    JALNENOR.FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                grvDisenios.BestFitColumns();

                // Runs the check straight away so the first added design with an invalid number is
                // highlighted at once.
                ComprobarNumerosFormato();
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            grvDisenios.DeleteSelectedRows();
            grdDisenios.RefreshDataSource();
            // Commits the deletions so the removed rows leave Rows instead of staying there as
            // deleted rows, which FileNames and accept both walk by index or foreach.
            dtDisenios.AcceptChanges();
        }

        private void grvDisenios_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only the Formato column allows editing, so e.Value here is always the typed format
            // number.
            if (grvDisenios.IsValidRowHandle(grvDisenios.FocusedRowHandle))
            {
                LN.Designs.Design design = (LN.Designs.Design)grvDisenios.GetDataRow(grvDisenios.FocusedRowHandle)["Design"];
                int val = 0;
                // Text that does not parse leaves val at 0, which is then checked like any other
                // number.
                int.TryParse(Convert.ToString(e.Value), out val);
                // The Design is updated before the check, even when the value turns out invalid,
                // because NumeroFormatoValido is read from the design itself.
                design.IdFormato = val;
                if (design.NumeroFormatoValido == true)
                {
                    e.Valid = true;
                }
                else
                {
                    e.Valid = false;
                    // Labels on a PPLX scale get their own message, other labels the general one,
                    // and tickets the ticket message.
                    if (design.Tipo == Design.TIPO.ETIQUETA)
                        if (design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                            e.ErrorText = JALNENOR.Traducciones.MensajesNORVOVIK.ErrorFormato999;
                        else
                            e.ErrorText = JALNENOR.Traducciones.MensajesNORVOVIK.ErrorFormato;
                    else
                        e.ErrorText = JALNENOR.Traducciones.MensajesNORVOVIK.ErrorFormatoTicket;
                }
            }
        }
    }
}
