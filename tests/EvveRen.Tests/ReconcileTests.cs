/*
 * xUnit tests that run the whole reconciliation on small CSV or Excel files written to a per-test
 * temp folder, then inspect the repository that Reconcile leaves in Reconciliation.rliRepository.
 * They check match scores and best-match links, row counts and totals, exclusion reasons, value
 * modifications, and the view models built from the results. Helpers write the files, build a
 * common parameter set, and look up a stored line by file and row. Because the repository is
 * static, the constructor and Dispose clear it around every test.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using EvveRen;
using Xunit;

namespace EvveRen.Tests
{
    /// <summary>
    /// Runs Reconciliation.Reconcile on small files written into a temp folder. Columns: date,
    /// reference, details, value 1, value 2.
    /// </summary>
    public class ReconcileTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test writes into its own folder
        /// named by a fresh GUID.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "EvveRenTests", Guid.NewGuid().ToString("N"));

        public ReconcileTests()
        {
            Directory.CreateDirectory(folder);
            // Reconciliation.rliRepository is static, so it is cleared to make each test start
            // without a repository left by an earlier one.
            Reconciliation.rliRepository = null;
        }

        public void Dispose()
        {
            Reconciliation.rliRepository = null;
            // The recursive delete removes the written files together with the folder.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes each string as one line and returns the full path for passing to Reconcile.
        /// </summary>
        private string Csv(string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private static ReconciliationParameters Parameters(string file1, string file2)
        {
            // Shared setup: one header row is skipped in both files, dates are read as ISO and
            // reported as dd/MM/yyyy, and columns 1 to 5 hold date, reference, details and the two
            // values. Each test changes only the fields it exercises.
            return new ReconciliationParameters
            {
                File1 = file1, File2 = file2, File1FieldSeparator = ",", File2FieldSeparator = ",",
                File1SkipRows = "1", File2SkipRows = "1", DatePresent = true, PreferredReportDateFormat = "dd/MM/yyyy",
                File1DateFormat = "yyyy-MM-dd", File2DateFormat = "yyyy-MM-dd", File1DateColumn = 1, File2DateColumn = 1,
                File1ReferenceExists = true, File1ReferenceColumn = 2, File2ReferenceColumn = 2,
                File1DetailsColumn = 3, File2DetailsColumn = 3, File1Value1Column = 4, File2Value1Column = 4,
                File1Value2Column = 5, File2Value2Column = 5, TreatMainValuesAsNumbers = true
            };
        }

        private static ReconciliationLineItem Line(int fileId, int rowId, bool fromThirdFile = false)
        {
            // Single throws unless exactly one stored line has this file, row and third-file flag,
            // so every lookup also asserts that the line was kept. Third-file lines can share
            // FileId 1 with file 1, and only the flag tells them apart.
            return Reconciliation.rliRepository.FetchAll().Single(x => x.FileId == fileId && x.RowId == rowId && x.FromThirdFile == fromThirdFile);
        }

        private static string Text(string key)
        {
            // Expected texts are read from the resources, so the tests follow any change of
            // wording.
            return EvveRen.Properties.Resources.ResourceManager.GetString(key);
        }

        // file 1 rows: 2 good match (7), 3 value-only match (1), 4 potential match, 5 no match, 6 zero
        // file 2 rows: 2 and 3 matched, 4 and 5 tied for file-1 row 4 (5 is closer), 6 no match, 7 zero;
        // the zeros sit in different value columns, so they cannot match each other
        private void RunTwoCsvFiles()
        {
            string file1 = Csv("one.csv", "Date,Ref,Details,Debit,Credit",
                "2024-01-05,INV1,Rent,100,", "2024-01-06,A1,x,50,", "2024-01-07,ABC123,x,20,", "2024-01-08,N1,x,75,", "2024-01-09,Z1,x,,0");
            string file2 = Csv("two.csv", "Date,Ref,Details,Debit,Credit",
                "2024-01-05,INV1,Rent paid,100.00,", "2024-02-01,B1,x,50,", "2024-03-01,XYZ999,x,20,", "2024-03-02,ABD123,x,20,",
                "2024-03-03,N2,x,33,", "2024-03-04,Z2,x,0.00,");
            ReconciliationParameters p = Parameters(file1, file2);
            p.ColumnComparisonType = 1;
            Reconciliation.Reconcile(p);
        }

        [Fact]
        public void TwoCsvFiles_MatchesLinesAndCountsEveryRow()
        {
            RunTwoCsvFiles();
            ReconciliationLineItemRepository r = Reconciliation.rliRepository;

            ReconciliationLineItem good = Line(1, 2);
            Assert.True(good.matchFound && Line(2, 2).matchFound);
            // A full match scores 7 on both lines, and each line's BestMatchId points at the
            // other.
            Assert.Equal(7, good.MatchingValue);
            Assert.Equal(7, Line(2, 2).MatchingValue);
            Assert.Equal(Line(2, 2).Id, good.BestMatchId);
            Assert.Equal(good.Id, Line(2, 2).BestMatchId);
            // Stored values are normalised to two decimals, so "100" from file 1 becomes "100.00".
            Assert.Equal("100.00", good.MainValue);
            // Dates are stored as yyyyMMdd integers, so 2024-01-05 becomes 20240105.
            Assert.Equal(20240105, good.Date);
            // Row 3 agrees only on the value 50, with a different date and reference. It scores 1
            // but still links to its partner.
            Assert.Equal(1, Line(1, 3).MatchingValue);
            Assert.Equal(Line(2, 3).Id, Line(1, 3).BestMatchId);

            // potential match: tied candidates, the closer reference (ABD123) is chosen
            ReconciliationLineItem potential = Line(1, 4);
            ReconciliationLineItem chosen = Line(2, 5);
            Assert.True(potential.PossibleMatchFound && chosen.PossibleMatchFound);
            // Only the chosen candidate is flagged. File-2 row 4, the other tied line, gets no
            // flag even though it holds the same value.
            Assert.False(potential.matchFound || Line(2, 4).PossibleMatchFound);
            Assert.Equal(chosen.Id, potential.BestMatchId);
            Assert.Equal(potential.Id, chosen.BestMatchId);
            // File-2 rows 4 and 5 both hold 20, giving two potential value matches while the score
            // stays 0.
            Assert.Equal(2, potential.NumberOfPotentialValueMatches);
            Assert.Equal(0, potential.MatchingValue);
            // From the file-1 side, all candidates come back in row order. From a losing
            // candidate, only the file-1 line comes back. Lines with no candidates return an empty
            // list.
            Assert.Equal(new[] { 4, 5 }, r.GetAllMatches(potential.Id).Select(x => x.RowId));
            Assert.Equal(new[] { potential.Id }, r.GetAllMatches(Line(2, 4).Id).Select(x => x.Id));
            Assert.Empty(r.GetAllMatches(Line(1, 5).Id));
            Assert.Empty(r.GetAllMatches(Line(2, 6).Id));

            Assert.Equal(0, Line(1, 5).MatchingValue);
            // Row totals include the header: file 1 has 6 rows and file 2 has 7. goodMatches is 2,
            // for rows 2 and 3 scoring 7 and 1. No-match counts are split by zero value: in file
            // 2, rows 4 and 6 are unmatched and row 7 is zero.
            Assert.Equal(new[] { 6, 7, 1, 1, 2, 1, 1, 1, 1, 2, 1 }, new[] { r.file1TotalRows, r.file2TotalRows,
                r.file1RowsSkipped, r.file2RowsSkipped, r.goodMatches, r.file1PotentialMatches, r.file2PotentialMatches,
                r.file1NoMatch, r.file1NoMatchZero, r.file2NoMatch, r.file2NoMatchZero });
            // These are sums of stored values: 100+50+20+75+0 = 245 for file 1, and
            // 100+50+20+20+33+0 = 223 for file 2. The good-match total, 150, is 100+50.
            Assert.Equal(245.00m, r.file1Total);
            Assert.Equal(223.00m, r.file2Total);
            Assert.Equal(150.00m, r.file1GoodMatchesTotal);
            // This equals the number of file-1 lines kept, which is five.
            Assert.Equal(5, r.file2StartIndex);

            // the summary's check row
            Assert.Equal(r.file1TotalRows, r.file1RowsSkipped + r.goodMatches + r.file1PotentialMatches + r.file1NoMatch + r.file1NoMatchZero);
            // File 1 gives 1+2+1+1+1 = 6 and file 2 gives 1+2+1+2+1 = 7, so every row falls into
            // exactly one category.
            Assert.Equal(r.file2TotalRows, r.file2RowsSkipped + r.goodMatches + r.file2PotentialMatches + r.file2NoMatch + r.file2NoMatchZero);
        }

        [Fact]
        public void Exclusions_ListedWithReasonAndWarningKeepsItsLine()
        {
            // Each string is one character over its limit, to trigger the too-long reasons.
            string longText = new string('x', Reconciliation.MAX_SIZE_REFERENCE1 + 1);
            string longNumber = new string('1', Reconciliation.MAX_SIZE_MAINVALUE_NUMBER + 1);
            string file1 = Csv("one.csv", "Date,Ref,Details,Debit,Credit",
                "2024-01-01,R,D,10.00,5.00",            // 2 kept, both values filled
                "2024-01-01,R",                         // 3
                ",R,D,10,",                             // 4
                "2024-13-45,R,D,10,",                   // 5
                "2024-01-01," + longText + ",D,10,",    // 6
                "2024-01-01,R," + longText + ",10,",    // 7
                "2024-01-01,R,D,,",                     // 8
                "2024-01-01,R,D," + longNumber + ",",   // 9
                "2024-01-01,R,D,," + longNumber,        // 10
                "2024-01-01,R,D,abc,",                  // 11
                "2024-01-01,R,D,,abc",                  // 12
                "2024-01-01,R,D,USD,",                  // 13
                "2024-01-01,R,D,GGP 10.00,",            // 14 kept with a warning
                "2024-01-01,R,D,1,",                    // 15 skipped by range
                "2024-01-01,R,D,2,",                    // 16 skipped by range
                "2024-01-01,R,D,\"10");                 // 17 malformed
            string file2 = Csv("two.csv", "Date,Ref,Details,Debit,Credit", "2024-01-01,R,D,7,", "2024-01-01,R,D,\"7");
            ReconciliationParameters p = Parameters(file1, file2);
            p.File1DetailsExists = true;
            p.ColumnComparisonType = 1;
            // The skip list mixes a single row with an inclusive range: row 1, and rows 15 to 16.
            p.File1SkipRows = "1,15-16";
            Reconciliation.Reconcile(p);
            ReconciliationLineItemRepository r = Reconciliation.rliRepository;

            string[] reasons = { "RequestedSkip", "NotEnoughFields", "NoDate", "NotValidData", "ReferenceTooLong", "DetailsTooLong",
                "NoValues", "Value1TooLong", "Value2TooLong", "IssueConvertValue1", "IssueConvertValue2", "ValueJustSymbol",
                "RequestedSkip", "RequestedSkip", "MalformedData" };
            int[] rows = { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15, 16, 17 };
            // Each tuple holds the file id as text, the row, a level (1 for an exclusion, 2 for a
            // warning) and the resource text.
            List<Tuple<string, int, int, string>> expected = rows.Select((row, i) => Tuple.Create("1", row, 1, Text("ReconciliationExcludedReason" + reasons[i]))).ToList();
            // The warning for row 14 goes at index 12, between rows 13 and 15, so the list stays
            // in row order across exclusions and warnings.
            expected.Insert(12, Tuple.Create("1", 14, 2, Text("CurrencyWarningGuernsey")));
            expected.Add(Tuple.Create("2", 1, 1, Text("ReconciliationExcludedReasonRequestedSkip")));
            expected.Add(Tuple.Create("2", 3, 1, Text("ReconciliationExcludedReasonMalformedData")));
            Assert.Equal(expected, r.queriesExclusionsList);
            // All 17 rows count toward the total. Only rows 2 and 14 are stored; the other 15 are
            // skipped.
            Assert.Equal(17, r.file1TotalRows);
            Assert.Equal(15, r.file1RowsSkipped);
            // Row 2 had both value columns filled. It is counted once here and keeps value 1 as
            // its main value.
            Assert.Equal(1, r.file1DoubleValue);
            Assert.Equal(new[] { 2, 14 }, r.FetchAll().Where(x => x.FileId == 1).Select(x => x.RowId));
            Assert.Equal(1, Line(1, 2).MainValueIndex);
            // "GGP 10.00" keeps 10.00 as its number and GBP as its currency code, and it raises a
            // warning rather than an exclusion.
            Assert.Equal(10.00m, Line(1, 14).MainValueAsNumber);
            Assert.Equal("GBP", Line(1, 14).CurrencyCode);

            // the queries tab: excluded lines always, the warning line only with warnings shown
            List<string> shown = new QueriesViewModel(false).DTQueriesFile1.Rows.Cast<DataRow>().Skip(1).Select(x => x[0].ToString()).ToList();
            Assert.Equal(rows.Select(x => x.ToString()), shown);
            // The malformed file-2 line keeps its raw text in column 2, including the unclosed
            // quote.
            Assert.Equal("2024-01-01,R,D,\"7", new QueriesViewModel(false).DTQueriesFile2.Rows[2][2]);
            // With warnings shown, row 14 appears with level 2 in column 1 and its raw value in
            // column 5.
            DataRow warningRow = new QueriesViewModel(true).DTQueriesFile1.Rows.Cast<DataRow>().Single(x => x[0].ToString() == "14");
            Assert.Equal("2", warningRow[1].ToString());
            Assert.Equal("GGP 10.00", warningRow[5].ToString());
            Assert.Equal(1, r.GetFile1WarningCount());
        }

        [Fact]
        public void FileThatCannotBeOpened_ThrowsToCaller()
        {
            string file2 = Csv("two.csv", "Date,Ref,Details,Value");
            // A path that cannot be opened is not turned into an exclusion; the
            // FileNotFoundException reaches the caller.
            Assert.Throws<FileNotFoundException>(() => Reconciliation.Reconcile(Parameters(Path.Combine(folder, "missing.csv"), file2)));
        }

        [Fact]
        public void ExcelFiles_ReadFromSheetByNumberAndByName()
        {
            string path = Path.Combine(folder, "book.xlsx");
            using (XLWorkbook workbook = new XLWorkbook())
            {
                // The data sits on the second sheet, and an unrelated first sheet catches any read
                // of the wrong one.
                workbook.AddWorksheet("Other").Cell(1, 1).Value = "not used";
                IXLWorksheet sheet = workbook.AddWorksheet("Data");
                sheet.Cell(1, 1).Value = "Date";
                sheet.Cell(2, 1).Value = new DateTime(2024, 3, 15);
                sheet.Cell(2, 2).Value = "INV9";
                sheet.Cell(2, 4).Value = 12.5;
                sheet.Cell(3, 1).Value = new DateTime(2024, 3, 16);
                sheet.Cell(3, 2).Value = "INV10";
                sheet.Cell(3, 4).Value = 8;
                sheet.Cell(4, 1).Value = new DateTime(2024, 3, 17);
                sheet.Cell(4, 4).Value = 1234;
                sheet.Cell(4, 4).Style.NumberFormat.Format = "#,##0";
                workbook.SaveAs(path);
            }
            ReconciliationParameters p = Parameters(path, path);
            p.File1FileType = 1;
            p.File2FileType = 1;
            p.File1SheetToUse = 2;
            p.File2SheetToUse = 1;
            // File 2 names its sheet while its number points at the other sheet. Three good
            // matches show that it read the data sheet, so the name took precedence over the
            // number.
            p.File2SheetName = "Data";
            Reconciliation.Reconcile(p);

            // One header row plus three data rows.
            Assert.Equal(4, Reconciliation.rliRepository.file1TotalRows);
            Assert.Equal(3, Reconciliation.rliRepository.goodMatches);
            Assert.Equal(20240315, Line(1, 2).Date);
            Assert.Equal("INV9", Line(1, 2).Reference1);
            // Numeric cells become two-decimal text: 12.5 gives "12.50", and 1234 drops its
            // "#,##0" display format to become "1234.00".
            Assert.Equal("12.50", Line(1, 2).MainValue);
            // Both sides read the same rows, so each line scores a full 7.
            Assert.Equal(7, Line(1, 3).MatchingValue);
            Assert.Equal("1234.00", Line(1, 4).MainValue);
            // The skipped header is recorded as quoted fields, with empty cells shown as empty
            // quotes.
            Assert.Contains(Tuple.Create(1, 1, "\"Date\",\"\",\"\",\"\""), Reconciliation.rliRepository.queriesExclusionsContentList);
        }

        [Fact]
        public void TwoValueColumns_NegateFlagComparesFile2DebitWithFile1Credit()
        {
            string file1 = Csv("one.csv", "Date,Ref,Details,Debit,Credit", "2024-01-01,A,x,10,", "2024-01-02,B,x,,-25", "2024-01-03,C,x,,7");
            string file2 = Csv("two.csv", "Date,Ref,Details,Debit,Credit", "2024-01-01,A,x,10,", "2024-01-02,B,x,25,", "2024-01-03,C,x,,7");
            ReconciliationParameters p = Parameters(file1, file2);
            p.ColumnComparisonType = 1;
            // File-2 value 1 is negated before it is compared with either file-1 column.
            p.File2MainValue1NegateForFile1MainValue1 = true;
            p.File2MainValue1NegateForFile1MainValue2 = true;
            Reconciliation.Reconcile(p);

            // Row 3 has only its second value, so index 2 is its main value. Its -25 equals file
            // 2's 25 negated, which scores 7.
            Assert.Equal(2, Line(1, 3).MainValueIndex);
            Assert.Equal(7, Line(1, 3).MatchingValue);
            Assert.Equal(Line(2, 3).Id, Line(1, 3).BestMatchId);
            // Row 4 compares credit 7 with credit 7. The negate flags cover only file 2's first
            // value, so this pair still matches.
            Assert.Equal(7, Line(1, 4).MatchingValue);
            // Row 2 compares 10 with file 2's 10 negated, which is -10, so neither line matches.
            Assert.False(Line(1, 2).matchFound || Line(2, 2).matchFound);
            Assert.Equal(new[] { Line(1, 3).Id }, Reconciliation.rliRepository.GetAllMatches(Line(2, 3).Id).Select(x => x.Id));
        }

        [Fact]
        public void ThirdFile_TreatedLikeFile1()
        {
            string file1 = Csv("one.csv", "Date,Ref,Details,Value", "2024-01-01,A,x,10");
            string file2 = Csv("two.csv", "Date,Ref,Details,Value", "2024-01-01,A,x,10", "2024-01-02,C,x,30");
            string file3 = Csv("three.csv", "Date,Ref,Details,Value", "2024-01-02,C,x,30", "bad,C,x,30");
            ReconciliationParameters p = Parameters(file1, file2);
            p.ThirdFileUsed = true;
            // With this flag set, file-3 lines are stored as file-1 lines marked with
            // FromThirdFile.
            p.TreatThirdFileLikeFile1 = true;
            p.File3 = file3;
            p.File3FieldSeparator = ",";
            p.File3SkipRows = "1";
            p.File3DateFormat = "yyyy-MM-dd";
            p.File3DateColumn = 1;
            p.File3ReferenceColumn = 2;
            p.File3Value1Column = 4;
            Reconciliation.Reconcile(p);
            ReconciliationLineItemRepository r = Reconciliation.rliRepository;

            ReconciliationLineItem third = Line(1, 2, true);
            // Stored order: file 1's line, then the third-file line, then the two file-2 lines.
            Assert.Equal(new[] { 1, 1, 2, 2 }, r.FetchAll().Select(x => x.FileId));
            Assert.Equal(1, third.Id);
            Assert.Equal(7, third.MatchingValue);
            Assert.Equal(Line(2, 3).Id, third.BestMatchId);
            // File 3 has 3 rows, of which the header and the bad-date row are skipped. File 1's
            // skip count is not affected by file 3.
            Assert.Equal(new[] { 3, 2, 1 }, new[] { r.file3TotalRows, r.file3RowsSkipped, r.file1RowsSkipped });
            Assert.Contains(Tuple.Create("3", 3, 1, Text("ReconciliationExcludedReasonNotValidData")), r.queriesExclusionsList);

            // When a third file is used, summary row 1 carries file-3 headings in columns 3 and
            // 12.
            DataRow header = new MainWindowViewModel(true).DTSummary.Rows[1];
            Assert.Equal(Text("SummaryTextFile3LineCount"), header[3]);
            Assert.Equal(Text("SummaryTextSumFile3Gross"), header[12]);
        }

        [Fact]
        public void Modifications_AppliedByNameToFile2()
        {
            string file1 = Csv("one.csv", "Date,Ref,Details,Value", "2024-01-01,INV1,x,33.33");
            string file2 = Csv("two.csv", "Date,Ref,Details,Value", "2024-02-01, XXINV1 ,x,-100");
            ReconciliationParameters p = Parameters(file1, file2);
            // Trimming and then deleting two characters from the left turns " XXINV1 " into
            // "INV1". The file-3 item has no effect because there is no third file.
            p.ModificationItems.Add(new ModificationItem { Name = "File2Reference", InUse = true, TrimLeadingAndTrailingSpaces = true, NumCharsDeleteLeft = 2 });
            p.ModificationItems.Add(new ModificationItem { Name = "File3Reference", InUse = true, AppendToLeft = "no" });
            // -100 times -1, divided by 3, is 33.333..., which is stored as "33.33".
            p.MathsModificationItems.Add(new MathsModificationItem { Name = "File2Value", InUse = true, MultiplyValueBy = -1, DivideValueBy = 3, RoundToDecimalPoints = -1 });
            Reconciliation.Reconcile(p);

            ReconciliationLineItem line2 = Line(2, 2);
            Assert.Equal("INV1", line2.Reference1);
            // The original fields keep the values as they were before modification.
            Assert.Equal("XXINV1", line2.OriginalReference1);
            Assert.Equal("-100", line2.OriginalMainValue);
            Assert.Equal("33.33", line2.MainValue);
            // The references and values now agree but the dates differ, so the score is 5, below
            // the full 7.
            Assert.Equal(5, Line(1, 2).MatchingValue);
        }

        [Fact]
        public void TextValues_MatchOnTextAndNegateWithNegateString()
        {
            string file1 = Csv("one.csv", "Date,Ref,Details,Value", "2024-01-01,A,x,-5", "2024-01-01,B,x,1.50");
            string file2 = Csv("two.csv", "Date,Ref,Details,Value", "2024-01-01,A,x,5", "2024-01-01,B,x,-1.5");
            ReconciliationParameters p = Parameters(file1, file2);
            // Values are compared as text, and negation applies a minus sign to the string.
            p.TreatMainValuesAsNumbers = false;
            p.File2MainValue1NegateForFile1MainValue1 = true;
            Reconciliation.Reconcile(p);

            // "5" negated as text equals "-5", giving a full match, while the numeric value -5 is
            // still kept.
            Assert.Equal(7, Line(1, 2).MatchingValue);
            Assert.Equal(-5m, Line(1, 2).MainValueAsNumber);
            Assert.Equal("1.50", Line(1, 3).MainValue);
            // "-1.5" negated becomes "1.5", which as text differs from "1.50", so row 3 does not
            // match.
            Assert.False(Line(1, 3).matchFound);
        }

        [Fact]
        public void MainWindowViewModel_BreakdownRowsAndButtonMappings()
        {
            RunTwoCsvFiles();
            MainWindowViewModel model = new MainWindowViewModel(true);

            List<DataRow> rows = model.DTBreakdownSummary.Rows.Cast<DataRow>().ToList();
            // Column1 and Column3 hold a category code for each breakdown row, with DBNull on
            // spacer rows. Column3 is also blank on the last two rows.
            Assert.Equal(new object[] { 0, 32, 33, 7, 1, 36, 0, DBNull.Value, 37, 38, 0, DBNull.Value, 39, 40 }, rows.Select(x => x["Column1"]));
            Assert.Equal(new object[] { 0, 32, 33, 7, 1, 36, 0, DBNull.Value, 37, 38, 0, DBNull.Value, DBNull.Value, DBNull.Value }, rows.Select(x => x["Column3"]));
            // Column2 holds each row's count, with empty text on spacer rows.
            Assert.Equal(new[] { "", "1", "1", "1", "1", "1", "5", "", "2", "1", "3", "", "8", "5" }, rows.Select(x => x["Column2"].ToString()));
            Assert.Equal(Reconciliation.rliRepository.MapCommentValueToStr(7), rows[3]["Column0"]);
            // Each code maps to one more than its row index; for example, code 32 at index 1 maps
            // to 2.
            Assert.Equal(new Dictionary<int, int> { { 32, 2 }, { 33, 3 }, { 7, 4 }, { 1, 5 }, { 36, 6 }, { 37, 9 }, { 38, 10 }, { 39, 13 }, { 40, 14 } }, model.buttonRowMappings);
        }

        [Fact]
        public void ResultsList_ChangesMadeWithTheSwitchOffRaiseOneResetWhenItIsSetBack()
        {
            ReconciliationResults results = new ReconciliationResults();
            List<NotifyCollectionChangedAction> raised = new List<NotifyCollectionChangedAction>();
            results.CollectionChanged += (sender, e) => raised.Add(e.Action);

            // The switch is static, and while it is off, adds raise no CollectionChanged.
            ReconciliationResultConfig.TriggerAuditChanges = false;
            results.Add(new ReconciliationResult());
            results.Add(new ReconciliationResult());
            Assert.Empty(raised);
            // After the switch is set back, one Reset is recorded ahead of the Remove from
            // RemoveAt, covering the two silent adds.
            ReconciliationResultConfig.TriggerAuditChanges = true;
            results.RemoveAt(0);

            // The test leaves the static switch turned on.
            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Remove }, raised);
        }
    }
}
