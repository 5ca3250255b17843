using ArmDot;
using ClosedXML.Excel;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using FuzzySharp;
using System.Text.Json;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.FileIO;

using System.Collections.Generic;
using System.Linq;

namespace EvveRen
{
    partial class Reconciliation
    {
        /// <summary>
        /// Expects date as an eight-digit yyyyMMdd integer. A value that does not parse that way,
        /// or a preferredDateFormat that ToString rejects, yields "" instead of throwing.
        /// </summary>
        private static string ReformatReportDateFormat(string preferredDateFormat, int date)
        {
            // we have date which will be in YYYYMMDD format, but we need it as a string
            string returnValue = "";

            try
            {
                returnValue = DateTime.ParseExact(date.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture).ToString(preferredDateFormat);
            }
            catch (Exception)
            {
                // if there is a problem with the date, keep going regardless
                returnValue = "";
            }
            return returnValue;
        }
        /// <summary>
        /// fileId must be "1", "2" or "3" to pick a file and separator; anything else returns "".
        /// rowId is 1-based and counts records as the parser returns them. If rowId is past the
        /// last record, "" is returned.
        /// </summary>
        private static string GetRowDetails(string fileId, int rowId,
            string inputFile1, string file1FieldSeparator,
            string inputFile2, string file2FieldSeparator,
            string inputFile3, string file3FieldSeparator)
        {
            string returnValue = "";

            string currentFieldSeparator = "";
            string currentFileName = "";
            bool processFile = false;

            // we know what file the row is from, so which CSV?
            if ("1".Equals(fileId))
            {
                // file 1
                currentFieldSeparator = file1FieldSeparator;
                currentFileName = inputFile1;
                processFile = true;
            }
            else if ("2".Equals(fileId))
            {
                // file 2
                currentFieldSeparator = file2FieldSeparator;
                currentFileName = inputFile2;
                processFile = true;
            }
            else if ("3".Equals(fileId))
            {
                // file 3
                currentFieldSeparator = file3FieldSeparator;
                currentFileName = inputFile3;
                processFile = true;
            }

            if (processFile)
            {
                bool parsedLine = false;

                // read the CSV and get line x
                using (TextFieldParser parser = new TextFieldParser(currentFileName))
                {

                    parser.SetDelimiters(new string[] { currentFieldSeparator });

                    int rowCounter = 1; // set the start row (row 1)

                    while (!parser.EndOfData)
                    {

                        string[] currentRow;
                        parsedLine = false;

                        try
                        {
                            currentRow = parser.ReadFields();
                            parsedLine = true;
                        }
                        catch (MalformedLineException)
                        {
                            // ErrorLine holds the raw text of the line ReadFields rejected; this
                            // gives it a second, looser parse.
                            currentRow = ParseMalformedLine(parser.ErrorLine, currentFieldSeparator);
                        }

                        if (rowCounter == rowId)
                        {
                            // need the line that matches the current rowId

                            if (currentRow == null && parsedLine)
                            {
                                // don't know what happened here
                                return "";
                            }
                            else if (currentRow == null && parsedLine == false)
                            {
                                // quoted line can't be parsed, but we want this line anyway

                                string quotedLine = parser.ErrorLine;

                                if (!string.IsNullOrEmpty(quotedLine))
                                {
                                    returnValue = ",\"" + quotedLine.Replace("\"", "\\\"") + "\"";
                                    return returnValue;
                                }
                                else
                                {
                                    return "";
                                }
                            }

                            // row 
                            if (currentRow.Length != 0)
                            {
                                // Each field is emitted as a leading comma plus a double-quoted
                                // value with inner quotes escaped as \", so fields a and b"c give
                                // ,"a","b\"c".
                                returnValue = ",\"" + currentRow[0].Replace("\"", "\\\"") + "\"";
                            }

                            // remaining row fields (if they exist)
                            for (int i = 1; i < currentRow.Length; i++)
                            {
                                returnValue = returnValue + ",\"" + currentRow[i].Replace("\"", "\\\"") + "\"";
                            }

                            return returnValue;
                        }
                        // rowCounter needs incrementing
                        rowCounter++;
                    }

                    return returnValue;
                }
            }
            else
            { // bad parameters (no file specified)
                return "";
            }
        }
        /// <summary>
        /// A null item, or one not InUse, returns the input untouched, even when it is null. An
        /// InUse item turns null input into "".
        /// </summary>
        public static string PerformModifications(string inputString, ModificationItem inputMI)
        {
            // Process ModificationItem
            if (inputMI == null)
            {
                // no modifications
                return inputString;
            }
            else
            {
                // should contain  inputMI.TrimLeadingAndTrailingSpaces, inputMI.NumCharsDeleteLeft, inputMI.NumCharsDeleteRight, inputMI.AppendToLeft, inputMI.AppendToRight
                if (!inputMI.InUse)
                {
                    return inputString;
                }
                else
                {
                    if (inputString == null)
                    {
                        return "";
                    }

                    // Steps run in a fixed order: trim, delete left, delete right, prepend,
                    // append. For example, "  AB123 " with trim, delete-left 2 and append-right
                    // "X" becomes "123X".
                    string returnString = inputString;

                    // TrimLeadingAndTrailingSpaces
                    if (inputMI.TrimLeadingAndTrailingSpaces)
                    {
                        returnString = returnString.Trim();
                    }

                    // NumCharsDeleteLeft
                    if (inputMI.NumCharsDeleteLeft > 0)
                    {
                        // Deletion counts are clamped to the current length, so an oversized count
                        // empties the string and the later prepend/append still apply. Zero or
                        // negative counts are skipped.
                        int x = inputMI.NumCharsDeleteLeft; // orig length to delete

                        // we can't delete more items that are present on the string
                        if (returnString.Length > 0)
                        {
                            // string has something to remove at least
                            if (inputMI.NumCharsDeleteLeft > returnString.Length)
                            {
                                // remove all
                                x = returnString.Length;
                            }

                            // remove first x items from the left
                            returnString = returnString.Remove(0, x);
                        }
                    }


                    // NumCharsDeleteRight
                    if (inputMI.NumCharsDeleteRight > 0)
                    {
                        int x = inputMI.NumCharsDeleteRight; // orig length to delete

                        // we can't delete more items that are present on the string
                        if (returnString.Length > 0)
                        {
                            // string has something to remove at least
                            if (inputMI.NumCharsDeleteRight > returnString.Length)
                            {
                                // remove all
                                x = returnString.Length;
                            }

                            // remove last x items from the right
                            returnString = returnString.Remove(returnString.Length - x);
                        }
                    }

                    // AppendToLeft
                    if (!string.IsNullOrEmpty(inputMI.AppendToLeft))
                    {
                        returnString = inputMI.AppendToLeft + returnString;
                    }

                    // AppendToRight
                    if (!string.IsNullOrEmpty(inputMI.AppendToRight))
                    {
                        returnString = returnString + inputMI.AppendToRight;
                    }

                    return returnString;
                }
            }
        }

        /// <summary>
        /// Operations apply in a fixed order: multiply, divide, add, subtract, round. For example,
        /// 10 with multiply 3, divide 4 and round 1 gives 7.5.
        /// </summary>
        public static decimal PerformMathsModifications(decimal inputValue, MathsModificationItem inputMI)
        {
            decimal returnValue = inputValue;

            if (!inputMI.InUse)
            {
                return returnValue;
            }
            else
            {
                // MultiplyValueBy, DivideValueBy, AddToValue, SubtractFromValue, RoundToDecimalPoints

                if (inputMI.MultiplyValueBy != 1)
                {
                    returnValue = returnValue * inputMI.MultiplyValueBy;
                }

                // A divisor of 0 is skipped rather than raising DivideByZeroException.
                if ((inputMI.DivideValueBy != 1) && (inputMI.DivideValueBy != 0))
                {
                    returnValue = returnValue / inputMI.DivideValueBy;
                }

                if (inputMI.AddToValue != 0)
                {
                    returnValue = returnValue + inputMI.AddToValue;
                }

                if (inputMI.SubtractFromValue != 0)
                {
                    returnValue = returnValue - inputMI.SubtractFromValue;
                }

                // A negative RoundToDecimalPoints disables rounding. Math.Round on decimal rounds
                // halves to even (2.345 to 2 places gives 2.34) and throws for more than 28
                // places.
                if (inputMI.RoundToDecimalPoints >= 0)
                {
                    returnValue = Math.Round(returnValue, inputMI.RoundToDecimalPoints);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null or empty input gives "". Otherwise every comma is dropped, so "1,234.50" becomes
        /// "1234.50".
        /// </summary>
        public static string RemoveCommas(string inputString)
        {
            string returnValue = "";

            if (string.IsNullOrEmpty(inputString))
            {
                return returnValue;
            }
            else
            {
                returnValue = inputString.Replace(",", "");
                return returnValue;
            }
        }

        /// <summary>
        /// Flips the sign written in the text: "-5" gives "5", "(5)" gives "5", and "5" gives "-5".
        /// A lone "-", "()", "(5" and other unclosed brackets give "".
        /// </summary>
        public static string NegateString(string inputString)
        {
            string returnValue = "";

            if (string.IsNullOrEmpty(inputString))
            {
                // return nothing
                return returnValue;
            }
            else
            {
                // checks
                if (inputString.StartsWith("-") && inputString.Length < 2)
                {
                    // nothing to remove
                    return returnValue;
                }
                else if (inputString.StartsWith("-"))
                {
                    returnValue = inputString.Substring(1);
                    return returnValue;
                }
                else if (inputString.StartsWith("(") && (inputString.Length < 3))
                {
                    // nothing to remove
                    return returnValue;
                }
                else if (inputString.StartsWith("(") && inputString.EndsWith(")") == false)
                {
                    // has open bracket, but no close bracket
                    return returnValue;
                }
                else if (inputString.StartsWith("("))
                {
                    // remove brackets - econometrics format for negative nubers, -ve indicated by (xyz)
                    returnValue = inputString.Substring(1, inputString.Length - 2);
                    return returnValue;
                }



                // it's ok to add -
                returnValue = "-" + inputString;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns null whenever the repaired line still cannot be read, so callers must handle
        /// null.
        /// </summary>
        public static string[] ParseMalformedLine(string brokenLine, string fieldSeparator)
        {
            string[] returnValue = null;

            // let's perform a regex replace - " inside a field becomes ' (fields split on the file's own separator)
            string separator = Regex.Escape(fieldSeparator);
            string find = "(?<!^|" + separator + ")\"(?!(" + separator + "|$))";
            string replace = "$1'";

            string brokenLineFixed = Regex.Replace(brokenLine, find, replace, RegexOptions.Multiline);

            // Construct a TextFieldParser from the string
            // The repaired text is parsed from an in-memory UTF-8 copy rather than from the source
            // file.
            TextFieldParser parser = new TextFieldParser(new MemoryStream(Encoding.UTF8.GetBytes(brokenLineFixed)));

            // Lines beginning with # are treated as comments by the parser.
            parser.CommentTokens = new string[] { "#" };
            parser.SetDelimiters(new string[] { fieldSeparator });
            parser.HasFieldsEnclosedInQuotes = true;

            bool passedColumns = false;
            try
            {
                returnValue = parser.ReadFields();
                passedColumns = true;
            }
            catch (Exception)
            {
                // not sure what to do here
                passedColumns = false;
            }


            if (passedColumns)
            {
                return returnValue;
            }
            else
            {
                return null;
            }
        }
    }
}
