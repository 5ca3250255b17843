namespace EvveRen
{
    public class ReconciliationResults : System.Collections.ObjectModel.ObservableCollection<ReconciliationResult>
    {     
        /// <summary>
        /// When TriggerAuditChanges is false, changes are made silently, and bound views refresh
        /// with one Reset when it is set back.
        /// </summary>
        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (ReconciliationResultConfig.TriggerAuditChanges)
                base.OnCollectionChanged(e);
            else if (!resetPending)
            {
                resetPending = true;
                ReconciliationResultConfig.AuditChangesResumed += RaiseReset;
            }
        }

        // True from the first silent change until the Reset is raised, so the list subscribes once.
        private bool resetPending;

        private void RaiseReset()
        {
            resetPending = false;
            ReconciliationResultConfig.AuditChangesResumed -= RaiseReset;
            base.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
    }

    public class ReconciliationResultConfig
    {      
        private static bool triggerAuditChanges = true;
        /// <summary>
        /// Static, so one switch covers every ReconciliationResults instance.
        /// </summary>
        public static bool TriggerAuditChanges
        {
            get { return triggerAuditChanges; }
            set { triggerAuditChanges = value; if (value) AuditChangesResumed?.Invoke(); }
        }
        public static bool TriggerAcceptChanges = true;

        // Raised when TriggerAuditChanges is set back to true; only lists with silent changes listen.
        internal static event System.Action AuditChangesResumed;
    }
}
