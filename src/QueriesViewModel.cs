/*
 * Builds two grid tables of query and exclusion lines, one per input file, for display through
 * data binding. The constructor fills both in turn. Each populate method reads the shared
 * repository on Reconciliation and makes sure query types are mapped. It then keeps only the
 * entries for its own file and splits each line's content on that file's field separator. Row
 * number, query type and fields go into a table whose columns grow to fit the widest line.
 * Assigning the finished table to its property raises PropertyChanged so bound views can refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace EvveRen
{
    class QueriesViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field read directly by DTQueriesFile1View; the constructor always assigns a
        /// table to it through one branch or the other of PopulateFile1Queries.
        /// </summary>
        private DataTable _dtQueriesFile1;
        private DataTable _dtQueriesFile2;
        /// <summary>
        /// The same showWarnings value goes to both populate methods, so rows with a query type
        /// above 1 appear in both tables or in neither.
        /// </summary>
        public QueriesViewModel(Boolean showWarnings = false)
        {
            PopulateFile1Queries(showWarnings);
            PopulateFile2Queries(showWarnings);

        }

        public void PopulateFile1Queries (Boolean showWarnings)
        {
            // Without a repository the table becomes an empty one with no columns, so bindings
            // still receive a non-null table.
            if (Reconciliation.rliRepository != null)
            {
                DataTable queriesTable = new DataTable();
                DataRow dataRow = null;
                String separator = Reconciliation.rliRepository.file1FieldSeparator;
                // Maps query types only when the repository flag says they are not yet mapped,
                // since the lookup below reads file1queryTypes.
                if (!Reconciliation.rliRepository.queryTypesMapped)
                {
                    QueriesContent.MapQueryTypes();
                }
                // Column0 holds the source row number, Column1 the query type, and parsed fields
                // start at columnOffset 2; maxColumns counts the columns that exist so far.
                int maxColumns = 3;
                queriesTable.Columns.Add(new DataColumn("Column0", typeof(string)));
                queriesTable.Columns.Add(new DataColumn("Column1", typeof(string)));
                queriesTable.Columns.Add(new DataColumn("Column2", typeof(string)));
                int columnOffset = 2;
                // A leading row with "Row" in Column0 is added before any entry, so it is always
                // first, even when no entry passes the filter.
                dataRow = queriesTable.NewRow();
                dataRow[0] = "Row";
                queriesTable.Rows.Add(dataRow);
                foreach (Tuple<int, int, string> tuple in Reconciliation.rliRepository.queriesExclusionsContentList)
                {// table, row, content
                    int table = tuple.Item1;
                    int row = tuple.Item2;
                    String content = tuple.Item3;
                    // An entry missing from file1queryTypes keeps type 0 and is therefore always
                    // shown.
                    int queryType = 0;
                    if (table == 1)
                    {
                        if (Reconciliation.rliRepository.file1queryTypes.ContainsKey(row))
                        {
                            queryType = Reconciliation.rliRepository.file1queryTypes[row];
                        }
                        // Types 0 and 1 are always shown; higher types are shown only when
                        // showWarnings is set.
                        if (queryType <= 1 || showWarnings)
                        {
                            dataRow = queriesTable.NewRow();
                            // When ParseMalformedLine returns null, the whole content becomes a
                            // single field.
                            String[] fields = Reconciliation.ParseMalformedLine(content, separator) ?? new string[] { content };

                            // Example: with 3 columns and 4 fields, 4 + 2 = 6 > 3, so Column3 to
                            // Column5 are added and maxColumns becomes 6.
                            if (fields.Length + columnOffset > maxColumns)
                            {/* when the number of fields is bigger than the number of columns, need to increase the number of columns */
                                for (int c = maxColumns; c < fields.Length + columnOffset; c++)
                                {
                                    String columnName = "Column" + c.ToString();
                                    queriesTable.Columns.Add(new DataColumn(columnName, typeof(string)));
                                }
                                maxColumns = fields.Length + columnOffset;
                                // A fresh row is taken from the widened table before any value is
                                // set on it.
                                dataRow = queriesTable.NewRow();
                            }
                            dataRow[0] = row;
                            dataRow[1] = queryType;
                            for (int j = 0; j < fields.Length; j++)
                            {
                                dataRow[j + columnOffset] = fields[j];
                            }
                            queriesTable.Rows.Add(dataRow);
                        }
                    }
                }
                // The table is built fully in a local before this assignment, so PropertyChanged
                // fires once per call with the finished table.
                DTQueriesFile1 = queriesTable;
            }
            else
            {
                DTQueriesFile1 = new DataTable();
            }
        }
        /// <summary>
        /// Mirrors PopulateFile1Queries for entries whose table number is 2, using
        /// file2FieldSeparator and file2queryTypes instead.
        /// </summary>
        public void PopulateFile2Queries(Boolean showWarnings)
        {
            if (Reconciliation.rliRepository != null)
            {
                DataTable queriesTable = new DataTable();
                DataRow dataRow = null;
                if (!Reconciliation.rliRepository.queryTypesMapped)
                {
                    QueriesContent.MapQueryTypes();
                }
                String separator = Reconciliation.rliRepository.file2FieldSeparator;
                int maxColumns = 3;
                queriesTable.Columns.Add(new DataColumn("Column0", typeof(string)));
                queriesTable.Columns.Add(new DataColumn("Column1", typeof(string)));
                queriesTable.Columns.Add(new DataColumn("Column2", typeof(string)));
                int columnOffset = 2;
                dataRow = queriesTable.NewRow();
                dataRow[0] = "Row";
                queriesTable.Rows.Add(dataRow);
                foreach (Tuple<int, int, string> tuple in Reconciliation.rliRepository.queriesExclusionsContentList)
                {// table, row, content
                    int table = tuple.Item1;
                    int row = tuple.Item2;
                    String content = tuple.Item3;
                    int queryType = 0;
                    if (table == 2)
                    {
                        if (Reconciliation.rliRepository.file2queryTypes.ContainsKey(row))
                        {
                            queryType = Reconciliation.rliRepository.file2queryTypes[row];
                        }
                        if (queryType <= 1 || showWarnings)
                        {
                            dataRow = queriesTable.NewRow();
                            String[] fields = Reconciliation.ParseMalformedLine(content, separator) ?? new string[] { content };

                            if (fields.Length + columnOffset > maxColumns)
                            {/* when the number of fields is bigger than the number of columns, need to increase the number of columns */
                                for (int c = maxColumns; c < fields.Length + columnOffset; c++)
                                {
                                    String columnName = "Column" + c.ToString();
                                    queriesTable.Columns.Add(new DataColumn(columnName, typeof(string)));
                                }
                                maxColumns = fields.Length + columnOffset;
                                dataRow = queriesTable.NewRow();
                            }
                            dataRow[0] = row;
                            dataRow[1] = queryType;
                            for (int j = 0; j < fields.Length; j++)
                            {
                                dataRow[j + columnOffset] = fields[j];
                            }
                            queriesTable.Rows.Add(dataRow);
                        }
                    }
                }
                DTQueriesFile2 = queriesTable;
            }
            else
            {
                DTQueriesFile2 = new DataTable();
            }
        }
        public DataTable DTQueriesFile1
        {
            get { return _dtQueriesFile1; }
            set { _dtQueriesFile1 = value; NotifyPropertyChanged(); }
        }
        /// <summary>
        /// Returns the default view of whichever table is current at the time of the call.
        /// </summary>
        public DataView DTQueriesFile1View
        {
            get { return _dtQueriesFile1.DefaultView; }
        }
        public DataTable DTQueriesFile2
        {
            get { return _dtQueriesFile2; }
            set { _dtQueriesFile2 = value; NotifyPropertyChanged(); }
        }
        public DataView DTQueriesFile2View
        {
            get { return _dtQueriesFile2.DefaultView; }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling setter's name, so DTQueriesFile1 or DTQueriesFile2
        /// is reported without a literal string.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
