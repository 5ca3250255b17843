namespace EvveRen
{
    public class ReconciliationResults : System.Collections.ObjectModel.ObservableCollection<ReconciliationResult>
    {     
        /// <summary>
        /// When TriggerAuditChanges is false, changes are made silently and bound views do not
        /// refresh until it is set back.
        /// </summary>
        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (ReconciliationResultConfig.TriggerAuditChanges)
                base.OnCollectionChanged(e);
        }
    }

    public class ReconciliationResultConfig
    {      
        /// <summary>
        /// Static, so one switch covers every ReconciliationResults instance.
        /// </summary>
        public static bool TriggerAuditChanges = true;
        public static bool TriggerAcceptChanges = true;
    }
}
