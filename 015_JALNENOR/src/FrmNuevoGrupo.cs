/*
 * Asks for the description of a new header group and stores it in dat_grupo_cabeceras with the
 * next free IdGrupo of company 1; IdGrupo then holds the new group's number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BD;

namespace JALNENOR
{
    public partial class FrmNuevoGrupo : DevExpress.XtraEditors.XtraForm
    {
        private readonly DevExpress.XtraEditors.TextEdit txtDescripcion = new DevExpress.XtraEditors.TextEdit { Left = 12, Top = 32, Width = 296 };

        public FrmNuevoGrupo()
        {
            Text = Traducciones.MensajesDLD.CrearGrupo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 100);
            Controls.Add(new Label { Left = 12, Top = 10, Width = 296, Text = Traducciones.MensajesDLD.Nombre });
            Controls.Add(txtDescripcion);
            var aceptar = new Button { Left = 152, Top = 66, Text = "OK" };
            var cancelar = new Button { Left = 233, Top = 66, Text = "Cancel", DialogResult = DialogResult.Cancel };
            aceptar.Click += (s, e) => Aceptar();
            Controls.Add(aceptar);
            Controls.Add(cancelar);
            AcceptButton = aceptar;
            CancelButton = cancelar;
        }

        /// <summary>Number of the group created (valid after OK).</summary>
        public int IdGrupo { get; private set; }

        /// <summary>Creates the group: the next IdGrupo after the highest one, with the description typed.</summary>
        public void Aceptar()
        {
            IdGrupo = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar("select ifnull(max(IdGrupo), 0) + 1 from dat_grupo_cabeceras where IdEmpresa = 1"));
            IDbCommand command = AccesoDatosGenerico.CreateCommand("insert into dat_grupo_cabeceras (IdEmpresa, IdGrupo, Descripcion, Modificado, Operacion, Usuario) values (1, ?IdGrupo, ?Descripcion, 1, 'A', 'jalnenor')");
            AccesoDatosGenerico.AddParametro(command, "?IdGrupo", IdGrupo);
            AccesoDatosGenerico.AddParametro(command, "?Descripcion", txtDescripcion.Text);
            command.ExecuteNonQuery();
            DialogResult = DialogResult.OK;
        }

        public string Descripcion { get => txtDescripcion.Text; set => txtDescripcion.Text = value; }
    }
}
