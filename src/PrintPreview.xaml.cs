/*
 * Shows a print preview window for a fixed document and sends it to a printer chosen in a combo
 * box. The printer list comes from the local print server, with the default printer preselected,
 * and a non-empty printer choice enables the print button. When built with both a landscape and a
 * portrait document, the orientation button swaps which one the viewer shows and flips
 * currentlyUsingLandscape. Printing reads that flag to set the ticket orientation, so the printed
 * pages match the preview. Escape, the close button and a print from the print button each close
 * the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Printing;
using System.Windows.Input;
using Microsoft.Win32;

namespace EvveRen
{
    /// <summary>
    /// Interaction logic for PrintPreview.xaml
    /// </summary>
    public partial class PrintPreview : Window
    {
        /// <summary>
        /// Set by each constructor before sizing the window, and read again by Print_Executed,
        /// which infers page orientation from whether the window is taller than wide.
        /// </summary>
        private double WindowHeight { get; set; }
        private double WindowWidth { get; set; }

        private bool defaultUseLandscape { get; set; }
        /// <summary>
        /// Starts at the constructor's useLandscape and is flipped only by btn_swapOrientation; it
        /// decides the button label and the print ticket orientation.
        /// </summary>
        private bool currentlyUsingLandscape { get; set; }
        /// <summary>
        /// The two layouts btn_swapOrientation alternates between in the viewer.
        /// </summary>
        private FixedDocumentSequence DocumentLandscape { get; set; }
        private FixedDocumentSequence DocumentPortrait { get; set; }

        /// <summary>
        /// Passed to PrintDocument as the print job description.
        /// </summary>
        private string printReportName { get; set; }

        /// <summary>
        /// The window is taller than it is wide, and with no document orientation given the print
        /// handlers set a portrait page orientation.
        /// </summary>
        public PrintPreview()
        {
            WindowHeight = 1122;
            WindowWidth = 794;
            InitializeComponent();
            this.Width = WindowWidth;
            this.Height = WindowHeight;
        }

        /// <summary>
        /// This constructor stores both documents but does not itself place either in the viewer;
        /// the Document property or the orientation button does that.
        /// </summary>
        public PrintPreview(bool useLandscape, FixedDocumentSequence documentLandscape, FixedDocumentSequence documentPortrait, string reportName, bool showPortraitLandscapeOptions = true)
        {
            this.defaultUseLandscape = useLandscape;
            this.currentlyUsingLandscape = useLandscape;
            this.DocumentLandscape = documentLandscape;
            this.DocumentPortrait = documentPortrait;
            this.WindowWidth = 1200;
            this.WindowHeight = 800;
            // InitializeComponent must run before PopulatePrinterComboBox and the button updates,
            // because it creates the named XAML elements those lines use.
            InitializeComponent();
            PopulatePrinterComboBox();
            this.Width = WindowWidth;
            this.Height = WindowHeight;
            this.printReportName = reportName;

            // The button label names the orientation currently in use, matching the label
            // btn_swapOrientation sets.
            if (this.currentlyUsingLandscape)
            {
                this.btn_ChooseLandscapeOrPortrait.Content = EvveRen.Properties.Resources.ResourceManager.GetString("PrintPreviewButtonLandscape", TranslationSource.Instance.CurrentCulture);
            }
            else
            {
                this.btn_ChooseLandscapeOrPortrait.Content = EvveRen.Properties.Resources.ResourceManager.GetString("PrintPreviewButtonPortrait", TranslationSource.Instance.CurrentCulture);
            }

            // Hidden rather than Collapsed, so the controls keep their layout space and the rest
            // of the window does not shift.
            if (!showPortraitLandscapeOptions)
            {
                this.btn_ChooseLandscapeOrPortrait.Visibility = Visibility.Hidden;
                this.OrientationTxtBlk.Visibility = Visibility.Hidden;
            }

            // PreviewKeyDown tunnels from the window down, so Escape reaches this handler before
            // the focused viewer can consume it.
            this.PreviewKeyDown += HandleEsc;
            this.viewer.Focus();
        }

        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        public IDocumentPaginatorSource Document
        {
            get { return viewer.Document; }
            set { viewer.Document = value; }
        }

        /// <summary>
        /// Items are printer full names, the same strings btn_printSelection later matches against.
        /// Clearing first keeps repeated calls from adding duplicates.
        /// </summary>
        private void PopulatePrinterComboBox()
        {
            ComboBoxPrinterSelect.Items.Clear();

            // The using declarations dispose the server and the queue collection when the method
            // returns.
            using var printServer = new LocalPrintServer();
            using PrintQueueCollection printQueuesOnLocalServer = printServer.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections });

            foreach (PrintQueue printer in printQueuesOnLocalServer)
            {
                ComboBoxPrinterSelect.Items.Add(printer.FullName);
            }

            string defaultPrinter = LocalPrintServer.GetDefaultPrintQueue().FullName;
            // The print button is enabled here only when a default printer name exists; otherwise
            // its enabled state is left as it was.
            if (!string.IsNullOrEmpty(defaultPrinter))
            {
                ComboBoxPrinterSelect.SelectedItem = LocalPrintServer.GetDefaultPrintQueue().FullName;
                this.btn_PrintSelected.IsEnabled = true;
            }
        }

        private void Print_Executed_Alt(object sender, ExecutedRoutedEventArgs args)
        {
            var dialog = new PrintDialog();
            dialog.PageRangeSelection = PageRangeSelection.AllPages;
            dialog.UserPageRangeEnabled = true;
            var ticket = dialog.PrintTicket;
            ticket.PageOrientation = System.Printing.PageOrientation.Landscape;
            ticket.CopyCount = 2;
            var result = dialog.ShowDialog();
        }

        private void Print_Executed(object sender, ExecutedRoutedEventArgs args)
        {
            var dialog = new System.Windows.Controls.PrintDialog();
            var printServer = new LocalPrintServer();
            PrintQueueCollection printQueuesOnLocalServer = printServer.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections });

            dialog.PrintQueue = printQueuesOnLocalServer.Where(n => n.FullName == "MyPrinterName").FirstOrDefault();

            // With the parameterless constructor's 1122 by 794 window this gives portrait; with
            // the other constructor's 800 by 1200 window it gives landscape.
            if (WindowHeight > WindowWidth)
            {
                dialog.PrintTicket.PageOrientation = PageOrientation.Portrait;
            }
            else
            {
                dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;
            }

            var paginatorSource = this.viewer.Document;
            dialog.PrintDocument(paginatorSource.DocumentPaginator, "done");
        }

        /// <summary>
        /// The print button is enabled only while the combo box shows a non-empty printer name.
        /// </summary>
        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ComboBoxPrinterSelect.Text))
            {
                this.btn_PrintSelected.IsEnabled = true;
            }
            else
            {
                this.btn_PrintSelected.IsEnabled = false;
            }
        }

        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(ComboBoxPrinterSelect.Text))
            {
                this.btn_PrintSelected.IsEnabled = true;
            }
            else
            {
                this.btn_PrintSelected.IsEnabled = false;
            }
        }

        /// <summary>
        /// The document, the label and the flag change together, so a later print uses the
        /// orientation on screen. For example, with useLandscape true, the first click shows the
        /// portrait document and sets the flag to false.
        /// </summary>
        private void btn_swapOrientation(object sender, RoutedEventArgs e)
        {
            if (this.currentlyUsingLandscape)
            {
                this.Document = this.DocumentPortrait;
                this.btn_ChooseLandscapeOrPortrait.Content = EvveRen.Properties.Resources.ResourceManager.GetString("PrintPreviewButtonPortrait", TranslationSource.Instance.CurrentCulture);
                this.currentlyUsingLandscape = false;
            }
            else
            {
                this.Document = this.DocumentLandscape;
                this.btn_ChooseLandscapeOrPortrait.Content = EvveRen.Properties.Resources.ResourceManager.GetString("PrintPreviewButtonLandscape", TranslationSource.Instance.CurrentCulture);
                this.currentlyUsingLandscape = true;
            }
        }

        private void btn_printClose(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btn_printSelection(object sender, RoutedEventArgs e)
        {
            // Read at click time, so it is whichever document the viewer currently shows.
            IDocumentPaginatorSource paginatorSource = this.viewer.Document;

            var dialog = new PrintDialog();
            using LocalPrintServer printServer = new LocalPrintServer();
            // The same queue kinds as the combo box lists, network connections included.
            using PrintQueueCollection printers = printServer.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections });
            // The queue is chosen by an exact match between its full name and the combo box text.
            dialog.PrintQueue = printers.FirstOrDefault(n => n.FullName == ComboBoxPrinterSelect.Text);

            // The ticket orientation follows the document the viewer holds.
            if (!this.currentlyUsingLandscape)
            {
                dialog.PrintTicket.PageOrientation = PageOrientation.Portrait;
            }
            else
            {
                dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;
            }

            try
            {
                // Any exception from printing is caught and reported with a localized error
                // message instead of propagating.
                dialog.PrintDocument(paginatorSource.DocumentPaginator, this.printReportName);
            }
            catch
            {
                System.Windows.MessageBox.Show(
                    EvveRen.Properties.Resources.ResourceManager.GetString("PrintFail", TranslationSource.Instance.CurrentCulture),
                    "",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // The window closes whether or not printing succeeded.
            this.Close();
        }

        private void AsyncSaveCompleted(object sender, WritingCompletedEventArgs e)
        {
            if (e.Cancelled == false)
            {
                if (e.Error != null)
                {
                }
            }
        }

        private void AsyncSaveCancelled(object sender, WritingCancelledEventArgs e)
        {
            if (e.Error != null)
            {
            }
        }
    }
}
