/*
 * Holds one record's original Date, Reference, Details and Value next to user-edited copies, for
 * data binding with change notification and edit transactions. A Modified* setter given new text
 * appends the field's name to Changes, sends the value to the main window's reconciliation
 * results, then raises PropertyChanged. BeginEdit stores a shallow snapshot, CancelEdit writes it
 * back, and EndEdit drops it. RRId, FileId and IsFirstRecord are read at each send, so a send only
 * sees the values they hold at that moment.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows;
using System.Data.OleDb;
using System.Windows.Controls;

namespace EvveRen
{
    public class Edit : INotifyPropertyChanged, IEditableObject
    {
        public Edit() { }

        /// <summary>
        /// Shallow copy taken by BeginEdit and read by CancelEdit. It stays null until the first
        /// edit begins.
        /// </summary>
        private Edit snapshot = null;

        private string m_ModifiedDate = string.Empty;
        private string m_ModifiedReference = string.Empty;
        private string m_ModifiedDetails = string.Empty;
        private string m_ModifiedValue = string.Empty;

        /// <summary>
        /// Field names, each followed by a semicolon, in the order they were first edited. For
        /// example, editing the value and then the date gives "Value;Date;". The Contains check in
        /// each setter keeps a name from being added twice.
        /// </summary>
        private string m_Changes = string.Empty;

        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit. It makes a second BeginEdit keep the
        /// first snapshot.
        /// </summary>
        bool m_Editing = false;

        public int FileId { get; set; }

        public int RRId { get; set; }

        public bool IsFirstRecord { get; set; }

        public string Date { get; set; }

        public string Reference { get; set; }

        public string Details { get; set; }

        public string Value { get; set; }
        
        public string ModifiedDate
        {
            get { return m_ModifiedDate; }
            set
            {
                // Strings compare by content, so assigning the same text does nothing: no entry in
                // Changes, no send and no notification. Setting the field back to its earlier text
                // still leaves its name in Changes.
                if (value != m_ModifiedDate)
                {
                    m_ModifiedDate = value;

                    if (!m_Changes.Contains("Date"))
                    {
                        // Going through the Changes setter raises a Changes notification before
                        // the one for ModifiedDate.
                        this.Changes = this.Changes + "Date;";
                    }

                    // The cast needs the application's main window to be a MainWindow and to
                    // already exist. Otherwise this setter throws.
                    // The fourth argument identifies the field to the results: 0 date, 1
                    // reference, 2 details, 3 value.
                    ((MainWindow)Application.Current.MainWindow).UpdateReconciliationResults(this.RRId, this.FileId, this.IsFirstRecord, 0, value);
                    NotifyPropertyChanged("ModifiedDate");
                }
            }
        }

        /// <summary>
        /// Works like ModifiedDate, but records "Reference" and sends field index 1.
        /// </summary>
        public string ModifiedReference
        {
            get { return m_ModifiedReference; }
            set
            {
                if (value != m_ModifiedReference)
                {
                    m_ModifiedReference = value;
                    
                    if (!m_Changes.Contains("Reference"))
                    {
                        this.Changes = this.Changes + "Reference;";
                    }

                    ((MainWindow)Application.Current.MainWindow).UpdateReconciliationResults(this.RRId, this.FileId, this.IsFirstRecord, 1, value);

                    NotifyPropertyChanged("ModifiedReference");
                }
            }
        }

        /// <summary>
        /// Works like ModifiedDate, but records "Details" and sends field index 2.
        /// </summary>
        public string ModifiedDetails
        {
            get { return m_ModifiedDetails; }
            set 
            {
                if (value != m_ModifiedDetails)
                {
                    m_ModifiedDetails = value;
                    
                    if (!m_Changes.Contains("Details"))
                    {
                        this.Changes = this.Changes + "Details;";
                    }

                    ((MainWindow)Application.Current.MainWindow).UpdateReconciliationResults(this.RRId, this.FileId, this.IsFirstRecord, 2, value);

                    NotifyPropertyChanged("ModifiedDetails");
                }
            }
        }

        /// <summary>
        /// Works like ModifiedDate, but records "Value" and sends field index 3.
        /// </summary>
        public string ModifiedValue
        {
            get { return m_ModifiedValue; }
            set
            {
                if (value != m_ModifiedValue)
                {
                    m_ModifiedValue = value;

                    if (!m_Changes.Contains("Value"))
                    {
                        this.Changes = this.Changes + "Value;";
                    }

                    ((MainWindow)Application.Current.MainWindow).UpdateReconciliationResults(this.RRId, this.FileId, this.IsFirstRecord, 3, value);

                    NotifyPropertyChanged("ModifiedValue");
                }
            }
        }
        
        public string UserComment { get; set; }

        public string Changes 
        { 
            get 
            { 
                return m_Changes; 
            }
            set 
            {
                // Assigning the same text raises no notification.
                if (value != m_Changes)
                {
                    m_Changes = value;
                    NotifyPropertyChanged("Changes");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached; with none attached, the call does
        /// nothing.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void ReconciliationResult_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }


        /// <summary>
        /// MemberwiseClone copies every field as it is. Strings are immutable, so the snapshot
        /// keeps the values held at this call even after the setters replace them.
        /// </summary>
        public void BeginEdit()
        {
            if (!m_Editing)
            {
                snapshot = this.MemberwiseClone() as Edit;
                m_Editing = true;
            }
        }

        /// <summary>
        /// Does nothing when no edit is open. Modified* setters only act when the restored text
        /// differs from the current text, so unedited fields send nothing to the main window.
        /// </summary>
        public void CancelEdit()
        {
            if (m_Editing)
            {
                this.RRId = snapshot.RRId;
                this.FileId = snapshot.FileId;
                this.IsFirstRecord = snapshot.IsFirstRecord;
                this.Date = snapshot.Date;
                this.Reference = snapshot.Reference;
                this.Details = snapshot.Details;
                this.Value = snapshot.Value;
                // Restoring through the setters sends each reverted field to the main window
                // again, so the reconciliation results follow the rollback. Changes, which those
                // setters add to, is then put back as it was.
                this.ModifiedDate = snapshot.ModifiedDate;
                this.ModifiedReference = snapshot.ModifiedReference;
                this.ModifiedDetails = snapshot.ModifiedDetails;
                this.ModifiedValue = snapshot.ModifiedValue;
                this.Changes = snapshot.Changes;
                // UserComment is a plain property, so restoring it raises no notification.
                this.UserComment = snapshot.UserComment;

                m_Editing = false;
            }
        }

        /// <summary>
        /// Keeps the current values and drops the snapshot, so a CancelEdit after this call does
        /// nothing.
        /// </summary>
        public void EndEdit()
        {
            if (m_Editing)
            {
                snapshot = null;
                m_Editing = false;
            }
        }
    }
}
