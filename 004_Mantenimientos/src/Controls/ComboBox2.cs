/*
 * The combo box the association pickers declare as System.Windows.Forms2.ComboBox: a plain
 * WinForms combo box (they use only its data binding, selection and layout members).
 */
namespace System.Windows.Forms2
{
    public class ComboBox : System.Windows.Forms.ComboBox
    {
    }
}
