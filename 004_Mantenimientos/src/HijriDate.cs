/*
 * Shows one date either as a masked Hijri text box or as a Gregorian DateTimePicker, stacked on
 * two panels, and SetCalendarCulture brings the matching panel forward. The picker always holds
 * the real value: data binding goes to it and ValueDate reads it. CargarDatoHijri fills the Hijri
 * text from the picker, and validation converts the typed Hijri text back into the picker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos
{
    public class HijriDate : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.DateTimePicker dtpFechaGreg;
        protected System.Windows.Forms.MaskedTextBox txtHijriDate;
        private System.Windows.Forms.Panel pnlGreg;
        private System.Windows.Forms.Panel pnlHijri;

        /// <summary>
        /// Last Gregorian string produced by a conversion, parsed into the picker.
        /// </summary>
        string fechaGreg = string.Empty;
        
        string FormatoFecha = "dd/MM/yyyy";

        public HijriDate()
        {
            InitializeComponent();
        }

        private void textHijriDate_Validating(object sender, CancelEventArgs e)
        {
            // Runs only when the culture name contains "ar", the same test SetCalendarCulture uses
            // to show the Hijri panel.
            if (Thread.CurrentThread.CurrentCulture.Name.Contains("ar"))
            {
                error.SetError(txtHijriDate, string.Empty);

                string fDate = txtHijriDate.Text;

                Bahsas.Dates d = new Bahsas.Dates();

                if (d.IsHijri(fDate))
                {
                    e.Cancel = false;
                    fechaGreg = d.HijriToGreg(txtHijriDate.Text, FormatoFecha);
                    dtpFechaGreg.Value = DateTime.ParseExact(fechaGreg, FormatoFecha, CultureInfo.InvariantCulture);
                    
                }
                else
                {
                    // Cancelling keeps focus in the box; the picker is reset to today's Gregorian
                    // date and the text is selected for retyping.
                    e.Cancel = true;
                    fechaGreg = d.GDateNow(FormatoFecha);
                    dtpFechaGreg.Value = DateTime.ParseExact(fechaGreg, FormatoFecha, CultureInfo.InvariantCulture);
                    this.txtHijriDate.SelectAll();
                   string mensajeError = "Fecha no válida";
                    error.SetError(txtHijriDate, mensajeError);
                    txtHijriDate.Focus();
                    CustomMessageBox.Show(mensajeError);
                  
                }
            }
        }

        public DateTime ValueDate
        {
            get
            {
                // Returns the picker's value whichever panel is visible.
                return dtpFechaGreg.Value;
            }
        }


        internal void VincularDato(string propiedad, BindingSource bmb, string campo)
        {
            // a row without the date (a new one, or one saved by the EAN128 reading or the scales) shows today's
            dtpFechaGreg.DataBindings.Add(propiedad, bmb, campo).Format += (s, e) => { if (e.Value == DBNull.Value) e.Value = DateTime.Today; };

        }

        internal void SetCalendarCulture()
        {
            if (Thread.CurrentThread.CurrentCulture.Name.Contains("ar"))
            {
                pnlHijri.BringToFront();
          
            }
            else
            {
                pnlGreg.BringToFront(); 
           
            }
         
        }

        internal void CargarDatoHijri()
        {
            Bahsas.Dates d = new Bahsas.Dates();
            // Converts the picker's current text, so it should run after the bound value has
            // reached the picker.
            txtHijriDate.Text = d.GregToHijri(this.dtpFechaGreg.Text, FormatoFecha);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtHijriDate = new System.Windows.Forms.MaskedTextBox();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.dtpFechaGreg = new System.Windows.Forms.DateTimePicker();
            this.pnlHijri = new System.Windows.Forms.Panel();
            this.pnlGreg = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.pnlHijri.SuspendLayout();
            this.pnlGreg.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtHijriDate
            // 
            this.txtHijriDate.Location = new System.Drawing.Point(0, 0);
            this.txtHijriDate.Mask = "00/00/0000";
            this.txtHijriDate.Name = "txtHijriDate";
            this.txtHijriDate.Size = new System.Drawing.Size(70, 20);
            this.txtHijriDate.TabIndex = 1;
            this.txtHijriDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHijriDate.ValidatingType = typeof(System.DateTime);
            this.txtHijriDate.Validating += new System.ComponentModel.CancelEventHandler(this.textHijriDate_Validating);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // dtpFechaGreg
            // 
            this.dtpFechaGreg.CalendarFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaGreg.CustomFormat = "yyyy/MM/dd";
            this.dtpFechaGreg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaGreg.Location = new System.Drawing.Point(0, 0);
            this.dtpFechaGreg.Margin = new System.Windows.Forms.Padding(3, 10, 7, 5);
            this.dtpFechaGreg.Name = "dtpFechaGreg";
            this.dtpFechaGreg.ShowUpDown = true;
            this.dtpFechaGreg.Size = new System.Drawing.Size(98, 20);
            this.dtpFechaGreg.TabIndex = 4;
            this.dtpFechaGreg.Tag = "*";
            this.dtpFechaGreg.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // pnlHijri
            // 
            this.pnlHijri.Controls.Add(this.txtHijriDate);
            this.pnlHijri.Location = new System.Drawing.Point(0, 2);
            this.pnlHijri.Name = "pnlHijri";
            this.pnlHijri.Size = new System.Drawing.Size(104, 22);
            this.pnlHijri.TabIndex = 5;
            // 
            // pnlGreg
            // 
            this.pnlGreg.Controls.Add(this.dtpFechaGreg);
            this.pnlGreg.Location = new System.Drawing.Point(0, 2);
            this.pnlGreg.Name = "pnlGreg";
            this.pnlGreg.Size = new System.Drawing.Size(104, 23);
            this.pnlGreg.TabIndex = 6;
            // 
            // HijriDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHijri);
            this.Controls.Add(this.pnlGreg);
            this.Name = "HijriDate";
            this.Size = new System.Drawing.Size(105, 27);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.pnlHijri.ResumeLayout(false);
            this.pnlHijri.PerformLayout();
            this.pnlGreg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
