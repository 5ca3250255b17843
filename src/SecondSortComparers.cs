/*
 * Two IComparer implementations order ReconciliationResult rows, one by the second-side date and
 * one by the second-side value. Each Compare casts both arguments to ReconciliationResult and
 * places a null or empty field after every filled one. It then parses the two filled strings and
 * compares them, negating the outcome when the direction given at construction is Descending. The
 * blank checks return before that negation, so blank rows come last in both directions.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace EvveRen
{
    /// <summary>
    /// My sorting implementation for date columns
    /// </summary>
    public class SecondDateSortComparer : IComparer
    {
        /// <summary>
        /// Fixed at construction. Only the sign of a comparison between two filled values depends
        /// on it.
        /// </summary>
        private ListSortDirection sortDirection;

        public SecondDateSortComparer(ListSortDirection sortDirection)
        {
            this.sortDirection = sortDirection;
        }

        public int Compare(object x, object y)
        {
            ReconciliationResult resultLeft = (ReconciliationResult)x;
            ReconciliationResult resultRight = (ReconciliationResult)y;

            //Nulls
            if ((resultLeft.SecondDate == null || resultLeft.SecondDate == "") && (resultRight.SecondDate == null || resultRight.SecondDate == ""))
            {
                // Two blanks compare equal, so the sorting routine decides their relative order.
                return (0);
            }
            if ((resultLeft.SecondDate == null || resultLeft.SecondDate == "") && resultRight.SecondDate != null && resultRight.SecondDate != "")
            {
                return 1;
            }
            if (resultLeft.SecondDate != null && resultLeft.SecondDate != "" && (resultRight.SecondDate == null || resultRight.SecondDate == ""))
            {
                return -1;
            }

            // Both strings must be in the repository's preferredDateFormat. If either is not,
            // ParseExact throws FormatException and the sort stops.
            DateTime leftdate = DateTime.ParseExact(resultLeft.SecondDate, Reconciliation.rliRepository.preferredDateFormat, null);
            DateTime rightdate = DateTime.ParseExact(resultRight.SecondDate, Reconciliation.rliRepository.preferredDateFormat, null);

            int leftmonth = int.Parse(leftdate.ToString("MM"));
            int leftyear = int.Parse(leftdate.ToString("yyyy"));
            int leftday = int.Parse(leftdate.ToString("dd"));
            // The date is packed into a yyyyMMdd integer so that plain integer comparison gives
            // calendar order. For example, 5 January 2024 becomes 20240105 and sorts before
            // 20240201.
            int leftarrangeddate = int.Parse(leftyear.ToString("0000") + leftmonth.ToString("00") + leftday.ToString("00"));

            // The left-named variables are reused here to build the key for the right date.
            leftmonth = int.Parse(rightdate.ToString("MM"));
            leftyear = int.Parse(rightdate.ToString("yyyy"));
            leftday = int.Parse(rightdate.ToString("dd"));
            int rightarrangeddate = int.Parse(leftyear.ToString("0000") + leftmonth.ToString("00") + leftday.ToString("00"));

            int returnvalue = 0;
            if (leftarrangeddate > rightarrangeddate) { returnvalue = 1; }
            if (leftarrangeddate < rightarrangeddate) { returnvalue = -1; }


            if (sortDirection == ListSortDirection.Descending)
            {
                returnvalue = -returnvalue;
            }


            return returnvalue;

        }
    }

    /// <summary>
    /// My sorting implementation for value columns
    /// </summary>
    public class SecondValueSortComparer : IComparer
    {

        private ListSortDirection sortDirection;

        public SecondValueSortComparer(ListSortDirection sortDirection)
        {
            this.sortDirection = sortDirection;
        }

        public int Compare(object x, object y)
        {
            ReconciliationResult resultLeft = (ReconciliationResult)x;
            ReconciliationResult resultRight = (ReconciliationResult)y;

            // Nulls
            if ((resultLeft.SecondValue == null || resultLeft.SecondValue == "") && (resultRight.SecondValue == null || resultRight.SecondValue == ""))
            {
                return (0);
            }
            if ((resultLeft.SecondValue == null || resultLeft.SecondValue == "") && resultRight.SecondValue != null && resultRight.SecondValue != "")
            {
                return 1;
            }
            if (resultLeft.SecondValue != null && resultLeft.SecondValue != "" && (resultRight.SecondValue == null || resultRight.SecondValue == ""))
            {
                return -1;
            }
            String leftvalue = resultLeft.SecondValue;
            String Rightvalue = resultRight.SecondValue;

            // Convert.ToDecimal parses with the current culture, so the stored text must use that
            // culture's decimal separator. A non-numeric string throws FormatException.
            decimal leftvalueconverted = Convert.ToDecimal(leftvalue);
            decimal Rightvalueconverted = Convert.ToDecimal(Rightvalue);

            int returnvalue = 0;
            // Comparing as numbers avoids text order, in which "100" would sort before "25".
            if (leftvalueconverted > Rightvalueconverted)
            {
                returnvalue = 1;
            }
            if (leftvalueconverted < Rightvalueconverted)
            {
                returnvalue = -1;
            }

            if (sortDirection == ListSortDirection.Descending)
            {
                returnvalue = -returnvalue;
            }
            return returnvalue;

        }
    }
}
