/*
 * Holds one reconciliation row that pairs a first and a second record (date, reference, details
 * and value text) with an accepted flag and a user comment, for editing in a WPF view. The date
 * and value setters store only text that parses, and show a localized message box otherwise. When
 * ReconciliationResultConfig.TriggerAuditChanges is on, each stored edit ORs its own bit into an
 * audit mask and raises PropertyChanged. BeginEdit, CancelEdit and EndEdit implement
 * IEditableObject: BeginEdit takes a shallow snapshot, CancelEdit writes it back through the
 * setters, and EndEdit drops it. If any audit bit is set, EndEdit also asks the main window to
 * refresh its edit count and mark the data unsaved.
 */
using EvveRen;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace EvveRen
{
    public class ReconciliationResult : INotifyPropertyChanged, IEditableObject
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Text fields start as empty strings, not null. The dates and values can never become null
        /// later, because null fails their parse checks, so the Length checks in CancelEdit are
        /// always safe to evaluate.
        /// </summary>
        private string m_UserComment = string.Empty;
        private string m_FirstDate = string.Empty;
        private string m_SecondDate = string.Empty;
        private string m_FirstReference = string.Empty;
        private string m_SecondReference = string.Empty;
        private string m_FirstValue = string.Empty;
        private string m_SecondValue = string.Empty;
        private string m_FirstDetails = string.Empty;
        private string m_SecondDetails = string.Empty;
        private bool m_Accepted = false;
        /// <summary>
        /// Bitmask of edited fields, as tabled above AuditValue; the setters only OR bits in. For
        /// example, editing FirstReference and then SecondValue leaves 2 | 128 = 130.
        /// </summary>
        private int m_AuditValue = 0;
        /// <summary>
        /// Copy taken by BeginEdit; every field it restores is a value type or an immutable string,
        /// so a memberwise copy holds the old values.
        /// </summary>
        private ReconciliationResult snapshot;
        /// <summary>
        /// True from BeginEdit until EndEdit or CancelEdit, which keeps a second BeginEdit from
        /// overwriting the first snapshot.
        /// </summary>
        private bool m_Editing = false;

        public int FirstId { get; set; }
        /// <summary>
        /// Unlike the other notifying setters, Accepted raises PropertyChanged whatever
        /// TriggerAuditChanges is, and sets no audit bit; NotifyPropertyChanged adds its
        /// unsaved-data side effect.
        /// </summary>
        public bool Accepted
        {
            get
            {
                return m_Accepted;
            }
            set
            {
                if (value != m_Accepted)
                {
                    m_Accepted = value;
                    this.NotifyPropertyChanged("Accepted");
                }
            }
        }

        public int FirstRowId { get; set; }

        public int FirstFileId { get; set; }

        public string FirstDate
        {
            get
            {
                return m_FirstDate;
            }
            set
            {
                if (value != m_FirstDate)
                {
                    // Accepts only text that matches preferredDateFormat exactly, read with the
                    // current culture because the provider is null; a rejected value leaves the
                    // old date in place.
                    if (DateTime.TryParseExact(value, Reconciliation.rliRepository.preferredDateFormat, null, System.Globalization.DateTimeStyles.None, out _))
                    {
                        m_FirstDate = value;
                        // With TriggerAuditChanges off the date is still stored, but no audit bit
                        // is set and bound views are not told of the change.
                        if (ReconciliationResultConfig.TriggerAuditChanges)
                        {
                            m_AuditValue |= 1;
                            this.NotifyPropertyChanged("FirstDate");
                        }
                    }
                    else
                    {
                        // Shown even when TriggerAuditChanges is off, unlike the message for an
                        // invalid value.
                        System.Windows.MessageBox.Show(Properties.Resources.ResourceManager.GetString("ErrorsPleaseEnterValidDate", TranslationSource.Instance.CurrentCulture));
                    }
                }
            }
        }

        public string FirstReference
        {
            get
            {
                return m_FirstReference;
            }
            set
            {
                // References and details take any text, including null, without validation.
                if (value != m_FirstReference)
                {
                    m_FirstReference = value;
                    if (ReconciliationResultConfig.TriggerAuditChanges)
                    {
                        m_AuditValue |= 2;
                        this.NotifyPropertyChanged("FirstReference");
                    }
                }
            }
        }
        public string FirstDetails
        {
            get
            {
                return m_FirstDetails;
            }
            set
            {
                if (value != m_FirstDetails)
                {
                    m_FirstDetails = value;
                    if (ReconciliationResultConfig.TriggerAuditChanges)
                    {
                        m_AuditValue |= 4;
                        this.NotifyPropertyChanged("FirstDetails");
                    }
                }
            }
        }
        public string FirstValue
        {
            get
            {
                return m_FirstValue;
            }
            set
            {
                if (value != m_FirstValue)
                {
                    // Parsed with the invariant culture and NumberStyles.Number, so a comma is a
                    // group separator and a dot the decimal point: "1,234.50" passes, and the text
                    // is stored exactly as typed, not normalized.
                    if (Decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out _))
                    {
                        m_FirstValue = value;
                        if (ReconciliationResultConfig.TriggerAuditChanges)
                        {
                            m_AuditValue |= 8;
                            this.NotifyPropertyChanged("FirstValue");
                        }
                    }
                    else
                    {
                        // With TriggerAuditChanges off a rejected value is dropped silently;
                        // either way the field keeps its old value.
                        if (ReconciliationResultConfig.TriggerAuditChanges)
                        {
                            System.Windows.MessageBox.Show(Properties.Resources.ResourceManager.GetString("ErrorsPleaseEnterValidValue", TranslationSource.Instance.CurrentCulture));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Plain auto-properties such as this raise no notification and set no audit bit, so
        /// changing them does not count as an edit for EndEdit.
        /// </summary>
        public string FirstResult { get; set; }
        public int PotentialMatches { get; set; }
        public int SecondId { get; set; }
        public int SecondRowId { get; set; }
        public int SecondFileId { get; set; }
        public string SecondDate
        {
            get
            {
                return m_SecondDate;
            }
            set
            {
                if (value != m_SecondDate)
                {
                    // Same exact-format check as FirstDate, recorded under bit 16 instead of 1.
                    if (DateTime.TryParseExact(value, Reconciliation.rliRepository.preferredDateFormat, null, System.Globalization.DateTimeStyles.None, out _))
                    {
                        m_SecondDate = value;
                        if (ReconciliationResultConfig.TriggerAuditChanges)
                        {
                            m_AuditValue |= 16;
                            this.NotifyPropertyChanged("SecondDate");
                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(Properties.Resources.ResourceManager.GetString("ErrorsPleaseEnterValidDate", TranslationSource.Instance.CurrentCulture));
                    }
                }
            }
        }

        public string SecondReference
        {
            get
            {
                return m_SecondReference;
            }
            set
            {
                if (value != m_SecondReference)
                {
                    m_SecondReference = value;
                    if (ReconciliationResultConfig.TriggerAuditChanges)
                    {
                        m_AuditValue |= 32;
                        this.NotifyPropertyChanged("SecondReference");
                    }
                }
            }
        }

        public string SecondDetails
        {
            get
            {
                return m_SecondDetails;
            }
            set
            {
                if (value != m_SecondDetails)
                {
                    m_SecondDetails = value;
                    if (ReconciliationResultConfig.TriggerAuditChanges)
                    {
                        m_AuditValue |= 64;
                        this.NotifyPropertyChanged("SecondDetails");
                    }
                }
            }
        }
        public string SecondValue
        {
            get
            {
                return m_SecondValue;
            }
            set
            {
                if (value != m_SecondValue)
                {
                    // Same invariant-culture check as FirstValue, recorded under bit 128.
                    if (Decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out _))
                    {
                        m_SecondValue = value;
                        if (ReconciliationResultConfig.TriggerAuditChanges)
                        {
                            m_AuditValue |= 128;
                            this.NotifyPropertyChanged("SecondValue");
                        }
                    }
                    else
                    {
                        if (ReconciliationResultConfig.TriggerAuditChanges)
                        {
                            System.Windows.MessageBox.Show(Properties.Resources.ResourceManager.GetString("ErrorsPleaseEnterValidValue", TranslationSource.Instance.CurrentCulture));
                        }
                    }
                }
            }
        }
        public string MatchingComments { get; set; }
        public string UserComment
        {
            get
            {
                return m_UserComment;
            }
            set
            {
                if (value != m_UserComment)
                {
                    m_UserComment = value;
                    if (ReconciliationResultConfig.TriggerAuditChanges)
                    {
                        m_AuditValue |= 256;
                        this.NotifyPropertyChanged("UserComment");
                    }
                }
            }
        }
        public int MatchingValue { get; set; }
        /*
         * AuditValue works like a bitmask
         * 0 - no changes
         * 1 - FirstDate
         * 2 - FirstReference
         * 4 - FirstDetails
         * 8 - FirstVale
         * 16 - SecondDate
         * 32 - SecondReference
         * 64 - SecondDetails
         * 128 - SecondValue
         * 256 - UserComment
         */
        [DataMember(Order = 10)]
        public int AuditValue
        {
            get
            {
                return m_AuditValue;
            }
            // Replaces the whole mask rather than ORing into it and raises no notification;
            // CancelEdit relies on this to put back the snapshot's mask.
            set
            {
                if (value != m_AuditValue)
                {
                    m_AuditValue = value;
                }
            }
        }
        public int MatchingType { get; set; }

        /// <summary>
        /// Each POS_ constant is the bit index of the matching AuditValue flag: 1 &lt;&lt;
        /// POS_FIRSTVALUE is 1 &lt;&lt; 3 = 8, and 1 &lt;&lt; POS_USERCOMMENT is 256.
        /// </summary>
        public const int POS_FIRSTDATE = 0;
        public const int POS_FIRSTREFERENCE = 1;
        public const int POS_FIRSTDETAILS = 2;
        public const int POS_FIRSTVALUE = 3;
        public const int POS_SECONDDATE = 4;
        public const int POS_SECONDREFERENCE = 5;
        public const int POS_SECONDDETAILS = 6;
        public const int POS_SECONDVALUE = 7;
        public const int POS_USERCOMMENT = 8;
        /// <summary>
        /// Does nothing when no handler is attached, and then the Accepted side effect below is
        /// skipped as well.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // Toggling Accepted marks the main window as having unsaved data when
                // TriggerAcceptChanges is on; the cast requires Application.Current.MainWindow to
                // be a MainWindow.
                if (propertyName.Equals("Accepted"))
                {
                    if (ReconciliationResultConfig.TriggerAcceptChanges)
                    {
                        ((MainWindow)System.Windows.Application.Current.MainWindow).UpdateUnsavedDataToTrue();
                    }
                }
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void BeginEdit()
        {
            if (!m_Editing)
            {
                // MemberwiseClone copies every field, m_AuditValue included, so CancelEdit can
                // restore the mask as it stood when editing began.
                snapshot = this.MemberwiseClone() as ReconciliationResult;
                m_Editing = true;
            }
        }

        /// <summary>
        /// Does nothing unless BeginEdit ran first; restoring through the setters means
        /// PropertyChanged fires for each restored field that differs, given a subscriber and,
        /// except for Accepted, TriggerAuditChanges.
        /// </summary>
        public void CancelEdit()
        {
            if (m_Editing)
            {
                // Restoring goes through the public setters, so date and value checks, audit flags
                // and change notifications run again for each field that differs. An empty date or
                // value fails those checks, so it is put back directly.
                FirstId = snapshot.FirstId;
                Accepted = snapshot.Accepted;
                FirstRowId = snapshot.FirstRowId;
                FirstFileId = snapshot.FirstFileId;
                // After this direct write the FirstDate setter sees an equal value and returns at
                // once, so an empty date is restored without being rejected.
                if (snapshot.FirstDate.Length == 0) { m_FirstDate = ""; NotifyPropertyChanged("FirstDate"); }
                FirstDate = snapshot.FirstDate;
                FirstReference = snapshot.FirstReference;
                FirstDetails = snapshot.FirstDetails;
                if (snapshot.FirstValue.Length == 0) { m_FirstValue = ""; NotifyPropertyChanged("FirstValue"); }
                FirstValue = snapshot.FirstValue;
                FirstResult = snapshot.FirstResult;
                PotentialMatches = snapshot.PotentialMatches;
                SecondId = snapshot.SecondId;
                SecondRowId = snapshot.SecondRowId;
                SecondFileId = snapshot.SecondFileId;
                if (snapshot.SecondDate.Length == 0) { m_SecondDate = ""; NotifyPropertyChanged("SecondDate"); }
                SecondDate = snapshot.SecondDate;
                SecondReference = snapshot.SecondReference;
                SecondDetails = snapshot.SecondDetails;
                if (snapshot.SecondValue.Length == 0) { m_SecondValue = ""; NotifyPropertyChanged("SecondValue"); }
                SecondValue = snapshot.SecondValue;
                MatchingComments = snapshot.MatchingComments;
                UserComment = snapshot.UserComment;
                // AuditValue is restored after the date, reference, details, value and comment
                // setters, so the snapshot replaces any audit bits those setters OR in while restoring.
                AuditValue = snapshot.AuditValue;
                MatchingType = snapshot.MatchingType;
                m_Editing = false;
            }
        }

        /// <summary>
        /// The audit check below runs even when no edit was open, so any call with a nonzero mask
        /// refreshes the main window.
        /// </summary>
        public void EndEdit()
        {
            if (m_Editing)
            {
                // Dropping the snapshot makes the edit permanent; a later CancelEdit does nothing
                // until BeginEdit runs again.
                snapshot = null;
                m_Editing = false;
            }

            //updates edits only if they have been done
            if (m_AuditValue != 0)
            {
                // m_AuditValue is not cleared here, so once any field has been edited, every later
                // EndEdit repeats these two calls; the cast requires the main window to be a
                // MainWindow.
                MainWindow mainWindow = (MainWindow)System.Windows.Application.Current.MainWindow;
                mainWindow.PopulateResolutionEditsNumber();
                mainWindow.UpdateUnsavedDataToTrue();
            }
        }
    }
}
