/*
 * Keeps one flat list of reconciliation line items from two input files, with file 1 items first
 * and file 2 items starting at file2StartIndex, along with the counts, totals and settings of a
 * run. GetFile2Index has to set file2StartIndex before the Set methods run, because each of them
 * splits the list at that index. The Set methods sort items into matched, potential, unmatched
 * non-zero and unmatched zero by matchFound, PossibleMatchFound and the main value. They count
 * each group and add up its signed and absolute values, and a per-file overflow flag stops further
 * adding. The lookup methods take the absolute index of a selected item and return related items
 * by value, date, reference or details, while other helpers turn stored dates and match codes into
 * display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;

namespace EvveRen
{
    /// <summary>
    /// DataContractSerializer writes only members marked DataMember, so the query-type flags and
    /// dictionaries below are not kept, and it skips field initializers, so those dictionaries are
    /// null after deserialization.
    /// </summary>
    [DataContract]
    public class ReconciliationLineItemRepository
    {
        // match
        public const byte MATCH_VALUE = 1;
        /// <summary>
        /// The match codes are distinct powers of two, so a combined code is their sum; for example
        /// a value and reference match is 1 + 4 = 5, which MapCommentValueToStr handles as its own
        /// case.
        /// </summary>
        public const byte MATCH_DATE = 2;
        public const byte MATCH_REFERENCE = 4;
        public const byte MATCH_DETAILS = 8;

        // no match
        public const byte F1_NOMATCH = 32;
        /// <summary>
        /// The no-match codes are plain consecutive numbers, not flags, and all of them are above
        /// 15, the sum of all four match flags, so they never clash with a combined match code.
        /// </summary>
        public const byte F1_NOMATCH_ZERO = 33;
        public const byte F1_USER_MODIFIED = 34;
        public const byte F2_USER_MODIFIED = 35;
        public const byte POTENTIAL_MATCH = 36;

        public const byte F2_NOMATCH = 37;
        public const byte F2_NOMATCH_ZERO = 38;
        public const byte ALL_ITEMS = 39;
        public const byte ALL_UNMATCHED = 40;
        public const byte ALL_USER_MODIFIED = 41;

        /// <summary>
        /// Private and serialized, so the list is saved and restored with the rest of the contract,
        /// and other classes reach it only through FetchAll, Get and the query methods.
        /// </summary>
        [DataMember]
        private List<ReconciliationLineItem> items;

        public bool queryTypesMapped = false;
        public bool queryWarningsPresent = false;
        public Dictionary<int, int> file1queryTypes = new Dictionary<int, int>();
        public Dictionary<int, int> file2queryTypes = new Dictionary<int, int>();

        /// <summary>
        /// Absolute index of the first file 2 item, stored by GetFile2Index and -1 when no item has
        /// FileId 2; every per-file loop below treats indexes below it as file 1 and the rest as
        /// file 2.
        /// </summary>
        [DataMember]
        public int file2StartIndex;

        [DataMember]
        public int file1RowsSkipped;

        [DataMember]
        public int file2RowsSkipped;

        [DataMember]
        public int file3RowsSkipped;

        [DataMember]
        public int um1RowsSkipped;

        [DataMember]
        public int um2RowsSkipped;

        [DataMember]
        public int file1TotalRows;

        [DataMember]
        public int file2TotalRows;

        [DataMember]
        public int file3TotalRows;

        [DataMember]
        public int um1TotalRows;

        [DataMember]
        public int um2TotalRows;

        [DataMember]
        public int file1DoubleValue;

        [DataMember]
        public int file2DoubleValue;

        [DataMember]
        public int file3DoubleValue;        

        /// <summary>
        /// Counts file 1 items only, because SetGoodMatches increments it in the file 1 loop and
        /// only adds values in the file 2 loop.
        /// </summary>
        [DataMember]
        public int goodMatches;

        /// <summary>
        /// Counts items with PossibleMatchFound set but matchFound clear, so an item that has both
        /// counts as a match and not here.
        /// </summary>
        [DataMember]
        public int file1PotentialMatches;

        [DataMember]
        public int file2PotentialMatches;

        [DataMember]
        public int file1NoMatch;

        [DataMember]
        public int file2NoMatch;

        /// <summary>
        /// Unmatched items whose main value is exactly zero are counted apart and get no totals,
        /// since they would add nothing.
        /// </summary>
        [DataMember]
        public int file1NoMatchZero;
        [DataMember]
        public int file2NoMatchZero;

        /// <summary>
        /// SetTotals adds onto this and the other file totals without clearing them first, so they
        /// hold the right sums only if they start at zero before a single call.
        /// </summary>
        [DataMember]
        public decimal file1Total;
        
        [DataMember]
        public decimal file2Total;

        [DataMember]
        public decimal file1TotalAbs;
        
        [DataMember]
        public decimal file2TotalAbs;

        [DataMember]
        public decimal file1GoodMatchesTotal;

        [DataMember]
        public decimal file1GoodMatchesTotalAbs;

        [DataMember]
        public decimal file2GoodMatchesTotal;

        [DataMember]
        public decimal file2GoodMatchesTotalAbs;

        [DataMember]
        public decimal file1PotentialMatchesTotal;

        [DataMember]
        public decimal file2PotentialMatchesTotal;

        [DataMember]
        public decimal file1PotentialMatchesTotalAbs;

        [DataMember]
        public decimal file2PotentialMatchesTotalAbs;

        [DataMember]
        public decimal file1NoMatchTotal;

        [DataMember]
        public decimal file2NoMatchTotal;

        [DataMember]
        public decimal file1NoMatchTotalAbs;

        [DataMember]
        public decimal file2NoMatchTotalAbs;

        /// <summary>
        /// Set when adding a decimal throws, which happens when a running total leaves the decimal
        /// range; after that the per-item checks in the Set methods skip all further adding for
        /// that file, so its totals stop at the last successful value.
        /// </summary>
        [DataMember]
        public bool file1OverflowTriggered;

        [DataMember]
        public bool file2OverflowTriggered;

        [DataMember]
        public int section1TotalsRow;

        [DataMember]
        public int section2TotalsRow;

        [DataMember]
        public int section3TotalsRow;

        [DataMember]
        public string file1NameWithPath;

        [DataMember]
        public string file2NameWithPath;

        [DataMember]
        public string file3NameWithPath;

        [DataMember]
        public string file1NameWithoutPath;

        [DataMember]
        public string file2NameWithoutPath;

        [DataMember]
        public string file3NameWithoutPath;

        /// <summary>
        /// Passed as the format string to DateTime.ToString in ReformatReportDateFormat.
        /// </summary>
        [DataMember]
        public string preferredDateFormat;

        [DataMember]
        public bool referencesAvailable;

        [DataMember]
        public bool detailsAvailable;

        [DataMember]
        public bool datesAvailable;

        [DataMember]
        public string file1FieldSeparator;

        [DataMember]
        public string file2FieldSeparator;

        [DataMember]
        public string file3FieldSeparator;

        [DataMember]
        public int file1FileType;

        [DataMember]
        public int file2FileType;

        [DataMember]
        public int file3FileType;

        [DataMember]
        public int file1SheetToUse;

        [DataMember]
        public int file2SheetToUse;

        [DataMember]
        public int file3SheetToUse;

        [DataMember]
        public string file1SheetName;

        [DataMember]
        public string file2SheetName;

        [DataMember]
        public string file3SheetName;

        /// <summary>
        /// Chooses the lookup key in GetAllMatches: the decimal's ToString when true, the raw
        /// MainValue text when false.
        /// </summary>
        [DataMember]
        public bool treatMainValuesAsNumbers;

        // totals list for queries (actual lines) only - exclusions not queried will not be added.
        // item1 and item2 of each tuple represent the file and row this info is for
        // item3 is count for the totals
        // item4 is the total itself as a string
        [DataMember]
        public List<Tuple<string, int, int, string>> queriesExclusionsList;

        [DataMember]
        public List<Tuple<int, int, string>> queriesExclusionsContentList;

        [DataMember]
        public int numDecimalPlaces = 2;

        /// <summary>
        /// Two dictionaries, picked by an item's MainValueIndex minus one, so that index has to be
        /// 1 or 2; each maps a value key to row numbers in the other file. The numbers in this
        /// array count from file2StartIndex, so GetAllMatches adds that index to reach file 2
        /// items.
        /// </summary>
        [DataMember]
        public Dictionary<String, HashSet<int>>[] File1PotentialMatchesDict = new Dictionary<String, HashSet<int>>[2];

        /// <summary>
        /// Row numbers in these sets are used as absolute indexes, which fits file 1 items sitting
        /// at the front of the list.
        /// </summary>
        [DataMember]
        public Dictionary<String, HashSet<int>>[] File2PotentialMatchesDict = new Dictionary<String, HashSet<int>>[2];

        /// <summary>
        /// Keeps the caller's list reference, so later changes through either side are seen by
        /// both; a null list is allowed, and FetchAll and the lookup methods check for it.
        /// </summary>
        public ReconciliationLineItemRepository(List<ReconciliationLineItem> items)
        {
            this.items = items;
        }

        public void TrimExcess()
        {
            // Shrinks the list's capacity to its count and leaves the items and their order
            // unchanged.
            items.TrimExcess();
        }

        public int GetCount()
        {
            return items.Count;
        }

        /// <summary>
        /// Adds up the four unmatched counters, so it is zero until the no-match Set methods have
        /// run and reflects only their last run.
        /// </summary>
        public int GetCountAllUnmatched()
        {
            return file1NoMatch + file2NoMatch + file1NoMatchZero + file2NoMatchZero;
        }

        // to calculate number of matches, minus number that have potential matches
        // a match always wins over a potential match, so these numbers are already accounted for
        // that's why we subtract them to get the net match total
        public int GetCountMinusDoubleMatches()
        {
            // Worked example: 10 items with 3 good matches and 2 file 1 potential matches give 10
            // - 3 - 2 = 5.
            return items.Count - goodMatches - file1PotentialMatches;
        }

        public int GetFile2Index()
        {
            // FindIndex returns the first index whose FileId is 2, or -1 if none; this assumes all
            // file 2 items follow all file 1 items, so it has to be called again after Sort, Add
            // or Delete change the order.
            int index = items.FindIndex(a => a.FileId == 2);
            file2StartIndex = index;
            return index;
        }

        // get a list of all unmatched items
        public List<ReconciliationLineItem> GetAllUnmatched()
        {
            // Covers both files and includes unmatched zero-value items.
            return items.Where(a => (a.matchFound == false && a.PossibleMatchFound == false)).ToList();
        }

        // get a list of all matched items
        public List<ReconciliationLineItem> GetAllMatched()
        {
            // Only file 1 items are returned, so each matched pair shows up once, from its file 1
            // side.
            return items.Where(a => a.FileId == 1 && (a.matchFound == true || a.PossibleMatchFound == true)).ToList();
        }

        /// <summary>
        /// Adds every item's main value before file2StartIndex to the file 1 totals and every later
        /// one to the file 2 totals, in both signed and absolute form; values 5 and -3 give a total
        /// of 2 and an absolute total of 8.
        /// </summary>
        public void SetTotals()
        {
            // goodMatches is cleared here but not recounted, so SetGoodMatches has to run after
            // SetTotals to fill it in again.
            goodMatches = 0;
            // The overflow flag is checked once before the loop, so after a failure the loop still
            // tries the remaining items, and only a later call skips the whole file.
            if (!file1OverflowTriggered)
                for (int i = 0; i < file2StartIndex; ++i)
                {
                    try
                    {
                        file1Total += items[i].MainValueAsNumber;
                        file1TotalAbs += Math.Abs(items[i].MainValueAsNumber);
                    }
                    catch
                    {
                        file1OverflowTriggered = true;
                    }
                }

            if (!file2OverflowTriggered)
                for (int i = file2StartIndex; i < items.Count; ++i)
                {
                    try
                    {
                        file2Total += items[i].MainValueAsNumber;
                        file2TotalAbs += Math.Abs(items[i].MainValueAsNumber);
                    }
                    catch
                    {
                        file2OverflowTriggered = true;
                    }
                }
        }

        public void SetGoodMatches()
        {
            goodMatches = 0;

            // Every matched file 1 item is counted even after an overflow; the flag only stops the
            // adding.
            for (int i = 0; i < file2StartIndex; ++i)
            {
                if (items[i].matchFound == true)
                {
                    ++goodMatches;
                    if (!file1OverflowTriggered)
                    {
                        try
                        {
                            file1GoodMatchesTotal += items[i].MainValueAsNumber;
                            file1GoodMatchesTotalAbs += Math.Abs(items[i].MainValueAsNumber);
                        }
                        catch
                        {
                            file1OverflowTriggered = true;
                        }
                    }
                }
            }

            // The file 2 loop adds matched values without counting them, and its condition joins
            // the overflow check so overflowed items are skipped outright.
            for (int i = file2StartIndex; i < items.Count; ++i)
            {
                if (items[i].matchFound == true && !file2OverflowTriggered)
                {
                    try
                    {
                        file2GoodMatchesTotal += items[i].MainValueAsNumber;
                        file2GoodMatchesTotalAbs += Math.Abs(items[i].MainValueAsNumber);
                    }
                    catch
                    {
                        file2OverflowTriggered = true;
                    }
                }
            }
        }

        public void SetFile1PotentialMatches()
        {
            file1PotentialMatches = 0;

            for (int i = 0; i < file2StartIndex; ++i)
            {
                // A potential match counts only when there is no full match, so no item is counted
                // both here and in goodMatches.
                if ((items[i].matchFound == false) && (items[i].PossibleMatchFound == true))
                {
                    ++file1PotentialMatches;
                    if (!file1OverflowTriggered)
                    {
                        try
                        {
                            file1PotentialMatchesTotal += items[i].MainValueAsNumber;
                            file1PotentialMatchesTotalAbs += Math.Abs(items[i].MainValueAsNumber);
                        }
                        catch
                        {
                            file1OverflowTriggered = true;
                        }
                    }
                }
            }
        }

        public void SetFile2PotentialMatches()
        {
            file2PotentialMatches = 0;

            for (int i = file2StartIndex; i < items.Count; ++i)
            {
                if ((items[i].matchFound == false) && (items[i].PossibleMatchFound == true))
                {
                    ++file2PotentialMatches;
                    if (!file2OverflowTriggered)
                    {
                        try
                        {
                            file2PotentialMatchesTotal += items[i].MainValueAsNumber;
                            file2PotentialMatchesTotalAbs += Math.Abs(items[i].MainValueAsNumber);
                        }
                        catch
                        {
                            file2OverflowTriggered = true;
                        }
                    }
                }
            }
        }

        public void SetFile1NoMatchesNotZero()
        {
            file1NoMatch = 0;

            for (int i = 0; i < file2StartIndex; ++i)
            {
                // The non-zero check splits unmatched items with SetFile1NoMatchesZero: unmatched
                // values 5, 0 and -3 give a count of 2, a total of 2 and an absolute total of 8
                // here, and a count of 1 there.
                if ((items[i].matchFound == false) && (items[i].PossibleMatchFound == false) && (items[i].MainValueAsNumber != 0))
                {
                    ++file1NoMatch;
                    if (!file1OverflowTriggered)
                    {
                        try
                        {
                            file1NoMatchTotal += items[i].MainValueAsNumber;
                            file1NoMatchTotalAbs += Math.Abs(items[i].MainValueAsNumber);
                        }
                        catch
                        {
                            file1OverflowTriggered = true;
                        }
                    }
                }
            }
        }

        public void SetFile2NoMatchesNotZero()
        {
            file2NoMatch = 0;
            for (int i = file2StartIndex; i < items.Count; ++i)
            {
                // Same split as for file 1, applied from file2StartIndex to the end of the list.
                if ((items[i].matchFound == false) && (items[i].PossibleMatchFound == false) && (items[i].MainValueAsNumber != 0))
                {
                    ++file2NoMatch;
                    if (!file2OverflowTriggered)
                    {
                        try
                        {
                            file2NoMatchTotal += items[i].MainValueAsNumber;
                            file2NoMatchTotalAbs += Math.Abs(items[i].MainValueAsNumber);
                        }
                        catch
                        {
                            file2OverflowTriggered = true;
                        }
                    }
                }
            }
        }

        public void SetFile1NoMatchesZero()
        {
            file1NoMatchZero = 0;
            for (int i = 0; i < file2StartIndex; ++i)
            {
                // Only counts zero-value unmatched items, so no totals or overflow checks are
                // needed.
                if (items[i].matchFound == false && items[i].PossibleMatchFound == false && items[i].MainValueAsNumber == 0)
                {
                    ++file1NoMatchZero;
                }
            }
        }

        public void SetFile2NoMatchesZero()
        {
            file2NoMatchZero = 0;
            for (int i = file2StartIndex; i < items.Count; ++i)
            {
                if (items[i].matchFound == false && items[i].PossibleMatchFound == false && items[i].MainValueAsNumber == 0)
                {
                    ++file2NoMatchZero;
                }
            }
        }

        /// <summary>
        /// Returns the live list and not a copy, so changes made by callers change this repository;
        /// when the list is null a new empty list is returned but not stored.
        /// </summary>
        public List<ReconciliationLineItem> FetchAll()
        {
            if (this.items == null)
                return new List<ReconciliationLineItem>();
            return this.items;
        }

        /// <summary>
        /// id is an absolute index, and items[id] throws if it is out of range; the result holds
        /// the other file's items stored under the selected item's value key. A value key that is
        /// missing from the chosen dictionary throws KeyNotFoundException instead of giving an
        /// empty list.
        /// </summary>
        public List<ReconciliationLineItem> GetAllMatches(int id)
        {
            List<ReconciliationLineItem> list = new List<ReconciliationLineItem>();

            if (this.items == null)
                return list;

            ReconciliationLineItem item = items[id];

            if (item == null)
                return list;

            string valueToFind;

            // The key has to be built the same way the dictionaries were filled; a decimal's
            // ToString keeps its scale, so 5.0 and 5.00 give different keys.
            if (treatMainValuesAsNumbers)
                valueToFind = item.MainValueAsNumber.ToString();
            else
                valueToFind = item.MainValue;

            if (item.FileId == 2)
            {
                foreach (int rliID in this.File2PotentialMatchesDict[item.MainValueIndex - 1][valueToFind])
                {
                    ReconciliationLineItem reconItem = Get(rliID);
                    list.Add(reconItem);
                }
            }
            else
            {
                // Example: with file2StartIndex at 100 and a set of {0, 4}, items 100 and 104 are
                // returned.
                foreach (int rliID in this.File1PotentialMatchesDict[item.MainValueIndex - 1][valueToFind])
                {
                    ReconciliationLineItem reconItem = Get(rliID + this.file2StartIndex);
                    list.Add(reconItem);
                }
            }
            return list;
        }

        public List<ReconciliationLineItem> GetAllWithDate(int id)
        {
            List<ReconciliationLineItem> list = new List<ReconciliationLineItem>();

            if (this.items == null)
                return list;

            ReconciliationLineItem item = items[id];

            if (item == null)
                return list;

            // Dates are compared as whole ints, and the result holds items from both files along
            // with the selected item itself.
            int dateToFind = item.Date;

            list = items.Where(a => a.Date == dateToFind).ToList();

            return list;
        }

        public List<ReconciliationLineItem> GetAllWithReference(int id)
        {
            List<ReconciliationLineItem> list = new List<ReconciliationLineItem>();

            if (this.items == null)
                return list;

            ReconciliationLineItem item = items[id];

            if (item == null)
                return list;

            string referenceToFind = item.Reference1;

            // Compared ignoring case under the current culture; a null reference matches every
            // other item with a null reference.
            list = items.Where(s => string.Equals(s.Reference1, referenceToFind, StringComparison.CurrentCultureIgnoreCase)).ToList();

            return list;
        }

        public List<ReconciliationLineItem> GetAllWithDetails(int id)
        {
            List<ReconciliationLineItem> list = new List<ReconciliationLineItem>();

            if (this.items == null)
                return list;

            ReconciliationLineItem item = items[id];

            if (item == null)
                return list;

            // Details live in Reference2 and are matched the same case-insensitive way as
            // references.
            string detailsToFind = item.Reference2;

            list = items.Where(s => string.Equals(s.Reference2, detailsToFind, StringComparison.CurrentCultureIgnoreCase)).ToList();

            return list;
        }

        /// <summary>
        /// Returns items whose main value equals the selected value or its negation, so 12.50 finds
        /// both 12.50 and -12.50, and the selected item is included.
        /// </summary>
        public List<ReconciliationLineItem> GetAllWithAbsoluteValue(int id)
        {
            List<ReconciliationLineItem> list = new List<ReconciliationLineItem>();

            if (this.items == null)
                return list;

            ReconciliationLineItem item = items[id];

            if (item == null)
                return list;

            decimal valueToFind = item.MainValueAsNumber;

            List<ReconciliationLineItem> list1 = items.Where(s => s.MainValueAsNumber == valueToFind).ToList();

            valueToFind = 0 - item.MainValueAsNumber;

            List<ReconciliationLineItem> list2 = items.Where(s => s.MainValueAsNumber == valueToFind).ToList();

            // When the value is zero both lists hold the same items, since -0 equals 0 for
            // decimals, so each zero item appears twice.
            list = list1.Concat(list2).ToList();

            return list;
        }

        public void Add(ReconciliationLineItem entity)
        {
            items.Add(entity);
        }

        public void Delete(ReconciliationLineItem entity)
        {
            // Removes the first equal item, and every later index drops by one, so file2StartIndex
            // and the row numbers in the potential-match dictionaries no longer line up until they
            // are rebuilt.
            items.Remove(entity);
        }

        public ReconciliationLineItem Get(int id)
        {
            return items[id];
        }

        public void Sort()
        {
            // Uses the default comparer of ReconciliationLineItem; the new order changes every
            // index, so GetFile2Index needs to run again afterwards.
            items.Sort();
        }

        /// <summary>
        /// Reads the int's digits as an eight-digit year, month and day and writes them out with
        /// preferredDateFormat; values that do not parse, such as 0, give an empty string, and a
        /// null format falls back to the general date format.
        /// </summary>
        public string ReformatReportDateFormat(int date)
        {
            string dateStr = "";

            System.DateTime parseDate = System.DateTime.Today;

            if (System.DateTime.TryParseExact(date.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parseDate))
            {
                dateStr = parseDate.ToString(preferredDateFormat);
            }
            else
            {
                dateStr = "";
            }

            return dateStr;
        }

        /// <summary>
        /// Maps a sum of match flags to its localized resource text in the current culture of
        /// TranslationSource; for example 1 + 2 + 4 = 7 selects MatchFoundValueDateReference.
        /// </summary>
        public string MapCommentValueToStr(byte matchValue)
        {
            string matchValueStr = "";

            switch (matchValue)
            {
                case MATCH_VALUE:
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundValue", TranslationSource.Instance.CurrentCulture);
                    break;
                case MATCH_DATE:
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundDate", TranslationSource.Instance.CurrentCulture);
                    break;
                case MATCH_REFERENCE:
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundReference", TranslationSource.Instance.CurrentCulture);
                    break;
                case MATCH_DETAILS:
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundDetails", TranslationSource.Instance.CurrentCulture);
                    break;
                // Case labels are sums of constants worked out at compile time, here 1 + 2 = 3;
                // codes that are not sums of match flags, including every no-match code, fall to
                // the default.
                case (MATCH_VALUE + MATCH_DATE):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundValueDate", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_VALUE + MATCH_REFERENCE):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundValueReference", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_VALUE + MATCH_DETAILS):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundValueDetails", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_DATE + MATCH_REFERENCE):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundDateReference", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_DATE + MATCH_DETAILS):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundDateDetails", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_REFERENCE + MATCH_DETAILS):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundReferenceDetails", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_VALUE + MATCH_DATE + MATCH_REFERENCE):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundValueDateReference", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_VALUE + MATCH_DATE + MATCH_DETAILS):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundValueDateDetails", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_VALUE + MATCH_REFERENCE + MATCH_DETAILS):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundValueReferenceDetails", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_DATE + MATCH_REFERENCE + MATCH_DETAILS):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundDateReferenceDetails", TranslationSource.Instance.CurrentCulture);
                    break;
                case (MATCH_VALUE + MATCH_DATE + MATCH_REFERENCE + MATCH_DETAILS):
                    matchValueStr = Properties.Resources.ResourceManager.GetString("MatchFoundValueDateReferenceDetails", TranslationSource.Instance.CurrentCulture);
                    break;
                // The default also covers zero, which is no flag at all, and returns an empty
                // string.
                default:
                    matchValueStr = "";
                    break;
            }

            return matchValueStr;
        }

        /// <summary>
        /// Counts file 1 entries whose count in Item3 is above 1; the null check reads this
        /// instance but the loop reads the list on the static Reconciliation.rliRepository.
        /// </summary>
        public int GetFile1WarningCount()
        {
            if (queriesExclusionsList == null)
                return 0;

            int count = 0;

            foreach (Tuple<String, int, int, string> exclusion in Reconciliation.rliRepository.queriesExclusionsList)
            {
                // Item1 holds the file number as text, so the comparison is with the string "1".
                if (exclusion.Item1.Equals("1") && exclusion.Item3 > 1)
                    ++count;
            }

            return count;
        }

        public int GetFile2WarningCount()
        {
            if (queriesExclusionsList == null)
                return 0;

            int count = 0;

            foreach (Tuple<String, int, int, string> exclusion in Reconciliation.rliRepository.queriesExclusionsList)
            {
                // Same rule as the file 1 count, selecting entries whose Item1 is "2".
                if (exclusion.Item1.Equals("2") && exclusion.Item3 > 1)
                    ++count;
            }

            return count;
        }
    }
}
