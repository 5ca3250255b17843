using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Xml.Serialization;
using System.Text.Json;

namespace EvveRen
{
    /// <summary>
    /// This class encapsulates all of the calls to peform the
    /// reconciliation.  The responsibility of this class is to transfer data
    /// from the client provided DataTables to DataTables that are internal to the
    /// engine and then run the reconciliation.
    /// NOTE: To conserve memory, clear arrays set them with a new allocation after
    ///       each task
    /// </summary>
    partial class Reconciliation
    {
        public const int MAX_SIZE_REFERENCE1 = 4096;
        public const int MAX_SIZE_REFERENCE2 = 4096;
        public const int MAX_SIZE_MAINVALUE_STRING = 4096;
        /// <summary>
        /// Numeric main values get a much smaller size limit than string main values.
        /// </summary>
        public const int MAX_SIZE_MAINVALUE_NUMBER = 40;
        /// <summary>
        /// Static, so every Reconciliation shares one line item store; it stays null until
        /// assigned.
        /// </summary>
        public static ReconciliationLineItemRepository rliRepository;
    }
}
