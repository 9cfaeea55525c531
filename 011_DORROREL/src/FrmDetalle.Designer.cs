using GeneralIntegration;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
namespace DORROREL
{
    partial class FrmDetalle
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Button btnBorrar;
        private System.Windows.Forms.Button btnCopiar;
        protected DevExpress.XtraGrid.GridControl grdDatos;
        protected DevExpress.XtraGrid.Views.Grid.GridView grvDatos;
        protected System.Windows.Forms.FlowLayoutPanel fLPBotoneraPrincipal;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDetalle));
            this.btnClose = new System.Windows.Forms.Button();
            this.fLPBotoneraPrincipal = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.grdDatos = new DevExpress.XtraGrid.GridControl();
            this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.fLPBotoneraPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImage = global::DORROREL.Properties.Resources.RojoTecla80x40;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::DORROREL.Properties.Resources.ACruzBlanca27x27;
            this.btnClose.Location = new System.Drawing.Point(530, 559);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 40);
            this.btnClose.TabIndex = 220;
            this.btnClose.Tag = "F";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // fLPBotoneraPrincipal
            // 
            this.fLPBotoneraPrincipal.BackColor = System.Drawing.Color.Transparent;
            this.fLPBotoneraPrincipal.Controls.Add(this.btnNuevo);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnModificar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnBorrar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnCopiar);
            this.fLPBotoneraPrincipal.Location = new System.Drawing.Point(12, 12);
            this.fLPBotoneraPrincipal.Name = "fLPBotoneraPrincipal";
            this.fLPBotoneraPrincipal.Size = new System.Drawing.Size(453, 45);
            this.fLPBotoneraPrincipal.TabIndex = 221;
            // 
            // btnNuevo
            // 
            this.btnNuevo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNuevo.Image = global::DORROREL.Properties.Resources.document_add;
            this.btnNuevo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNuevo.Location = new System.Drawing.Point(5, 0);
            this.btnNuevo.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(60, 41);
            this.btnNuevo.TabIndex = 2;
            this.btnNuevo.Tag = "Alta";
            this.btnNuevo.UseVisualStyleBackColor = true;
            // 
            // btnModificar
            // 
            this.btnModificar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnModificar.Image = global::DORROREL.Properties.Resources.document_edit;
            this.btnModificar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnModificar.Location = new System.Drawing.Point(70, 0);
            this.btnModificar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(60, 41);
            this.btnModificar.TabIndex = 3;
            this.btnModificar.Tag = "editar";
            this.btnModificar.UseVisualStyleBackColor = true;
            // 
            // btnBorrar
            // 
            this.btnBorrar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBorrar.Image = global::DORROREL.Properties.Resources.document_error;
            this.btnBorrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBorrar.Location = new System.Drawing.Point(135, 0);
            this.btnBorrar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(60, 41);
            this.btnBorrar.TabIndex = 4;
            this.btnBorrar.Tag = "Baja";
            this.btnBorrar.UseVisualStyleBackColor = true;
            // 
            // btnCopiar
            // 
            this.btnCopiar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCopiar.Image = global::DORROREL.Properties.Resources.copy;
            this.btnCopiar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCopiar.Location = new System.Drawing.Point(200, 0);
            this.btnCopiar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Size = new System.Drawing.Size(60, 41);
            this.btnCopiar.TabIndex = 5;
            this.btnCopiar.Tag = "Baja";
            this.btnCopiar.UseVisualStyleBackColor = true;
            this.btnCopiar.Visible = false;
            // 
            // grdDatos
            // 
            this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDatos.Location = new System.Drawing.Point(12, 63);
            this.grdDatos.LookAndFeel.SkinName = "Black";
            this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatos.MainView = this.grvDatos;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.Size = new System.Drawing.Size(560, 490);
            this.grdDatos.TabIndex = 222;
            this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
            // 
            // grvDatos
            // 
            this.grvDatos.Appearance.Empty.BackColor = System.Drawing.Color.DarkGray;
            this.grvDatos.Appearance.Empty.Options.UseBackColor = true;
            this.grvDatos.AppearancePrint.EvenRow.BackColor = System.Drawing.Color.LightBlue;
            this.grvDatos.AppearancePrint.EvenRow.Options.UseBackColor = true;
            this.grvDatos.AppearancePrint.OddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.grvDatos.AppearancePrint.OddRow.Options.UseBackColor = true;
            this.grvDatos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvDatos.GridControl = this.grdDatos;
            this.grvDatos.Name = "grvDatos";
            this.grvDatos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvDatos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvDatos.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvDatos.OptionsCustomization.AllowRowSizing = true;
            this.grvDatos.OptionsDetail.AllowZoomDetail = false;
            this.grvDatos.OptionsDetail.EnableMasterViewMode = false;
            this.grvDatos.OptionsDetail.ShowDetailTabs = false;
            this.grvDatos.OptionsDetail.SmartDetailExpand = false;
            this.grvDatos.OptionsMenu.EnableFooterMenu = false;
            this.grvDatos.OptionsPrint.EnableAppearanceEvenRow = true;
            this.grvDatos.OptionsPrint.EnableAppearanceOddRow = true;
            this.grvDatos.OptionsPrint.PrintFilterInfo = true;
            this.grvDatos.OptionsPrint.PrintFooter = false;
            this.grvDatos.OptionsPrint.PrintGroupFooter = false;
            this.grvDatos.OptionsPrint.UsePrintStyles = true;
            this.grvDatos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDatos.OptionsView.ShowAutoFilterRow = true;
            this.grvDatos.OptionsView.ShowGroupPanel = false;
            // 
            // FrmDetalle
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDetalle";
            this.Controls.Add(this.grdDatos);
            this.Controls.Add(this.fLPBotoneraPrincipal);
            this.Controls.Add(this.btnClose);
            this.fLPBotoneraPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
