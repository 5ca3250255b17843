namespace EvveRen
{
    /// <summary>
    /// Breakdown categories, valued with the repository's codes that the view and accept columns
    /// switch on.
    /// </summary>
    public enum MatchingValues : byte
    {
        NoMatchNonZeroValue = ReconciliationLineItemRepository.F1_NOMATCH,
        NoMatchZeroValue = ReconciliationLineItemRepository.F1_NOMATCH_ZERO,
        HasPotentialMatch = ReconciliationLineItemRepository.POTENTIAL_MATCH,
        NoMatchNonZeroValueSideTwo = ReconciliationLineItemRepository.F2_NOMATCH,
        NoMatchZeroValueSideTwo = ReconciliationLineItemRepository.F2_NOMATCH_ZERO,
        AllTotalCountedItems = ReconciliationLineItemRepository.ALL_ITEMS,
        AllUnmatched = ReconciliationLineItemRepository.ALL_UNMATCHED,
    }
}
