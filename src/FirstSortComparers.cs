/*
 * Orders ReconciliationResult objects for a non-generic sort, one comparer by FirstDate and the
 * other by FirstValue. Each comparer keeps the ListSortDirection given at construction and flips
 * its sign for Descending. Both cast their arguments directly, so anything other than a
 * ReconciliationResult throws an InvalidCastException.
 */
using System.Collections;
using System;

namespace EvveRen
{
public class FirstDateSortComparer : IComparer
{
    private System.ComponentModel.ListSortDirection sortDirection;
    public FirstDateSortComparer(System.ComponentModel.ListSortDirection sortDirection)
    {
        this.sortDirection = sortDirection;
    }
    public int Compare(object x, object y)
    {
        ReconciliationResult resultLeft = (ReconciliationResult)x;
        ReconciliationResult resultRight = (ReconciliationResult)y;

        // ParseExact throws a FormatException when a FirstDate string does not match the
        // repository's preferred date format.
        DateTime a = DateTime.ParseExact(resultLeft.FirstDate, Reconciliation.rliRepository.preferredDateFormat, null);
        DateTime b = DateTime.ParseExact(resultRight.FirstDate, Reconciliation.rliRepository.preferredDateFormat, null);

        Int32 month = Int32.Parse(a.ToString("MM"));
        Int32 year = Int32.Parse(a.ToString("yyyy"));
        Int32 day = Int32.Parse(a.ToString("dd"));

        // Packs the date into a yyyymmdd integer, for example 5 March 2023 becomes 20230305, so
        // integer order matches calendar order; the time of day is dropped.
        Int32 leftArrangedDate = Int32.Parse(year.ToString("0000") + month.ToString("00") + day.ToString("00"));

        month = Int32.Parse(b.ToString("MM"));
        year = Int32.Parse(b.ToString("yyyy"));
        day = Int32.Parse(b.ToString("dd"));

        Int32 rightArrangedDate = Int32.Parse(year.ToString("0000") + month.ToString("00") + day.ToString("00"));

        int returnVal = 0;

        if (leftArrangedDate > rightArrangedDate)
        {
            returnVal = 1;
        }
        if (leftArrangedDate < rightArrangedDate)
        {
            returnVal = -1;
        }

        // Negating reverses the order, while equal items stay at 0 in both directions.
        if (sortDirection == System.ComponentModel.ListSortDirection.Descending)
        {
            returnVal *= -1;
        }

        return returnVal;
    }
}

public class FirstValueSortComparer : IComparer
{
    private System.ComponentModel.ListSortDirection sortDirection;
    public FirstValueSortComparer(System.ComponentModel.ListSortDirection sortDirection)
    {
        this.sortDirection = sortDirection;
    }
    public int Compare(object x, object y)
    {
        ReconciliationResult resultLeft = (ReconciliationResult)x;
        ReconciliationResult resultRight = (ReconciliationResult)y;

        String textValue1 = resultLeft.FirstValue;
        // A null or empty value counts as zero, so such rows sort alongside real zero values.
        if (String.IsNullOrEmpty(textValue1))
        {
            textValue1 = "0";
        }

        String textValue2 = resultRight.FirstValue;
        if (String.IsNullOrEmpty(textValue2)) { textValue2 = "0"; }

        // Convert.ToDecimal parses with the current culture and throws on non-numeric text.
        Decimal a = Convert.ToDecimal(textValue1);
        Decimal b = Convert.ToDecimal(textValue2);

        int returnVal = 0;

        if (a > b)
        {
            returnVal = 1;
        }
        if (a < b)
        {
            returnVal = -1;
        }

        if (sortDirection == System.ComponentModel.ListSortDirection.Descending)
        {
            returnVal *= -1;
        }

        return returnVal;
    }
}

}
