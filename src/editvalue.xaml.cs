/*
 * Modal dialog that edits a single value and leaves the result in Value for the caller. Type 0
 * shows a date picker seeded from a yyyy-MM-dd string, and Value is then filled by the
 * date-selection handler. Other types show a text box instead. On submit, types 1 and 2 accept the
 * text as it is, while type 3 accepts it only if it parses as a decimal. Escape closes the window
 * from either constructor.
 */
using System;
using System.Text;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EvveRen
{
public partial class EditValue : Window
{
        public string Value { get; set; }
        public int type { get; set; }
        public EditValue()
        {
            InitializeComponent();
            // This constructor never sets type, so it stays 0 and submit takes the date path.
            this.PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }
        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Close();
        }

        public EditValue(string currentValue,int passedType)
        {
            InitializeComponent();
            type = passedType;
            
            if(passedType == 0)
            {
                // Throws a FormatException if currentValue is not in yyyy-MM-dd form.
                datePicker1.SelectedDate = DateTime.ParseExact(currentValue, "yyyy-MM-dd", null);
            }
            else
            {
                datePicker1.Visibility = System.Windows.Visibility.Hidden;
                editValueTextBox.Visibility = System.Windows.Visibility.Visible;
                editValueTextBox.Text = currentValue;

            }
            this.PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }
        private void btn_submitValue(object sender, RoutedEventArgs e)
        {
            //validate that the value is ok depending on type
            if ((type == 1) || (type == 2))
            {
                Value = editValueTextBox.Text;
                
            }
            // Types other than 1, 2 and 3 fall through to Close without setting Value here.
            if (type == 3)
            {
                bool isDecimal = false;
                try
                {
                    Convert.ToDecimal(editValueTextBox.Text);
                    isDecimal = true;
                }
                catch (Exception)
                {
                   //not a number
                }
                if(isDecimal)
                {
                    Value = editValueTextBox.Text;
                    Close();
                    return;
                }
                else
                {
                    // The message is localized for the current culture, and the dialog stays open
                    // so the user can correct the entry.
                    MessageBox.Show(Properties.Resources.ResourceManager.GetString("ErrorsEditValueEnterValidValue", TranslationSource.Instance.CurrentCulture));
                    return;
                }
                
            }

            Close();
        }
        private void btn_cancel(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void MonthlyCalendar_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedDate is nullable: with no date the result is an empty string, otherwise it
            // is the culture's full date-time text, not yyyy-MM-dd.
            Value = datePicker1.SelectedDate.ToString();

        }
    }
}
