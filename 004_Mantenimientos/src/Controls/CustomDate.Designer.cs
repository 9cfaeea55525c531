namespace Mantenimientos.Controls
{
    partial class CustomDate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.month = new DevExpress.XtraScheduler.DateNavigator();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.month)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit1
            // 
            this.buttonEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEdit1.Location = new System.Drawing.Point(0, 0);
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.buttonEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.buttonEdit1.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.buttonEdit1.Properties.Mask.BeepOnError = true;
            this.buttonEdit1.Size = new System.Drawing.Size(183, 20);
            this.buttonEdit1.TabIndex = 1;
            this.buttonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            this.buttonEdit1.EditValueChanged += new System.EventHandler(this.buttonEdit1_EditValueChanged);
            // 
            // month
            // 
            this.month.DateTime = new System.DateTime(2011, 10, 21, 0, 0, 0, 0);
            this.month.HotDate = null;
            this.month.Location = new System.Drawing.Point(0, 20);
            this.month.LookAndFeel.SkinName = "Black";
            this.month.LookAndFeel.UseDefaultLookAndFeel = false;
            this.month.Multiselect = false;
            this.month.Name = "month";
            this.month.CellPadding = new System.Windows.Forms.Padding(2);
            this.month.Size = new System.Drawing.Size(179, 175);
            this.month.TabIndex = 2;
            this.month.Visible = false;
            this.month.EditDateModified += new System.EventHandler(this.month_EditDateModified);
            this.month.SizeChanged += new System.EventHandler(this.CustomDate_SizeChanged);
            // 
            // CustomDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.month);
            this.Controls.Add(this.buttonEdit1);
            this.Name = "CustomDate";
            this.Size = new System.Drawing.Size(183, 20);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.month)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private DevExpress.XtraScheduler.DateNavigator month;
    }
}
