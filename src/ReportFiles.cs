/*
 * Writes the reconciliation queries/exclusions report to a text file and fetches single rows from
 * delimited input files. WriteQueriesFile reads shared state from Reconciliation.rliRepository. If
 * it holds exclusions, it writes a localized header and then one comma-joined line per entry in
 * queriesExclusionsContentList, each starting with the file id and row id. Otherwise it writes a
 * single localized "no queries" line. Write failures are shown in a message box instead of being
 * thrown. GetRowDetails chooses one of three input files and separators by a string file id and
 * returns the fields of a 1-based record as a comma-led string of quoted fields.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Text;
using System.IO;
using System.Windows;

namespace EvveRen
{
    /// <summary>
    /// Save reconciliation reports to text
    /// </summary>
    public class ReportFiles
    {
        // Error codes for file sharing violation
        private const int ERROR_SHARING_VIOLATION = 32;
        /// <summary>
        /// Win32 error codes compared against the low 16 bits of an IOException's HResult.
        /// </summary>
        private const int ERROR_LOCK_VIOLATION = 33;

        /// <summary>
        /// Write parameters/queries file
        /// </summary>
        public static void WriteQueriesFile(string outputFile)
        {

            // Every exception is caught below, so callers never see a failed write; the user only
            // sees a message box.
            try
            {
                // StreamWriter creates or overwrites the file, and the using block flushes and
                // closes it even when an exception escapes the loop.
                using (StreamWriter QueriesFile = new StreamWriter(outputFile))
                {
                    // There are queries/exclusions in repository
                    if (Reconciliation.rliRepository.queriesExclusionsList.Count > 0)
                    {
                        //Fetch headers from queries/exclusions and create report columns
                        QueriesFile.WriteLine(EvveRen.Properties.Resources.ResourceManager.GetString("PrintExportExportExcludedColumnHeaders", TranslationSource.Instance.CurrentCulture));

                        // The three separators are read once, before the loop, and each id branch
                        // uses the one for its own source file.
                        string file1FieldSeparator = Reconciliation.rliRepository.file1FieldSeparator;
                        string file2FieldSeparator = Reconciliation.rliRepository.file2FieldSeparator;
                        string file3FieldSeparator = Reconciliation.rliRepository.file3FieldSeparator;
                        //Populate queries/exclusions into report
                        foreach (var queryExclusionDetail in Reconciliation.rliRepository.queriesExclusionsContentList)
                        {
                            //Dissect parameters of queries/exclusions line
                            var queriesExclusionsFileId = queryExclusionDetail.Item1; //queries/exclusions fileId
                            // Item2 is written as the second column of the output line, after the
                            // file id.
                            var queriesExclusionsRowId = queryExclusionDetail.Item2; //queries/exclusions rowId
                            // Item3 is the raw line text, which is split again below with the
                            // separator of its source file.
                            var queriesExclusionsMalformedDetails = queryExclusionDetail.Item3; //queries/exclusions details
                            //File 1
                            if (queriesExclusionsFileId == 1)
                            {


                                // If ParseMalformedLine returns null, the whole raw text becomes
                                // one field. For example, id 1, row 5 and fields a and b produce
                                // "1,5,a,b", and an unparsable "xyz" produces "1,5,xyz".
                                string[] splitQuery = Reconciliation.ParseMalformedLine(queriesExclusionsMalformedDetails, file1FieldSeparator) ?? new string[] { queriesExclusionsMalformedDetails };


                                // Fields are rejoined with commas and not with the source
                                // separator, and nothing is quoted, so a field that contains a
                                // comma adds extra columns to the output.
                                StringBuilder queryText = new StringBuilder("1");
                                queryText.Append("," + queriesExclusionsRowId.ToString());
                                for (int i = 0; i < splitQuery.Length; i++)
                                {
                                    queryText.Append("," + splitQuery[i]);
                                }
                                QueriesFile.WriteLine(queryText);
                            }
                            // File 2
                            if (queriesExclusionsFileId == 2)
                            {
                                // Same layout as file 1, using the file 2 separator and a leading
                                // "2".
                                string[] splitQuery = Reconciliation.ParseMalformedLine(queriesExclusionsMalformedDetails, file2FieldSeparator) ?? new string[] { queriesExclusionsMalformedDetails };
                                StringBuilder queryText = new StringBuilder("2");
                                queryText.Append("," + queriesExclusionsRowId.ToString());
                                for (int j = 0; j < splitQuery.Length; j++)
                                {
                                    queryText.Append("," + splitQuery[j]);
                                }
                                QueriesFile.WriteLine(queryText);
                            }
                            // File 3
                            if (queriesExclusionsFileId == 3)
                            {
                                // Same layout again with the file 3 separator. Any file id other
                                // than 1, 2 or 3 matches no branch and writes nothing.
                                string[] splitQuery = Reconciliation.ParseMalformedLine(queriesExclusionsMalformedDetails, file3FieldSeparator) ?? new string[] { queriesExclusionsMalformedDetails };
                                StringBuilder queryText = new StringBuilder("3");
                                queryText.Append("," + queriesExclusionsRowId.ToString());
                                for (int k = 0; k < splitQuery.Length; k++)
                                {
                                    queryText.Append("," + splitQuery[k]);
                                }
                                QueriesFile.WriteLine(queryText);
                            }
                        }
                    }
                    // No queries/exclusions found. Write to report
                    else
                    {
                        // This single localized line replaces both the header and the data rows.
                        QueriesFile.WriteLine(EvveRen.Properties.Resources.ResourceManager.GetString("PrintExportExportExcludedNoQueries", TranslationSource.Instance.CurrentCulture));
                    }
                }
            }
            catch (IOException ioe)
            {
                // Check for a sharing violation exception
                int errorCode = ioe.HResult & 0xFFFF;
                // The low 16 bits of an HRESULT built from a Win32 error hold that error. For
                // example, 0x80070020 masks to 0x20 = 32, which is a sharing violation, so the
                // file is open in another program.
                if (errorCode == ERROR_SHARING_VIOLATION || errorCode == ERROR_LOCK_VIOLATION)
                {
                    System.Windows.MessageBox.Show(EvveRen.Properties.Resources.ResourceManager.GetString("ErrorsCannotSaveFileSharingViolation", TranslationSource.Instance.CurrentCulture));
                }
                else
                {
                    System.Windows.MessageBox.Show(EvveRen.Properties.Resources.ResourceManager.GetString("ErrorsSaveFileGeneralException", TranslationSource.Instance.CurrentCulture));
                }
            }
            catch (Exception)
            {
                // Non-IO failures, such as a missing resource or a repository error, get the same
                // general message.
                System.Windows.MessageBox.Show(EvveRen.Properties.Resources.ResourceManager.GetString("ErrorsSaveFileGeneralException", TranslationSource.Instance.CurrentCulture));
            }
        }
        /// <summary>
        /// Get details of excluded/missing lines in files
        /// </summary>
        /// <param name="fileId">File ID of excluded line</param>
        /// <param name="rowId">Row ID of excluded line</param>
        /// <returns>CSV separated string of line details</returns>
        private static string GetRowDetails(string fileId, int rowId, string inputFile1, string file1FieldSeparator, string inputFile2, string file2FieldSeparator, string inputFile3, string file3FieldSeparator)
        {
            // These defaults make an unknown file id fall through to the empty-string return.
            string rowDetails = "";
            string separator = "";
            string inputFile = "";
            Boolean fileIdFound = false;
            //Locate source table based on fileId from excluded table
            //File 1
            if ("1".Equals(fileId))
            {
                separator = file1FieldSeparator;
                inputFile = inputFile1;
                fileIdFound = true;
            }
            // File 2
            else if ("2".Equals(fileId))
            {
                separator = file2FieldSeparator;
                inputFile = inputFile2;
                fileIdFound = true;
            }
            // File 3
            else if ("3".Equals(fileId))
            {
                separator = file3FieldSeparator;
                inputFile = inputFile3;
                fileIdFound = true;
            }
            //Read from the appropriate filteered file/table
            if (fileIdFound == true)
            {
                // The file is read through from its start on every call, so each row lookup costs
                // one pass over the file.
                using (TextFieldParser csvParser = new TextFieldParser(inputFile))
                {
                    csvParser.SetDelimiters(new string[] { separator });
                    // The counter is 1-based and counts records returned by ReadFields, not
                    // physical text lines.
                    int line = 1;

                    while (!csvParser.EndOfData)
                    {
                        string[] rowFields = csvParser.ReadFields();

                        if (line == rowId)
                        {
                            // A null record at the requested row yields an empty string rather
                            // than an exception.
                            if (rowFields == null)
                                return "";
                            if (rowFields.Length >= 1)
                            {
                                // Each field is wrapped in double quotes, with inner quotes
                                // escaped by a backslash. The result starts with a comma so that
                                // it can be appended to an existing prefix. For example, fields ab
                                // and c"d give ,"ab","c\"d".
                                rowDetails = ",\"" + rowFields[0].Replace("\"", "\\\"") + "\"";
                            }

                            for (int i = 1; i < rowFields.Length; i++)
                                rowDetails = rowDetails + ",\"" + rowFields[i].Replace("\"", "\\\"") + "\"";

                            return rowDetails;
                        }

                        line++;
                    }
                    // A rowId below 1 or past the last record leaves rowDetails empty, so "" is
                    // returned.
                    return rowDetails;
                }
            }
            else
            {
                return "";
            }
        }
    }
}
