/*
 * A dialog that shows a reconciliation result's best match as two read-only grid rows: the first
 * side, then the second side. The columns follow the same layout as the all-matches dialog, with
 * Reference and Details present only when the repository reports them available. Escape or the
 * close button closes the dialog.
 */
using System.Data;
using System.Windows;
using System.Windows.Input;

namespace EvveRen
{
    public partial class ShowBestMatch : Window
    {
        public ShowBestMatch()
        {
            InitializeComponent();
            PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }

        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        /// <summary>
        /// No FileId check is made here, so both rows are always added, even for a side whose
        /// FileId is zero.
        /// </summary>
        public ShowBestMatch(ReconciliationResult rr)
        {
            InitializeComponent();
            PreviewKeyDown += new KeyEventHandler(HandleEsc);
            //*********************
            //*** Make the table
            //***
            //***

            DataTable table = new DataTable();
            DataRow dr = null;

            table.Columns.Add(new DataColumn("File", typeof(string)));
            table.Columns.Add(new DataColumn("Row", typeof(string)));
            table.Columns.Add(new DataColumn("Date", typeof(string)));

            // Each optional column is created and filled under the same flag, which keeps the row
            // writes in step with the table's columns.
            if (Reconciliation.rliRepository.referencesAvailable)
                table.Columns.Add(new DataColumn("Reference", typeof(string)));

            if (Reconciliation.rliRepository.detailsAvailable)
                table.Columns.Add(new DataColumn("Details", typeof(string)));

            table.Columns.Add(new DataColumn("Value", typeof(string)));

            dr = table.NewRow();
            dr["File"] = rr.FirstFileId;
            dr["Row"] = rr.FirstRowId;
            dr["Date"] = rr.FirstDate;
            if (Reconciliation.rliRepository.referencesAvailable)
                dr["Reference"] = rr.FirstReference;
            if (Reconciliation.rliRepository.detailsAvailable)
                dr["Details"] = rr.FirstDetails;
            dr["Value"] = rr.FirstValue;
            table.Rows.Add(dr);

            dr = table.NewRow();
            dr["File"] = rr.SecondFileId;
            dr["Row"] = rr.SecondRowId;
            dr["Date"] = rr.SecondDate;
            if (Reconciliation.rliRepository.referencesAvailable)
                dr["Reference"] = rr.SecondReference;
            if (Reconciliation.rliRepository.detailsAvailable)
                dr["Details"] = rr.SecondDetails;
            dr["Value"] = rr.SecondValue;
            table.Rows.Add(dr);


            // IsReadOnly prevents editing in the grid, so the rows always show the result's values
            // as read.
            bestMatchDataGrid.ItemsSource = table.DefaultView;
            bestMatchDataGrid.IsReadOnly = true;
        }

        private void btn_close(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
