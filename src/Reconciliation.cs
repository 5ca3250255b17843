using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Xml.Serialization;
using System.Text.Json;
using ClosedXML.Excel;
using FuzzySharp;
using Microsoft.VisualBasic.FileIO;

namespace EvveRen
{
    /// <summary>
    /// This class encapsulates all of the calls to peform the
    /// reconciliation.  The responsibility of this class is to transfer data
    /// from the client provided DataTables to DataTables that are internal to the
    /// engine and then run the reconciliation.
    /// NOTE: To conserve memory, clear arrays set them with a new allocation after
    ///       each task
    /// </summary>
    partial class Reconciliation
    {
        public const int MAX_SIZE_REFERENCE1 = 4096;
        public const int MAX_SIZE_REFERENCE2 = 4096;
        public const int MAX_SIZE_MAINVALUE_STRING = 4096;
        /// <summary>
        /// Numeric main values get a much smaller size limit than string main values.
        /// </summary>
        public const int MAX_SIZE_MAINVALUE_NUMBER = 40;
        /// <summary>
        /// Static, so every Reconciliation shares one line item store; it stays null until
        /// assigned.
        /// </summary>
        public static ReconciliationLineItemRepository rliRepository;

        /// <summary>
        /// Runs a reconciliation: reads file 1, file 2 and, when used, file 3, leaves out the
        /// records that cannot be used (listed in queriesExclusionsList), matches the file-1 lines
        /// with the file-2 lines and stores the result in rliRepository. A file that cannot be
        /// opened lets its exception through.
        /// </summary>
        public static void Reconcile(ReconciliationParameters p)
        {
            ReconciliationLineItemRepository repository = new ReconciliationLineItemRepository(new List<ReconciliationLineItem>());

            repository.file1NameWithoutPath = Path.GetFileName(p.File1);
            repository.file2NameWithoutPath = Path.GetFileName(p.File2);
            repository.file3NameWithoutPath = Path.GetFileName(p.File3);
            repository.file1FileType = p.File1FileType;
            repository.file2FileType = p.File2FileType;
            repository.file3FileType = p.File3FileType;
            repository.file1SheetToUse = p.File1SheetToUse;
            repository.file2SheetToUse = p.File2SheetToUse;
            repository.file3SheetToUse = p.File3SheetToUse;
            repository.file1SheetName = p.File1SheetName;
            repository.file2SheetName = p.File2SheetName;
            repository.file3SheetName = p.File3SheetName;
            repository.preferredDateFormat = p.PreferredReportDateFormat;
            repository.datesAvailable = p.DatePresent;
            repository.referencesAvailable = p.File1ReferenceExists;
            repository.detailsAvailable = p.File1DetailsExists;
            repository.treatMainValuesAsNumbers = p.TreatMainValuesAsNumbers;
            repository.queriesExclusionsList = new List<Tuple<string, int, int, string>>();

            ReadInputFile(p, repository, GetInputFile(p, 1), 1);
            ReadInputFile(p, repository, GetInputFile(p, 2), 2);
            if (p.ThirdFileUsed)
            {
                ReadInputFile(p, repository, GetInputFile(p, 3), p.TreatThirdFileLikeFile1 ? 1 : 2);
            }

            // Id holds the reading order until the sort, so the sort keeps each file's lines in
            // that order; afterwards it is the line's index
            repository.Sort();
            for (int i = 0; i < repository.GetCount(); ++i)
            {
                repository.Get(i).Id = i;
            }
            if (repository.GetFile2Index() == -1)
            {
                repository.file2StartIndex = repository.GetCount();
            }

            MatchLineItems(p, repository);

            repository.SetTotals();
            repository.SetGoodMatches();
            repository.SetFile1PotentialMatches();
            repository.SetFile2PotentialMatches();
            repository.SetFile1NoMatchesNotZero();
            repository.SetFile2NoMatchesNotZero();
            repository.SetFile1NoMatchesZero();
            repository.SetFile2NoMatchesZero();
            repository.TrimExcess();

            rliRepository = repository;
            QueriesContent.PopulateQueriesContent();
        }

        /// <summary>
        /// One input file's settings, taken from the parameters by the file's own number (1, 2 or
        /// 3). Column numbers are 1-based.
        /// </summary>
        private class InputFile
        {
            public int Number;
            public string Name;
            public string FieldSeparator;
            public int FileType;
            public int SheetToUse;
            public string SheetName;
            public string SkipRows;
            public string DateFormat;
            public int DateColumn;
            public int ReferenceColumn;
            public int DetailsColumn;
            public int Value1Column;
            public int Value2Column;
        }

        private static InputFile GetInputFile(ReconciliationParameters p, int number)
        {
            if (number == 1)
            {
                return new InputFile { Number = 1, Name = p.File1, FieldSeparator = p.File1FieldSeparator, FileType = p.File1FileType, SheetToUse = p.File1SheetToUse, SheetName = p.File1SheetName, SkipRows = p.File1SkipRows, DateFormat = p.File1DateFormat, DateColumn = p.File1DateColumn, ReferenceColumn = p.File1ReferenceColumn, DetailsColumn = p.File1DetailsColumn, Value1Column = p.File1Value1Column, Value2Column = p.File1Value2Column };
            }
            else if (number == 2)
            {
                return new InputFile { Number = 2, Name = p.File2, FieldSeparator = p.File2FieldSeparator, FileType = p.File2FileType, SheetToUse = p.File2SheetToUse, SheetName = p.File2SheetName, SkipRows = p.File2SkipRows, DateFormat = p.File2DateFormat, DateColumn = p.File2DateColumn, ReferenceColumn = p.File2ReferenceColumn, DetailsColumn = p.File2DetailsColumn, Value1Column = p.File2Value1Column, Value2Column = p.File2Value2Column };
            }
            else
            {
                return new InputFile { Number = 3, Name = p.File3, FieldSeparator = p.File3FieldSeparator, FileType = p.File3FileType, SheetToUse = p.File3SheetToUse, SheetName = p.File3SheetName, SkipRows = p.File3SkipRows, DateFormat = p.File3DateFormat, DateColumn = p.File3DateColumn, ReferenceColumn = p.File3ReferenceColumn, DetailsColumn = p.File3DetailsColumn, Value1Column = p.File3Value1Column, Value2Column = p.File3Value2Column };
            }
        }

        /// <summary>
        /// Reads every record of one file into the repository as lines with the given FileId, or
        /// into queriesExclusionsList when left out, and sets that file's path, separator and row
        /// counters. A sheet is read through its CSV copy, which the queries and the export then
        /// read too.
        /// </summary>
        private static void ReadInputFile(ReconciliationParameters p, ReconciliationLineItemRepository repository, InputFile file, int fileId)
        {
            if (file.FileType == 1)
            {
                file.Name = WriteSheetAsCsv(file);
                file.FieldSeparator = ",";
            }

            string fileNumber = file.Number.ToString();
            List<int[]> skipRows = ParseSkipRows(file.SkipRows);
            int totalRows = 0;
            int rowsSkipped = 0;
            int doubleValues = 0;

            foreach (string[] fields in ReadRecords(file))
            {
                // records count from 1, the way QueriesContent counts them
                ++totalRows;

                ReconciliationLineItem item = new ReconciliationLineItem();
                int warningCode = 0;
                string reason;

                if (skipRows.Any(r => totalRows >= r[0] && totalRows <= r[1]))
                {
                    reason = "RequestedSkip";
                }
                else
                {
                    reason = FillLineItem(p, repository.numDecimalPlaces, file, fields, item, ref doubleValues, out warningCode);
                }

                if (reason != null)
                {
                    ++rowsSkipped;
                    repository.queriesExclusionsList.Add(new Tuple<string, int, int, string>(fileNumber, totalRows, 1, Properties.Resources.ResourceManager.GetString("ReconciliationExcludedReason" + reason, TranslationSource.Instance.CurrentCulture)));
                    continue;
                }

                if (warningCode != 0)
                {
                    // a warning on a line that is kept
                    repository.queriesExclusionsList.Add(new Tuple<string, int, int, string>(fileNumber, totalRows, 2, CurrencyHandler.GetWarningMessageForCode(warningCode)));
                }

                item.Id = repository.GetCount();
                item.FileId = fileId;
                item.RowId = totalRows;
                item.FromThirdFile = (file.Number == 3);
                repository.Add(item);
            }

            if (file.Number == 1)
            {
                repository.file1NameWithPath = file.Name;
                repository.file1FieldSeparator = file.FieldSeparator;
                repository.file1TotalRows = totalRows;
                repository.file1RowsSkipped = rowsSkipped;
                repository.file1DoubleValue = doubleValues;
            }
            else if (file.Number == 2)
            {
                repository.file2NameWithPath = file.Name;
                repository.file2FieldSeparator = file.FieldSeparator;
                repository.file2TotalRows = totalRows;
                repository.file2RowsSkipped = rowsSkipped;
                repository.file2DoubleValue = doubleValues;
            }
            else
            {
                repository.file3NameWithPath = file.Name;
                repository.file3FieldSeparator = file.FieldSeparator;
                repository.file3TotalRows = totalRows;
                repository.file3RowsSkipped = rowsSkipped;
                repository.file3DoubleValue = doubleValues;
            }
        }

        /// <summary>
        /// Turns skip-row text such as "1", "1,4" or "2-3" into inclusive ranges of row numbers.
        /// Parts that are not numbers are ignored.
        /// </summary>
        private static List<int[]> ParseSkipRows(string skipRows)
        {
            List<int[]> ranges = new List<int[]>();

            if (string.IsNullOrWhiteSpace(skipRows))
            {
                return ranges;
            }

            foreach (string part in skipRows.Split(','))
            {
                string[] bounds = part.Split('-');
                int first;
                int last;

                if (int.TryParse(bounds[0], out first) && int.TryParse(bounds[bounds.Length - 1], out last))
                {
                    ranges.Add(new int[] { first, last });
                }
            }
            return ranges;
        }

        /// <summary>
        /// Writes the file's sheet (SheetName when given, else sheet number SheetToUse) as a CSV
        /// file in the temp folder and gives its path: one record for each used row, with its
        /// cells from column 1 to the sheet's last used column, every field quoted and separated
        /// by ",". A date cell gives its date in the file's date format, a number cell its number
        /// in the invariant culture, any other cell its text.
        /// </summary>
        private static string WriteSheetAsCsv(InputFile file)
        {
            string csvFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            List<string> records = new List<string>();

            using (XLWorkbook workbook = new XLWorkbook(file.Name))
            {
                IXLWorksheet sheet = string.IsNullOrEmpty(file.SheetName) ? workbook.Worksheet(file.SheetToUse) : workbook.Worksheet(file.SheetName);
                IXLColumn lastColumn = sheet.LastColumnUsed();
                int columns = (lastColumn == null) ? 0 : lastColumn.ColumnNumber();

                foreach (IXLRow row in sheet.RowsUsed())
                {
                    string[] fields = new string[columns];
                    for (int c = 0; c < columns; ++c)
                    {
                        IXLCell cell = row.Cell(c + 1);
                        string text;
                        if (cell.DataType == XLDataType.DateTime && !string.IsNullOrEmpty(file.DateFormat))
                        {
                            text = cell.GetDateTime().ToString(file.DateFormat, CultureInfo.InvariantCulture);
                        }
                        else if (cell.DataType == XLDataType.Number)
                        {
                            text = cell.GetDouble().ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            text = cell.GetFormattedString();
                        }
                        fields[c] = "\"" + text.Replace("\"", "\"\"") + "\"";
                    }
                    records.Add(string.Join(",", fields));
                }
            }
            File.WriteAllLines(csvFile, records);
            return csvFile;
        }

        /// <summary>
        /// Gives each record's fields in order; null for a line that is malformed beyond repair.
        /// </summary>
        private static IEnumerable<string[]> ReadRecords(InputFile file)
        {
            using (TextFieldParser parser = new TextFieldParser(file.Name))
            {
                parser.SetDelimiters(new string[] { file.FieldSeparator });
                parser.HasFieldsEnclosedInQuotes = true;

                while (!parser.EndOfData)
                {
                    string[] fields;
                    try
                    {
                        fields = parser.ReadFields();
                    }
                    catch (MalformedLineException)
                    {
                        // a second, looser parse; null when the line still cannot be read
                        fields = ParseMalformedLine(parser.ErrorLine, file.FieldSeparator);
                    }
                    yield return fields;
                }
            }
        }

        /// <summary>
        /// Fills item from a record's fields. Returns the name of the reason the record is left
        /// out (the end of a ReconciliationExcludedReason resource key), or null when it is kept;
        /// warningCode is then IsValidDecimalValue's warning for the value.
        /// </summary>
        private static string FillLineItem(ReconciliationParameters p, int numDecimalPlaces, InputFile file, string[] fields, ReconciliationLineItem item, ref int doubleValues, out int warningCode)
        {
            warningCode = 0;

            if (fields == null)
            {
                return "MalformedData";
            }

            // the highest column number in use must be present
            int columnsNeeded = file.Value1Column;
            if (p.ColumnComparisonType == 1)
            {
                columnsNeeded = Math.Max(columnsNeeded, file.Value2Column);
            }
            if (p.DatePresent)
            {
                columnsNeeded = Math.Max(columnsNeeded, file.DateColumn);
            }
            if (p.File1ReferenceExists)
            {
                columnsNeeded = Math.Max(columnsNeeded, file.ReferenceColumn);
            }
            if (p.File1DetailsExists)
            {
                columnsNeeded = Math.Max(columnsNeeded, file.DetailsColumn);
            }
            if (fields.Length < columnsNeeded)
            {
                return "NotEnoughFields";
            }

            // date, held as the int yyyyMMdd
            if (p.DatePresent)
            {
                string dateText = fields[file.DateColumn - 1];
                DateTime date;

                if (string.IsNullOrWhiteSpace(dateText))
                {
                    return "NoDate";
                }
                if (!DateTime.TryParseExact(dateText, file.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    return "NotValidData";
                }
                item.Date = (date.Year * 10000) + (date.Month * 100) + date.Day;
            }

            // reference and details
            string reference = p.File1ReferenceExists ? fields[file.ReferenceColumn - 1] : "";
            string details = p.File1DetailsExists ? fields[file.DetailsColumn - 1] : "";
            if (reference.Length > MAX_SIZE_REFERENCE1)
            {
                return "ReferenceTooLong";
            }
            if (details.Length > MAX_SIZE_REFERENCE2)
            {
                return "DetailsTooLong";
            }
            item.OriginalReference1 = reference;
            item.OriginalReference2 = details;
            item.Reference1 = p.File1ReferenceExists ? PerformModifications(reference, FindModification(p, file, "Reference")) : reference;
            item.Reference2 = p.File1DetailsExists ? PerformModifications(details, FindModification(p, file, "Details")) : details;

            // value: column 1, or with debit and credit columns the credit when the debit is empty
            int valueIndex = 1;
            string value = fields[file.Value1Column - 1];
            if (p.ColumnComparisonType == 1)
            {
                string value2 = fields[file.Value2Column - 1];
                if (string.IsNullOrWhiteSpace(value))
                {
                    valueIndex = 2;
                    value = value2;
                }
                else if (!string.IsNullOrWhiteSpace(value2))
                {
                    ++doubleValues;
                }
            }
            if (string.IsNullOrWhiteSpace(value))
            {
                return "NoValues";
            }
            if (value.Length > (p.TreatMainValuesAsNumbers ? MAX_SIZE_MAINVALUE_NUMBER : MAX_SIZE_MAINVALUE_STRING))
            {
                return "Value" + valueIndex + "TooLong";
            }

            item.MainValueIndex = valueIndex;
            item.OriginalMainValue = value;
            string modifiedValue = PerformModifications(value, FindModification(p, file, "Value"));
            Tuple<bool, decimal, string, string, int> parsed = CurrencyHandler.IsValidDecimalValue(modifiedValue);

            if (p.TreatMainValuesAsNumbers)
            {
                if (!parsed.Item1)
                {
                    return CurrencyHandler.IsStringCurrencyCodeOrSymbol(modifiedValue).Item1 ? "ValueJustSymbol" : "IssueConvertValue" + valueIndex;
                }

                decimal number = parsed.Item2;
                MathsModificationItem mathsModification = p.MathsModificationItems.FirstOrDefault(m => m.Name == "File" + file.Number + "Value");
                if (mathsModification != null)
                {
                    number = PerformMathsModifications(number, mathsModification);
                }

                // exactly numDecimalPlaces decimals (adding a zero of that scale sets the scale),
                // so value keys built with ToString() agree between the files
                item.MainValueAsNumber = Math.Round(number, numDecimalPlaces) + new decimal(0, 0, 0, false, (byte)numDecimalPlaces);
                item.MainValue = item.MainValueAsNumber.ToString();
                item.CurrencySymbol = parsed.Item3;
                item.CurrencyCode = parsed.Item4;
            }
            else
            {
                item.MainValue = modifiedValue;
                item.MainValueAsNumber = parsed.Item1 ? parsed.Item2 : 0;
            }

            warningCode = parsed.Item5;
            return null;
        }

        /// <summary>
        /// The ModificationItem named File{n}{field} for the file's own number, or null.
        /// </summary>
        private static ModificationItem FindModification(ReconciliationParameters p, InputFile file, string field)
        {
            return p.ModificationItems.FirstOrDefault(m => m.Name == "File" + file.Number + field);
        }

        /// <summary>
        /// The key a line's value is matched on: its number as text when values are numbers, else
        /// its text; negated for a file-2 value compared with the opposite sign.
        /// </summary>
        private static string GetValueKey(ReconciliationLineItem item, bool numbers, bool negate)
        {
            if (numbers)
            {
                return negate ? (-item.MainValueAsNumber).ToString() : item.MainValueAsNumber.ToString();
            }
            return negate ? NegateString(item.MainValue) : item.MainValue;
        }

        /// <summary>
        /// Fills the potential matches dictionaries, then matches each file-1 line, in order, with
        /// the free file-2 lines that share its value key.
        /// </summary>
        private static void MatchLineItems(ReconciliationParameters p, ReconciliationLineItemRepository repository)
        {
            int start = repository.file2StartIndex;
            bool numbers = repository.treatMainValuesAsNumbers;
            Dictionary<string, List<int>>[] file1Lines = new Dictionary<string, List<int>>[] { new Dictionary<string, List<int>>(), new Dictionary<string, List<int>>() };

            for (int column = 0; column < 2; ++column)
            {
                repository.File1PotentialMatchesDict[column] = new Dictionary<string, HashSet<int>>();
                repository.File2PotentialMatchesDict[column] = new Dictionary<string, HashSet<int>>();
            }

            // file-1 lines by value column and key; every file-1 key gets an entry
            for (int i = 0; i < start; ++i)
            {
                ReconciliationLineItem line = repository.Get(i);
                string key = GetValueKey(line, numbers, false);

                if (!file1Lines[line.MainValueIndex - 1].ContainsKey(key))
                {
                    file1Lines[line.MainValueIndex - 1][key] = new List<int>();
                    repository.File1PotentialMatchesDict[line.MainValueIndex - 1][key] = new HashSet<int>();
                }
                file1Lines[line.MainValueIndex - 1][key].Add(i);
            }

            // each file-2 line, by the file-1 column and key it compares with
            for (int j = start; j < repository.GetCount(); ++j)
            {
                ReconciliationLineItem line = repository.Get(j);
                int column = line.MainValueIndex;
                int file1Column = column;
                bool negate = false;

                if (column == 1 && p.ColumnComparisonType == 1 && p.File2MainValue1NegateForFile1MainValue2)
                {
                    file1Column = 2;
                    negate = true;
                }
                else if (column == 1 && p.File2MainValue1NegateForFile1MainValue1)
                {
                    negate = true;
                }
                else if (column == 2 && p.File2MainValue2NegateForFile1MainValue2)
                {
                    negate = true;
                }

                string key = GetValueKey(line, numbers, false);
                string file1Key = GetValueKey(line, numbers, negate);
                List<int> file1Matches;

                if (!repository.File1PotentialMatchesDict[file1Column - 1].ContainsKey(file1Key))
                {
                    repository.File1PotentialMatchesDict[file1Column - 1][file1Key] = new HashSet<int>();
                }
                // relative to file2StartIndex
                repository.File1PotentialMatchesDict[file1Column - 1][file1Key].Add(j - start);

                if (!repository.File2PotentialMatchesDict[column - 1].ContainsKey(key))
                {
                    file1Lines[file1Column - 1].TryGetValue(file1Key, out file1Matches);
                    repository.File2PotentialMatchesDict[column - 1][key] = (file1Matches == null) ? new HashSet<int>() : new HashSet<int>(file1Matches);
                }
            }

            for (int i = 0; i < start; ++i)
            {
                ReconciliationLineItem line = repository.Get(i);
                List<ReconciliationLineItem> candidates = repository.GetAllMatches(i).Where(c => !c.matchFound && !c.PossibleMatchFound).ToList();

                if (candidates.Count == 0)
                {
                    // no match
                    continue;
                }

                Dictionary<ReconciliationLineItem, int> scores = candidates.ToDictionary(c => c, c => ScoreCandidate(p, repository, line, c));
                int bestScore = scores.Values.Max();
                List<ReconciliationLineItem> best = candidates.Where(c => scores[c] == bestScore).ToList();

                if (best.Count == 1)
                {
                    // good match
                    line.matchFound = true;
                    best[0].matchFound = true;
                    line.MatchingValue = (byte)bestScore;
                    best[0].MatchingValue = (byte)bestScore;
                    line.BestMatchId = best[0].Id;
                    best[0].BestMatchId = line.Id;
                }
                else
                {
                    // potential match: the tied candidate whose reference, then details, is
                    // closest (the first on a tie)
                    ReconciliationLineItem chosen = best.OrderByDescending(c => Fuzz.Ratio(line.Reference1, c.Reference1)).ThenByDescending(c => Fuzz.Ratio(line.Reference2, c.Reference2)).First();
                    line.PossibleMatchFound = true;
                    chosen.PossibleMatchFound = true;
                    line.BestMatchId = chosen.Id;
                    chosen.BestMatchId = line.Id;
                    line.NumberOfPotentialValueMatches = candidates.Count;
                    chosen.NumberOfPotentialValueMatches = candidates.Count;
                }
            }
        }

        /// <summary>
        /// MATCH_VALUE plus MATCH_DATE, MATCH_REFERENCE and MATCH_DETAILS for each field the two
        /// lines share, among those available.
        /// </summary>
        private static int ScoreCandidate(ReconciliationParameters p, ReconciliationLineItemRepository repository, ReconciliationLineItem line, ReconciliationLineItem candidate)
        {
            int score = ReconciliationLineItemRepository.MATCH_VALUE;

            if (repository.datesAvailable && line.Date == candidate.Date)
            {
                score += ReconciliationLineItemRepository.MATCH_DATE;
            }
            if (repository.referencesAvailable && string.Equals(line.Reference1, candidate.Reference1, p.IgnoreCaseSensitivityForReference1 ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal))
            {
                score += ReconciliationLineItemRepository.MATCH_REFERENCE;
            }
            if (repository.detailsAvailable && string.Equals(line.Reference2, candidate.Reference2, p.IgnoreCaseSensitivityForReference2 ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal))
            {
                score += ReconciliationLineItemRepository.MATCH_DETAILS;
            }
            return score;
        }
    }
}
