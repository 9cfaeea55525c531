/*
 * Common part of the record editors that the grids open and that no file held (articles, sellers,
 * customers, macros, traceability products, advertising): the same frmHijoDetalle work that
 * FrmTaras and the editors beside it do by hand, driven by a list of fields. Each field is a column
 * of tablaPantalla with its caption key (<tabla>_<Columna>), its control, whether it is required
 * and whether it is the code. The editor binds the controls to the current row, builds the filter
 * of the Filtro mode, refuses an empty required field or a code already used, proposes the first
 * free code on Alta/Copiar, inserts, updates (code locked) and deletes the row with parameters, and
 * queues the change for every scale
 * in <tabla>_t_b (Operacion A on insert and update, B on delete) when the table has one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;

namespace Mantenimientos
{
    public class EditorTabla : frmHijoDetalle
    {
        /// <summary>Un campo del registro editado.</summary>
        protected class Campo
        {
            public string Columna;
            public Control Control;
            public bool Obligatorio;
            public bool Clave;
            /// <summary>"Numero", "Decimal", "Fecha", "Bool" o "Texto" (el tipo de ConstruirLike).</summary>
            public string Tipo = "Texto";
            public Label Etiqueta;
        }

        protected readonly List<Campo> campos = new List<Campo>();

        /// <summary>Tabla de la cola de envío a las balanzas (vacía si la tabla no se envía).</summary>
        protected string tablaEnvio = string.Empty;

        /// <summary>Columnas que enlazan los controles propios del editor (no campos): se guardan desde la fila actual.</summary>
        protected readonly List<string> columnasFila = new List<string>();

        /// <summary>Mayor código que se propone en un alta.</summary>
        protected int codigoMaximo = 999999;

        public EditorTabla()
            : base()
        {
        }

        public EditorTabla(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            // the audit labels (not meant to be seen) have no control in front of them here, where the fields
            // are: their panel keeps them, shown (their values are bound and saved), but takes no room
            panelOperacion.Height = 0;
        }

        /// <summary>Añade un campo de texto (o casilla para "Bool") y lo coloca en el formulario.</summary>
        protected Control AgregarCampo(string columna, string tipo, bool obligatorio, bool clave)
        {
            Control control;
            if (tipo == "Bool")
                control = new CheckBox { Name = "chk" + columna, AutoSize = true };
            else if (tipo == "Fecha")
                control = new DateTimePicker { Name = "dtp" + columna, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 180 };
            else
                control = new TextBox { Name = "txt" + columna, Width = tipo == "Texto" ? 300 : 120 };
            Campo campo = new Campo { Columna = columna, Control = control, Obligatorio = obligatorio, Clave = clave, Tipo = tipo };
            campo.Etiqueta = new Label { Name = "lbl" + columna, AutoSize = false, Width = 200, TextAlign = ContentAlignment.MiddleLeft, Text = columna };
            if (tipo == "Numero" || tipo == "Decimal")
                ((TextBox)control).KeyPress += tipo == "Numero" ? new KeyPressEventHandler(ctrlNumerico_KeyPress) : new KeyPressEventHandler(ctrlDecimal_KeyPress);

            int fila = campos.Count;
            int y = 100 + fila * 34;
            campo.Etiqueta.Location = new Point(22, y);
            control.Location = new Point(230, y);
            campos.Add(campo);
            Controls.Add(campo.Etiqueta);
            Controls.Add(control);
            ClientSize = new Size(Math.Max(ClientSize.Width, 560), Math.Max(ClientSize.Height, y + 150));
            return control;
        }

        protected Campo CampoClave
        {
            get { return campos.FirstOrDefault(c => c.Clave); }
        }

        private static string Propiedad(Campo c)
        {
            return c.Tipo == "Bool" ? "Checked" : c.Tipo == "Fecha" ? "Value" : "Text";
        }

        private static string Valor(Campo c)
        {
            if (c.Control is CheckBox chk) return chk.Checked ? "1" : "0";
            if (c.Control is DateTimePicker dtp) return dtp.Checked ? dtp.Value.ToString("yyyy-MM-dd") : string.Empty;
            return c.Control.Text;
        }

        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Titulo");
            foreach (Campo c in campos)
                c.Etiqueta.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_" + c.Columna) + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;
            DataTable tabla = dsPantalla.Tables[tablaPantalla];
            foreach (Campo c in campos)
            {
                if (!tabla.Columns.Contains(c.Columna))
                    continue;
                if (c.Tipo == "Bool")
                {
                    Binding b = new Binding("Checked", bmb, c.Columna, true);
                    b.Format += (s, e) => e.Value = e.Value != null && e.Value != DBNull.Value && Convert.ToString(e.Value) != "0" && !"false".Equals(Convert.ToString(e.Value), StringComparison.OrdinalIgnoreCase);
                    b.Parse += (s, e) => e.Value = (bool)e.Value ? 1 : 0;
                    c.Control.DataBindings.Add(b);
                }
                else if (c.Tipo == "Fecha")
                {
                    Binding b = new Binding("Value", bmb, c.Columna, true, DataSourceUpdateMode.OnValidation, DateTime.Today);
                    c.Control.DataBindings.Add(b);
                }
                else if (c.Tipo == "Texto")
                    c.Control.DataBindings.Add(Propiedad(c), bmb, c.Columna);
                else // un número opcional vacío se guarda nulo (si no, su validación impide cerrar el editor)
                    c.Control.DataBindings.Add(Propiedad(c), bmb, c.Columna).Parse += (s, e) => { if (Convert.ToString(e.Value) == string.Empty) e.Value = DBNull.Value; };
            }
        }

        public override string ObtenerSelect()
        {
            string select = string.Empty;
            foreach (Campo c in campos.Where(c => c.Tipo != "Bool" && c.Tipo != "Fecha"))
            {
                if (string.IsNullOrEmpty(c.Control.Text))
                    continue;
                string parte = this.ConstruirLike(c.Columna, c.Control.Text, c.Tipo == "Texto" ? "Texto" : "Numero");
                if (string.IsNullOrEmpty(parte))
                    continue;
                select = string.IsNullOrEmpty(select) ? parte : select + " AND " + parte;
            }
            return select;
        }

        public override bool ValidarDatos(string Operacion)
        {
            vaciarErrores();
            if (Operacion != "Alta" && Operacion != "Copiar" && Operacion != "Modificacion")
                return true;

            string mensaje = string.Empty;
            foreach (Campo c in campos.Where(c => c.Obligatorio))
            {
                if (string.IsNullOrEmpty(Valor(c).Trim()))
                {
                    error.SetError(c.Control, AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                    mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_" + c.Columna));
                    c.Control.Focus();
                    break;
                }
            }

            Campo clave = CampoClave;
            if (mensaje == string.Empty && clave != null && Operacion != "Modificacion")
            {
                int codigo;
                if (int.TryParse(clave.Control.Text, out codigo) && dsPantalla.Tables[tablaPantalla].Select(clave.Columna + " = " + codigo).Length != 0)
                {
                    mensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                    error.SetError(clave.Control, mensaje);
                    clave.Control.Focus();
                }
            }

            if (mensaje != string.Empty)
            {
                CustomMessageBox.Show(mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        public override void vaciarErrores()
        {
            foreach (Campo c in campos)
                error.SetError(c.Control, string.Empty);
        }

        /// <summary>En Alta y Copiar propone el primer código libre de la empresa.</summary>
        public override void CalcularDatos()
        {
            Campo clave = CampoClave;
            if (clave == null || (OperacionPantalla != "Alta" && OperacionPantalla != "Copiar"))
                return;
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection,
                "SELECT " + clave.Columna + " FROM " + tablaPantalla + " WHERE IdEmpresa = ?IdEmpresa ORDER BY " + clave.Columna);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
            HashSet<long> usados = new HashSet<long>();
            using (IDataReader lector = cmd.ExecuteReader())
                while (lector.Read())
                    if (!lector.IsDBNull(0)) usados.Add(Convert.ToInt64(lector.GetValue(0)));
            for (int codigo = 1; codigo <= codigoMaximo; codigo++)
            {
                if (!usados.Contains(codigo))
                {
                    clave.Control.Text = Convert.ToString(codigo);
                    return;
                }
            }
            throw new SinCodigosLibresException();
        }

        public override void CargaInsertCommand(DbDataAdapter daPantalla)
        {
            DataTable tabla = dsPantalla.Tables[tablaPantalla];
            List<Campo> columnas = campos.Where(c => tabla.Columns.Contains(c.Columna)).ToList();
            string query = "INSERT INTO " + tablaPantalla + " (" + string.Join(", ", columnas.Select(c => c.Columna).Concat(columnasFila)) + ", Modificado, Operacion, Usuario, IdEmpresa) VALUES (" +
                string.Join(", ", columnas.Select(c => c.Columna).Concat(columnasFila).Select(c => "?" + c)) + ", ?Modificado, ?Operacion, ?Usuario, ?IdEmpresa);";
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, AccesoDatosGenerico.AdaptarSentenciaProveedor(query));
            AgregarParametros(cmd, columnas);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", this.lblIdEmpresa.Text);
            AccesoDatosGenerico.AsignarInsertCommand(daPantalla, cmd);
        }

        /// <summary>Actualiza la fila de la empresa con el código del registro (la clave no se cambia en Modificacion).</summary>
        public override void CargaUpdateCommand(DbDataAdapter daPantalla)
        {
            DataTable tabla = dsPantalla.Tables[tablaPantalla];
            Campo clave = CampoClave;
            List<Campo> columnas = campos.Where(c => c != clave && tabla.Columns.Contains(c.Columna)).ToList();
            string query = "UPDATE " + tablaPantalla + " SET " + string.Join(", ", columnas.Select(c => c.Columna).Concat(columnasFila).Select(c => c + " = ?" + c)) +
                ", Modificado = ?Modificado, Operacion = ?Operacion, Usuario = ?Usuario WHERE IdEmpresa = ?IdEmpresa AND " + clave.Columna + " = ?" + clave.Columna + ";";
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, AccesoDatosGenerico.AdaptarSentenciaProveedor(query));
            AgregarParametros(cmd, columnas);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", this.lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmd, clave.Columna, clave.Control.Text);
            AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, cmd);
        }

        /// <summary>Los valores de los campos y de la fila, en el orden de la sentencia, y las marcas de envío.</summary>
        private void AgregarParametros(IDbCommand cmd, List<Campo> columnas)
        {
            AccesoDatosGenerico.LimpiarParametros(cmd);
            foreach (Campo c in columnas)
            {
                string valor = Valor(c);
                AccesoDatosGenerico.AddParametro(cmd, c.Columna, valor == string.Empty && c.Tipo != "Texto" ? (object)DBNull.Value : valor);
            }
            DataRowView fila = bmb.Current as DataRowView;
            foreach (string columna in columnasFila)
                AccesoDatosGenerico.AddParametro(cmd, columna, fila[columna]);
            AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.String);
            AccesoDatosGenerico.AddParametro(cmd, "Operacion", this.lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmd, "Usuario", this.lblNombreUsuario.Text, DbType.String);
        }

        /// <summary>Borra la fila de la empresa con el código del registro.</summary>
        public override void CargaDeleteCommand(DbDataAdapter daPantalla)
        {
            Campo clave = CampoClave;
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection,
                AccesoDatosGenerico.AdaptarSentenciaProveedor("DELETE FROM " + tablaPantalla + " WHERE IdEmpresa = ?IdEmpresa AND " + clave.Columna + " = ?" + clave.Columna + ";"));
            AccesoDatosGenerico.LimpiarParametros(cmd);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", this.lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmd, clave.Columna, clave.Control.Text);
            AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, cmd);
        }

        /// <summary>El artículo de la primera fila se borra como los demás.</summary>
        public override void BorradoFila0()
        {
            dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla].Delete();
            daPantalla.Update(dsPantalla, tablaPantalla);
            dsPantalla.AcceptChanges();
        }

        /// <summary>En Modificacion el código no se cambia: es el de la fila que se actualiza.</summary>
        public override void BloquearClaves()
        {
            if (OperacionPantalla == "Modificacion" && CampoClave != null)
                CampoClave.Control.Enabled = false;
        }

        /// <summary>Deja el registro en la cola de envío de cada balanza de la empresa.</summary>
        protected void EncolarEnvio(string operacion)
        {
            Campo clave = CampoClave;
            if (string.IsNullOrEmpty(tablaEnvio) || clave == null)
                return;
            string query = "INSERT INTO " + tablaEnvio + " (" + clave.Columna + ", IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) " +
                "SELECT ?Codigo, IdEmpresa, IdTienda, IdBalanza, 1, ?Operacion, ?Usuario FROM dat_balanza " +
                "WHERE IdEmpresa = ?IdEmpresa AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                "ON DUPLICATE KEY UPDATE Operacion = VALUES(Operacion), Modificado = VALUES(Modificado), Usuario = VALUES(Usuario);";
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, query);
            AccesoDatosGenerico.AddParametro(cmd, "Codigo", clave.Control.Text);
            AccesoDatosGenerico.AddParametro(cmd, "Operacion", operacion);
            AccesoDatosGenerico.AddParametro(cmd, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
            cmd.ExecuteNonQuery();
        }

        public override void OtrasInserciones()
        {
            EncolarEnvio("A");
        }

        public override void OtrasActualizaciones()
        {
            EncolarEnvio("A");
        }

        public override void OtrosBorrados()
        {
            EncolarEnvio("B");
        }
    }
}
