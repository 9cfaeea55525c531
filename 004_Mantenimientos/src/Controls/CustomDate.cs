/*
 * Joins a masked text box and a month calendar into one date field that keeps a DateTime in Value.
 * The value is shown as a Gregorian yyyy/MM/dd string, or as a Persian date in the chosen format.
 * Typed text is parsed back into Value, and picking a day sets Value and closes the calendar; each
 * real change raises ValueChanged. On load the calendar is moved onto the parent form so it can
 * show outside this small control. Closing is shared by the button, day picks, tab switches and
 * disabling.
 */
using System;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraScheduler;
using Convert = System.Convert;

namespace Mantenimientos.Controls
{
    public partial class CustomDate : UserControl
    {
        public CustomDate()
        {
            InitializeComponent();
            if (!this.DesignMode)
                CargarComportamiento();
        }

        #region Variables

        /// <summary>
        /// Set through PosicionaArriba and read once in OnLoad to choose where the calendar sits.
        /// </summary>
        private bool posicionArriba;

        #endregion

        #region Eventos/Delegados

        public delegate void ValueChangedEventArgs(object sender, EventArgs e);

        public event ValueChangedEventArgs ValueChanged;

        #endregion

        #region Propiedades

        private String formato = String.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first assignment of any other date counts as a
        /// change and raises ValueChanged.
        /// </summary>
        private DateTime value = DateTime.MinValue;

        public DateTime Value
        {
            get { return value; }
            set
            {
                // Assignments made before the control is on a form, or that repeat the current
                // date, are dropped, so nothing is stored and no event fires.
                if (ParentForm != null && this.value != value)
                {
                    this.value = value;
                    // The text handler is detached while the text is rewritten, or setting Text
                    // would fire EditValueChanged, parse the text and assign Value again.
                    this.buttonEdit1.EditValueChanged -= buttonEdit1_EditValueChanged;
                    // Gregorian text always uses yyyy/MM/dd; only the Persian text follows
                    // formato.
                    if (!FuncionesGenerales.CulturaPersa)
                        buttonEdit1.Text = this.value.ToString("yyyy/MM/dd");
                    else
                        buttonEdit1.Text = FuncionesGenerales.PersianDateTime.ConvertToFarsi(this.value, formato);
                    this.buttonEdit1.EditValueChanged += buttonEdit1_EditValueChanged;
                    if (ValueChanged != null)
                        ValueChanged(this, new EventArgs());
                }
            }
        }

        public string CustomFormat
        {
            set 
            {
                // Setting a format rebuilds the mask at once; there is no getter, and
                // CurrentFormat gives the culture default.
                this.formato = value;
                CargarFormatoEnControles();
            }
        }

        public string CurrentFormat
        {
            get 
            {
                // Persian culture always uses yyyy/MM/dd; otherwise the thread culture's short
                // date pattern is used, such as dd/MM/yyyy under Spanish.
                if (FuncionesGenerales.CulturaPersa)
                    return "yyyy/MM/dd";
                else
                    return System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern; 
            }
        }

        public override Font Font
        {
            get{ return this.buttonEdit1.Font; }
            set
            {
                // The font goes to both this control and the editor, and the getter reads it back
                // from the editor.
                base.Font = value;
                this.buttonEdit1.Font = value;
        }
        }

        public ButtonEdit ButtonEdit { get { return buttonEdit1; } }

        public bool PosicionaArriba 
        {
            get { return posicionArriba; }
            set { posicionArriba = value; }
        }

        #endregion

        #region Funciones auxiliares

        private void CargarComportamiento()
        {
            // Under Persian culture the calendar button is hidden, so dates can only be typed. The
            // format is then set to the culture default, which builds the mask.
            if (FuncionesGenerales.CulturaPersa)
                buttonEdit1.Properties.Buttons[0].Visible = false;
            CustomFormat = CurrentFormat;
        }

        private void CargarFormatoEnControles()
        {
            if (FuncionesGenerales.CulturaPersa)
            {
                // Persian input gets a regular-expression mask. Each d and M becomes an optional
                // digit and each y a required digit, so yyyy/MM/dd allows four digits, a slash, up
                // to two digits, a slash and up to two digits. The d is replaced first because the
                // later replacements insert \d.
                var format = formato.Replace("d", "\\d?");
                format = format.Replace("M", "\\d?");
                format = format.Replace("y", "\\d");
                this.buttonEdit1.Properties.Mask.MaskType =MaskType.Regular;
                this.buttonEdit1.Properties.Mask.EditMask = format;
                this.buttonEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            }
            else
            {
                // Other cultures use the editor's own date-time mask with the pattern unchanged.
                this.buttonEdit1.Properties.Mask.MaskType = MaskType.DateTime;
                this.buttonEdit1.Properties.Mask.EditMask = formato;
                this.buttonEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            }
        }

        private void CerrarCalendario()
        {
            // A Glyph button shows an arrow image, so closing swaps back to the down arrow; any
            // other button kind returns to the Combo look.
            if (buttonEdit1.Properties.Buttons[0].Kind != ButtonPredefines.Glyph)
                buttonEdit1.Properties.Buttons[0].Kind = ButtonPredefines.Combo;
            else
                buttonEdit1.Properties.Buttons[0].Image = Properties.Resources.flecha_down;
            month.Hide();
        }

        #endregion

        #region Eventos controles

        private void CustomDate_SizeChanged(object sender, EventArgs e)
        {
            Size size = month.CalcBestSize();
            // The calendar takes its best size with the width doubled, so a best width of 179
            // becomes 358.
            size.Width *= 2;
            month.Size = size;
        }

        //=/** ButtonEdit **=/

        private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!month.Visible)
            {
                this.Focus();
                // BringToFront lifts the calendar above its siblings on the parent form it was
                // moved to in OnLoad.
                month.BringToFront();
                month.Show();
                month.Select();
                month.Focus();

                // While open, the button becomes a Close button, or shows the up arrow when it is
                // a Glyph.
                if (buttonEdit1.Properties.Buttons[0].Kind != ButtonPredefines.Glyph)
                    buttonEdit1.Properties.Buttons[0].Kind = ButtonPredefines.Close;
                else
                    buttonEdit1.Properties.Buttons[0].Image = Properties.Resources.flecha_up;
            }
            else
            {
                CerrarCalendario();
            }
        }

        //=/** Month **=/

        private void month_DateSelected(object sender, DateRangeEventArgs e)
        {
            Value = e.Start;
            CerrarCalendario();
        }

        private void month_EditDateModified(object sender, EventArgs e)
        {
            // The mouse position is converted to calendar coordinates and hit-tested. Value always
            // takes the calendar date, but the calendar closes only when the click landed on a
            // day.
            Point mouse_position = month.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            CalendarHitInfo dateViewHitInfo = month.GetHitInfo(new MouseEventArgs(MouseButtons.Left, 1, mouse_position.X, mouse_position.Y, 0));
            Value = month.DateTime;

            if (dateViewHitInfo.InfoType == CalendarHitInfoType.Day)
                CerrarCalendario();
        }

        private void buttonEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (FuncionesGenerales.CulturaPersa)
            {
                // Text that does not yet form a valid date is ignored, so Value keeps the last
                // valid date while the user types.
                if (FuncionesGenerales.PersianDateTime.IsValidPersianDateTime(this.buttonEdit1.Text))
                {
                    var time = FuncionesGenerales.PersianDateTime.ConvertToGregorian(Convert.ToString(this.buttonEdit1.Text));
                    this.Value = time;
                    this.buttonEdit1.ErrorText = string.Empty;
                }
            }
            else
            {
            // Gregorian text is read in the yyyy/MM/dd form that Value writes.
            if (FuncionesGenerales.PersianDateTime.IsValidGregorianDateTime(this.buttonEdit1.Text, "yyyy/MM/dd"))
            {
                var time = FuncionesGenerales.PersianDateTime.ConvertToDateTime(this.buttonEdit1.Text, "yyyy/MM/dd");
                    this.Value = time;
            }
        }
        }

        private void buttonEdit1_LostFocus(object sender, EventArgs e)
        {
            if (FuncionesGenerales.CulturaPersa)
            if (!FuncionesGenerales.PersianDateTime.IsValidPersianDateTime(this.buttonEdit1.Text))
            {
                this.Focus();
                this.buttonEdit1.ErrorText = GarbeLor.AccesoMensajes.ObtenerTraduccion("FechaNoValida");
            }
        }


        #endregion

        #region Eventos del formulario

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                // The calendar leaves this control and joins the parent form. Its date is synced
                // while the modified handler is detached, so syncing does not write back into
                // Value.
                this.Controls.Remove(month);
                if (ParentForm != null && !ParentForm.Contains(this.month))
                {
                    ParentForm.Controls.Add(month);
                    month.EditDateModified -= month_EditDateModified;
                    month.DateTime = this.Value;
                    month.EditDateModified += month_EditDateModified;
                }

                if (ParentForm != null)
                {
                    // Hooking Shown defers the tab search until the form's whole control tree
                    // exists.
                    ParentForm.Shown += ParentForm_Shown;
                    
                    // The box's screen position is turned into form coordinates. By default the
                    // calendar sits just under the box, so a box at Y 100 with height 20 puts it
                    // at Y 120. When placed above, it starts at the box's right edge and its
                    // bottom lines up with the box's bottom.
                    var point = this.Parent.PointToScreen(this.Location);
                    if (!posicionArriba)
                    {
                        point = ParentForm.PointToClient(point);
                        point.Y += Height;
                    }
                    else
                    {
                        point = ParentForm.PointToClient(point);
                        point.X += Width;
                        point.Y -= (month.Height - Height);
                    }
                    month.Location = point;
                }
                // The focus check is attached only at run time, after the calendar has moved.
                this.buttonEdit1.LostFocus += new System.EventHandler(this.buttonEdit1_LostFocus);
            }
        }

        void ParentForm_Shown(object sender, EventArgs e)
        {
            ListarControles(ParentForm);
        }

        /// <summary>
        /// Walks the control tree. Within each container it hooks the first TabControl and stops
        /// looking at that container's children, so a tab change closes the calendar.
        /// </summary>
        private void ListarControles(Control c)
        {
            foreach (Control cont in c.Controls)
            {
                if (cont is TabControl)
                {
                    ((TabControl) cont).SelectedIndexChanged += new EventHandler(CustomDate_SelectedIndexChanged);
                    break;
                }

                if (cont.Controls.Count > 0)
                    this.ListarControles(cont);
            }
        }
        
        private void CustomDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            CerrarCalendario();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling closes the calendar; enabling leaves it hidden until the button is
            // pressed.
            if (!this.Enabled)
                CerrarCalendario();
        }

        #endregion
    }
}
