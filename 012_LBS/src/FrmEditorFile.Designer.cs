using LBS.Controls;
namespace LBS
{
    partial class FrmEditorFile
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LBS.Controls.EditorFichero editorFichero;
        private System.Windows.Forms.Panel panelEditor;
        private System.Windows.Forms.Label lblPathFile;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditorFile));
            this.editorFichero = new LBS.Controls.EditorFichero();
            this.panelEditor = new System.Windows.Forms.Panel();
            this.lblPathFile = new System.Windows.Forms.Label();
            this.panelEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(998, 46);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(943, 646);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(897, 646);
            this.btnAceptar.Visible = false;
            // 
            // editorFichero
            // 
            this.editorFichero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorFichero.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.editorFichero.Location = new System.Drawing.Point(0, 0);
            this.editorFichero.Name = "editorFichero";
            this.editorFichero.Size = new System.Drawing.Size(998, 594);
            this.editorFichero.TabIndex = 41;
            // 
            // panelEditor
            // 
            this.panelEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEditor.Controls.Add(this.editorFichero);
            this.panelEditor.Location = new System.Drawing.Point(0, 47);
            this.panelEditor.Name = "panelEditor";
            this.panelEditor.Size = new System.Drawing.Size(998, 594);
            this.panelEditor.TabIndex = 42;
            // 
            // lblPathFile
            // 
            this.lblPathFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPathFile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathFile.ForeColor = System.Drawing.Color.Green;
            this.lblPathFile.Location = new System.Drawing.Point(3, 646);
            this.lblPathFile.Name = "lblPathFile";
            this.lblPathFile.Size = new System.Drawing.Size(888, 43);
            this.lblPathFile.TabIndex = 334;
            this.lblPathFile.Text = "Carpeta ficheros backup";
            // 
            // FrmEditorFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(998, 698);
            this.Controls.Add(this.lblPathFile);
            this.Controls.Add(this.panelEditor);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditorFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.panelEditor, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.btnAceptar, 0);
            this.Controls.SetChildIndex(this.lblPathFile, 0);
            this.panelEditor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
