/*
 * Two plain data holders describe value modifications: one holds numeric steps (subtract, add,
 * multiply, divide, rounding) and one holds text edits (trimming, deleting characters from either
 * end, appending); neither contains logic.
 */
namespace EvveRen
{
    public class MathsModificationItem
    {
        public bool InUse = false;
        public decimal SubtractFromValue;
        public decimal AddToValue;
        public decimal MultiplyValueBy;
        public decimal DivideValueBy;
        public int RoundToDecimalPoints;
        public string Name;
    }

    public class ModificationItem
    {
        public bool InUse = false;
        public bool TrimLeadingAndTrailingSpaces;
        public int NumCharsDeleteLeft;
        public int NumCharsDeleteRight;
        public string AppendToLeft;
        public string AppendToRight;
        public string Name;
    }
}
