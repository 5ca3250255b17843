/*
 * Reads the repository's query exclusion list, where each entry pairs a file indicator string with
 * a 1-based row number and a query type code. PopulateQueriesContent sorts the listed rows by
 * file, re-reads each source file with TextFieldParser and stores the text of each listed row as
 * (file, row, text) tuples in queriesExclusionsContentList. MapQueryTypes builds one row-to-code
 * dictionary per file that keeps the lowest code for each row, sets queryWarningsPresent when any
 * kept code is above 1, and then sets queryTypesMapped. Both methods share their input and output
 * only through Reconciliation.rliRepository. Queries and Query give an observable collection of
 * file, row, code and details records.
 */
using System;

namespace EvveRen
{
    /// <summary>
    /// Holds only static methods and no state of its own; everything it reads or writes lives on
    /// Reconciliation.rliRepository.
    /// </summary>
    class QueriesContent
    {
        public static void PopulateQueriesContent()
        {
            // Holds (file number, row index, row text) tuples in read order, so every File1 row
            // comes before any File2 row.
            System.Collections.Generic.List<Tuple<int, int, string>> list = new System.Collections.Generic.List<Tuple<int, int, string>>();
            // Sets collapse a row that is listed more than once, for example with two codes, so it
            // is fetched once and counted once toward targetCount.
            System.Collections.Generic.HashSet<int> rowListInFirstFile = new System.Collections.Generic.HashSet<int>();
            System.Collections.Generic.HashSet<int> rowListInSecondFile = new System.Collections.Generic.HashSet<int>();

            if (Reconciliation.rliRepository != null)
            {
                foreach (var exclusionItem in Reconciliation.rliRepository.queriesExclusionsList)
                {
                    string fileTypeStr = exclusionItem.Item1;
                    int row = exclusionItem.Item2;

                    // An indicator that parses but is neither 1 nor 2, such as "3", matches no
                    // branch below and is dropped; a non-numeric one, such as "A", falls back to
                    // File1.
                    int fileTypeInt = 1; // Default to 1 (File1) if parsing fails
                    try
                    {
                        fileTypeInt = int.Parse(fileTypeStr);
                    }
                    catch (FormatException)
                    {
                        // Default if parsing fails
                        fileTypeInt = 1;
                    }

                    if (fileTypeInt == 1) // File1
                    {
                        rowListInFirstFile.Add(row);
                    }
                    else if (fileTypeInt == 2) // File2
                    {
                        rowListInSecondFile.Add(row);
                    }
                }
            }

            if (Reconciliation.rliRepository != null)
            {
                string filenameFile1 = Reconciliation.rliRepository.file1NameWithPath;
                string separatorFile1 = Reconciliation.rliRepository.file1FieldSeparator;

                // Lets the read loop stop early: with rows {2, 5} listed, reading ends after
                // record 5 instead of running to the end of the file.
                int targetCount = rowListInFirstFile.Count;
                int foundCount = 0;

                using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(filenameFile1))
                {
                    parser.SetDelimiters(new string[] { separatorFile1 });

                    // Row numbers are 1-based and advance once per ReadFields call, so they count
                    // the records the parser returns rather than raw text lines.
                    int currentRowIndex = 1;
                    while (!parser.EndOfData && foundCount < targetCount) // Optimization: stop if all target rows found
                    {
                        // This two-element array survives only when ReadFields throws something
                        // other than MalformedLineException; its null elements then join to two
                        // empty quoted fields, e.g. "" , "" with separator ",".
                        string[] rowFields = new string[2];
                        bool isMalformed = false;

                        try
                        {
                            rowFields = parser.ReadFields();
                        }
                        catch (Microsoft.VisualBasic.FileIO.MalformedLineException)
                        {
                            // A malformed record is split from its raw ErrorLine text by
                            // Reconciliation.ParseMalformedLine; if that returns null, the
                            // fallback further down stores the raw line instead.
                            rowFields = Reconciliation.ParseMalformedLine(parser.ErrorLine, separatorFile1);
                            isMalformed = true;
                        }
                        catch (Exception)
                        {
                            // Other unhandled CSV read errors.
                        }

                        // currentRowIndex grows for every record, whether listed or not, so the
                        // indices stay in step with positions in the file.
                        if (rowListInFirstFile.Contains(currentRowIndex))
                        {
                            foundCount++;
                            string singleRowString = "";
                            if (rowFields != null) // If ParseMalformedLine returned something, or standard read worked
                            {
                                for (int i = 0; i < rowFields.Length; i++)
                                {
                                    // Each field is wrapped in double quotes and joined with the
                                    // file's own separator, e.g. fields a and b with "," become
                                    // "a","b".
                                    singleRowString += "\"" + rowFields[i] + "\"";
                                    if (i < rowFields.Length - 1)
                                    {
                                        singleRowString += separatorFile1;
                                    }
                                }
                            }
                            // To ensure singleRowString is populated from ErrorLine if parsing failed completely:
                            if (rowFields == null && isMalformed) // rowFields would be null if ParseMalformedLine also failed
                            {
                                // Reached only when ParseMalformedLine returned null; the raw,
                                // unquoted line is stored, or an empty string when ErrorLine is
                                // empty.
                                string lineToUse = parser.ErrorLine;
                                if (!string.IsNullOrEmpty(lineToUse))
                                {
                                    singleRowString = lineToUse; // Store raw, potentially malformed line
                                }
                                else
                                {
                                    singleRowString = "";
                                }
                            }

                            // Tagged 1 so that consumers can tell File1 rows from File2 rows that
                            // share a row index.
                            list.Add(new Tuple<int, int, string>(1, currentRowIndex, singleRowString));
                        }
                        currentRowIndex++;
                    }
                }
            }


            // Repeats the File1 pass for File2, using the second file's path, separator and row
            // set, and tags each tuple with 2.
            if (Reconciliation.rliRepository != null)
            {
                string filenameFile2 = Reconciliation.rliRepository.file2NameWithPath;
                string separatorFile2 = Reconciliation.rliRepository.file2FieldSeparator;


                int targetCount = rowListInSecondFile.Count;
                int foundCount = 0;

                using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(filenameFile2))
                {
                    parser.SetDelimiters(new string[] { separatorFile2 });

                    int currentRowIndex = 1;
                    while (!parser.EndOfData && foundCount < targetCount) // Optimization: stop if all target rows found
                    {
                        // Same fallback as in the File1 pass: an unexpected read error leaves two
                        // empty quoted fields for a listed row.
                        string[] rowFields = new string[2];
                        bool isMalformed = false;

                        try
                        {
                            rowFields = parser.ReadFields();
                        }
                        catch (Microsoft.VisualBasic.FileIO.MalformedLineException)
                        {
                            rowFields = Reconciliation.ParseMalformedLine(parser.ErrorLine, separatorFile2);
                            isMalformed = true;
                        }
                        catch (Exception)
                        {
                            // Other unhandled CSV read errors.
                        }

                        if (rowListInSecondFile.Contains(currentRowIndex))
                        {
                            foundCount++;
                            string singleRowString = "";
                            if (rowFields != null)
                            {
                                for (int i = 0; i < rowFields.Length; i++)
                                {
                                    singleRowString += "\"" + rowFields[i] + "\"";
                                    if (i < rowFields.Length - 1)
                                    {
                                        singleRowString += separatorFile2;
                                    }
                                }
                            }
                            if (rowFields == null && isMalformed)
                            {
                                string lineToUse = parser.ErrorLine;
                                if (!string.IsNullOrEmpty(lineToUse))
                                {
                                    singleRowString = lineToUse;
                                }
                                else
                                {
                                    singleRowString = "";
                                }
                            }
                            list.Add(new Tuple<int, int, string>(2, currentRowIndex, singleRowString));
                        }
                        currentRowIndex++;
                    }
                }
            }

            if (Reconciliation.rliRepository != null)
            {
                // Replaces the stored list as a whole, so calling the method again does not add to
                // earlier content.
                Reconciliation.rliRepository.queriesExclusionsContentList = list;
            }
        }

        /// <summary>
        /// For each file and row it keeps the smallest query type code; for example, File1 row 7
        /// listed with codes 3 and then 2 maps to 2.
        /// </summary>
        public static void MapQueryTypes()
        {
            System.Collections.Generic.Dictionary<int, int> row_list_in_first_file_and_query_types = new System.Collections.Generic.Dictionary<int, int>();
            System.Collections.Generic.Dictionary<int, int> row_list_in_second_file_and_query_types = new System.Collections.Generic.Dictionary<int, int>();

            foreach (var exclusionItem in Reconciliation.rliRepository.queriesExclusionsList)
            {
                string fileType = exclusionItem.Item1;       // e.g., "1" for File1, "2" for File2
                int rowIndex = exclusionItem.Item2;  // e.g., 123
                int queryTypeCode = exclusionItem.Item3;

                // Uses the same indicator rules as PopulateQueriesContent: values that don't parse
                // count as File1, and parsed values other than 1 or 2 are ignored.
                int fileTypeInt = 1; // Default to 1 (File1) if parsing fails
                try
                {
                    fileTypeInt = int.Parse(fileType);
                }
                catch (FormatException)
                {
                    fileTypeInt = 1; // Fallback
                }

                if (fileTypeInt == 1) // File1
                {
                    if (!row_list_in_first_file_and_query_types.ContainsKey(rowIndex))
                    {
                        row_list_in_first_file_and_query_types[rowIndex] = queryTypeCode;
                    }
                    else
                    {
                        int existingQueryTypeCode = row_list_in_first_file_and_query_types[rowIndex];
                        // Only a strictly lower code replaces the stored one; a repeated equal
                        // code leaves the entry as it is.
                        if (queryTypeCode < existingQueryTypeCode)
                        {
                            row_list_in_first_file_and_query_types[rowIndex] = queryTypeCode;
                        }
                    }
                }
                else if (fileTypeInt == 2) // File2
                {
                    if (!row_list_in_second_file_and_query_types.ContainsKey(rowIndex))
                    {
                        row_list_in_second_file_and_query_types[rowIndex] = queryTypeCode;
                    }
                    else
                    {
                        int existingQueryTypeCode = row_list_in_second_file_and_query_types[rowIndex];
                        if (queryTypeCode < existingQueryTypeCode)
                        {
                            row_list_in_second_file_and_query_types[rowIndex] = queryTypeCode;
                        }
                    }
                }
            }

            // Warning check logic
            foreach (var item in row_list_in_first_file_and_query_types)
            {
                // A warning is raised when a row's lowest code is above 1. The flag is only ever
                // set to true here, never cleared, so a true value from an earlier call stays.
                if (item.Value > 1)
                {
                    Reconciliation.rliRepository.queryWarningsPresent = true;
                }
            }
            // The File2 scan only matters when File1 raised no warning; skipping it does not
            // change the result.
            if (!Reconciliation.rliRepository.queryWarningsPresent) // Avoid re-checking if already true
            {
                foreach (var item in row_list_in_second_file_and_query_types)
                {
                    if (item.Value > 1)
                    {
                        Reconciliation.rliRepository.queryWarningsPresent = true;
                    }
                }
            }

            // Assign the populated dictionaries to the repository fields
            Reconciliation.rliRepository.file1queryTypes = row_list_in_first_file_and_query_types;
            // Replaces any maps from an earlier call instead of merging with them.
            Reconciliation.rliRepository.file2queryTypes = row_list_in_second_file_and_query_types;
            // Set only after both dictionaries are assigned, so a true flag means both maps are in
            // place.
            Reconciliation.rliRepository.queryTypesMapped = true; // Set the flag to true
        }
    }

    /// <summary>
    /// Inherits from ObservableCollection, so adding, removing or replacing a Query raises
    /// collection-change notifications for any listeners, such as data-bound views.
    /// </summary>
    public class Queries : System.Collections.ObjectModel.ObservableCollection<Query>
    {
        public Queries()
        {
        }
    }

    /// <summary>
    /// File, Row and Code match the file number, row index and query type code that QueriesContent
    /// works with; Details holds free text.
    /// </summary>
    public class Query
    {
        public int File { get; set; }

        public int Row { get; set; }

        public int Code { get; set; }

        public string Details { get; set; }

        public Query() { }
    }
}
