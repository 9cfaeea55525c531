namespace Mantenimientos
{
    partial class frmDetalleManten
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(785, 587);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmDetalleManten";
        }

        public frmDetalleManten()
        {
            InitializeComponent();
        }

        public frmDetalleManten(string sql, string nombreTabla, string ventana)
            : base(sql, nombreTabla, ventana)
        {
            InitializeComponent();
        }

        #endregion
    }
}
