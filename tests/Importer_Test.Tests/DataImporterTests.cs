using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CDTools;
using MySqlConnector;
using Xunit;

namespace Importer_Test.Tests
{
    public class DataImporterTests
    {
        private const string Header = "Folio,Tienda,Articulo,Cantidad,Caja,Tipo,Bastidor,Cerrada,Embarcada\n";

        private const string Rows = "F1,T1,A1,5,C1,X,B1,1,True\nF2,T2,A2,7,C2,,,,\nF3,T3,A3,9,C3,Y,B3,0,False\n";

        /// <summary>
        /// The MariaDB that .ci/run prepares, or the one that IMPORTER_TEST_DB names.
        /// </summary>
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("IMPORTER_TEST_DB")
            ?? "Server=localhost;User ID=importer;Password=importer;Database=importer_test";

        /// <summary>
        /// An importer set up as Form1's comma handler sets it, reading the given text.
        /// </summary>
        private static DataImporter CommaImporter(string text)
        {
            var importer = new DataImporter(new Container());

            importer.FileName = TempFile(text);
            importer.DataStructure = new Table("Empaque_20000");
            importer.DataStructure.Fields.Add(new Field("Folio", false, typeof(string), 20));
            importer.DataStructure.Fields.Add(new Field("Tienda", false, typeof(string), 20));
            importer.DataStructure.Fields.Add(new Field("Articulo", false, typeof(string), 20));
            importer.DataStructure.Fields.Add(new Field("Cantidad", false, typeof(int), 20));
            importer.DataStructure.Fields.Add(new Field("Caja", false, typeof(string)));
            importer.DataStructure.Fields.Add(new Field("Tipo", true, typeof(string)));
            importer.DataStructure.Fields.Add(new Field("Bastidor", true, typeof(string), 20));
            importer.DataStructure.Fields.Add(new Field("Cerrada", true, typeof(int)));
            importer.DataStructure.Fields.Add(new Field("Embarcada", true, typeof(bool)));
            importer.Source = ImportType.File;
            importer.FileHeader = true;
            importer.Separator = Delimiter.Comma;
            importer.SeparatorChar = ',';
            return importer;
        }

        private static string TempFile(string text)
        {
            var path = Path.GetTempFileName();

            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs AsyncDataLoading(false) and returns once EndLoad is raised; a load that stops on an
        /// error waits on its message box, so it fails here after ten seconds.
        /// </summary>
        private static async Task<DataTable> Load(DataImporter importer)
        {
            var done = new TaskCompletionSource<DataTable>();

            importer.EndLoad += (start, rows) => done.TrySetResult(importer.LoadedData);
            importer.AsyncDataLoading(false);
            Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(10000)));
            return done.Task.Result;
        }

        private static void AssertEmpaqueRows(DataTable table, string firstFolio)
        {
            Assert.Equal("Empaque_20000", table.TableName);
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal(firstFolio, table.Rows[0]["Folio"]);
            Assert.Equal(5, table.Rows[0]["Cantidad"]);
            Assert.Equal(true, table.Rows[0]["Embarcada"]);
            Assert.Equal(20, table.Columns["Folio"].MaxLength);
            foreach (var name in new[] { "Tipo", "Bastidor", "Cerrada", "Embarcada" })
            {
                Assert.Equal(DBNull.Value, table.Rows[1][name]);
            }
        }

        [Fact]
        public async Task CommaFileSkipsHeaderAndLoadsEmptyValuesAsDBNull()
        {
            AssertEmpaqueRows(await Load(CommaImporter(Header + Rows)), "F1");
        }

        [Fact]
        public async Task TabFileSplitsOnTabsAfterACommaImport()
        {
            var importer = CommaImporter(Header + Rows);

            await Load(importer);
            importer.FileName = TempFile((Header + Rows).Replace("F1,", "G1,").Replace(',', '\t'));
            importer.DataStructure = CommaImporter("").DataStructure;
            importer.Separator = Delimiter.Tab;

            AssertEmpaqueRows(await Load(importer), "G1");
        }

        [Fact]
        public async Task FixedLengthFileCutsFieldLengthsAndLeavesShortLineEmpty()
        {
            var importer = new DataImporter(new Container());

            importer.DataStructure = new Table("Inventario");
            importer.DataStructure.Fields.Add(new Field("EAN", false, typeof(string), 13));
            importer.DataStructure.Fields.Add(new Field("QualityKey", false, typeof(string), 2));
            importer.DataStructure.Fields.Add(new Field("ItemNumber", false, typeof(string), 18));
            importer.DataStructure.Fields.Add(new Field("Style", false, typeof(int), 6));
            importer.DataStructure.Fields.Add(new Field("Colour", false, typeof(string), 2));
            importer.DataStructure.Fields.Add(new Field("Size", true, typeof(string), 10));
            importer.DataStructure.Fields.Add(new Field("Quantity", true, typeof(string), 11));
            importer.Source = ImportType.File;
            importer.Separator = Delimiter.FixedLength;
            importer.FileHeader = false;
            importer.FileName = TempFile(
                "7501234567890A1ITEM-0001         123456RDM         10         \n" +
                "7501234567891B2ITEM-0002         234567BL\n" +
                "7501234567892C3ITEM-0003         345678GRL         7          \n");

            var table = await Load(importer);

            Assert.Equal(3, table.Rows.Count);
            Assert.Equal(new object[] { "7501234567890", "A1", "ITEM-0001", 123456, "RD", "M", "10" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "7501234567891", "B2", "ITEM-0002", 234567, "BL", DBNull.Value, DBNull.Value }, table.Rows[1].ItemArray);
        }

        [Fact]
        public async Task XlsFileLoadsFirstSheetWithNumberAndBoolCells()
        {
            var importer = CommaImporter("");

            importer.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Empaque_20000.xls");
            importer.Source = ImportType.Excel;

            AssertEmpaqueRows(await Load(importer), "X001");
        }

        [Fact]
        public async Task DatabaseLoadsTheTableOfTheLastFileLayout()
        {
            using (var connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                new MySqlCommand("DROP TABLE IF EXISTS Empaque_20000; CREATE TABLE Empaque_20000 (Folio VARCHAR(20), " +
                    "Tienda VARCHAR(20), Articulo VARCHAR(20), Cantidad INT, Caja VARCHAR(20), Tipo VARCHAR(20), " +
                    "Bastidor VARCHAR(20), Cerrada INT, Embarcada BOOLEAN)", connection).ExecuteNonQuery();

                foreach (var line in Rows.Replace("F1,", "D1,").Replace("True", "1").Replace("False", "0").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var values = line.Split(',');
                    var insert = new MySqlCommand("INSERT INTO Empaque_20000 VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8)", connection);

                    for (int i = 0; i < values.Length; i++)
                    {
                        insert.Parameters.AddWithValue("@" + i, values[i] == "" ? (object)DBNull.Value : values[i]);
                    }

                    insert.ExecuteNonQuery();
                }
            }

            var importer = CommaImporter(Header + Rows);

            await Load(importer);
            importer.Source = ImportType.Database;
            importer.ConnectionString = ConnectionString;
            importer.Query = "";

            AssertEmpaqueRows(await Load(importer), "D1");
        }

        [Fact]
        public void SourceThatCannotBeReadStopsTheLoad()
        {
            var importer = CommaImporter("");
            var context = new SynchronizationContext();

            importer.FileName = Path.Combine(Path.GetTempPath(), "missing.csv");
            Assert.Throws<FileNotFoundException>(() => importer.LoadData(DateTime.Now, context, null));

            importer.Source = ImportType.Database;
            importer.ConnectionString = ConnectionString.Replace("Password=", "Password=wrong");
            Assert.Throws<MySqlException>(() => importer.LoadData(DateTime.Now, context, null));

            importer.DataStructure = null;
            Assert.Throws<InvalidOperationException>(() => importer.LoadData(DateTime.Now, context, null));
        }

        [Theory]
        [InlineData(",T1,A1,5,C1,,,,", "Folio")]
        [InlineData("F1,T1,A1,abc,C1,,,,", "Cantidad")]
        [InlineData("F1,T1,A1,5,C1,,B123456789012345678901,,", "Bastidor")]
        public void ValueThatDoesNotFitStopsTheLoadNamingLineAndField(string line, string field)
        {
            var importer = CommaImporter(Header + "F0,T0,A0,1,C0,,,,\n" + line + "\n");

            var error = Assert.Throws<InvalidDataException>(() => importer.LoadData(DateTime.Now, new SynchronizationContext(), null));

            Assert.StartsWith("Line 3, field " + field + ":", error.Message);
        }

        [Theory]
        [InlineData(true, 100)]
        [InlineData(false, 0)]
        public async Task PercentChangeComesOncePerPercentBetweenStartAndEnd(bool percentAdvance, int percentEvents)
        {
            var lines = Header;

            for (int i = 0; i < 250; i++)
            {
                lines += "F" + i + ",T,A," + i + ",C,,,,\n";
            }

            var importer = CommaImporter(lines);
            var events = new List<string>();

            importer.PercentAdvance = percentAdvance;
            importer.StartLoad += (start, rows) => events.Add("start " + rows);
            importer.PercentChange += (current, total) => events.Add(current + "/" + total);
            importer.EndLoad += (start, rows) => events.Add("end " + rows);

            await Load(importer);

            Assert.Equal(percentEvents + 2, events.Count);
            Assert.Equal("start 250", events[0]);
            Assert.Equal(percentAdvance ? "250/250" : "start 250", events[events.Count - 2]);
            Assert.Equal("end 250", events[events.Count - 1]);
        }
    }
}
