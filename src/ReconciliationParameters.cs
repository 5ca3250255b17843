/*
 * Holds the options chosen for one reconciliation run, gathered per input file: field separators,
 * file paths, skip-rows text, date, reference, details and value columns, file types and sheets,
 * plus negate switches and lists of modification rules. Its only behaviour is the constructor,
 * which creates both modification lists so a new instance never has them null. Every other field
 * starts at its default of null, zero or false until a caller sets it. Many of its settings have
 * counterparts among the repository's serialized fields.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using FuzzySharp;

namespace EvveRen
{
    public class ReconciliationParameters
    {
        /// <summary>
        /// The lists are created here so callers can add rules right away without checking for
        /// null.
        /// </summary>
        public ReconciliationParameters()
        {
            ModificationItems = new List<ModificationItem>();
            MathsModificationItems = new List<MathsModificationItem>();
        }

        public bool UseReferenceAsMainDifferentiator;

        public int ColumnComparisonType;

        public string File1FieldSeparator;
        public string File2FieldSeparator;
        public string File3FieldSeparator;

        public bool OneFileOnly;

        public string File1;
        public string File2;
        public string File3;

        public string UnmatchedFile1;
        public string UnmatchedFile2;

        /// <summary>
        /// Skip-row settings are kept as text, unlike the counts of skipped rows in the repository,
        /// which are ints.
        /// </summary>
        public string File1SkipRows;
        public string File2SkipRows;
        public string File3SkipRows;

        public string ReportOutputFile;
        public bool SaveReportOutputFileDirectlyAfterReconcile;

        public bool SaveUnmatchedEntriesDirectlyAfterReconcile;

        public string QueriesAndExclusionsFile;

        public bool ThirdFileUsed;
        public bool TreatThirdFileLikeFile1;

        public bool SaveUnmatchedDetailsInFile;
        public string UnmatchedDetailsOutputFile;

        public bool UnmatchedFile1Used;
        public bool UnmatchedFile2Used;

        /// <summary>
        /// Counterpart of treatMainValuesAsNumbers, which decides whether potential-match lookups
        /// key on the number or on the raw text.
        /// </summary>
        public bool TreatMainValuesAsNumbers;

        public bool DatePresent;
        public string PreferredReportDateFormat;
        public string File1DateFormat;
        public string File2DateFormat;
        public string File3DateFormat;
        public int File1DateColumn;  // date column is applicable to all file types
        public int File2DateColumn;
        public int File3DateColumn;

        public bool File1ReferenceExists;
        public bool File1DetailsExists;
        public bool IgnoreCaseSensitivityForReference1;
        public bool IgnoreCaseSensitivityForReference2;

        // column comparison type 0 or 1
        public int File1ReferenceColumn;
        public int File2ReferenceColumn;
        public int File3ReferenceColumn;
        public int File1DetailsColumn;
        public int File2DetailsColumn;
        public int File3DetailsColumn;

        // column comparison type 1
        public int File1Value1Column;  // Main value 1 column (a.k.a debit column in column comparison type 1)
        public int File2Value1Column;
        public int File3Value1Column;
        public int File1Value2Column;   // Main value 2 column (a.k.a credit column in column comparison type 1)
        public int File2Value2Column;
        public int File3Value2Column;

        /// <summary>
        /// Three separate switches, each naming a pair of main value columns from file 2 and file
        /// 1.
        /// </summary>
        public bool File2MainValue1NegateForFile1MainValue1;
        public bool File2MainValue1NegateForFile1MainValue2;
        public bool File2MainValue2NegateForFile1MainValue2;

        public List<ModificationItem> ModificationItems;
        public List<MathsModificationItem> MathsModificationItems;

        // csv or excel only
        public int File1FileType;
        public int File2FileType;
        public int File3FileType;

        public int File1SheetToUse;  // Relevant for csv and Excel. The sheet number (1-based) to use of file 1
        public int File2SheetToUse;
        public int File3SheetToUse;

        public string File1SheetName;
        public string File2SheetName;
        public string File3SheetName;
    }
}
