/*
 * Holds one row read from a reconciliation input file. It records the source file and row, the
 * date, the references and main value both as modified and as originally read, the numeric value,
 * the currency, and the match state. Items sort by FileId first and then by Id, so a sorted list
 * keeps each file's rows together.
 */
using System;
using System.Collections.Generic;

using System.Collections;

namespace EvveRen
{
    public class ReconciliationLineItem : IComparable<ReconciliationLineItem>
    {
        public int Id { get; set; }
        public int FileId { get; set; }
        /// <summary>
        /// Kept as an integer. ReformatReportDateFormat reads such integers as yyyyMMdd and returns
        /// an empty string if parsing fails.
        /// </summary>
        public int Date { get; set; }
        public string Reference1 { get; set; }
        public string Reference2 { get; set; }
        public string OriginalReference1 { get; set; }
        public string OriginalReference2 { get; set; }
        public string OriginalMainValue { get; set; }
        public string MainValue { get; set; }
        public int MainValueIndex { get; set; }
        public decimal MainValueAsNumber { get; set; }
        public string CurrencyCode { get; set; }
        public string CurrencySymbol { get; set; }
        public bool matchFound { get; set; }
        public bool PossibleMatchFound { get; set; }
        public int RowId { get; set; }
        public int BestMatchId { get; set; }
        public int NumberOfPotentialValueMatches { get; set; }
        public byte MatchingValue { get; set; }
        public string Note { get; set; }
        public bool FromThirdFile { get; set; }
        public bool FromUnmatchedFile1 { get; set; }        // for UnresolvedItems report
        public bool FromUnmatchedFile2 { get; set; }        // for UnresolvedItems report
        public bool Accepted { get; set; }

        /// <summary>
        /// A null argument puts this item after it (returns 1). Example: FileId 1 with Id 9 sorts
        /// before FileId 2 with Id 3, because FileId is compared first. Equal FileIds fall back to
        /// comparing Id.
        /// </summary>
        public int CompareTo(ReconciliationLineItem rli)
        {
            if (rli == null)
            {
                return 1;
            }
            else
            {
                // Compare file Id first
                if (this.FileId != rli.FileId)
                {
                    return Comparer<int>.Default.Compare(this.FileId, rli.FileId);
                }
                else
                {
                    // Compare Id
                    return Comparer<int>.Default.Compare(this.Id, rli.Id);
                }
            }
        }
    }
}
