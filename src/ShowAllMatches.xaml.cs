/*
 * A dialog that lists a reconciliation result's own line or lines in a read-only grid, followed by
 * every candidate line passed in. The constructor builds a DataTable whose Reference and Details
 * columns exist only when the repository reports them available. It adds one row for each present
 * side of the result, in the order set by showFile1First, then one row per candidate, skipping the
 * candidate that repeats the side already shown. Escape or the close button closes the window.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Input;

namespace EvveRen
{
    //****************************************************************************************
    //***  Show all Reconciliation Results pertaining to a particular imported source      ***
    //***  for individual line item                                                        ***
    //***  This method will be called for all lines in a source                            ***
    //***  that are partially matched, unmatched or excluded i.e. unmatched lines          ***
    //****************************************************************************************
    public partial class ShowAllMatches : Window
    {
        /// <summary>
        /// The parameterless constructor leaves the grid empty but still wires up Escape handling.
        /// </summary>
        public ShowAllMatches()
        {
            InitializeComponent();
            // PreviewKeyDown is a tunnelling event, so Escape reaches this handler even when the
            // grid has focus.
            PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }

        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        public ShowAllMatches(ReconciliationResult rr, List<ReconciliationLineItem> potentialMatchesList, bool showFile1First)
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

            // The same two flags guard both creating these columns and every write to them below.
            // Writing to a column that was never added would make the DataRow indexer throw
            // ArgumentException.
            if (Reconciliation.rliRepository.referencesAvailable)
                table.Columns.Add(new DataColumn("Reference", typeof(string)));

            if (Reconciliation.rliRepository.detailsAvailable)
                table.Columns.Add(new DataColumn("Details", typeof(string)));

            table.Columns.Add(new DataColumn("Value", typeof(string)));
            // When showFile1First is false, the second side is listed first and the first side
            // follows. When it is true, the block further down adds the second side after the
            // first.
            if (showFile1First == false)
            {
                // A FileId of zero means the result has no line on that side, so no row is written
                // for it.
                if (rr.SecondFileId != 0)
                {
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
                }
            }
            if (rr.FirstFileId != 0)
            {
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
            }
            // This adds the second side after the first only when showFile1First is true. Together
            // with the earlier branch, each present side appears exactly once.
            if (rr.SecondFileId != 0 & showFile1First == true)
            {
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
            }
            foreach (ReconciliationLineItem li in potentialMatchesList)
            {
                // The line on the opposite side is already in the table, so its entry in the
                // candidate list is skipped. Every other candidate is added.
                if (showFile1First == true && li.Id == rr.SecondId) continue;
                if (showFile1First == false && li.Id == rr.FirstId) continue;

                dr = table.NewRow();
                dr["File"] = li.FileId;
                dr["Row"] = li.RowId;
                // Candidate dates are held as yyyyMMdd numbers and reformatted for display. The
                // result's own dates are shown as stored.
                dr["Date"] = Reconciliation.rliRepository.ReformatReportDateFormat(li.Date);
                if (Reconciliation.rliRepository.referencesAvailable)
                    dr["Reference"] = li.Reference1;
                if (Reconciliation.rliRepository.detailsAvailable)
                {
                    dr["Details"] = li.Reference2;
                }
                dr["Value"] = li.MainValue;
                table.Rows.Add(dr);
            }
            // Binding to DefaultView makes the grid show exactly the columns that were built,
            // including only the optional ones that were added.
            allMatchesDataGrid.ItemsSource = table.DefaultView;
            allMatchesDataGrid.IsReadOnly = true;
        }


        private void btn_close(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
