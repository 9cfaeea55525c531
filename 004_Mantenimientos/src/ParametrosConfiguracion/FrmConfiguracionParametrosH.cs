/*
 * Defines a child detail form, derived from SolmeZo.frmHijoDetalle, that edits one scale
 * parameter configuration. Each constructor passes the operation, DataSet, data adapter, table
 * name and grid view to the base form and then builds the designer controls. The fields hold those
 * controls, grouped by tab page as a group box with combo boxes, text boxes and their matching
 * labels. The longer constructor also records a configuration id, configuration name and scale id
 * in private strings. Both constructors then create two extra text boxes for the configuration id
 * and scale id and add them to the form.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using System.Data.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosH : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Configuration id, name and scale id given to the longer constructor. They start empty
        /// and stay empty when the form is built with the shorter constructor.
        /// </summary>
        private string sIdConfiguracion = string.Empty;
        private string sNombreConfiguracion = string.Empty;
        private string sIdBalanza = string.Empty;

        private DataSet dsLetrasSustitutivas;
        /// <summary>
        /// Container for components that InitializeComponent creates, following the usual Windows
        /// Forms designer pattern.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls for the PC communication page. Each setting is a combo box with a label whose
        /// name shares the same suffix, such as cboFinDia and lblFinDia.
        /// </summary>
        /// <summary>
        /// Keyboard page: combo boxes for the arithmetic keys (sum, subtraction, multiplication,
        /// subtotal), price handling and weight return, each paired with a label.
        /// </summary>
        /// <summary>
        /// Ticket page: rounding, cancelled lines, VAT, discounts, tare, ticket code, customer
        /// number and change calculation, each as a combo box with its label.
        /// </summary>
        /// <summary>
        /// Label page: general text, accumulation, text centring, one label per weighing, automatic
        /// weighing and single article, each as a combo box with its label.
        /// </summary>
        /// <summary>
        /// Printing page, covering checkout stubs, ticket copy and reopening, and two payment
        /// modes.
        /// </summary>
        /// <summary>
        /// Barcode page. Most settings are combo boxes, but the EAN13 ticket and label values, the
        /// class load scan value and the CODE25 value use plain text boxes.
        /// </summary>
        /// <summary>
        /// Miscellaneous page: listing header line, zero-weight and zero-amount memory, article
        /// code, auto mode, price increment, drawer control, advertising, expiry, code digits and
        /// units x1000.
        /// </summary>
        /// <summary>
        /// Data page. The wholesale limit uses a DevExpress TextEdit rather than a plain TextBox,
        /// and the group uses a plain TextBox.
        /// </summary>
        /// <summary>
        /// Checkweigher page: a mode combo box plus upper and lower margins entered in DevExpress
        /// TextEdit controls.
        /// </summary>
        /// <summary>
        /// Print parameters page, split into three group boxes: ticket parameters, label parameters
        /// (two global label formats and a delayed second label) and a label counter. The counter
        /// has a warning threshold in a NumericUpDown and a choice of drawer output for warnings.
        /// </summary>
        /// <summary>
        /// Display page: a time interval in a DevExpress TextEdit and a choice about sending stock
        /// movements.
        /// </summary>
        /// <summary>
        /// QR code page: fixed ticket format, all article EANs, alignment, sales-line and totals
        /// formats as free text, label format, mask, print size, Enter and ECI inclusion, and
        /// article set label.
        /// </summary>

        /// <summary>
        /// Instances created here are replaced in both constructors, so only the
        /// constructor-created text boxes are added to the form.
        /// </summary>
        TextBox txtIdConfiguracion = new TextBox() { };
        TextBox txtIdBalanza = new TextBox() { };

        /// <summary>
        /// Shorter constructor, used when no configuration is chosen in advance. The base form
        /// receives the binding objects first. Because sIdConfiguracion, sNombreConfiguracion and
        /// sIdBalanza are never set here, they keep their empty defaults.
        /// </summary>
        public FrmConfiguracionParametrosH(String Operacion, DataSet ds, DbDataAdapter da, String tabla, GridView vista) : base(Operacion, ds, da, tabla, vista)
        {
            // Designer controls must exist before the extra text boxes are added, so these two
            // come after every designer control in the Controls collection.
            this.InitializeComponent();

            txtIdConfiguracion = new TextBox() { };
            txtIdBalanza = new TextBox() { };

            // Adding the text boxes as child controls ties them to the form's control tree, so
            // Windows Forms disposes them when the form is disposed.
            this.Controls.Add(txtIdConfiguracion);
            this.Controls.Add(txtIdBalanza);
        }

        /// <summary>
        /// Longer constructor, used to open the form for a chosen configuration, its name and its
        /// scale. The base constructor runs before this body, so any base-class logic during
        /// construction still sees the three private strings as empty.
        /// </summary>
        public FrmConfiguracionParametrosH(String Operacion, DataSet ds, DbDataAdapter da, String tabla, GridView vista, String sIdConfiguracion_, String sNombreConfiguracion_, String sIdBalanza_) : base(Operacion, ds, da, tabla, vista)
        {
            this.InitializeComponent();

            // The three identifiers are stored before the text boxes are created. The text boxes
            // themselves receive no value here, so txtIdConfiguracion and txtIdBalanza start blank
            // even when sIdConfiguracion_ and sIdBalanza_ are given.
            this.sIdConfiguracion = sIdConfiguracion_;
            this.sIdBalanza = sIdBalanza_;
            this.sNombreConfiguracion = sNombreConfiguracion_;

            // As in the shorter constructor, fresh text boxes replace the field-initializer
            // instances and are then added to the form's Controls.
            txtIdConfiguracion = new TextBox() { };
            txtIdBalanza = new TextBox() { };

            this.Controls.Add(txtIdConfiguracion);
            this.Controls.Add(txtIdBalanza);
        }
    }
}
