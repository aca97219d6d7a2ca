/*
 * Checks three data-access rules against the fresh database TestSupport gives each test. The first
 * is the SQL a VEHICLES query builds from its where parameters, with values passed as numbered
 * parameters instead of inside the text. The second is Save writing modified, deleted and added
 * rows and taking back the new row's key. The third is Export.ToCSV quoting values that hold
 * commas or quotes.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.VehicleManager.BLL;
using Xunit;

namespace VehicleManager.Tests
{
    /// <summary>
    /// The rules the screens rest on: queries built from where parameters, Save of each row state
    /// and CSV quoting.
    /// </summary>
    public class DataAccessTests : TestSupport
    {
        [Fact]
        public void OnlyWhereParametersGivenAValueFilterAndTheyArePassedAsParameters()
        {
            // Row B has STATUS 0 and a description holding a quote and SQL text, which must come
            // back as plain data through the one-column result.
            Sql("INSERT INTO VEHICLES (VEHICLENUMBER, LONGVEHICLEDESCRIPTION, STATUS) VALUES ('A', 'Active one', 1), ('B', 'x''; DROP TABLE VEHICLES; --', 0)");
            VEHICLES vehicles = new VEHICLES();
            vehicles.Where.STATUS.Value = 0;
            vehicles.Where.STATUS.Operator = WhereParameter.Operand.Equal;
            vehicles.Query.AddResultColumn("LONGVEHICLEDESCRIPTION");
            List<SqliteParameter> parameters = new List<SqliteParameter>();

            Assert.Equal("SELECT \"LONGVEHICLEDESCRIPTION\" FROM \"VEHICLES\" WHERE \"STATUS\" = @p0", vehicles.Query.BuildSql(parameters));
            Assert.Equal(0, parameters[0].Value);

            vehicles.Query.Load();
            Assert.Single(vehicles.DefaultView);
            Assert.Single(vehicles.DefaultView.Table.Columns);

            // With Between set and only the begin value given, HasValue is false, so STATUS drops
            // out and no WHERE clause is built; once the end value is set, 0 to 1 takes in both
            // rows.
            vehicles.Where.STATUS.Operator = WhereParameter.Operand.Between;
            vehicles.Where.STATUS.BetweenBeginValue = 0;
            Assert.Equal("SELECT \"LONGVEHICLEDESCRIPTION\" FROM \"VEHICLES\"", vehicles.Query.BuildSql(new List<SqliteParameter>()));
            vehicles.Where.STATUS.BetweenEndValue = 1;
            vehicles.Query.Load();
            Assert.Equal(2, vehicles.DefaultView.Count);
        }

        [Fact]
        public void SaveWritesAddedChangedAndDeletedRows()
        {
            Sql("INSERT INTO VEHICLES (VEHICLENUMBER) VALUES ('Keep'), ('Drop')");
            VEHICLES vehicles = new VEHICLES();
            vehicles.LoadAll();
            DataTable table = vehicles.DefaultView.Table;
            table.Rows[0]["VEHICLENUMBER"] = "Kept";
            table.Rows[1].Delete();
            DataRow added = table.Rows.Add();
            added["VEHICLENUMBER"] = "New";

            // Row 0 is modified, row 1 deleted and a third added, so this one Save has to issue an
            // update, a delete and an insert.
            vehicles.Save();

            Assert.Equal("Kept,New", Sql("SELECT GROUP_CONCAT(VEHICLENUMBER) FROM (SELECT VEHICLENUMBER FROM VEHICLES ORDER BY VEHICLEID)"));
            // The new row holds the key the database assigned, so the second Save updates it: one
            // row named Renamed, not a second insert.
            Assert.Equal(Sql("SELECT VEHICLEID FROM VEHICLES WHERE VEHICLENUMBER = 'New'"), added["VEHICLEID"]);
            added["VEHICLENUMBER"] = "Renamed";
            vehicles.Save();
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM VEHICLES WHERE VEHICLENUMBER = 'Renamed'"));
        }

        [Fact]
        public void CsvValuesWithCommasOrQuotesAreQuoted()
        {
            string file = Path.GetTempFileName();
            ListView listView = new ListView();
            listView.Columns.Add("Name");
            listView.Columns.Add("Note");
            listView.Items.Add(new ListViewItem(new[] { "Smith, J", "the \"big\" one" }));
            listView.Items.Add(new ListViewItem(new[] { "Plain", "" }));

            Export.ToCSV(listView, file);

            // A comma or a quote makes a value quoted, inner quotes are doubled, and the empty
            // Note leaves a trailing comma on the Plain line.
            Assert.Equal(new[] { "Name,Note", "\"Smith, J\",\"the \"\"big\"\" one\"", "Plain," }, File.ReadAllLines(file));
            File.Delete(file);
        }
    }
}
