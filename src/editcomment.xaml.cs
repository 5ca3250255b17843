/*
 * Window for editing a comment: the text box starts with the given comment, Submit copies the text
 * into Comment and closes, and Cancel or Escape close leaving Comment unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EvveRen
{
    /// <summary>
    /// Interaction logic for EditComment.xaml
    /// </summary>
    public partial class EditComment : Window
    {
        public string Comment { get; set; }
        public EditComment()
        {
            InitializeComponent();
            // PreviewKeyDown reaches the window before the focused text box, so Escape closes it
            // even while typing.
            PreviewKeyDown += HandleEsc;
        }
        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) Close();
        }
        public EditComment(string currentComment)
        {
            InitializeComponent();
            editCommentTextBox.Text = currentComment;
            PreviewKeyDown += HandleEsc;
        }
        
        private void btn_submitComment(object sender, RoutedEventArgs e)
        {
            Comment = editCommentTextBox.Text;
            this.Close();
        }
        private void btn_cancel(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
