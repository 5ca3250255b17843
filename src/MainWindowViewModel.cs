/*
 * Builds the three tables a window binds to after a reconciliation run: a wide summary report, a
 * per-category breakdown whose rows carry matching-value codes, and a table of net and gross sums
 * per file. All figures come from the static Reconciliation.rliRepository. FillRLIItems copies its
 * line items into RLIItems first, and the populate methods then read both the repository counters
 * and that list. Each populate method builds a new DataTable and assigns it through a property
 * setter that raises PropertyChanged; a matching View property exposes that table's DefaultView.
 * When the repository is null, the item list is empty and each table is left without rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.ComponentModel;


namespace EvveRen
{
    /// <summary>
    /// View model for the summary views. In this class each table is built complete in a local
    /// variable and then swapped in through its property, never edited after assignment, so a
    /// binding sees either the old table or the finished new one.
    /// </summary>
    class MainWindowViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Maps a matching-value code to the 1-based position of its row in DTBreakdownSummary,
        /// where position 1 is the File 1 header row. Within this class only the constructor taking
        /// onResolutionTab assigns it, and its setter raises no PropertyChanged, so a binding is
        /// not told when it changes.
        /// </summary>
        public Dictionary<int, int> buttonRowMappings { get { return m_buttonRowMappings; } set { m_buttonRowMappings = value; } }
        /// <summary>
        /// Starts as an empty dictionary, so an instance built by the parameterless constructor
        /// exposes an empty map rather than null.
        /// </summary>
        Dictionary<int, int> m_buttonRowMappings = new Dictionary<int, int>();

        #region Constructors
        /// <summary>
        /// Runs the build steps in a fixed order. FillRLIItems has to come first because
        /// PopulateSummaryTable and PopulateBreakdownSummary both query RLIItems in their per-value
        /// loops. The row map returned by PopulateBreakdownSummary is dropped here, and false is
        /// passed for onResolutionTab.
        /// </summary>
        public MainWindowViewModel() //constructor
        {
            FillRLIItems();

            PopulateSummaryTable();
            PopulateBreakdownSummary(false);
            PopulateTotalsSummaryTable();
        }

        /// <summary>
        /// Same build order as the parameterless constructor, but the map from matching-value code
        /// to breakdown row is kept in buttonRowMappings so the caller can look up which breakdown
        /// row belongs to a given code.
        /// </summary>
        public MainWindowViewModel(bool onResolutionTab) //constructor
        {
            FillRLIItems();
            PopulateSummaryTable();

            // Assigns through the property, replacing the empty dictionary the field was created
            // with.
            buttonRowMappings = PopulateBreakdownSummary(onResolutionTab);
            
            PopulateTotalsSummaryTable();
        }
        #endregion

        /// <summary>
        /// Sets RLIItems from the repository's FetchAll, or to an empty list when no repository is
        /// set, so the LINQ queries over RLIItems in the other methods do not meet a null list.
        /// Both branches go through the property setter, which raises PropertyChanged for RLIItems.
        /// </summary>
        public void FillRLIItems()
        {
            if (Reconciliation.rliRepository != null)
            {
                RLIItems = Reconciliation.rliRepository.FetchAll();

                return;
            }

            RLIItems = new List<ReconciliationLineItem>();
            return;
        }

        # region FullFileNames

        /// <summary>
        /// Returns the first file's full path, with a null or empty value returned as an empty
        /// string. It reads Reconciliation.rliRepository without checking it for null, so the
        /// repository must be set before this is called.
        /// </summary>
        public string GetFile1Full()
        {
            if (string.IsNullOrEmpty(Reconciliation.rliRepository.file1NameWithPath))
            {
                return "";
            }
            else
            {
                return Reconciliation.rliRepository.file1NameWithPath;
            }          
        }

        /// <summary>
        /// Same as GetFile1Full for the second file's path, with the same requirement that the
        /// repository is set.
        /// </summary>
        public string GetFile2Full()
        {
            if (string.IsNullOrEmpty(Reconciliation.rliRepository.file2NameWithPath))
            {
                return "";
            }
            else
            {
                return Reconciliation.rliRepository.file2NameWithPath;
            }
        }
        #endregion

        /// <summary>
        /// Returns each distinct matching-value code found in RLIItems, across items of every file.
        /// The repository check only chooses the branch; the values themselves come from RLIItems,
        /// so FillRLIItems must already have run or the list may be stale or null.
        /// </summary>
        public List<byte> GetMatchingValues()
        {
            if (Reconciliation.rliRepository != null)
            {
              return   RLIItems.Select(x => x.MatchingValue).Distinct().ToList();            
            }
            else
            {
                return new List<byte>();
            }
        }

        /// <summary>
        /// Builds the breakdown table and returns the code-to-row map. Rows come in this order:
        /// File 1 header, the File 1 categories with a nonzero count, the File 1 subtotal, the File
        /// 2 header, its nonzero categories, the File 2 subtotal, a blank row, the all-items row
        /// and, when any file has unmatched items, the all-unmatched row. Columns 0 and 4 hold the
        /// same label, columns 1 and 3 the same code, and column 2 the count.
        /// </summary>
        public Dictionary<int,int> PopulateBreakdownSummary(bool onResolutionTab)
        {
            // This local shadows the buttonRowMappings property of the same name; the property
            // changes only when a caller stores the returned dictionary, as the second constructor
            // does.
            Dictionary<int, int> buttonRowMappings = new Dictionary<int, int>();


            if (Reconciliation.rliRepository != null)
            {
                // Column0 to Column4 get the same names and types as in the empty branch below, so
                // bindings to these column names resolve whichever branch ran.
                DataTable dtBreakdownSummary = new DataTable();
                DataRow row = null;

                // rowCounter holds the 1-based position the row now being built will take: it
                // starts at 1 for the header and is incremented after each Rows.Add, so every map
                // entry records the position of its own row. Example: with file1NoMatch and
                // file1NoMatchZero both above zero, the header is 1, NoMatchNonZeroValue maps to 2
                // and NoMatchZeroValue to 3. Any added row needs its own increment, or all later
                // mappings shift.
                int rowCounter = 1;
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column0", typeof(string)));
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column1", typeof(int)));
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column2", typeof(string)));
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column3", typeof(int)));
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column4", typeof(string)));

                // Running sum of the counts written into the File 1 category rows; it feeds the
                // File 1 subtotal row.
                int file1Subtotal = 0;

                //giving text headers to Buttons
                row = dtBreakdownSummary.NewRow();
                // Header label is the localized File 1 text joined with " - " and the file name
                // without path. Both code columns are 0, the same value the per-value loop below
                // skips, and no map entry is made for the header.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextFile1Text", TranslationSource.Instance.CurrentCulture) + " - " + Reconciliation.rliRepository.file1NameWithoutPath;
                row[1] = 0;

                row[2] = "";

                row[3] = 0;
                row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextFile1Text", TranslationSource.Instance.CurrentCulture) + " - " + Reconciliation.rliRepository.file1NameWithoutPath;


                dtBreakdownSummary.Rows.Add(row);
                rowCounter++;

                // A category row, and its map entry, exists only when its count is above zero, so
                // looking up the code of an empty category finds no key in the map.
                if (Reconciliation.rliRepository.file1NoMatch > 0)
                {
                    row = dtBreakdownSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchNonZero", TranslationSource.Instance.CurrentCulture);
                    row[1] = (byte)MatchingValues.NoMatchNonZeroValue;

                    // Dictionary.Add throws ArgumentException on a repeated key, so every enum
                    // code and every loop value added in this method has to be distinct.
                    buttonRowMappings.Add((int)MatchingValues.NoMatchNonZeroValue, rowCounter);
                    row[2] = Reconciliation.rliRepository.file1NoMatch;
                    row[3] = (byte)MatchingValues.NoMatchNonZeroValue;
                    row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchNonZero", TranslationSource.Instance.CurrentCulture);
                    dtBreakdownSummary.Rows.Add(row);
                    rowCounter++;
                    // The counter value itself goes into the subtotal, the same figure shown in
                    // column 2 of this row.
                    file1Subtotal += Reconciliation.rliRepository.file1NoMatch;

                }

                // Zero-value unmatched items for File 1, handled like the non-zero ones above with
                // their own code.
                if (Reconciliation.rliRepository.file1NoMatchZero > 0)
                {
                    row = dtBreakdownSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchZeroValue", TranslationSource.Instance.CurrentCulture);
                    row[1] = (byte)MatchingValues.NoMatchZeroValue;

                    buttonRowMappings.Add((int)MatchingValues.NoMatchZeroValue, rowCounter);
                    row[2] = Reconciliation.rliRepository.file1NoMatchZero;
                    row[3] = (byte)MatchingValues.NoMatchZeroValue;
                    row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchZeroValue", TranslationSource.Instance.CurrentCulture);
                    dtBreakdownSummary.Rows.Add(row);
                    rowCounter++;
                    file1Subtotal += Reconciliation.rliRepository.file1NoMatchZero;

                }


                // Adds one row per distinct nonzero MatchingValue among File 1 items, labelled
                // through MapCommentValueToStr. Each value is counted by another pass over
                // RLIItems, so the work grows with items times distinct values. Each value also
                // becomes a map key, so it must not equal any enum code added elsewhere in this
                // method.
                foreach (byte mValue in RLIItems.Where(x => x.FileId == 1).Select(x => x.MatchingValue).Distinct().ToList())
                {
                    // Items whose MatchingValue is 0 get no row here and add nothing to the File 1
                    // subtotal through this loop.
                    if (mValue != 0)
                    {
                        // Example: File 1 items with codes a, a, b and 0 give a row for a with
                        // count 2 and one for b with count 1, and file1Subtotal grows by 3.
                        int total = RLIItems.Where(x => x.FileId == 1).Where(x => x.MatchingValue == mValue).Count();
                        row = dtBreakdownSummary.NewRow();
                        row[0] = Reconciliation.rliRepository.MapCommentValueToStr(mValue);
                        row[1] = mValue;
                        buttonRowMappings.Add(mValue, rowCounter);
                        row[2] = total;
                        row[3] = mValue;
                        row[4] = Reconciliation.rliRepository.MapCommentValueToStr(mValue);
                        dtBreakdownSummary.Rows.Add(row);
                        rowCounter++;
                        file1Subtotal += total;
                    }

                }

                // The potential-match row comes after the per-value rows, so its position, and its
                // map entry, depends on how many distinct values the loop added.
                if (Reconciliation.rliRepository.file1PotentialMatches > 0)
                {
                    row = dtBreakdownSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextHasPotentialMatch", TranslationSource.Instance.CurrentCulture);
                    row[1] = (byte)MatchingValues.HasPotentialMatch;
                    buttonRowMappings.Add((int)MatchingValues.HasPotentialMatch, rowCounter);
                    row[2] = Reconciliation.rliRepository.file1PotentialMatches;
                    row[3] = (byte)MatchingValues.HasPotentialMatch;
                    row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextHasPotentialMatch", TranslationSource.Instance.CurrentCulture);
                    dtBreakdownSummary.Rows.Add(row);
                    rowCounter++;
                    file1Subtotal += Reconciliation.rliRepository.file1PotentialMatches;
                }


                // Subtotal row: empty labels, both code columns 0, and file1Subtotal in the count
                // column. Example: 4 non-zero unmatched, 1 zero-value unmatched, 3 items from the
                // loop and 3 potential matches give 11. It takes a position but no map entry.
                row = dtBreakdownSummary.NewRow();
                row[0] = "";
                row[1] = 0;
                row[2] = file1Subtotal;
                row[3] = 0;
                row[4] = "";
                dtBreakdownSummary.Rows.Add(row);
                rowCounter++;

                // File 2 has only the two unmatched categories: no per-value loop and no
                // potential-match row, so its subtotal is just those two counts.
                int file2Subtotal = 0;
                //giving text headers to Buttons
                row = dtBreakdownSummary.NewRow();
                // Unlike the File 1 header, this row sets only the label columns, so columns 1 to
                // 3 stay DBNull.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextFile2Text", TranslationSource.Instance.CurrentCulture) + " - " + Reconciliation.rliRepository.file2NameWithoutPath;
                row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextFile2Text", TranslationSource.Instance.CurrentCulture) + " - " + Reconciliation.rliRepository.file2NameWithoutPath;
                dtBreakdownSummary.Rows.Add(row);
                rowCounter++;

                if (Reconciliation.rliRepository.file2NoMatch > 0)
                {
                    row = dtBreakdownSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchNonZero", TranslationSource.Instance.CurrentCulture);
                    // The SideTwo codes keep File 2 rows apart from File 1 rows in the map, since
                    // both sections show the same localized labels.
                    row[1] = (byte)MatchingValues.NoMatchNonZeroValueSideTwo;

                    buttonRowMappings.Add((int)MatchingValues.NoMatchNonZeroValueSideTwo, rowCounter);
                    row[2] = Reconciliation.rliRepository.file2NoMatch;
                    row[3] = (byte)MatchingValues.NoMatchNonZeroValueSideTwo;
                    row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchNonZero", TranslationSource.Instance.CurrentCulture);
                    dtBreakdownSummary.Rows.Add(row);
                    rowCounter++;
                    file2Subtotal += Reconciliation.rliRepository.file2NoMatch;
                }

                if (Reconciliation.rliRepository.file2NoMatchZero > 0)
                {
                    row = dtBreakdownSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchZeroValue", TranslationSource.Instance.CurrentCulture);
                    row[1] = (byte)MatchingValues.NoMatchZeroValueSideTwo;

                    buttonRowMappings.Add((int)MatchingValues.NoMatchZeroValueSideTwo, rowCounter);
                    row[2] = Reconciliation.rliRepository.file2NoMatchZero;
                    row[3] = (byte)MatchingValues.NoMatchZeroValueSideTwo;
                    row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchZeroValue", TranslationSource.Instance.CurrentCulture);
                    dtBreakdownSummary.Rows.Add(row);
                    rowCounter++;
                    file2Subtotal += Reconciliation.rliRepository.file2NoMatchZero;
                }

                // File 2 subtotal row, laid out like the File 1 subtotal.
                row = dtBreakdownSummary.NewRow();
                row[0] = "";
                row[1] = 0;
                row[2] = file2Subtotal;
                row[3] = 0;
                row[4] = "";
                dtBreakdownSummary.Rows.Add(row);
                rowCounter++;


                row = dtBreakdownSummary.NewRow();
                // The blank row still takes a position, which the increment keeps in step so the
                // next mappings point at the right rows.
                dtBreakdownSummary.Rows.Add(row); //blank line
                rowCounter++;


                // All-items row: its count comes from GetCountMinusDoubleMatches rather than from
                // the two subtotals, and column 3 is left unset.
                row = dtBreakdownSummary.NewRow();
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextAllItems", TranslationSource.Instance.CurrentCulture);
                row[1] = (byte)MatchingValues.AllTotalCountedItems;
                buttonRowMappings.Add((int)MatchingValues.AllTotalCountedItems, rowCounter);
                row[2] = Reconciliation.rliRepository.GetCountMinusDoubleMatches();
                row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextAllItems", TranslationSource.Instance.CurrentCulture);
                dtBreakdownSummary.Rows.Add(row);
                rowCounter++;

                // Shown when any of the four unmatched counters is above zero; the count comes
                // from GetCountAllUnmatched, not from adding those counters here.
                if (Reconciliation.rliRepository.file1NoMatch > 0 || Reconciliation.rliRepository.file2NoMatch > 0 || Reconciliation.rliRepository.file1NoMatchZero > 0 || Reconciliation.rliRepository.file2NoMatchZero > 0)
                {
                    row = dtBreakdownSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextAllUnmatched", TranslationSource.Instance.CurrentCulture);
                    row[1] = (byte)MatchingValues.AllUnmatched;
                    buttonRowMappings.Add((int)MatchingValues.AllUnmatched, rowCounter);
                    row[2] = Reconciliation.rliRepository.GetCountAllUnmatched();
                    row[4] = EvveRen.Properties.Resources.ResourceManager.GetString("BreakdownSummaryTextAllUnmatched", TranslationSource.Instance.CurrentCulture);
                    dtBreakdownSummary.Rows.Add(row);
                    rowCounter++;
                }
                


                // Assigning through the property raises PropertyChanged for DTBreakdownSummary.
                DTBreakdownSummary =  dtBreakdownSummary;
            }
            else
            {
                // Without a repository the table keeps its five columns but has no rows, and the
                // returned map is empty.
                DataTable dtBreakdownSummary = new DataTable();
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column0", typeof(string)));
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column1", typeof(int)));
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column2", typeof(string)));
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column3", typeof(int)));
                dtBreakdownSummary.Columns.Add(new System.Data.DataColumn("Column4", typeof(string)));

                DTBreakdownSummary = dtBreakdownSummary;

            }
            return buttonRowMappings;
        }

        /// <summary>
        /// Builds the main summary report as a grid of string columns. The counts part has a column
        /// per file, a results column, a queries column for skipped rows, a column holding the +/=
        /// signs, then net and gross sum columns per file. After it come an input/output line check
        /// and a per-file category listing with subtotals and item counts. Each row restarts
        /// howManyColumnsToUse, which moves one place right wherever file 3 has its own column.
        /// </summary>
        public void PopulateSummaryTable()
        {


            if (Reconciliation.rliRepository != null)
            {
                DataTable dtSummary = new DataTable();
                DataRow row = null;

                // new CultureInfo("") is the invariant culture with a writable NumberFormat, so
                // its decimal-digit count can be set to the repository's numDecimalPlaces without
                // touching the thread culture. Every "N" format below then uses comma grouping, a
                // period as decimal point and that many places; for example 1234.5 with
                // numDecimalPlaces 2 gives "1,234.50".
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("");
                System.Globalization.NumberFormatInfo nfi = provider.NumberFormat;
                nfi.NumberDecimalDigits = Reconciliation.rliRepository.numDecimalPlaces;

                //setUp initial columns
                int columnCount = 10;

                // A nonzero file3TotalRows adds three columns, for the file 3 line count and its
                // net and gross sums, giving Column0 to Column12 instead of Column0 to Column9.
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    //add 3 extra columns
                    columnCount++;
                    columnCount++;
                    columnCount++;
                }

                // Every column is string typed and named Column followed by its index.
                for (int i = 0; i < columnCount; i++)
                {
                    string columnName = "Column" + i.ToString();
                    dtSummary.Columns.Add(new System.Data.DataColumn(columnName, typeof(string)));
                }

                //Summary report begins
                int rowCounter = 0;
                // Title row with only column 0 set.
                row = dtSummary.NewRow();

                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextSummaryMain", TranslationSource.Instance.CurrentCulture);
                dtSummary.Rows.Add(row);

                // Heading row layout without file 3: file 1 and 2 line counts at 1 and 2, results
                // at 3, queries at 4, column 5 left empty for the sign of later rows, and the four
                // sum headings at 6 to 9. With file 3 its line count takes column 3, everything
                // after moves one right, and its sum headings end at 11 and 12.
                int howManyColumnsToUse = 0;
                row = dtSummary.NewRow();
                rowCounter += 1;
                row[0] = "";
                row[1] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFile1LineCount", TranslationSource.Instance.CurrentCulture);
                row[2] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFile2LineCount", TranslationSource.Instance.CurrentCulture);
                //based upon whether or not file 3 is null set this and adjust below
                howManyColumnsToUse = 3;

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFile3LineCount", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextResultsLines", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextQueriesLines", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse++;
                // The second increment leaves the sign column without a heading.
                howManyColumnsToUse++;

                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextSumFile1Net", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextSumFile1Gross", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextSumFile2Net", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextSumFile2Gross", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                        row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextSumFile3Net", TranslationSource.Instance.CurrentCulture);
                        howManyColumnsToUse++;
                        // No increment follows because this heading fills the last column.
                        row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextSumFile3Gross", TranslationSource.Instance.CurrentCulture);
                }
                dtSummary.Rows.Add(row);

                //queries
                row = dtSummary.NewRow();
                // Queries row: per-file skipped-row counts, their sum under the queries heading,
                // and "+" in the sign column next to it. RowsSkippedTotal is kept for later rows.
                // Example: 2 and 1 skipped rows with no file 3 give 3 in column 4 and "+" in
                // column 5.
                rowCounter += 1;
                howManyColumnsToUse = 0;
                int RowsSkippedTotal = 0;
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextQueries", TranslationSource.Instance.CurrentCulture);

                row[1] = Reconciliation.rliRepository.file1RowsSkipped;
                RowsSkippedTotal = Reconciliation.rliRepository.file1RowsSkipped;
                row[2] = Reconciliation.rliRepository.file2RowsSkipped;
                RowsSkippedTotal += Reconciliation.rliRepository.file2RowsSkipped;
                howManyColumnsToUse = 3;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file3RowsSkipped;
                    RowsSkippedTotal += Reconciliation.rliRepository.file3RowsSkipped;
                    howManyColumnsToUse++;
                }
                // This increment steps over the results column, so the total lands under the
                // queries heading.
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = RowsSkippedTotal;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = "+";
                dtSummary.Rows.Add(row);

                // Per-file net and gross sums over good, potential and unmatched items, used by
                // the line-totals row.
                decimal net_sum_total_one = 0;
                decimal gross_sum_total_one = 0;

                decimal net_sum_total_two = 0;
                decimal gross_sum_total_two = 0;

                //setup file 123 totals
                if (!Reconciliation.rliRepository.file1OverflowTriggered)
                {
                    net_sum_total_one = Reconciliation.rliRepository.file1GoodMatchesTotal;
                    gross_sum_total_one = Reconciliation.rliRepository.file1GoodMatchesTotalAbs;
                    net_sum_total_one = net_sum_total_one + Reconciliation.rliRepository.file1PotentialMatchesTotal;
                    gross_sum_total_one = gross_sum_total_one + Reconciliation.rliRepository.file1PotentialMatchesTotalAbs;
                    net_sum_total_one = net_sum_total_one + Reconciliation.rliRepository.file1NoMatchTotal;
                    gross_sum_total_one = gross_sum_total_one + Reconciliation.rliRepository.file1NoMatchTotalAbs;
                }

                if (!Reconciliation.rliRepository.file2OverflowTriggered)
                {
                    net_sum_total_two = Reconciliation.rliRepository.file2GoodMatchesTotal;
                    gross_sum_total_two = Reconciliation.rliRepository.file2GoodMatchesTotalAbs;
                    net_sum_total_two = net_sum_total_two + Reconciliation.rliRepository.file2PotentialMatchesTotal;
                    gross_sum_total_two = gross_sum_total_two + Reconciliation.rliRepository.file2PotentialMatchesTotalAbs;
                    net_sum_total_two = net_sum_total_two + Reconciliation.rliRepository.file2NoMatchTotal;
                    gross_sum_total_two = gross_sum_total_two + Reconciliation.rliRepository.file2NoMatchTotalAbs;
                }


                //results
                row = dtSummary.NewRow();
                // Good-matches row: goodMatches is a single count shared by all files, so the same
                // value goes into every file column and the results column, with "=" in the sign
                // column, followed by each file's good-match net and gross sums.
                rowCounter += 1;
                howManyColumnsToUse = 0;
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextGoodMatches", TranslationSource.Instance.CurrentCulture);
                row[1] = Reconciliation.rliRepository.goodMatches;
                row[2] = Reconciliation.rliRepository.goodMatches;
                howManyColumnsToUse = 3;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.goodMatches;
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = Reconciliation.rliRepository.goodMatches;
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = "=";
                howManyColumnsToUse++;
                // When a file overflowed, both of its sum columns get the localized overflow text
                // while the index still moves on by two, keeping the columns after it aligned.
                if (Reconciliation.rliRepository.file1OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    // Formatted with nfi, so the number of decimals follows numDecimalPlaces.
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file1GoodMatchesTotal.ToString("N", nfi);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file1GoodMatchesTotalAbs.ToString("N", nfi);
                    howManyColumnsToUse++;
                }
                if (Reconciliation.rliRepository.file2OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file2GoodMatchesTotal.ToString("N", nfi);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file2GoodMatchesTotalAbs.ToString("N", nfi);
                    howManyColumnsToUse++;
                }
                // File 3 sums are always written as 0 here; no increment follows the last column.
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = 0;
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = 0;                    
                }
                
                
                dtSummary.Rows.Add(row);

                //potential matches
                row = dtSummary.NewRow();
                // Potential-matches row. Both file columns 1 and 2 take file1PotentialMatches, and
                // the results column takes that same count once; potentialMatchesFull carries it
                // into resultLines below.
                rowCounter += 1;
                howManyColumnsToUse = 0;
                int potentialMatchesFull = 0;
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextPotentialMatches", TranslationSource.Instance.CurrentCulture);
                row[1] = Reconciliation.rliRepository.file1PotentialMatches;
                potentialMatchesFull = Reconciliation.rliRepository.file1PotentialMatches;
                row[2] = Reconciliation.rliRepository.file1PotentialMatches;
                howManyColumnsToUse = 3;



                // With file 3 its count column is stepped over and left empty.
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = potentialMatchesFull;
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = "=";
                howManyColumnsToUse++;
                if (Reconciliation.rliRepository.file1OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file1PotentialMatchesTotal.ToString("N", nfi);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file1PotentialMatchesTotalAbs.ToString("N", nfi);
                    howManyColumnsToUse++;
                }
                if (Reconciliation.rliRepository.file2OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file2PotentialMatchesTotal.ToString("N", nfi);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file2PotentialMatchesTotalAbs.ToString("N", nfi);
                    howManyColumnsToUse++;
                }
                if(Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = 0;
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = 0;
                }
                
                dtSummary.Rows.Add(row);

                //no matches
                row = dtSummary.NewRow();
                // Unmatched non-zero row: per-file counts, with their sum as the results figure,
                // held in noMatchesFull for resultLines. Example: 4 and 2 give 6. The sign column
                // gets "+".
                rowCounter += 1;
                howManyColumnsToUse = 0;
                int noMatchesFull = 0;
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatches", TranslationSource.Instance.CurrentCulture);
                row[1] = Reconciliation.rliRepository.file1NoMatch;
                noMatchesFull = Reconciliation.rliRepository.file1NoMatch;
                row[2] = Reconciliation.rliRepository.file2NoMatch;
                noMatchesFull += Reconciliation.rliRepository.file2NoMatch;
                howManyColumnsToUse = 3;

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = noMatchesFull;
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = "+";
                howManyColumnsToUse++;
                if (Reconciliation.rliRepository.file1OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file1NoMatchTotal.ToString("N", nfi);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file1NoMatchTotalAbs.ToString("N", nfi);
                    howManyColumnsToUse++;
                }
                if (Reconciliation.rliRepository.file2OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file2NoMatchTotal.ToString("N", nfi);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file2NoMatchTotalAbs.ToString("N", nfi);
                    howManyColumnsToUse++;
                }

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = 0;
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = 0;
                }
                
                dtSummary.Rows.Add(row);


                //zeros
                row = dtSummary.NewRow();
                // Zero-value unmatched row: per-file counts and their sum in zerosFull. Its sum
                // columns show formatted zeros whatever the overflow flags say.
                rowCounter += 1;
                howManyColumnsToUse = 0;
                int zerosFull = 0;
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextZeroValueNoMatches", TranslationSource.Instance.CurrentCulture);
                row[1] = Reconciliation.rliRepository.file1NoMatchZero;
                zerosFull = Reconciliation.rliRepository.file1NoMatchZero;
                row[2] = Reconciliation.rliRepository.file2NoMatchZero;
                zerosFull += Reconciliation.rliRepository.file2NoMatchZero;
                howManyColumnsToUse = 3;

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = zerosFull;
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = "+";
                dtSummary.Rows.Add(row);
                // The row is already in the table at this point; a DataRow remains the same object
                // after Rows.Add, so the values set from here on still appear in the table.
                howManyColumnsToUse++;
                // With numDecimalPlaces 2 each of these four columns shows "0.00".
                row[howManyColumnsToUse] = 0.ToString("N", nfi); 
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = 0.ToString("N", nfi); 
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = 0.ToString("N", nfi); 
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = 0.ToString("N", nfi); 
                
                
                howManyColumnsToUse++;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = 0;
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = 0;
                    
                }
                

                //blank line
                row = dtSummary.NewRow();
                // Blank separator row.
                rowCounter += 1;
                dtSummary.Rows.Add(row);

                //line data


                int linesFile1 = Reconciliation.rliRepository.file1RowsSkipped + Reconciliation.rliRepository.goodMatches + Reconciliation.rliRepository.file1PotentialMatches + Reconciliation.rliRepository.file1NoMatch + Reconciliation.rliRepository.file1NoMatchZero;
                // A file's input line count is its skipped rows plus the shared goodMatches plus
                // that file's potential, non-zero unmatched and zero-value unmatched counts;
                // linesFile1, declared just above, uses the file 1 counters. Example: 2 + 10 + 3 +
                // 4 + 1 = 20 for file 1, and 1 + 10 + 3 + 2 + 0 = 16 for file 2.
                int linesFile2 = Reconciliation.rliRepository.file2RowsSkipped + Reconciliation.rliRepository.goodMatches + Reconciliation.rliRepository.file2PotentialMatches + Reconciliation.rliRepository.file2NoMatch + Reconciliation.rliRepository.file2NoMatchZero; ;

                // For file 3 only its skipped rows are counted, and the value stays 0 when file 3
                // has no rows.
                int linesFile3 = 0;
                if(Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    linesFile3 = linesFile3 + Reconciliation.rliRepository.file3RowsSkipped;
                }  

                // Output lines are the result rows shown above: goodMatches, potentialMatchesFull,
                // noMatchesFull and zerosFull. With the example figures 10 + 3 + 6 + 1 = 20.
                int resultLines = Reconciliation.rliRepository.goodMatches + potentialMatchesFull + noMatchesFull + zerosFull;

                // Line-totals row without a label: per-file line counts, resultLines,
                // RowsSkippedTotal, an empty sign column, then each file's combined net and gross
                // sums or the overflow text.
                row = dtSummary.NewRow();
                rowCounter += 1;
                howManyColumnsToUse = 0;

                row[1] = linesFile1;
                row[2] = linesFile2;
                howManyColumnsToUse = 3;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = linesFile3;
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = resultLines;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = RowsSkippedTotal;
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                if (Reconciliation.rliRepository.file1OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = net_sum_total_one.ToString("N", nfi);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = gross_sum_total_one.ToString("N", nfi);
                    howManyColumnsToUse++;
                }
                if (Reconciliation.rliRepository.file2OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = net_sum_total_two.ToString("N", nfi);
                    howManyColumnsToUse++;
                    // No increment after the last file 2 column; the file 3 sum columns stay empty
                    // in this row.
                    row[howManyColumnsToUse] = gross_sum_total_two.ToString("N", nfi);
                }
                dtSummary.Rows.Add(row);

                row = dtSummary.NewRow();
                rowCounter += 1;
                dtSummary.Rows.Add(row); //blank line

                // Total-per-file row: the repository's total row count for each file, the item
                // count from GetCountMinusDoubleMatches under results, the skipped total under
                // queries, then each file's overall net and gross totals.
                row = dtSummary.NewRow();
                rowCounter += 1;
                howManyColumnsToUse = 0;
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextTotalPerFile", TranslationSource.Instance.CurrentCulture);
                row[1] = Reconciliation.rliRepository.file1TotalRows;
                row[2] = Reconciliation.rliRepository.file2TotalRows;
                howManyColumnsToUse = 3;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file3TotalRows;
                    howManyColumnsToUse++;
                }

                //counted items, skipped etc
                row[howManyColumnsToUse] = Reconciliation.rliRepository.GetCountMinusDoubleMatches();
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = RowsSkippedTotal;                
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                if (Reconciliation.rliRepository.file1OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file1Total.ToString("N", nfi);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file1TotalAbs.ToString("N", nfi);
                    howManyColumnsToUse++;
                }
                if (Reconciliation.rliRepository.file2OverflowTriggered)
                {
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOverflow", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse++;
                }
                else
                {
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file2Total.ToString("N", nfi);

                    howManyColumnsToUse++;
                    row[howManyColumnsToUse] = Reconciliation.rliRepository.file2TotalAbs.ToString("N", nfi);
                    howManyColumnsToUse++;
                }
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[howManyColumnsToUse] = 0;
                    howManyColumnsToUse++;
                    // File 3 totals are written as 0.
                    row[howManyColumnsToUse] = 0;
                }
                
                dtSummary.Rows.Add(row);

                row = dtSummary.NewRow();
                rowCounter += 1;
                dtSummary.Rows.Add(row); //blank line

                // Fetched once each and reused for the row cells and their sum.
                int file1Warnings = Reconciliation.rliRepository.GetFile1WarningCount();
                int file2Warnings = Reconciliation.rliRepository.GetFile2WarningCount();

                //query included
                row = dtSummary.NewRow();
                // Warning counts for files 1 and 2, with their sum in the results column; with
                // file 3 its column is left empty.
                rowCounter += 1;
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextQueriesIncluded", TranslationSource.Instance.CurrentCulture);
                row[1] = file1Warnings;
                row[2] = file2Warnings;
                howManyColumnsToUse = 3;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }               

                row[howManyColumnsToUse] = (file1Warnings + file2Warnings);
                dtSummary.Rows.Add(row);

                row = dtSummary.NewRow();
                rowCounter += 1;
                dtSummary.Rows.Add(row); //blank line

                row = dtSummary.NewRow();
                // Start of the line check, which compares input lines with output lines.
                rowCounter += 1;
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextGIGOTest", TranslationSource.Instance.CurrentCulture);
                dtSummary.Rows.Add(row); //header

                row = dtSummary.NewRow();
                rowCounter += 1;
                // This section uses two value columns: input at 2 and output at 4 without file 3,
                // or 3 and 5 with it, so the input column moves right in step with the file 3
                // column.
                howManyColumnsToUse = 2;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextInputLines", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextOutputLines", TranslationSource.Instance.CurrentCulture);
                dtSummary.Rows.Add(row);

                row = dtSummary.NewRow();
                rowCounter += 1;
                // Output side: resultLines.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextResults", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse = 2;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = resultLines;
                dtSummary.Rows.Add(row);


                row = dtSummary.NewRow();
                rowCounter += 1;
                // Output side: RowsSkippedTotal.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextQueriesFile", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse = 2;

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = RowsSkippedTotal;
                dtSummary.Rows.Add(row);

                row = dtSummary.NewRow();
                rowCounter += 1;
                // Input side: linesFile1.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFile1LineCount", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse = 2;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = linesFile1;
                dtSummary.Rows.Add(row);

                row = dtSummary.NewRow();
                rowCounter += 1;
                // Input side: linesFile2.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFile2LineCount", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse = 2;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                row[howManyColumnsToUse] = linesFile2;
                dtSummary.Rows.Add(row);

                // Only with file 3; column 3 is the shifted input column in that case.
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row = dtSummary.NewRow();
                    rowCounter += 1;
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFile3LineCount", TranslationSource.Instance.CurrentCulture);
                    howManyColumnsToUse = 3;
                    row[howManyColumnsToUse] = linesFile3;
                    dtSummary.Rows.Add(row);
                }

                row = dtSummary.NewRow();
                rowCounter += 1;
                // goodMatches counts once in resultLines but is included in both linesFile1 and
                // linesFile2, so it is added once more on the output side.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextAddBackGoodMatches", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse = 2;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = Reconciliation.rliRepository.goodMatches;
                dtSummary.Rows.Add(row);

                row = dtSummary.NewRow();
                rowCounter += 1;
                // file1PotentialMatches is added back on the output side a second time; it already
                // appears once in resultLines through potentialMatchesFull.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextAddBackPotentialMatches", TranslationSource.Instance.CurrentCulture);
                howManyColumnsToUse = 2;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                howManyColumnsToUse++;
                howManyColumnsToUse++;
                row[howManyColumnsToUse] = Reconciliation.rliRepository.file1PotentialMatches;
                dtSummary.Rows.Add(row);

                int totalLinesFullOne = linesFile1 + linesFile2 + linesFile3;
                // Input total is the per-file line counts; output total is resultLines plus
                // skipped rows plus the two add-backs. With the example figures, input is 20 + 16
                // + 0 = 36 and output is 20 + 3 + 10 + 3 = 36.
                int totalLinesFullTwo = resultLines + RowsSkippedTotal + Reconciliation.rliRepository.goodMatches + Reconciliation.rliRepository.file1PotentialMatches;

                row = dtSummary.NewRow();
                rowCounter += 1;

                howManyColumnsToUse = 2;
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    howManyColumnsToUse++;
                }
                // Both totals share one row: input column first, output column two places to the
                // right.
                row[howManyColumnsToUse] = totalLinesFullOne;

                howManyColumnsToUse++;
                howManyColumnsToUse++;

                row[howManyColumnsToUse] = totalLinesFullTwo;

                dtSummary.Rows.Add(row);

                // Two blank rows separate the line check from the file summary.
                row = dtSummary.NewRow();
                dtSummary.Rows.Add(row);//blank line

                row = dtSummary.NewRow();
                dtSummary.Rows.Add(row);//blank line

                row = dtSummary.NewRow();
                // File summary section, a two-column listing of label and count that mirrors the
                // breakdown table's categories without codes or button mappings.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFileSummary", TranslationSource.Instance.CurrentCulture);
                dtSummary.Rows.Add(row);

                // Subtotal for File 1 categories, built the same way as in
                // PopulateBreakdownSummary.
                int file1Subtotal = 0;

                row = dtSummary.NewRow();
                // Uses the SummaryTextFile1Text resource rather than the breakdown's
                // BreakdownSummaryTextFile1Text, joined with the file name without path.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFile1Text", TranslationSource.Instance.CurrentCulture) + " - " + Reconciliation.rliRepository.file1NameWithoutPath;
                row[1] = "";
                dtSummary.Rows.Add(row);

                // Rows appear only for nonzero counts, as in the breakdown.
                if (Reconciliation.rliRepository.file1NoMatch > 0)
                {
                    row = dtSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchNonZero", TranslationSource.Instance.CurrentCulture);
                    row[1] = Reconciliation.rliRepository.file1NoMatch;
                    dtSummary.Rows.Add(row);
                    file1Subtotal +=  Reconciliation.rliRepository.file1NoMatch;
                }

                if (Reconciliation.rliRepository.file1NoMatchZero > 0)
                {
                    row = dtSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchZeroValue", TranslationSource.Instance.CurrentCulture);
                    row[1] = Reconciliation.rliRepository.file1NoMatchZero;
                    dtSummary.Rows.Add(row);
                    file1Subtotal += Reconciliation.rliRepository.file1NoMatchZero;
                }


                // One row per distinct nonzero File 1 MatchingValue, with a count from a second
                // pass over RLIItems. No dictionary is filled here, so repeated codes cannot make
                // this loop throw.
                foreach (byte mValue in RLIItems.Where(x => x.FileId == 1).Select(x => x.MatchingValue).Distinct().ToList())
                {
                    if (mValue != 0)
                    {
                        int total = RLIItems.Where(x => x.FileId == 1).Where(x => x.MatchingValue == mValue).Count();
                        row = dtSummary.NewRow();
                        row[0] = Reconciliation.rliRepository.MapCommentValueToStr(mValue);
           
                        row[1] = total;
                        dtSummary.Rows.Add(row);
                        file1Subtotal += total;
                    }
                    
                }
                // Label key SummaryTextHasPotentialMatch, not the breakdown's
                // BreakdownSummaryTextHasPotentialMatch.
                if (Reconciliation.rliRepository.file1PotentialMatches > 0)
                {
                    row = dtSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextHasPotentialMatch", TranslationSource.Instance.CurrentCulture);
                    row[1] = Reconciliation.rliRepository.file1PotentialMatches;
                    dtSummary.Rows.Add(row);
                    file1Subtotal += Reconciliation.rliRepository.file1PotentialMatches;
                }

                // File 1 subtotal row: empty label, sum in column 1.
                row = dtSummary.NewRow();
                row[0] = "";
                row[1] = file1Subtotal;
                dtSummary.Rows.Add(row);

                // File 2 gets only its two unmatched categories, matching the breakdown.
                int file2Subtotal = 0;

                row = dtSummary.NewRow();
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextFile2Text", TranslationSource.Instance.CurrentCulture) + " - " + Reconciliation.rliRepository.file2NameWithoutPath;
                dtSummary.Rows.Add(row);

                if (Reconciliation.rliRepository.file2NoMatch > 0)
                {
                    row = dtSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchNonZero", TranslationSource.Instance.CurrentCulture);
                    row[1] = Reconciliation.rliRepository.file2NoMatch;
                    dtSummary.Rows.Add(row);
                    file2Subtotal += Reconciliation.rliRepository.file2NoMatch;
                }

                if (Reconciliation.rliRepository.file2NoMatchZero > 0)
                {
                    row = dtSummary.NewRow();
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchZeroValue", TranslationSource.Instance.CurrentCulture);
                    row[1] = Reconciliation.rliRepository.file2NoMatchZero;
                    dtSummary.Rows.Add(row);
                    file2Subtotal += Reconciliation.rliRepository.file2NoMatchZero;
                }

                // File 2 subtotal row.
                row = dtSummary.NewRow();
                row[0] = "";
                row[1] = file2Subtotal;
                dtSummary.Rows.Add(row);

                row = dtSummary.NewRow();
                dtSummary.Rows.Add(row); //blank line


                row = dtSummary.NewRow();
                rowCounter += 1;
                // Item count from GetCountMinusDoubleMatches, the same figure used in the
                // total-per-file row and the breakdown.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextAllItems", TranslationSource.Instance.CurrentCulture);                
                row[1] = Reconciliation.rliRepository.GetCountMinusDoubleMatches();
                dtSummary.Rows.Add(row);

                // Same condition as the breakdown's all-unmatched row, with its count from
                // GetCountAllUnmatched.
                if (Reconciliation.rliRepository.file1NoMatch > 0 || Reconciliation.rliRepository.file2NoMatch > 0 || Reconciliation.rliRepository.file1NoMatchZero > 0 || Reconciliation.rliRepository.file2NoMatchZero > 0)
                {
                    row = dtSummary.NewRow();
                    rowCounter += 1;
                    row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextAllUnmatchedItems", TranslationSource.Instance.CurrentCulture);
                    row[1] = Reconciliation.rliRepository.GetCountAllUnmatched();
                    dtSummary.Rows.Add(row);
                }

                row = dtSummary.NewRow();
                dtSummary.Rows.Add(row); //blank line


                // Assigning through the property raises PropertyChanged for DTSummary.
                DTSummary = dtSummary;
            }
            else
            {
                // Without a repository the table has no columns and no rows.
                DTSummary = new DataTable();
            }
        }

        /// <summary>
        /// Builds the sums table: a header row of English literals, then rows for unmatched,
        /// good-match, potential-match and zero-value unmatched items, then a grand total, each
        /// with net and gross per file. Values are the repository's decimals as they are, with none
        /// of the "N" formatting used in the summary report, and no overflow check. With file 3,
        /// columns 5 and 6 are added and always show 0, or empty text in the zero-value row.
        /// </summary>
        public void PopulateTotalsSummaryTable()
        {

            if (Reconciliation.rliRepository != null)
            {
                DataTable dtBreakdownTotalsSummary = new DataTable();
                DataRow row = null;


                // Five string columns: category plus net and gross for files 1 and 2.
                int columnCount = 5;

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    //add 2 extra columns
                    columnCount = columnCount +2;                   
                }


                for (int i = 0; i < columnCount; i++)
                {
                    string columnName = "Column" + i.ToString();
                    dtBreakdownTotalsSummary.Columns.Add(new System.Data.DataColumn(columnName, typeof(string)));
                }


                int rowCounter = 0;
                row = dtBreakdownTotalsSummary.NewRow();
                rowCounter++;
                // Header text is literal English, not drawn from the resources used elsewhere.
                row[0] = "Category";
                row[1] = "Sum of File 1 Net";
                row[2] = "Sum of File 1 Gross";
                row[3] = "Sum of File 2 Net";
                row[4] = "Sum of File 2 Gross";


                //based upon whether or not file 3 is null set this and adjust below
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[5] = "Sum of File 3 Net";
                    row[6] = "Sum of File 3 Gross";
                }

                dtBreakdownTotalsSummary.Rows.Add(row);


                //no match
                row = dtBreakdownTotalsSummary.NewRow();
                rowCounter++;
                // Only this row's label comes from the localized resources.
                row[0] = EvveRen.Properties.Resources.ResourceManager.GetString("SummaryTextNoMatchNonZero", TranslationSource.Instance.CurrentCulture);
                row[1] = Reconciliation.rliRepository.file1NoMatchTotal;
                row[2] = Reconciliation.rliRepository.file1NoMatchTotalAbs;
                row[3] = Reconciliation.rliRepository.file2NoMatchTotal;
                row[4] = Reconciliation.rliRepository.file2NoMatchTotalAbs;


                //based upon whether or not file 3 is null set this and adjust below
                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[5] = 0;
                    row[6] = 0;
                }

                dtBreakdownTotalsSummary.Rows.Add(row);

                //Good matches             
                row = dtBreakdownTotalsSummary.NewRow();
                rowCounter++;
                // Good-match net and gross sums per file.
                row[0] = "has a good match";
                row[1] = Reconciliation.rliRepository.file1GoodMatchesTotal;
                row[2] = Reconciliation.rliRepository.file1GoodMatchesTotalAbs;
                row[3] = Reconciliation.rliRepository.file2GoodMatchesTotal;
                row[4] = Reconciliation.rliRepository.file2GoodMatchesTotalAbs;
                //based upon whether or not file 3 is null set this and adjust below

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[5] = 0;
                    row[6] = 0;
                
                }
               
                dtBreakdownTotalsSummary.Rows.Add(row);

                //potential match
                row = dtBreakdownTotalsSummary.NewRow();
                rowCounter++;
                // Potential-match net and gross sums per file.
                row[0] = "has a potential match";
                row[1] = Reconciliation.rliRepository.file1PotentialMatchesTotal;
                row[2] = Reconciliation.rliRepository.file1PotentialMatchesTotalAbs;
                row[3] = Reconciliation.rliRepository.file2PotentialMatchesTotal;
                row[4] = Reconciliation.rliRepository.file2PotentialMatchesTotalAbs;

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[5] = 0;
                    row[6] = 0;
                }
                
                dtBreakdownTotalsSummary.Rows.Add(row);

                //zero value unmatched
                row = dtBreakdownTotalsSummary.NewRow();
                rowCounter++;
                // Zero-value unmatched items get empty strings rather than sums.
                row[0] = "has a value of 0 and is unmatched";
                row[1] =  "";
                row[2] =  "";
                row[3] =  "";
                row[4] =  "";

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[5] = "";
                    row[6] = ""; 
                }
                dtBreakdownTotalsSummary.Rows.Add(row);

                //Grand total
                row = dtBreakdownTotalsSummary.NewRow();
                // Grand total from the repository's overall per-file totals, not from adding up
                // the rows above.
                row[0] =  "Grand total";
                row[1] =   Reconciliation.rliRepository.file1Total;
                row[2] =   Reconciliation.rliRepository.file1TotalAbs;
                row[3] =   Reconciliation.rliRepository.file2Total;
                row[4] =   Reconciliation.rliRepository.file2TotalAbs;

                if (Reconciliation.rliRepository.file3TotalRows != 0)
                {
                    row[5] =   0;
                    row[6] =   0;
                }
                dtBreakdownTotalsSummary.Rows.Add(row);

                // Assigning through the property raises PropertyChanged for
                // DTBreakdownTotalsSummary.
                DTBreakdownTotalsSummary =  dtBreakdownTotalsSummary;
            }
            else
            {
                // Without a repository this table also has no columns.
                DTBreakdownTotalsSummary = new DataTable();
            }
        }

        #region ViewModel Views and Data
       
        /// <summary>
        /// Summary report table; the setter raises PropertyChanged with the property's name so
        /// bindings reload.
        /// </summary>
        public DataTable DTSummary
        {
            get
            {
                return _dtSummary;

            }
            set
            {
                _dtSummary = value;
                NotifyPropertyChanged("DTSummary");
            }
        }
        private DataTable _dtSummary;

        /// <summary>
        /// DefaultView of whatever table is current. Both constructors assign all three tables, so
        /// after construction it is not null; reading it on a null table would throw. No
        /// PropertyChanged is raised under this name when DTSummary is replaced.
        /// </summary>
        public DataView DTSummaryView
        {
            get { return _dtSummary.DefaultView; }
        }



        /// <summary>
        /// Breakdown table; the setter raises PropertyChanged for DTBreakdownSummary.
        /// </summary>
        public DataTable DTBreakdownSummary
        {
            get
            {
                return _dtBreakdownSummary;

            }
            set
            {
                _dtBreakdownSummary = value;
                NotifyPropertyChanged("DTBreakdownSummary");
            }
        }
        private DataTable _dtBreakdownSummary;

        /// <summary>
        /// DefaultView of the current breakdown table, under the same conditions as DTSummaryView.
        /// </summary>
        public DataView DTBreakdownSummaryView
        {
            get { return _dtBreakdownSummary.DefaultView; }
        }







        /// <summary>
        /// Sums table; the setter raises PropertyChanged for DTBreakdownTotalsSummary.
        /// </summary>
        public DataTable DTBreakdownTotalsSummary
        {
            get
            {
                return _dtBreakdownTotalsSummary;

            }
            set
            {
                _dtBreakdownTotalsSummary = value;
                NotifyPropertyChanged("DTBreakdownTotalsSummary");
            }
        }
        private DataTable _dtBreakdownTotalsSummary;

        /// <summary>
        /// DefaultView of the current sums table, under the same conditions as DTSummaryView.
        /// </summary>
        public DataView DTBreakdownTotalsSummaryView
        {
            get { return _dtBreakdownTotalsSummary.DefaultView; }
        }


        /// <summary>
        /// Line items the category loops count over; FillRLIItems sets it, and the setter raises
        /// PropertyChanged for RLIItems.
        /// </summary>
        public List<ReconciliationLineItem> RLIItems
        {
            get
            {
                return _rliItems;
            }
            set
            {
                _rliItems = value;
                NotifyPropertyChanged("RLIItems");
            }
        }
        private List<ReconciliationLineItem> _rliItems;
        #endregion


        /// <summary>
        /// Raised by the property setters so bindings re-read the named property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// CallerMemberName fills the name only when no argument is given; every setter here passes
        /// its name explicitly. Nothing is raised while no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }




    }
}
