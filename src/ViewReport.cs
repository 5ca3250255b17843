using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.Data;


using System.IO;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections;
using System.ComponentModel;

namespace EvveRen
{
    /// <summary>
    /// My sorting implementation for date columns
    /// </summary>
    public class SecondDateSortComparer : IComparer
    {
        private ListSortDirection sortDirection;

        public SecondDateSortComparer(ListSortDirection sortDirection)
        {
            this.sortDirection = sortDirection;
        }

        /// <summary>
        /// Both arguments must be ReconciliationResult, or the casts throw. Null or empty
        /// SecondDate values sort after all dated rows. They are returned before the direction flip
        /// below, so they stay last in both directions.
        /// </summary>
        public int Compare(object x, object y)
        {
            ReconciliationResult resultLeft = (ReconciliationResult)x;
            ReconciliationResult resultRight = (ReconciliationResult)y;

            //Nulls
            if ((resultLeft.SecondDate == null || resultLeft.SecondDate == "") && (resultRight.SecondDate == null || resultRight.SecondDate == ""))
            {
                return (0);
            }
            if ((resultLeft.SecondDate == null || resultLeft.SecondDate == "") && resultRight.SecondDate != null && resultRight.SecondDate != "")
            {
                return 1;
            }
            if (resultLeft.SecondDate != null && resultLeft.SecondDate != "" && (resultRight.SecondDate == null || resultRight.SecondDate == ""))
            {
                return -1;
            }

            // A non-empty SecondDate must match preferredDateFormat exactly, or ParseExact throws.
            // A null provider means the current culture.
            DateTime leftdate = DateTime.ParseExact(resultLeft.SecondDate, Reconciliation.rliRepository.preferredDateFormat, null);
            DateTime rightdate = DateTime.ParseExact(resultRight.SecondDate, Reconciliation.rliRepository.preferredDateFormat, null);

            int leftmonth = int.Parse(leftdate.ToString("MM"));
            int leftyear = int.Parse(leftdate.ToString("yyyy"));
            int leftday = int.Parse(leftdate.ToString("dd"));
            // The date becomes a yyyyMMdd integer, so the time of day is ignored. For example, 5
            // March 2021 gives 20210305, and integer order equals date order.
            int leftarrangeddate = int.Parse(leftyear.ToString("0000") + leftmonth.ToString("00") + leftday.ToString("00"));

            // The left variables are reused here to build the right-hand key.
            leftmonth = int.Parse(rightdate.ToString("MM"));
            leftyear = int.Parse(rightdate.ToString("yyyy"));
            leftday = int.Parse(rightdate.ToString("dd"));
            int rightarrangeddate = int.Parse(leftyear.ToString("0000") + leftmonth.ToString("00") + leftday.ToString("00"));

            int returnvalue = 0;
            if (leftarrangeddate > rightarrangeddate) { returnvalue = 1; }
            if (leftarrangeddate < rightarrangeddate) { returnvalue = -1; }


            // Only the comparison of two non-empty dates is negated. This keeps the blank rows at
            // the end.
            if (sortDirection == ListSortDirection.Descending)
            {
                returnvalue = -returnvalue;
            }


            return returnvalue;

        }
    }

    /// <summary>
    /// My sorting implementation for value columns
    /// </summary>
    public class SecondValueSortComparer : IComparer
    {

        private ListSortDirection sortDirection;

        public SecondValueSortComparer(ListSortDirection sortDirection)
        {
            this.sortDirection = sortDirection;
        }

        /// <summary>
        /// Blank SecondValue values sort last in both directions, just as in the date comparer.
        /// </summary>
        public int Compare(object x, object y)
        {
            ReconciliationResult resultLeft = (ReconciliationResult)x;
            ReconciliationResult resultRight = (ReconciliationResult)y;

            // Nulls
            if ((resultLeft.SecondValue == null || resultLeft.SecondValue == "") && (resultRight.SecondValue == null || resultRight.SecondValue == ""))
            {
                return (0);
            }
            if ((resultLeft.SecondValue == null || resultLeft.SecondValue == "") && resultRight.SecondValue != null && resultRight.SecondValue != "")
            {
                return 1;
            }
            if (resultLeft.SecondValue != null && resultLeft.SecondValue != "" && (resultRight.SecondValue == null || resultRight.SecondValue == ""))
            {
                return -1;
            }
            String leftvalue = resultLeft.SecondValue;
            String Rightvalue = resultRight.SecondValue;

            // Convert.ToDecimal parses with the current culture, so the decimal and group
            // separators must match it. Non-numeric text throws FormatException.
            decimal leftvalueconverted = Convert.ToDecimal(leftvalue);
            decimal Rightvalueconverted = Convert.ToDecimal(Rightvalue);

            int returnvalue = 0;
            if (leftvalueconverted > Rightvalueconverted)
            {
                returnvalue = 1;
            }
            if (leftvalueconverted < Rightvalueconverted)
            {
                returnvalue = -1;
            }

            if (sortDirection == ListSortDirection.Descending)
            {
                returnvalue = -returnvalue;
            }
            return returnvalue;

        }
    }
    //****************************************************************************************
    //***  Show all Reconciliation Results pertaining to a particular imported source      ***
    //***  for individual line item                                                        ***
    //***  This method will be called for all lines in a source                            ***
    //***  that are partially matched, unmatched or excluded i.e. unmatched lines          ***
    //****************************************************************************************
    public partial class ShowAllMatches : Window
    {
        public ShowAllMatches()
        {
            InitializeComponent();
            // PreviewKeyDown tunnels from the window first, so Escape closes it even while the
            // grid has focus.
            PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }

        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        /// <summary>
        /// showFile1First decides whether the first or the second line of the result is listed at
        /// the top.
        /// </summary>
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

            // Every column holds strings. Reference and Details exist only when the repository
            // flags are set, and every assignment to them below checks the same flag. Writing to a
            // missing column throws.
            table.Columns.Add(new DataColumn("File", typeof(string)));
            table.Columns.Add(new DataColumn("Row", typeof(string)));
            table.Columns.Add(new DataColumn("Date", typeof(string)));

            if (Reconciliation.rliRepository.referencesAvailable)
                table.Columns.Add(new DataColumn("Reference", typeof(string)));

            if (Reconciliation.rliRepository.detailsAvailable)
                table.Columns.Add(new DataColumn("Details", typeof(string)));

            table.Columns.Add(new DataColumn("Value", typeof(string)));
            if (showFile1First == false)
            {
                // A file id of 0 means there is no line on that side, so no row is added.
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
                // The partner line, already listed second above, is skipped so it does not appear
                // twice among the potential matches.
                if (showFile1First == true && li.Id == rr.SecondId) continue;
                if (showFile1First == false && li.Id == rr.FirstId) continue;

                dr = table.NewRow();
                dr["File"] = li.FileId;
                dr["Row"] = li.RowId;
                // Dates of potential matches are reformatted for the report, while the result's
                // own dates are shown as stored.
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
            // The grid builds its columns from the view, so the optional columns appear only when
            // they were added.
            allMatchesDataGrid.ItemsSource = table.DefaultView;
            allMatchesDataGrid.IsReadOnly = true;
        }


        private void btn_close(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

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

            if (Reconciliation.rliRepository.referencesAvailable)
                table.Columns.Add(new DataColumn("Reference", typeof(string)));

            if (Reconciliation.rliRepository.detailsAvailable)
                table.Columns.Add(new DataColumn("Details", typeof(string)));

            table.Columns.Add(new DataColumn("Value", typeof(string)));

            // Both sides are always added, first then second, with no check on the file id.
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


            bestMatchDataGrid.ItemsSource = table.DefaultView;
            bestMatchDataGrid.IsReadOnly = true;
        }

        private void btn_close(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
