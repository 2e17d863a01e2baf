using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ExcelDataReader;
using MySqlConnector;

namespace CDTools
{
    /// <summary>
    /// Loads a text file, the first sheet of a workbook or a database query into LoadedData,
    /// one column per field of DataStructure.
    /// </summary>
    public class DataImporter : Component
    {
        public DataImporter(IContainer container)
        {
            container.Add(this);
            SeparatorChar = ',';
        }

        public string FileName { get; set; }

        public Table DataStructure { get; set; }

        public ImportType Source { get; set; }

        /// <summary>
        /// Whether the first line of a file or the first row of a sheet is a header to skip.
        /// </summary>
        public bool FileHeader { get; set; }

        /// <summary>
        /// Whether PercentChange is raised while rows are added.
        /// </summary>
        public bool PercentAdvance { get; set; }

        public Delimiter Separator { get; set; }

        /// <summary>
        /// The character that splits a line with the Comma delimiter.
        /// </summary>
        public char SeparatorChar { get; set; }

        /// <summary>
        /// The SQL for the Database source; when empty, every field of DataStructure is selected
        /// from the table of that name.
        /// </summary>
        public string Query { get; set; }

        /// <summary>
        /// The MariaDB connection string that SetLoadConnection asks for.
        /// </summary>
        public string ConnectionString { get; set; }

        public DataTable LoadedData { get; private set; }

        public event Moment StartLoad;

        public event Progress PercentChange;

        public event Moment EndLoad;

        /// <summary>
        /// Loads the data on a background thread and raises the events on the calling thread.
        /// An error stops the load and is shown in a message box before EndLoad.
        /// </summary>
        /// <param name="showWindow">Whether a progress window shows while loading.</param>
        public void AsyncDataLoading(bool showWindow)
        {
            var context = SynchronizationContext.Current ?? new SynchronizationContext();
            var window = showWindow ? new ProgressWindow() : null;
            var startTime = DateTime.Now;

            if (window != null)
            {
                window.Show();
            }

            ThreadPool.QueueUserWorkItem(delegate
            {
                string error = null;

                try
                {
                    LoadData(startTime, context, window);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }

                context.Send(delegate
                {
                    if (window != null)
                    {
                        window.Close();
                    }

                    if (error != null)
                    {
                        MessageBox.Show(error, "DataImporter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    EndLoad?.Invoke(startTime, LoadedData == null ? 0 : LoadedData.Rows.Count);
                }, null);
            });
        }

        /// <summary>
        /// Asks for the database connection; true when a load may follow.
        /// </summary>
        public bool SetLoadConnection()
        {
            using (var dialog = new ConnectionDialog(ConnectionString))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                ConnectionString = dialog.ConnectionText.Text;
                return true;
            }
        }

        /// <summary>
        /// Reads the records into a new LoadedData, raising StartLoad and PercentChange through the
        /// context. Throws when the source cannot be read or a value does not fit its field.
        /// </summary>
        internal void LoadData(DateTime startTime, SynchronizationContext context, ProgressWindow window)
        {
            if (DataStructure == null)
            {
                throw new InvalidOperationException("No table layout has been set.");
            }

            var fields = DataStructure.Fields;

            LoadedData = new DataTable(DataStructure.Name);

            foreach (var field in fields)
            {
                var column = LoadedData.Columns.Add(field.Name, field.Type);

                column.AllowDBNull = field.AllowNull;

                if (field.Type == typeof(string) && field.Length > 0)
                {
                    column.MaxLength = field.Length;
                }
            }

            var records = ReadRecords();
            int first = FileHeader && Source != ImportType.Database ? 1 : 0;
            int total = Math.Max(records.Count - first, 0);

            context.Send(delegate { StartLoad?.Invoke(startTime, total); }, null);

            for (int i = 1; i <= total; i++)
            {
                var values = records[i - 1 + first];
                var row = LoadedData.NewRow();

                for (int f = 0; f < fields.Count; f++)
                {
                    try
                    {
                        row[f] = ToFieldValue(f < values.Length ? values[f] : null, fields[f]);
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidDataException(string.Format("{0} {1}, field {2}: {3}",
                            Source == ImportType.File ? "Line" : "Row", i + first, fields[f].Name, ex.Message));
                    }
                }

                LoadedData.Rows.Add(row);

                // Once per whole percent, so the last time with CurRow == TtRow.
                if ((PercentAdvance || window != null) && i * 100L / total != (i - 1) * 100L / total)
                {
                    context.Send(delegate
                    {
                        if (window != null)
                        {
                            window.Bar.Value = (int)(i * 100L / total);
                        }

                        if (PercentAdvance)
                        {
                            PercentChange?.Invoke(i, total);
                        }
                    }, null);
                }
            }
        }

        /// <summary>
        /// Trims a raw value and converts it to the field's type; an empty value becomes DBNull.
        /// </summary>
        private static object ToFieldValue(object raw, Field field)
        {
            if (raw is string)
            {
                raw = ((string)raw).Trim();
            }

            if (raw == null || raw is DBNull || "".Equals(raw))
            {
                if (!field.AllowNull)
                {
                    throw new FormatException("The value is empty.");
                }

                return DBNull.Value;
            }

            var value = Convert.ChangeType(raw, field.Type, CultureInfo.InvariantCulture);

            if (field.Type == typeof(string) && field.Length > 0 && ((string)value).Length > field.Length)
            {
                throw new FormatException(string.Format("The value is longer than {0} characters.", field.Length));
            }

            return value;
        }

        /// <summary>
        /// Reads every record of the source, the header included, as raw values.
        /// </summary>
        private List<object[]> ReadRecords()
        {
            var records = new List<object[]>();

            if (Source == ImportType.Excel)
            {
                using (var stream = File.OpenRead(FileName))
                using (var reader = ExcelReaderFactory.CreateReader(stream))
                {
                    AddRecords(records, reader);
                }
            }
            else if (Source == ImportType.Database)
            {
                var sql = string.IsNullOrEmpty(Query)
                    ? "SELECT " + string.Join(", ", DataStructure.Fields.ConvertAll(field => field.Name)) + " FROM " + DataStructure.Name
                    : Query;

                using (var connection = new MySqlConnection(ConnectionString))
                using (var command = new MySqlCommand(sql, connection))
                {
                    connection.Open();

                    using (var reader = command.ExecuteReader())
                    {
                        AddRecords(records, reader);
                    }
                }
            }
            else
            {
                foreach (var line in File.ReadAllLines(FileName))
                {
                    records.Add(SplitLine(line));
                }
            }

            return records;
        }

        /// <summary>
        /// Adds the rows of the reader's current result, the first sheet of a workbook or the rows
        /// of a query, as records.
        /// </summary>
        private static void AddRecords(List<object[]> records, IDataReader reader)
        {
            while (reader.Read())
            {
                var values = new object[reader.FieldCount];

                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = reader.GetValue(i);
                }

                records.Add(values);
            }
        }

        /// <summary>
        /// Cuts a line by the separator, or into the fields' lengths for FixedLength; a short
        /// fixed-length line leaves the remaining fields empty.
        /// </summary>
        private object[] SplitLine(string line)
        {
            if (Separator == Delimiter.Comma)
            {
                return line.Split(SeparatorChar);
            }

            if (Separator == Delimiter.Tab)
            {
                return line.Split('\t');
            }

            var values = new object[DataStructure.Fields.Count];
            int position = 0;

            for (int f = 0; f < values.Length; f++)
            {
                int length = DataStructure.Fields[f].Length;

                values[f] = position >= line.Length ? "" : line.Substring(position, Math.Min(length, line.Length - position));
                position += length;
            }

            return values;
        }
    }
}
