/*
 * Collects the import form into a ReconciliationParameters, runs Reconciliation.Reconcile, then
 * rebuilds every tab from the static Reconciliation.rliRepository that the run leaves filled.
 * BuildResults turns that repository's line items into the results collection. The resolution
 * grid, its filters, its accept actions, its context menu and the edits list all work on that one
 * shared collection. An Edit writes a changed field back through UpdateReconciliationResults, and
 * PopulateResolutionEditsNumber rebuilds the edits from the results' AuditValue bits. The
 * context-menu handlers depend on ContextMenuOpening having first stored contextResult and
 * contextPosition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Microsoft.Win32;

namespace EvveRen
{
    /// <summary>
    /// The start window: import settings, the results to resolve, the edits made, the summary and
    /// the queries of the last run.
    /// </summary>
    public partial class MainWindow : Window
    {
        // The results of the last run; the edits grid shows the edits collection, refilled from them
        private ReconciliationResults results = new ReconciliationResults();
        /// <summary>
        /// The same instance stays bound to the edits grid for the window's lifetime.
        /// PopulateResolutionEditsNumber clears and refills it rather than replacing it, so the
        /// binding set in the constructor remains valid.
        /// </summary>
        private Edits edits = new Edits();
        /// <summary>
        /// Set only through UpdateUnsavedDataToTrue, which is called from outside this class. Its
        /// value is passed to LicenseDetails when the licence dialog opens.
        /// </summary>
        private bool unsavedDataPresent = false;

        // The result and the field position (ReconciliationResult.POS_*, -1 for none) the context
        // menu was opened on
        private ReconciliationResult contextResult;
        /// <summary>
        /// contextPosition is an index into FieldPaths, so 0 to 3 are the first side and 4 to 7 the
        /// second. It is -1 when the clicked column is not one of those eight fields.
        /// </summary>
        private int contextPosition = -1;

        // Sort member paths of the editable result fields, in POS_FIRSTDATE to POS_SECONDVALUE order
        private static readonly string[] FieldPaths = { "FirstDate", "FirstReference", "FirstDetails", "FirstValue", "SecondDate", "SecondReference", "SecondDetails", "SecondValue" };

        // A4 in device independent units
        private const double PageWidthA4 = 793.7;
        /// <summary>
        /// 210 mm by 297 mm at 96 units per inch: 210 / 25.4 × 96 ≈ 793.7 and 297 / 25.4 × 96 ≈
        /// 1122.5.
        /// </summary>
        private const double PageHeightA4 = 1122.5;

        public MainWindow()
        {
            // Both grids get their empty collections at once, so they have a source before any
            // run. PopulateFromRepository later binds the results grid to a new collection.
            InitializeComponent();
            resultsDataGrid.ItemsSource = results;
            editsDataGrid.ItemsSource = edits;
        }

        private static string GetText(string key)
        {
            // Looks the key up in TranslationSource's current culture rather than the thread's, so
            // messages and result labels follow the language chosen in the application.
            return Properties.Resources.ResourceManager.GetString(key, TranslationSource.Instance.CurrentCulture);
        }

        #region Menu

        private void menu_exit(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the licence state as LicenseDetails' own Add License stored it in the registry.
        /// </summary>
        private void menu_license(object sender, RoutedEventArgs e)
        {
            // Each value stays empty when the key or the value is missing. The dialog then sees no
            // licence key and no trial timestamp.
            string licenseKey = "";
            string licenseType = "";
            string trialTimestamp = "";
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Mimetec\EvveRen"))
            {
                if (key != null)
                {
                    // Convert.ToString turns whatever type the registry value has into text, so
                    // the comparison with "8" below works on text.
                    licenseKey = Convert.ToString(key.GetValue("License", ""));
                    licenseType = Convert.ToString(key.GetValue("LicenseType", ""));
                    trialTimestamp = Convert.ToString(key.GetValue("Trial", ""));
                }
            }

            // The second argument is true only when a non-empty licence key was stored. The fourth
            // is true only when the stored LicenseType is exactly the text "8".
            LicenseDetails licenseDetails = new LicenseDetails(false, !string.IsNullOrEmpty(licenseKey), false, licenseType == "8", licenseKey, true, false, unsavedDataPresent, trialTimestamp, false);
            licenseDetails.Owner = this;
            licenseDetails.ShowDialog();
        }

        #endregion

        #region Import

        private void btn_browse(object sender, RoutedEventArgs e)
        {
            // Each Browse button carries the path box it fills in its Tag
            TextBox pathBox = (TextBox)((Button)sender).Tag;
            // The filter text comes from the resources, so its wording follows the current
            // language.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = GetText("CSVFileFilter");
            if (dialog.ShowDialog(this) == true)
            {
                pathBox.Text = dialog.FileName;
            }
        }

        // An empty or non-numeric box gives 0
        private static int ColumnNumber(TextBox box)
        {
            int number = 0;
            // TryParse leaves number at 0 when it fails. For example, " 12 " gives 12, while "" or
            // "B" gives 0.
            int.TryParse(box.Text.Trim(), out number);
            return number;
        }

        // A number is the sheet's position, other text its name
        private static void ReadSheet(TextBox box, out int sheetToUse, out string sheetName)
        {
            // For example, "3" gives sheet 3 with no name. "Sales" gives sheet 1 with the name
            // "Sales". An empty box fails to parse and gives sheet 1 with an empty name. The 0
            // that a failed TryParse leaves is always overwritten.
            if (int.TryParse(box.Text.Trim(), out sheetToUse))
            {
                sheetName = "";
            }
            else
            {
                sheetToUse = 1;
                sheetName = box.Text.Trim();
            }
        }

        private void btn_run(object sender, RoutedEventArgs e)
        {
            // Every setting is read from the form at the moment Run is pressed. Nothing is kept
            // from a previous run except the configured modifications, which are re-read below.
            ReconciliationParameters p = new ReconciliationParameters();

            p.File1 = file1Path.Text;
            p.File1FieldSeparator = file1Separator.Text;
            // The file type is 1 when the Excel option is checked and 0 otherwise. The three files
            // are filled the same way, each from its own set of boxes.
            p.File1FileType = file1Excel.IsChecked == true ? 1 : 0;
            ReadSheet(file1Sheet, out p.File1SheetToUse, out p.File1SheetName);
            p.File1SkipRows = file1SkipRows.Text;
            p.File1DateColumn = ColumnNumber(file1DateColumn);
            p.File1DateFormat = file1DateFormat.Text;
            p.File1ReferenceColumn = ColumnNumber(file1ReferenceColumn);
            p.File1DetailsColumn = ColumnNumber(file1DetailsColumn);
            p.File1Value1Column = ColumnNumber(file1Value1Column);
            p.File1Value2Column = ColumnNumber(file1Value2Column);

            p.File2 = file2Path.Text;
            p.File2FieldSeparator = file2Separator.Text;
            p.File2FileType = file2Excel.IsChecked == true ? 1 : 0;
            ReadSheet(file2Sheet, out p.File2SheetToUse, out p.File2SheetName);
            p.File2SkipRows = file2SkipRows.Text;
            p.File2DateColumn = ColumnNumber(file2DateColumn);
            p.File2DateFormat = file2DateFormat.Text;
            p.File2ReferenceColumn = ColumnNumber(file2ReferenceColumn);
            p.File2DetailsColumn = ColumnNumber(file2DetailsColumn);
            p.File2Value1Column = ColumnNumber(file2Value1Column);
            p.File2Value2Column = ColumnNumber(file2Value2Column);

            p.File3 = file3Path.Text;
            p.File3FieldSeparator = file3Separator.Text;
            p.File3FileType = file3Excel.IsChecked == true ? 1 : 0;
            ReadSheet(file3Sheet, out p.File3SheetToUse, out p.File3SheetName);
            p.File3SkipRows = file3SkipRows.Text;
            p.File3DateColumn = ColumnNumber(file3DateColumn);
            p.File3DateFormat = file3DateFormat.Text;
            p.File3ReferenceColumn = ColumnNumber(file3ReferenceColumn);
            p.File3DetailsColumn = ColumnNumber(file3DetailsColumn);
            p.File3Value1Column = ColumnNumber(file3Value1Column);
            p.File3Value2Column = ColumnNumber(file3Value2Column);

            p.ThirdFileUsed = thirdFileUsed.IsChecked == true;
            p.TreatThirdFileLikeFile1 = treatThirdFileLikeFile1.IsChecked == true;
            p.DatePresent = datesPresent.IsChecked == true;
            p.File1ReferenceExists = referencesPresent.IsChecked == true;
            p.File1DetailsExists = detailsPresent.IsChecked == true;
            p.IgnoreCaseSensitivityForReference1 = ignoreCaseReference.IsChecked == true;
            p.IgnoreCaseSensitivityForReference2 = ignoreCaseDetails.IsChecked == true;
            // ColumnComparisonType is 1 when two value columns are used and 0 for one.
            p.ColumnComparisonType = twoValueColumns.IsChecked == true ? 1 : 0;
            p.File2MainValue1NegateForFile1MainValue1 = negateValue1ForValue1.IsChecked == true;
            p.File2MainValue1NegateForFile1MainValue2 = negateValue1ForValue2.IsChecked == true;
            p.File2MainValue2NegateForFile1MainValue2 = negateValue2ForValue2.IsChecked == true;
            p.TreatMainValuesAsNumbers = valuesAsNumbers.IsChecked == true;
            p.PreferredReportDateFormat = reportDateFormat.Text;

            // The modifications configured in App.config all apply
            foreach (ValueModElement element in ValueMods.GetValueMods())
            {
                p.ModificationItems.Add(new ModificationItem
                {
                    InUse = true,
                    Name = element.Name,
                    TrimLeadingAndTrailingSpaces = element.TrimLeadingAndTrailingSpaces,
                    NumCharsDeleteLeft = element.NumCharsDeleteLeft,
                    NumCharsDeleteRight = element.NumCharsDeleteRight,
                    AppendToLeft = element.AppendToLeft,
                    AppendToRight = element.AppendToRight
                });
            }
            foreach (MathsModElement element in MathsMods.GetMathsMods())
            {
                p.MathsModificationItems.Add(new MathsModificationItem
                {
                    InUse = true,
                    Name = element.Name,
                    SubtractFromValue = element.SubtractFromValue,
                    AddToValue = element.AddToValue,
                    MultiplyValueBy = element.MultiplyValueBy,
                    DivideValueBy = element.DivideValueBy,
                    RoundToDecimalPoints = element.RoundToDecimalPoints
                });
            }

            // When Reconcile throws, the method returns before PopulateFromRepository. The tabs
            // then keep showing the previous run's results.
            try
            {
                Reconciliation.Reconcile(p);
            }
            catch (Exception ex)
            {
                // The engine lets the error of a file it cannot open or read come through
                MessageBox.Show(string.Format(GetText("ErrorsCannotReadOriginalFile"), ex.Message));
                return;
            }

            // This must follow a successful Reconcile, because PopulateFromRepository reads the
            // static repository that the run filled.
            PopulateFromRepository();
            resolutionTab.IsSelected = true;
        }

        #endregion

        #region Filling the tabs

        /// <summary>
        /// (Re)fills every tab from Reconciliation.rliRepository.
        /// </summary>
        private void PopulateFromRepository()
        {
            // The repository's datesAvailable, referencesAvailable and detailsAvailable flags
            // decide which columns are shown.
            ReconciliationLineItemRepository repository = Reconciliation.rliRepository;

            // A new collection replaces the old one, so the grid's default view is new as well.
            // The previous filter and CustomSort do not carry over.
            results = BuildResults(repository);
            resultsDataGrid.ItemsSource = results;
            // Columns of fields the files do not have are hidden; an old sort arrow goes
            foreach (DataGridColumn column in resultsDataGrid.Columns)
            {
                string path = column.SortMemberPath;
                // A column is hidden only when its path ends in Date, Reference or Details and the
                // matching flag is false. For example, with datesAvailable false, FirstDate and
                // SecondDate collapse. FirstValue and any column with another ending always stay
                // visible.
                bool available = (!path.EndsWith("Date") || repository.datesAvailable) && (!path.EndsWith("Reference") || repository.referencesAvailable) && (!path.EndsWith("Details") || repository.detailsAvailable);
                column.Visibility = available ? Visibility.Visible : Visibility.Collapsed;
                // The new view is unsorted, so a leftover arrow would show a sort that no longer
                // applies.
                column.SortDirection = null;
            }

            // The view model is built fresh after each run. Its three views feed the breakdown,
            // summary and totals grids.
            MainWindowViewModel viewModel = new MainWindowViewModel(true);
            breakdownDataGrid.ItemsSource = viewModel.DTBreakdownSummaryView;
            summaryDataGrid.ItemsSource = viewModel.DTSummaryView;
            totalsDataGrid.ItemsSource = viewModel.DTBreakdownTotalsSummaryView;

            // Edits are rebuilt from the new results. A new run starts with AuditValue untouched,
            // because BuildResults fills the results with auditing off.
            PopulateResolutionEditsNumber();
            PopulateQueries();
        }

        /// <summary>
        /// One result per file-1 line, with its match or potential match as second line, then one
        /// per file-2 line left unmatched. The count is GetCountMinusDoubleMatches().
        /// </summary>
        private static ReconciliationResults BuildResults(ReconciliationLineItemRepository repository)
        {
            // An item's position in this list is the Id stored in FirstId and SecondId.
            // BestMatchId indexes the same list, and MakeEdit and GetAllMatches pass these Ids
            // back to the repository.
            List<ReconciliationLineItem> items = repository.FetchAll();
            ReconciliationResults list = new ReconciliationResults();

            // Filling must neither audit nor mark data unsaved
            ReconciliationResultConfig.TriggerAuditChanges = false;
            ReconciliationResultConfig.TriggerAcceptChanges = false;

            // Results are added in list order, so a result's index in results is the rrId that
            // Edits and UpdateReconciliationResults use.
            for (int i = 0; i < items.Count; i++)
            {
                ReconciliationLineItem item = items[i];
                // Only file-1 lines start a result here. Lines of files other than 1 and 2 are not
                // listed in either loop.
                if (item.FileId != 1)
                {
                    continue;
                }
                ReconciliationResult rr = new ReconciliationResult();
                // FillSide receives i, the item's position in FetchAll, not its RowId. RowId is
                // stored separately.
                FillSide(rr, true, item, i);
                if (item.matchFound)
                {
                    // The best match is placed on the second side. The result then gets the
                    // matched comment text that MapCommentValueToStr returns for the item's
                    // MatchingValue.
                    FillSide(rr, false, items[item.BestMatchId], item.BestMatchId);
                    rr.MatchingValue = item.MatchingValue;
                    rr.FirstResult = GetText("ResolutionMatchingTypeGoodMatch");
                    rr.MatchingComments = repository.MapCommentValueToStr(item.MatchingValue);
                }
                else if (item.PossibleMatchFound)
                {
                    FillSide(rr, false, items[item.BestMatchId], item.BestMatchId);
                    // A potential match shows the best candidate as its second line. It is coded
                    // POTENTIAL_MATCH so the filter and accept actions can select it, and its
                    // candidate count is kept for the grid.
                    rr.MatchingValue = ReconciliationLineItemRepository.POTENTIAL_MATCH;
                    rr.PotentialMatches = item.NumberOfPotentialValueMatches;
                    rr.FirstResult = GetText("ResolutionMatchingTypePotentialMatch");
                }
                else
                {
                    // No second side is filled, so SecondFileId keeps its default. BeginningEdit
                    // and ContextMenuOpening use that value to block edits on the empty side.
                    SetNoMatch(rr, item, ReconciliationLineItemRepository.F1_NOMATCH, ReconciliationLineItemRepository.F1_NOMATCH_ZERO);
                }
                list.Add(rr);
            }

            // File-2 lines that are neither matched nor a potential partner, on the first side
            for (int i = 0; i < items.Count; i++)
            {
                ReconciliationLineItem item = items[i];
                // A file-2 line that is matched or is a potential partner already appears as the
                // second side of a file-1 result, so it is skipped to avoid a duplicate. An
                // unmatched one goes on the first side.
                if (item.FileId == 2 && !item.matchFound && !item.PossibleMatchFound)
                {
                    ReconciliationResult rr = new ReconciliationResult();
                    FillSide(rr, true, item, i);
                    SetNoMatch(rr, item, ReconciliationLineItemRepository.F2_NOMATCH, ReconciliationLineItemRepository.F2_NOMATCH_ZERO);
                    list.Add(rr);
                }
            }

            // Turned back on only after the last result is filled. From here, changes made in the
            // grid are audited and marked unsaved again.
            ReconciliationResultConfig.TriggerAuditChanges = true;
            ReconciliationResultConfig.TriggerAcceptChanges = true;
            return list;
        }

        private static void SetNoMatch(ReconciliationResult rr, ReconciliationLineItem item, int codeNonZero, int codeZero)
        {
            // The zero test uses the numeric main value. For example, a file-1 line of 0 gets
            // F1_NOMATCH_ZERO and a line of 12.5 gets F1_NOMATCH, each with its own label.
            bool zero = item.MainValueAsNumber == 0;
            rr.MatchingValue = zero ? codeZero : codeNonZero;
            rr.FirstResult = GetText(zero ? "ResolutionMatchingTypeNoMatchZeroValue" : "ResolutionMatchingTypeNoMatchNonZero");
        }

        private static void FillSide(ReconciliationResult rr, bool isFirst, ReconciliationLineItem item, int index)
        {
            // The date is rewritten into the repository's preferred report format. menu_editValue
            // and the date comparers then read it in that format.
            string date = Reconciliation.rliRepository.ReformatReportDateFormat(item.Date);
            // The invariant culture keeps a dot as the decimal mark. For example, 1234.5 becomes
            // "1234.5" even under a culture that writes a comma.
            string value = item.MainValueAsNumber.ToString(CultureInfo.InvariantCulture);
            if (isFirst)
            {
                // The Id, RowId and FileId are kept next to the shown fields, so a result can be
                // traced back to its line item and file.
                rr.FirstId = index;
                rr.FirstRowId = item.RowId;
                rr.FirstFileId = item.FileId;
                rr.FirstDate = date;
                rr.FirstReference = item.Reference1;
                rr.FirstDetails = item.Reference2;
                rr.FirstValue = value;
            }
            else
            {
                rr.SecondId = index;
                rr.SecondRowId = item.RowId;
                rr.SecondFileId = item.FileId;
                rr.SecondDate = date;
                rr.SecondReference = item.Reference1;
                rr.SecondDetails = item.Reference2;
                rr.SecondValue = value;
            }
        }

        private void PopulateQueries()
        {
            QueriesViewModel queries = new QueriesViewModel(showWarningsCheckBox.IsChecked == true);
            queriesFile1DataGrid.ItemsSource = queries.DTQueriesFile1View;
            queriesFile2DataGrid.ItemsSource = queries.DTQueriesFile2View;
        }

        #endregion

        #region Result fields

        // position is ReconciliationResult.POS_FIRSTDATE to POS_SECONDVALUE
        private static string GetResultField(ReconciliationResult rr, int position)
        {
            // Positions 0 to 3 are the first side and 4 to 7 the second, so position = side offset
            // (0 or 4) + field (0 date, 1 reference, 2 details, 3 value).
            switch (position)
            {
                case ReconciliationResult.POS_FIRSTDATE: return rr.FirstDate;
                case ReconciliationResult.POS_FIRSTREFERENCE: return rr.FirstReference;
                case ReconciliationResult.POS_FIRSTDETAILS: return rr.FirstDetails;
                case ReconciliationResult.POS_FIRSTVALUE: return rr.FirstValue;
                case ReconciliationResult.POS_SECONDDATE: return rr.SecondDate;
                case ReconciliationResult.POS_SECONDREFERENCE: return rr.SecondReference;
                case ReconciliationResult.POS_SECONDDETAILS: return rr.SecondDetails;
                // Any position outside 0 to 6 falls through to SecondValue, including -1 and
                // values above 7.
                default: return rr.SecondValue;
            }
        }

        private static void SetResultField(ReconciliationResult rr, int position, string value)
        {
            switch (position)
            {
                case ReconciliationResult.POS_FIRSTDATE: rr.FirstDate = value; break;
                case ReconciliationResult.POS_FIRSTREFERENCE: rr.FirstReference = value; break;
                case ReconciliationResult.POS_FIRSTDETAILS: rr.FirstDetails = value; break;
                case ReconciliationResult.POS_FIRSTVALUE: rr.FirstValue = value; break;
                case ReconciliationResult.POS_SECONDDATE: rr.SecondDate = value; break;
                case ReconciliationResult.POS_SECONDREFERENCE: rr.SecondReference = value; break;
                case ReconciliationResult.POS_SECONDDETAILS: rr.SecondDetails = value; break;
                default: rr.SecondValue = value; break;
            }
        }

        /// <summary>
        /// Called by an Edit when one of its Modified fields changes: field 0 date, 1 reference,
        /// 2 details, 3 value, on result number rrId.
        /// </summary>
        public void UpdateReconciliationResults(int rrId, int fileId, bool isFirst, int field, string value)
        {
            // The side offset turns the field into a position. For example, field 2 on the second
            // side is 2 + 4 = 6, SecondDetails. rrId indexes the whole results collection,
            // whatever the current filter shows. fileId is not used.
            SetResultField(results[rrId], field + (isFirst ? 0 : 4), value);
        }

        public void UpdateUnsavedDataToTrue()
        {
            // This flag feeds only the licence dialog here. Grid edits raise it through this
            // public method.
            unsavedDataPresent = true;
        }

        /// <summary>
        /// Shows how many results were edited and refills the Edits: one per edited side, with the
        /// line's original fields and the changed ones.
        /// </summary>
        public void PopulateResolutionEditsNumber()
        {
            // A result edited on both sides counts once here but yields two Edit rows below.
            editsCountTextBlock.Text = results.Count(r => r.AuditValue != 0).ToString();

            // The list is rebuilt from scratch each time, so an Edit exists only while its side
            // still has audit bits set.
            edits.Clear();
            for (int i = 0; i < results.Count; i++)
            {
                ReconciliationResult rr = results[i];
                // First side: bits 1 to 8 and the user comment (256); second side: bits 16 to 128
                if ((rr.AuditValue & 0x10F) != 0)
                {
                    // For example, AuditValue 0x12 (2 = first reference, 16 = second date) passes
                    // both masks: 0x12 & 0x10F = 2 and 0x12 & 0xF0 = 0x10. It gives a first-side
                    // and a second-side Edit.
                    edits.Add(MakeEdit(rr, i, true));
                }
                if ((rr.AuditValue & 0xF0) != 0)
                {
                    edits.Add(MakeEdit(rr, i, false));
                }
            }
        }

        private static Edit MakeEdit(ReconciliationResult rr, int rrId, bool isFirst)
        {
            // FirstId and SecondId are positions in the repository's list, set by FillSide.
            ReconciliationLineItem item = Reconciliation.rliRepository.Get(isFirst ? rr.FirstId : rr.SecondId);
            Edit edit = new Edit();
            edit.FileId = item.FileId;
            edit.RRId = rrId;
            edit.IsFirstRecord = isFirst;
            edit.Date = Reconciliation.rliRepository.ReformatReportDateFormat(item.Date);
            // Reference, details and value come from the item's Original* fields, so the Edit
            // shows the imported text. The date is taken from the item's current Date, reformatted
            // for the report.
            edit.Reference = item.OriginalReference1;
            edit.Details = item.OriginalReference2;
            edit.Value = item.OriginalMainValue;
            // The user comment is copied to both sides' Edits. A first side changed only by its
            // comment (bit 256) gets an Edit with no Modified field set.
            edit.UserComment = rr.UserComment;

            // Only the changed fields are set, so Changes lists them
            int shift = isFirst ? 0 : 4;
            // Each side uses four bits shifted by 0 or 4. For example, on the second side the
            // value bit is 8 << 4 = 128, and it reads position 4 + 3 = 7, SecondValue.
            if ((rr.AuditValue & (1 << shift)) != 0)
            {
                edit.ModifiedDate = GetResultField(rr, shift);
            }
            if ((rr.AuditValue & (2 << shift)) != 0)
            {
                edit.ModifiedReference = GetResultField(rr, shift + 1);
            }
            if ((rr.AuditValue & (4 << shift)) != 0)
            {
                edit.ModifiedDetails = GetResultField(rr, shift + 2);
            }
            if ((rr.AuditValue & (8 << shift)) != 0)
            {
                edit.ModifiedValue = GetResultField(rr, shift + 3);
            }
            return edit;
        }

        #endregion

        #region Resolution: filters and accept

        private void FilterResults(Predicate<ReconciliationResult> predicate)
        {
            // A filter cannot change while a row is being edited
            resultsDataGrid.CommitEdit(DataGridEditingUnit.Row, true);
            // This is the same default view the grid shows, because the grid's ItemsSource is this
            // collection.
            ICollectionView view = CollectionViewSource.GetDefaultView(results);
            if (predicate == null)
            {
                view.Filter = null;
            }
            else
            {
                // Setting Filter replaces any previous predicate, so filters do not combine. Each
                // call shows exactly the rows that match its own test.
                view.Filter = o => predicate((ReconciliationResult)o);
            }
        }

        private void FilterByCodes(params int[] codes)
        {
            // params lets one call accept several codes. For example, allUnmatched passes four
            // codes, and a row shows when its MatchingValue equals any of them.
            FilterResults(r => codes.Contains(r.MatchingValue));
        }

        private void SetAccepted(Predicate<ReconciliationResult> predicate, bool accepted)
        {
            // The whole results collection is walked, not the filtered view. Accepting by code
            // also changes rows the current filter hides.
            foreach (ReconciliationResult rr in results.Where(r => predicate(r)))
            {
                rr.Accepted = accepted;
            }
        }

        private void AcceptByCode(int code, bool accepted)
        {
            // Only the code is tested. For example, accepting F1_NOMATCH leaves F1_NOMATCH_ZERO
            // rows unchanged.
            SetAccepted(r => r.MatchingValue == code, accepted);
        }

        public void MatchWithValue_Resolution(int code)
        {
            FilterByCodes(code);
        }

        public void MatchWithValue_Accept_Resolution(int code)
        {
            AcceptByCode(code, true);
        }

        public void MatchWithValue_Unaccept_Resolution(int code)
        {
            AcceptByCode(code, false);
        }

        public void f1NoMatch_Resolution()
        {
            FilterByCodes(ReconciliationLineItemRepository.F1_NOMATCH);
        }

        public void f1NoMatch_Accept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.F1_NOMATCH, true);
        }

        public void f1NoMatch_Unaccept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.F1_NOMATCH, false);
        }

        public void f2NoMatch_Resolution()
        {
            FilterByCodes(ReconciliationLineItemRepository.F2_NOMATCH);
        }

        public void f2NoMatch_Accept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.F2_NOMATCH, true);
        }

        public void f2NoMatch_Unaccept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.F2_NOMATCH, false);
        }

        public void f1NoMatchZero_Resolution()
        {
            FilterByCodes(ReconciliationLineItemRepository.F1_NOMATCH_ZERO);
        }

        public void f1NoMatchZero_Accept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.F1_NOMATCH_ZERO, true);
        }

        public void f1NoMatchZero_Unaccept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.F1_NOMATCH_ZERO, false);
        }

        public void f2NoMatchZero_Resolution()
        {
            FilterByCodes(ReconciliationLineItemRepository.F2_NOMATCH_ZERO);
        }

        public void f2NoMatchZero_Accept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.F2_NOMATCH_ZERO, true);
        }

        public void f2NoMatchZero_Unaccept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.F2_NOMATCH_ZERO, false);
        }

        public void potentialMatch_Resolution()
        {
            FilterByCodes(ReconciliationLineItemRepository.POTENTIAL_MATCH);
        }

        public void potentialMatch_Accept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.POTENTIAL_MATCH, true);
        }

        public void potentialMatch_Unaccept_Resolution()
        {
            AcceptByCode(ReconciliationLineItemRepository.POTENTIAL_MATCH, false);
        }

        public void userModified_Resolution()
        {
            FilterResults(r => r.AuditValue != 0);
        }

        public void userModified_Accept_Resolution()
        {
            SetAccepted(r => r.AuditValue != 0, true);
        }

        public void allItems_Resolution()
        {
            FilterResults(null);
        }

        public void allUnmatched_Resolution()
        {
            // The four no-match codes together show every line left unmatched, zero-valued or not.
            // Potential matches are excluded.
            FilterByCodes(ReconciliationLineItemRepository.F1_NOMATCH, ReconciliationLineItemRepository.F1_NOMATCH_ZERO, ReconciliationLineItemRepository.F2_NOMATCH, ReconciliationLineItemRepository.F2_NOMATCH_ZERO);
        }

        #endregion

        #region Resolution: sorting and context menu

        /// <summary>
        /// The date and value columns sort through their comparers; the others sort as the grid
        /// does by itself.
        /// </summary>
        private void resultsDataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // A column without an arrow, or with a descending one, becomes ascending. Only an
            // ascending column turns descending, so repeated clicks alternate.
            ListSortDirection direction = e.Column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            IComparer comparer;
            switch (e.Column.SortMemberPath)
            {
                case "FirstDate": comparer = new FirstDateSortComparer(direction); break;
                case "FirstValue": comparer = new FirstValueSortComparer(direction); break;
                case "SecondDate": comparer = new SecondDateSortComparer(direction); break;
                case "SecondValue": comparer = new SecondValueSortComparer(direction); break;
                // For other columns the event is left unhandled, and the grid sorts by the
                // column's own path.
                default: return;
            }
            // The grid has already cleared the other columns' sort arrows
            e.Handled = true;
            e.Column.SortDirection = direction;
            ((ListCollectionView)CollectionViewSource.GetDefaultView(results)).CustomSort = comparer;
        }

        /// <summary>
        /// A Second* cell of a result with no second line takes no edit.
        /// </summary>
        private void resultsDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            ReconciliationResult result = e.Row.Item as ReconciliationResult;
            // IndexOf at 4 or above means a Second* field. Columns outside FieldPaths give -1 and
            // are never cancelled. SecondFileId 0 is what a result keeps when BuildResults filled
            // no second side.
            e.Cancel = result != null && result.SecondFileId == 0 && Array.IndexOf(FieldPaths, e.Column.SortMemberPath) >= 4;
        }

        /// <summary>
        /// Finds the clicked cell and offers only the entries that apply to its result.
        /// </summary>
        private void resultsDataGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            DataGridCell cell;
            DataGridRow row;
            DataGridHelpers.FindCellAndRow(DataGridHelpers.FindVisualParentAsDataGridSubComponent(e.OriginalSource as DependencyObject), out cell, out row);
            // A right-click outside any row leaves contextResult null. The menu is then
            // suppressed, so the handlers below never run without a result.
            contextResult = (row == null) ? null : row.Item as ReconciliationResult;
            if (contextResult == null)
            {
                e.Handled = true;
                return;
            }

            // This stays -1 for a column outside FieldPaths, which disables Edit Value just below.
            contextPosition = Array.IndexOf(FieldPaths, cell.Column.SortMemberPath);
            showBestMatchMenuItem.IsEnabled = contextResult.SecondFileId != 0;
            // Show All Matches needs a potential match, because its list comes from GetAllMatches
            // on the result's first line.
            showAllMatchesMenuItem.IsEnabled = contextResult.MatchingValue == ReconciliationLineItemRepository.POTENTIAL_MATCH;
            // A value can be edited only on a side that has a line
            editValueMenuItem.IsEnabled = contextPosition >= 0 && (contextPosition < 4 ? contextResult.FirstFileId : contextResult.SecondFileId) != 0;
        }

        private void menu_showBestMatch(object sender, RoutedEventArgs e)
        {
            ShowBestMatch showBestMatch = new ShowBestMatch(contextResult);
            showBestMatch.Owner = this;
            showBestMatch.ShowDialog();
        }

        private void menu_showAllMatches(object sender, RoutedEventArgs e)
        {
            // The candidates are looked up by FirstId, the first line's position in the
            // repository.
            ShowAllMatches showAllMatches = new ShowAllMatches(contextResult, Reconciliation.rliRepository.GetAllMatches(contextResult.FirstId), true);
            showAllMatches.Owner = this;
            showAllMatches.ShowDialog();
        }

        private void menu_editComment(object sender, RoutedEventArgs e)
        {
            EditComment editComment = new EditComment(contextResult.UserComment);
            editComment.Owner = this;
            editComment.ShowDialog();
            // Comment stays null when the dialog is cancelled
            if (editComment.Comment != null)
            {
                // The result's UserComment is set first and then EndEdit is called, the same pair
                // of steps the other menu actions use to commit a change.
                contextResult.UserComment = editComment.Comment;
                contextResult.EndEdit();
            }
        }

        private void menu_editValue(object sender, RoutedEventArgs e)
        {
            // The position modulo 4 gives the field for EditValue. For example, 5
            // (SecondReference) gives 1, reference, and 3 or 7 gives 3, value.
            int field = contextPosition % 4;
            string dateFormat = Reconciliation.rliRepository.preferredDateFormat;
            string current = GetResultField(contextResult, contextPosition);
            // EditValue takes a date as yyyy-MM-dd
            if (field == 0)
            {
                // The shown date is in the repository's preferred format. It is parsed with that
                // exact format and rewritten as yyyy-MM-dd for the dialog.
                current = DateTime.ParseExact(current, dateFormat, null).ToString("yyyy-MM-dd");
            }

            EditValue editValue = new EditValue(current, field);
            editValue.Owner = this;
            editValue.ShowDialog();
            // A null Value is taken as cancelled, and nothing changes.
            if (editValue.Value == null)
            {
                return;
            }

            string value = editValue.Value;
            if (field == 0)
            {
                // The date picker gives the date in the current culture's format
                DateTime picked;
                // Parsing uses the current culture. A value that does not parse leaves the field
                // unchanged.
                if (!DateTime.TryParse(value, out picked))
                {
                    return;
                }
                // The date is written back in the preferred format, so the grid, the date
                // comparers and later edits all read it the same way.
                value = picked.ToString(dateFormat);
            }
            // The change is written to the result object itself. The grid shows it, and EndEdit
            // commits it as for the other menu actions.
            SetResultField(contextResult, contextPosition, value);
            contextResult.EndEdit();
        }

        private void menu_accept(object sender, RoutedEventArgs e)
        {
            contextResult.Accepted = true;
            contextResult.EndEdit();
        }

        private void menu_reject(object sender, RoutedEventArgs e)
        {
            contextResult.Accepted = false;
            contextResult.EndEdit();
        }

        #endregion

        #region Summary

        /// <summary>
        /// Previews the summary rows, one line of text each, on A4 pages in both orientations.
        /// </summary>
        private void btn_printSummary(object sender, RoutedEventArgs e)
        {
            List<string> lines = new List<string>();
            // Only the summary and totals grids are printed; the breakdown grid is not. A grid
            // whose source is not a DataView, such as before any run, adds no lines.
            foreach (DataGrid grid in new DataGrid[] { summaryDataGrid, totalsDataGrid })
            {
                DataView view = grid.ItemsSource as DataView;
                if (view == null)
                {
                    continue;
                }
                foreach (DataRowView row in view)
                {
                    // The cells are joined with three spaces and trailing blanks are trimmed, so
                    // empty last cells leave no padding.
                    lines.Add(string.Join("   ", row.Row.ItemArray.Select(cell => Convert.ToString(cell))).TrimEnd());
                }
            }

            // Both orientations are built up front so the preview can switch between them.
            // Portrait is shown first.
            FixedDocumentSequence portrait = BuildDocument(lines, PageWidthA4, PageHeightA4);
            FixedDocumentSequence landscape = BuildDocument(lines, PageHeightA4, PageWidthA4);
            PrintPreview printPreview = new PrintPreview(false, landscape, portrait, "Summary");
            printPreview.Document = portrait;
            printPreview.Owner = this;
            printPreview.ShowDialog();
        }

        private static FixedDocumentSequence BuildDocument(List<string> lines, double width, double height)
        {
            const double margin = 48;
            const double lineHeight = 16;
            // A4 portrait gives (1122.5 − 96) / 16 ≈ 64.2, so 64 lines per page. Landscape gives
            // (793.7 − 96) / 16 ≈ 43.6, so 43.
            int linesPerPage = (int)((height - 2 * margin) / lineHeight);

            FixedDocument document = new FixedDocument();
            document.DocumentPaginator.PageSize = new Size(width, height);
            // At least one page, even with no lines
            for (int first = 0; first == 0 || first < lines.Count; first += linesPerPage)
            {
                FixedPage page = new FixedPage();
                page.Width = width;
                page.Height = height;
                // Each page takes the lines from first up to, but not including, first +
                // linesPerPage. For example, 100 lines in portrait give pages of 64 and 36.
                for (int i = first; i < lines.Count && i < first + linesPerPage; i++)
                {
                    TextBlock line = new TextBlock();
                    line.Text = lines[i];
                    line.FontFamily = new FontFamily("Consolas");
                    line.FontSize = 11;
                    FixedPage.SetLeft(line, margin);
                    // Each line's top is placed from its index within the page, so every page
                    // starts again at the top margin.
                    FixedPage.SetTop(line, margin + (i - first) * lineHeight);
                    page.Children.Add(line);
                }
                PageContent content = new PageContent();
                content.Child = page;
                document.Pages.Add(content);
            }

            // The preview takes a sequence, so the single document is wrapped in one.
            DocumentReference reference = new DocumentReference();
            reference.SetDocument(document);
            FixedDocumentSequence sequence = new FixedDocumentSequence();
            sequence.References.Add(reference);
            return sequence;
        }

        #endregion

        #region Queries

        private void showWarnings_changed(object sender, RoutedEventArgs e)
        {
            // The queries are rebuilt with the new setting, reading the repository from the last
            // run.
            PopulateQueries();
        }

        private void btn_exportQueries(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = GetText("CSVFileFilter");
            dialog.DefaultExt = ".csv";
            // Nothing is written when the dialog is cancelled. The file is written to the chosen
            // path.
            if (dialog.ShowDialog(this) == true)
            {
                ReportFiles.WriteQueriesFile(dialog.FileName);
            }
        }

        #endregion
    }
}
