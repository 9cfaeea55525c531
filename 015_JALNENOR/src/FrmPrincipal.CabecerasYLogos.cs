/*
 * Manages the header, header-group and logo editing of the designer form, keeping grid rows,
 * design elements and the database in step. Editing a header cell turns full-width punctuation
 * into ASCII and upserts the text into the label or ticket header table. It then calls the scale's
 * CargarCabeceras and copies the text onto matching elements before repainting. Header groups are
 * created through FrmNuevoGrupo and deleted only when no scale row refers to them.
 * ComprobarCabecerasTicket compares a ticket design's header elements with the stored group and
 * offers to save them as a new group. Logos are imported from image files, adjusted per scale
 * series, stored as blobs and listed in the grid; removal deletes the database row, the scale's
 * list entry and every placed element.
 */
namespace JALNENOR
{
    using BackupConfig;
    using BD;
    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Events;
    using LN;
    using LN.Designs;
    using LN.Elementos;
    using Microsoft.Win32;
    using MySql.Data.MySqlClient;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using UpgradeDB;

    public partial class FrmPrincipal :  DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void grvCampos_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Edits on invalid row handles are ignored entirely, so no database write or repaint
            // happens for them.
            if (this.grvCampos.IsValidRowHandle(e.RowHandle))
            {
                string str = string.Empty;
                DataRow dataRow = this.grvCampos.GetDataRow(e.RowHandle);
                string text = Convert.ToString(e.Value);
                // Full-width parentheses and exclamation marks are replaced with their ASCII
                // forms, so '（A）！' becomes '(A)!'. This happens before anything is stored, so the
                // database and the elements only ever receive the ASCII text.
                if (text.Contains("（"))
                {
                    text = text.Replace('（', '(');
                }
                if (text.Contains("）"))
                {
                    text = text.Replace('）', ')');
                }
                if (text.Contains("！"))
                {
                    text = text.Replace('！', '!');
                }
                ((Campo) dataRow["Object"]).Representacion = text;
                // The grid row is written back only when the replacements changed the text.
                // Otherwise the cell already holds the stored value.
                if (text != Convert.ToString(e.Value))
                {
                    dataRow[0] = text;
                }
                if (this.grvCampos.IsValidRowHandle(e.RowHandle))
                {
                    // NORMAL designs keep one header per scale model, numbered by grid position
                    // plus one, so row 0 writes IdCabecera 1. When the insert hits an existing
                    // key, MySQL's on duplicate key clause replaces only Descripcion.
                    if (this.panelDesign1.Design.Tipo == LN.Designs.Design.TIPO.ETIQUETA)
                    {
                        str = text;
                        IDbCommand command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.AdaptarSentenciaProveedor(string.Concat(new object[] { "insert into dat_cabecera_etiqueta (IdEmpresa, IdCabecera, IdModeloBalanza, Descripcion, Modificado, Operacion, Usuario, TimeStamp) values (1, ", (e.RowHandle + 1), ", ", Convert.ToInt16(this.panelDesign1.Design.Balanza.Modelo), ", ?Descripcion, 1, 'A', 'jalnenor', CURRENT_TIMESTAMP()) on duplicate key update Descripcion = values(Descripcion)" })));
                        AccesoDatosGenerico.AddParametro(command, "Descripcion", str);
                        command.ExecuteNonQuery();
                    }
                    else
                    {
                        // Ticket designs write into the header group of the edited TicketCabecera,
                        // again numbering the header by row position plus one and always with
                        // Ubicacion 0.
                        str = text;
                        TicketCabecera Object = dataRow["Object"] as TicketCabecera;
                        IDbCommand command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.AdaptarSentenciaProveedor(string.Concat(new object[] { "insert into dat_cabecera_ticket (IdEmpresa, IdGrupo, IdCabecera, Ubicacion, Descripcion, Modificado, Operacion, Usuario, TimeStamp) values (1, ", Object.IdGrupo, ", ", (e.RowHandle + 1), ", 0, ?Descripcion, 1, 'A', 'jalnenor', CURRENT_TIMESTAMP()) on duplicate key update Descripcion = values(Descripcion)" })));
                        AccesoDatosGenerico.AddParametro(command, "Descripcion", str);
                        command.ExecuteNonQuery();
                    }
                }
                // CargarCabeceras runs after the database write and before RefrescarCabeceras,
                // which reads DtCabecerasTicket. Keep this order so the lookup sees the text just
                // saved.
                this.grvCampos.RefreshData();
                this.panelDesign1.Design.Balanza.CargarCabeceras();
                if (this.panelDesign1.Design.Tipo == LN.Designs.Design.TIPO.ETIQUETA)
                {
                    // Every placed element whose NombreCampo equals the edited field's gets the
                    // new text, so repeated copies of one header stay identical on the label.
                    foreach (LN.Elementos.Elemento current in this.panelDesign1.Design.Elementos)
                    {
                        if (((Elemento) ((Campo) dataRow["Object"])).NombreCampo.Equals(current.NombreCampo))
                        {
                            ((Campo) current).Representacion = ((Campo) dataRow["Object"]).Representacion;
                        }
                    }
                    // The element still waiting to be placed is updated too; otherwise it would
                    // keep the old text after being dropped on the label.
                    if ((this.panelDesign1.ElementoInsertar != null) && ((Elemento) ((Campo) dataRow["Object"])).NombreCampo.Equals(this.panelDesign1.ElementoInsertar.NombreCampo))
                    {
                        ((Campo) this.panelDesign1.ElementoInsertar).Representacion = ((Campo) dataRow["Object"]).Representacion;
                    }
                }
                else
                {
                    // Ticket designs are refreshed by lookup in the group table instead of by
                    // field name.
                    this.RefrescarCabeceras();
                }
                this.panelDesign1.Invalidate();
            }
        }

        /// <summary>
        /// Cancelling the change when CalcularEspacio goes negative makes the editor keep its
        /// previous value, so a header can never be typed past its byte budget.
        /// </summary>
        private void riBotones_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (this.CalcularEspacio(Convert.ToString(e.NewValue)) < 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns the space left for a header: a budget of 0x34 (52) by default, 0x38 (56) for
        /// TICKET designs and 0x1a (26) for ETIQUETA designs on SERIE_L, minus what
        /// ContarBytes returns for the text. For example, a text counted as 60 on a TICKET
        /// design gives 56 − 60 = −4 and is rejected. A result of exactly 0 is still accepted.
        /// </summary>
        private int CalcularEspacio(string cabecera)
        {
            int maximoBytes = 0x34;
            if (this.panelDesign1.Design.Tipo == LN.Designs.Design.TIPO.TICKET)
            {
                maximoBytes = 0x38;
            }
            else if ((this.panelDesign1.Design.Tipo == LN.Designs.Design.TIPO.ETIQUETA) && (this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_L))
            {
                maximoBytes = 0x1a;
            }
            return (maximoBytes - this.panelDesign1.Design.Balanza.ContarBytes(cabecera));
        }

        /// <summary>
        /// Copies the stored description onto every TicketCabecera by matching both IdCabecera and
        /// IdGrupo in DtCabecerasTicket. Elements with no matching row keep their current text, and
        /// when several rows match, only the first is used.
        /// </summary>
        private void RefrescarCabeceras()
        {
            foreach (LN.Elementos.Elemento elemento in this.panelDesign1.Design.Elementos)
            {
                if (elemento is TicketCabecera)
                {
                    int numeroCabecera = ((Campo) ((TicketCabecera) elemento)).NumeroCabecera;
                    DataRow[] rowArray = this.panelDesign1.Design.Balanza.DtCabecerasTicket.Select("IdCabecera = " + numeroCabecera + " and IdGrupo = " + ((TicketCabecera) elemento).IdGrupo);
                    if (rowArray.Length > 0)
                    {
                        ((Campo) ((TicketCabecera) elemento)).Representacion = Convert.ToString(rowArray[0]["Descripcion"]);
                    }
                }
            }
        }

        /// <summary>
        /// A confirmed FrmNuevoGrupo makes the new group the design's current one. CargarCabeceras
        /// and CargarGruposCabeceras are then called in that order; a cancelled dialog changes
        /// nothing.
        /// </summary>
        private void btnAniadirGrupoCabeceras_Click(object sender, EventArgs e)
        {
            using (FrmNuevoGrupo group = new FrmNuevoGrupo())
            if (group.ShowDialog(this) == DialogResult.OK)
            {
                this.panelDesign1.Design.IdGrupoCabeceras = group.IdGrupo;
                this.panelDesign1.Design.Balanza.CargarCabeceras();
                this.CargarGruposCabeceras();
            }
        }

        /// <summary>
        /// Deletes the group chosen in radioGroup. A non-numeric value does nothing, a negative
        /// value falls through every branch silently, group 0 only shows ErrorGrupo0, and a group
        /// in use by a scale only shows BorrarGrupoError.
        /// </summary>
        private void btnQuitarGrupoCabeceras_Click(object sender, EventArgs e)
        {
            int result = 0;
            if (int.TryParse(Convert.ToString(this.radioGroup.EditValue), out result))
            {
                // The description is read first because every message replaces its '*' placeholder
                // with it.
                string description = this.radioGroup.Properties.Items.GetItemByValue(result).Description;
                if (result > 0)
                {
                    int balanzasConGrupo;
                    // Counts the scales of company 1 that use this group in any of the four format
                    // slots. Rows with Modificado = 1 and Operacion 'B' are not counted, so scales
                    // marked for deletion don't block it.
                    string s = "select count(IdBalanza) from dat_balanza where ( IdGrupoCabecerasFormato0 = " + result + " or IdGrupoCabecerasFormato1 = " + result + " or IdGrupoCabecerasFormato2 = " + result + " or IdGrupoCabecerasFormato3 = " + result + " ) and IdEmpresa = 1 and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
                    // If the scalar can't be parsed as an int, balanzasConGrupo stays 0 and the deletion
                    // proceeds to the confirmation.
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(s)), out balanzasConGrupo);
                    if (balanzasConGrupo == 0)
                    {
                        string mensaje = Traducciones.MensajesDLD.BorrarGrupo1.Replace("*", description);
                        // Deleting the group the open design uses adds a second warning line. On
                        // confirmation, the panel's Eliminar(false) runs before the rows are
                        // deleted.
                        if (result == this.panelDesign1.Design.IdGrupoCabeceras)
                        {
                            mensaje = mensaje + "\n";
                            mensaje = mensaje + Traducciones.MensajesDLD.BorrarGrupo2.Replace("*", description);
                        }
                        if (XtraMessageBox.Show(this, mensaje, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (result == this.panelDesign1.Design.IdGrupoCabeceras)
                            {
                                this.panelDesign1.Eliminar(false);
                            }
                            // Three statements go in one batch: the group, its ticket headers and
                            // its dat_grupo_cabeceras_t_b rows. Afterwards the design is set to
                            // group 0 and headers and group choices are reloaded.
                            s = "delete from dat_grupo_cabeceras where IdGrupo = " + result + " and IdEmpresa = 1;";
                            s = s + "delete from dat_cabecera_ticket where IdGrupo = " + result + " and IdEmpresa = 1;";
                            s = s + "delete from dat_grupo_cabeceras_t_b where IdGrupo = " + result + " and IdEmpresa = 1;";
                            AccesoDatosGenerico.EjecutaNonQuery(s);
                            this.panelDesign1.Design.IdGrupoCabeceras = 0;
                            this.panelDesign1.Design.Balanza.CargarCabeceras();
                            this.CargarGruposCabeceras();
                            this.panelDesign1.Invalidate();
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(this, Traducciones.MensajesDLD.BorrarGrupoError.Replace("*", description), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (result == 0)
                {
                    XtraMessageBox.Show(this, Traducciones.MensajesDLD.ErrorGrupo0.Replace("*", description), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Checks a ticket design's header elements against the rows stored for its group. If any
        /// element's text differs, the user may save the design's texts as a new group; declining
        /// or cancelling FrmNuevoGrupo resets the elements to the stored texts. If the group has no
        /// rows at all, declining leaves the design on group 0 and calls Eliminar(false).
        /// </summary>
        private void ComprobarCabecerasTicket()
        {
            DataRow[] rowArray = this.panelDesign1.Design.Balanza.DtCabecerasTicket.Select("IdGrupo = " + this.panelDesign1.Design.IdGrupoCabeceras);
            if (rowArray.Length > 0)
            {
                // cabecerasIguales turns false at the first mismatch. The inner break leaves the row loop and
                // the check below it leaves the element loop, so scanning stops at the first
                // difference.
                bool cabecerasIguales = true;
                foreach (LN.Elementos.Elemento elemento in this.panelDesign1.Design.Elementos)
                {
                    if (elemento is TicketCabecera)
                    {
                        foreach (DataRow row in rowArray)
                        {
                            // An element whose header number has no stored row is not counted as
                            // changed; only differing texts for the same IdCabecera are.
                            if ((Convert.ToInt16(row["IdCabecera"]) == ((Campo) ((TicketCabecera) elemento)).NumeroCabecera) && (((Campo) ((TicketCabecera) elemento)).Representacion != Convert.ToString(row["Descripcion"])))
                            {
                                cabecerasIguales = false;
                                break;
                            }
                        }
                    }
                    if (!cabecerasIguales)
                    {
                        break;
                    }
                }
                if (!cabecerasIguales)
                {
                    string mensaje = Traducciones.MensajesDLD.CabecerasModificadas1;
                    mensaje = mensaje + "\n";
                    mensaje = mensaje + Traducciones.MensajesDLD.CrearGrupo;
                    mensaje = mensaje + "\n";
                    mensaje = mensaje + Traducciones.MensajesDLD.CabecerasModificadas2;
                    bool grupoCreado = false;
                    if (XtraMessageBox.Show(this, mensaje, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FrmNuevoGrupo group = new FrmNuevoGrupo();
                        if (group.ShowDialog(this) == DialogResult.OK)
                        {
                            grupoCreado = true;
                            this.CrearNuevoGrupoConCabecerasDelDisenio(group.IdGrupo);
                        }
                    }
                    // grupoCreado is set only when a group was actually created, so both a No answer and
                    // a cancelled dialog restore the stored texts.
                    if (!grupoCreado)
                    {
                        foreach (LN.Elementos.Elemento elemento2 in this.panelDesign1.Design.Elementos)
                        {
                            if (elemento2 is TicketCabecera)
                            {
                                foreach (DataRow row2 in rowArray)
                                {
                                    if (Convert.ToInt16(row2["IdCabecera"]) == ((Campo) ((TicketCabecera) elemento2)).NumeroCabecera)
                                    {
                                        ((Campo) ((TicketCabecera) elemento2)).Representacion = Convert.ToString(row2["Descripcion"]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when DtCabecerasTicket has no row for the design's IdGrupoCabeceras, for
                // example when it is 0.
                string mensaje = Traducciones.MensajesDLD.CabecerasBorradas1;
                mensaje = mensaje + "\n";
                mensaje = mensaje + Traducciones.MensajesDLD.CrearGrupo;
                mensaje = mensaje + "\n";
                mensaje = mensaje + Traducciones.MensajesDLD.CabecerasBorradas2;
                bool grupoCreado = false;
                if (XtraMessageBox.Show(this, mensaje, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FrmNuevoGrupo group2 = new FrmNuevoGrupo();
                    if (group2.ShowDialog(this) == DialogResult.OK)
                    {
                        grupoCreado = true;
                        this.CrearNuevoGrupoConCabecerasDelDisenio(group2.IdGrupo);
                    }
                }
                if (!grupoCreado)
                {
                    this.panelDesign1.Design.IdGrupoCabeceras = 0;
                    this.panelDesign1.Eliminar(false);
                }
            }
            this.panelDesign1.Invalidate();
        }

        /// <summary>
        /// Makes idGrupo the design's header group and upserts every TicketCabecera text under it.
        /// Rows are keyed by the element's NumeroCabecera rather than by grid position, and
        /// trailing spaces are trimmed, so 'ABC  ' is stored as 'ABC'. CargarCabeceras runs once,
        /// after all writes.
        /// </summary>
        private void CrearNuevoGrupoConCabecerasDelDisenio(int idGrupo)
        {
            this.panelDesign1.Design.IdGrupoCabeceras = idGrupo;
            foreach (LN.Elementos.Elemento elemento in this.panelDesign1.Design.Elementos)
            {
                if (elemento is TicketCabecera)
                {
                    string str = ((Campo) ((TicketCabecera) elemento)).Representacion.TrimEnd(new char[] { ' ' });
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.AdaptarSentenciaProveedor(string.Concat(new object[] { "insert into dat_cabecera_ticket (IdEmpresa, IdGrupo, IdCabecera, Ubicacion, Descripcion, Modificado, Operacion, Usuario, TimeStamp) values (1, ", idGrupo, ", ", ((Campo) ((TicketCabecera) elemento)).NumeroCabecera, ", 0, ?Descripcion, 1, 'A', 'jalnenor', CURRENT_TIMESTAMP()) on duplicate key update Descripcion = values(Descripcion)" })));
                    AccesoDatosGenerico.AddParametro(command, "Descripcion", str);
                    command.ExecuteNonQuery();
                }
            }
            this.panelDesign1.Design.Balanza.CargarCabeceras();
        }

        private void btnQuitarLogo_Click(object sender, EventArgs e)
        {
            // The custom cell painter is detached while rows are removed and re-attached at the
            // end, even when the grid isn't showing logos and nothing is deleted.
            this.grvCampos.CustomDrawCell -= new RowCellCustomDrawEventHandler(this.grvCampos_CustomDrawCell);
            DataTable dataSource = this.grdCampos.DataSource as DataTable;
            // Acts only when the grid is visible and bound to the table whose name equals the
            // translated Logos caption.
            if (this.grdCampos.Visible && ((dataSource != null) && dataSource.TableName.Equals(Traducciones.MensajesDLD.Logos)))
            {
                // Selected rows are unselected as they are read. Only logos whose NumeroLogo lies
                // between PrimerLogoProgramable and UltimoLogoProgramable, inclusive, are deleted;
                // the others stay in the grid.
                int[] selectedRows = this.grvCampos.GetSelectedRows();
                ArrayList list = new ArrayList();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    DataRow dataRow = this.grvCampos.GetDataRow(selectedRows[i]);
                    this.grvCampos.UnselectRow(selectedRows[i]);
                    Logo Logo = dataRow["Object"] as Logo;
                    if ((Logo.NumeroLogo >= this.panelDesign1.Design.Balanza.PrimerLogoProgramable) && (Logo.NumeroLogo <= this.panelDesign1.Design.Balanza.UltimoLogoProgramable))
                    {
                        this.BorrarLogo(Logo);
                        list.Add(dataRow);
                    }
                }
                // Rows are collected first and removed afterwards, so the handles from
                // GetSelectedRows still point at the same rows throughout the loop.
                foreach (DataRow row2 in list)
                {
                    dataSource.Rows.Remove(row2);
                }
                this.grvCampos.RefreshEditor(true);
                this.CalcularAltoGrid(dataSource);
            }
            // Pending window messages are processed before the painter is attached again.
            Application.DoEvents();
            this.grvCampos.CustomDrawCell += new RowCellCustomDrawEventHandler(this.grvCampos_CustomDrawCell);
        }

        /// <summary>
        /// Imports one or more image files as programmable logos. The limit is checked before the
        /// dialog and again for each file, and GrabarLogo grows LogosProgramables. Picking more
        /// files than free slots therefore imports files only until MaxLogosProgramables is reached
        /// and skips the rest without a message.
        /// </summary>
        private void btnAniadirLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.RestoreDirectory = true;
            dialogo.Multiselect = true;
            dialogo.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
            if (this.panelDesign1.Design.Balanza.LogosProgramables.Count < this.panelDesign1.Design.Balanza.MaxLogosProgramables)
            {
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    // The logo DataTable is kept in the Tag of the 'logos' drop-down button in the
                    // design panel; GrabarLogo adds rows to it and CalcularAltoGrid measures it.
                    DataTable dtLogos = ((DropDownButton) this.splitControlesDisenio.Panel1.Controls["logos"]).Tag as DataTable;
                    base.Cursor = Cursors.WaitCursor;
                    string ficherosNoValidos = string.Empty;
                    foreach (string fichero in dialogo.FileNames)
                    {
                        if (this.panelDesign1.Design.Balanza.LogosProgramables.Count < this.panelDesign1.Design.Balanza.MaxLogosProgramables)
                        {
                            Image image;
                            try
                            {
                                image = new Bitmap(fichero);
                            }
                            catch (Exception)
                            {
                                // A file that is not a readable image is named in the invalid-logo message.
                                ficherosNoValidos = ficherosNoValidos + "\n" + Path.GetFileName(fichero);
                                continue;
                            }
                            // Each file goes through ConvertirA32ARGB with 0x400 and 0x300. The
                            // resulting bitmap is then adjusted separately for the 500, L and LP
                            // series, so all three start from the same image.
                            Bitmap imagen = LN.Elementos.Logo.ConvertirA32ARGB(image, 0x400, 0x300);
                            Bitmap bmp500 = LN.Designs.Serie500.AjustarLogo(imagen);
                            Bitmap bmpL = LN.Designs.SerieL.AjustarLogo(imagen);
                            Bitmap bmpLP = LN.Designs.SerieLP.AjustarLogo(imagen);
                            // The converted image is written to temp.bmp in the startup folder and
                            // deleted once GrabarLogo returns. The fixed name means each file
                            // overwrites the previous one.
                            string rutaTemporal = Application.StartupPath + @"\temp.bmp";
                            imagen.Save(rutaTemporal, ImageFormat.Bmp);
                            this.GrabarLogo(dtLogos, imagen, bmp500, bmpL, bmpLP, Path.GetFileNameWithoutExtension(fichero), rutaTemporal);
                            File.Delete(rutaTemporal);
                        }
                    }
                    base.Cursor = Cursors.Default;
                    // The grid height is recalculated once, after all files have been processed.
                    this.CalcularAltoGrid(dtLogos);
                    if (!string.IsNullOrEmpty(ficherosNoValidos))
                    {
                        XtraMessageBox.Show(Traducciones.MensajesDLD.LogosNoValidos + ficherosNoValidos, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(Traducciones.MensajesDLD.MaxLogos, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sizes the grid to its logos: each row's bitmap height plus 3, plus the caption height
        /// plus 4, capped at the space from the grid's top to the bottom of the form's display
        /// area. Two logos of 40 and 60 px with a 20 px caption give 43 + 63 + 24 = 130, less if
        /// the form is shorter. An empty table gives just caption + 4. Every row is expected to
        /// hold a Bitmap in Nombre.
        /// </summary>
        private void CalcularAltoGrid(DataTable dtLogos)
        {
            int alto = 0;
            foreach (DataRow row in dtLogos.Rows)
            {
                Bitmap bitmap = row["Nombre"] as Bitmap;
                alto += bitmap.Height + 3;
            }
            int altoMaximo = this.DisplayRectangle.Height - this.grdCampos.Top;
            alto += this.grvCampos.ViewCaptionHeight + 4;
            if (alto > altoMaximo)
            {
                alto = altoMaximo;
            }
            this.grdCampos.Height = alto;
        }

        /// <summary>
        /// Removes a logo in three places: its dat_logos_impresion row by IdLogo, the first
        /// LogosProgramables entry with the same NumeroLogo, and every placed Logo element with
        /// that number.
        /// </summary>
        private void BorrarLogo(LN.Elementos.Logo logo)
        {
            AccesoDatosGenerico.EjecutaNonQuery("DELETE FROM dat_logos_impresion WHERE IdEmpresa = 1 AND IdLogo = " + logo.IdLogo);
            foreach (LN.Elementos.Logo logo2 in this.panelDesign1.Design.Balanza.LogosProgramables)
            {
                // Leaving the loop right after Remove avoids going on enumerating a collection
                // that has just changed, so only the first matching entry is removed.
                if (logo2.NumeroLogo.Equals(logo.NumeroLogo))
                {
                    this.panelDesign1.Design.Balanza.LogosProgramables.Remove(logo2);
                    break;
                }
            }
            // An index loop with i-- after each Remove deletes elements while scanning without
            // skipping the one that slides into the freed slot.
            for (int i = 0; i < this.panelDesign1.Design.Elementos.Count; i++)
            {
                LN.Elementos.Elemento item = this.panelDesign1.Design.Elementos[i];
                if ((item is Logo) && (((Logo) item).NumeroLogo == logo.NumeroLogo))
                {
                    // Before an element is removed from the design, it is taken out of the shared
                    // selection list and out of every CODIGOS_BARRAS container. Its message filter
                    // is then unregistered from Application, which requires it to implement
                    // IMessageFilter.
                    if (LN.Designs.Design.ElementosSeleccionados.Contains(item))
                    {
                        LN.Designs.Design.ElementosSeleccionados.Remove(item);
                    }
                    foreach (LN.Elementos.Elemento elemento in this.panelDesign1.Design.Elementos)
                    {
                        if ((elemento is TicketContenedor) && (((TicketContenedor) elemento).Tipo == TicketContenedor.TIPO.LOGOS))
                        {
                            ((TicketContenedor) elemento).BorrarElemento(item);
                        }
                    }
                    Application.RemoveMessageFilter((IMessageFilter) item);
                    this.panelDesign1.Design.Elementos.Remove(item);
                    i--;
                }
            }
            // The control list is rebuilt and the form repainted once, after all matching elements
            // are gone.
            this.CargarListaControles();
            base.Refresh();
        }

        /// <summary>
        /// Stores one imported logo. ObtenerNumeroLogo returns a slot number for each of the 500, L
        /// and LP series. The slot and bitmap for the scale's model (idOrden by default, numeroLogoL for
        /// SERIE_L, numeroLogoLP for SERIE_LP) become the logo's NumeroLogo and image. If that slot is
        /// int.MinValue, the MaxLogos message is shown and nothing is added or written.
        /// </summary>
        private void GrabarLogo(DataTable dtLogos, Bitmap bmpOriginal, Bitmap bmp500, Bitmap bmpL, Bitmap bmpLP, string nombre, string path)
        {
            DataRow row = dtLogos.NewRow();
            int idOrden = 0;
            int numeroLogoL = 0;
            int numeroLogoLP = 0;
            this.ObtenerNumeroLogo(out idOrden, out numeroLogoL, out numeroLogoLP);
            // The IdLogo from ObtenerMaxIdLogo is used both for the in-memory logo and for the
            // inserted database row.
            int idLogo = LN.Elementos.Logo.ObtenerMaxIdLogo();
            Bitmap bmpModelo = bmp500;
            int numeroLogo = idOrden;
            if (this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_L)
            {
                numeroLogo = numeroLogoL;
                bmpModelo = bmpL;
            }
            else if (this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_LP)
            {
                numeroLogo = numeroLogoLP;
                bmpModelo = bmpLP;
            }
            if (numeroLogo != int.MinValue)
            {
                LN.Elementos.Logo Object = new LN.Elementos.Logo(this.panelDesign1.Design.Balanza.IdLogo, idLogo, numeroLogo, nombre, bmpModelo);
                // The grid row shows the logo image. Its Object column holds the Logo itself for
                // ETIQUETA designs and a ticket element for SERIE_500, SERIE_L and SERIE_LP, with LP
                // reusing TicketLogoSerieL; for other models in ticket designs Object stays unset.
                row["Nombre"] = Object.Imagen;
                if (this.panelDesign1.Design.Tipo == LN.Designs.Design.TIPO.ETIQUETA)
                {
                    row["Object"] = Object;
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_500)
                {
                    row["Object"] = new TicketLogo(Object.IdElemento, idLogo, Object.NumeroLogo, Object.Nombre, Object.Imagen);
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_L)
                {
                    row["Object"] = new TicketLogoSerieL(Object.IdElemento, idLogo, Object.NumeroLogo, Object.Nombre, Object.Imagen);
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_LP)
                {
                    row["Object"] = new TicketLogoSerieL(Object.IdElemento, idLogo, Object.NumeroLogo, Object.Nombre, Object.Imagen);
                }
                // The logo joins LogosProgramables before the database write; this is what
                // btnAniadirLogo_Click's per-file limit check counts.
                this.panelDesign1.Design.Balanza.LogosProgramables.Add(Object);
                dtLogos.Rows.Add(row);
                this.grvCampos.RefreshEditor(true);
                // The server-wide max_allowed_packet is set to 52428800 bytes before the insert,
                // because the row carries several bitmap blobs.
                AccesoDatosGenerico.EjecutaNonQuery("set global max_allowed_packet=52428800");
                IDbCommand command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.AdaptarSentenciaProveedor("insert into dat_logos_impresion (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Bmp, Orden500, Bmp500, AjusteBmp500, Ancho500, Alto500, OrdenL, BmpL, AjusteBmpL, AnchoL, AltoL, OrdenStar, BmpStar, AnchoStar, AltoStar, OrdenD900_12, BmpD900_12, AnchoD900_12, AltoD900_12, OrdenD900_15, BmpD900_15, AnchoD900_15, AltoD900_15, Modificado, Operacion, Usuario, Timestamp,OrdenLP,BmpLP,AjusteBmpLP,AnchoLP,AltoLP) values (?IdEmpresa, ?IdLogo, ?TipoLogo, ?NombreLogo, ?Bmp, ?Orden500, ?Bmp500, ?AjusteBmp500, ?Ancho500, ?Alto500, ?OrdenL, ?BmpL, ?AjusteBmpL, ?AnchoL, ?AltoL, ?OrdenStar, ?BmpStar, ?AnchoStar, ?AltoStar, ?OrdenD900_12, ?BmpD900_12, ?AnchoD900_12, ?AltoD900_12, ?OrdenD900_15, ?BmpD900_15, ?AnchoD900_15, ?AltoD900_15, ?Modificado, ?Operacion, ?Usuario, ?Timestamp,?OrdenLP,?BmpLP,?AjusteBmpLP,?AnchoLP,?AltoLP);"));
                AccesoDatosGenerico.LimpiarParametros(command);
                AccesoDatosGenerico.AddParametro(command, "IdEmpresa", 1);
                AccesoDatosGenerico.AddParametro(command, "IdLogo", idLogo);
                AccesoDatosGenerico.AddParametro(command, "TipoLogo", 2);
                AccesoDatosGenerico.AddParametro(command, "NombreLogo", nombre);
                // Bmp holds the full converted image. Bmp500, BmpL and BmpLP hold the series
                // versions, each serialized as BMP into a LongBlob parameter with its own slot
                // number, width, height and an AjusteBmp value of 0x3f.
                MySqlParameter parameter = new MySqlParameter("Bmp", MySqlDbType.LongBlob);
                MemoryStream stream = new MemoryStream();
                bmpOriginal.Save(stream, ImageFormat.Bmp);
                parameter.Value = stream.ToArray();
                command.Parameters.Add(parameter);
                AccesoDatosGenerico.AddParametro(command, "Orden500", idOrden);
                MySqlParameter parameter2 = new MySqlParameter("Bmp500", MySqlDbType.LongBlob);
                MemoryStream stream2 = new MemoryStream();
                bmp500.Save(stream2, ImageFormat.Bmp);
                parameter2.Value = stream2.ToArray();
                command.Parameters.Add(parameter2);
                AccesoDatosGenerico.AddParametro(command, "AjusteBmp500", 0x3f);
                AccesoDatosGenerico.AddParametro(command, "Ancho500", bmp500.Width);
                AccesoDatosGenerico.AddParametro(command, "Alto500", bmp500.Height);
                AccesoDatosGenerico.AddParametro(command, "OrdenL", numeroLogoL);
                MySqlParameter parameter3 = new MySqlParameter("BmpL", MySqlDbType.LongBlob);
                MemoryStream stream3 = new MemoryStream();
                bmpL.Save(stream3, ImageFormat.Bmp);
                parameter3.Value = stream3.ToArray();
                command.Parameters.Add(parameter3);
                AccesoDatosGenerico.AddParametro(command, "AjusteBmpL", 0x3f);
                AccesoDatosGenerico.AddParametro(command, "AnchoL", bmpL.Width);
                AccesoDatosGenerico.AddParametro(command, "AltoL", bmpL.Height);
                AccesoDatosGenerico.AddParametro(command, "OrdenLP", numeroLogoLP);
                MySqlParameter parameter4 = new MySqlParameter("BmpLP", MySqlDbType.LongBlob);
                MemoryStream stream4 = new MemoryStream();
                bmpLP.Save(stream4, ImageFormat.Bmp);
                parameter4.Value = stream4.ToArray();
                command.Parameters.Add(parameter4);
                AccesoDatosGenerico.AddParametro(command, "AjusteBmpLP", 0x3f);
                AccesoDatosGenerico.AddParametro(command, "AnchoLP", bmpLP.Width);
                AccesoDatosGenerico.AddParametro(command, "AltoLP", bmpLP.Height);
                // The Star, D900_12 and D900_15 columns reuse the 500-series bytes, size and slot
                // number instead of adjusting the image again.
                AccesoDatosGenerico.AddParametro(command, "OrdenStar", idOrden);
                MySqlParameter parameter5 = new MySqlParameter("BmpStar", MySqlDbType.LongBlob);
                parameter5.Value = stream2.ToArray();
                command.Parameters.Add(parameter5);
                AccesoDatosGenerico.AddParametro(command, "AnchoStar", bmp500.Width);
                AccesoDatosGenerico.AddParametro(command, "AltoStar", bmp500.Height);
                AccesoDatosGenerico.AddParametro(command, "OrdenD900_12", idOrden);
                MySqlParameter parameter6 = new MySqlParameter("BmpD900_12", MySqlDbType.LongBlob);
                parameter6.Value = stream2.ToArray();
                command.Parameters.Add(parameter6);
                AccesoDatosGenerico.AddParametro(command, "AnchoD900_12", bmp500.Width);
                AccesoDatosGenerico.AddParametro(command, "AltoD900_12", bmp500.Height);
                AccesoDatosGenerico.AddParametro(command, "OrdenD900_15", idOrden);
                MySqlParameter parameter7 = new MySqlParameter("BmpD900_15", MySqlDbType.LongBlob);
                parameter7.Value = stream2.ToArray();
                command.Parameters.Add(parameter7);
                AccesoDatosGenerico.AddParametro(command, "AnchoD900_15", bmp500.Width);
                AccesoDatosGenerico.AddParametro(command, "AltoD900_15", bmp500.Height);
                AccesoDatosGenerico.AddParametro(command, "Modificado", "1");
                AccesoDatosGenerico.AddParametro(command, "Operacion", "A");
                AccesoDatosGenerico.AddParametro(command, "Usuario", "AdminDLD");
                // TimeStamp is sent as local time formatted as yyyy/MM/dd HH:mm:ss text.
                AccesoDatosGenerico.AddParametro(command, "TimeStamp", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                command.ExecuteNonQuery();
            }
            else
            {
                XtraMessageBox.Show(Traducciones.MensajesDLD.MaxLogos, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
