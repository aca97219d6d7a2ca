/*
 * Builds each report from a loaded entity or view, renders it to pages and checks the text on
 * those pages. The constructor seeds vehicle types, one driver, four vehicles (one inactive) and
 * six fuel fill-ups. Render fits a report to its default page and creates its document, and Line
 * and Words pull one line and its space-separated fields out of the pages. LoadFuelLog is the
 * shared fuel query: November 2026, kilometre entries only, which leaves five of the six fill-ups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraPrinting;
using MyGeneration.dOOdads;
using TelreRo.VehicleMaintenance.BusinessLogic;
using TelreRo.VehicleMaintenance.Reports;
using TelreRo.VehicleManager.BLL;
using Xunit;

namespace VehicleManager.Tests
{
    /// <summary>
    /// Each report family built from its entity and bound as ReportView binds it, and the rules
    /// the reports rest on.
    /// </summary>
    public class ReportTests : TestSupport
    {
        public ReportTests()
        {
            // Vehicle 1's kilometre fill-ups alternate complete and partial (300/30 complete,
            // 100/10 partial, 200/15 complete, 40/4 partial), plus a 900-mile entry that the
            // Kilometers filter drops; vehicle 2 has one complete 50/10 fill-up. The later tests'
            // numbers all come from these rows.
            Sql(@"INSERT INTO PICKLISTVALUES (PickListValueID, CATEGORY, DisplayText) VALUES (10, 'VehicleType', 'Truck'), (11, 'VehicleType', 'Van');
                INSERT INTO PERSONNEL (PERSONNELID, FIRSTNAME, LASTNAME) VALUES (1, 'Ann', 'Lee');
                INSERT INTO VEHICLES (VEHICLEID, VEHICLENUMBER, MODELYEAR, MAKE, VEHICLETYPEID, PERSONNELID, STATUS) VALUES
                    (1, 'T1', 2019, 'Ford', 10, 1, 1), (2, 'T2', 2015, 'Mack', 10, NULL, 1), (3, 'V1', 2020, 'Dodge', 11, NULL, 1), (4, 'OLD', 2001, 'Gone', 11, NULL, 0);
                UPDATE REPORTS SET REPORTHEADER = 'Fleet header', REPORTFOOTER = 'Fleet footer' WHERE REPORTNAME = 'Vehicles by Type';
                INSERT INTO FUELLOG (VEHICLEID, PERSONNELID, FILLUPDATE, ODOMETERCHANGE, ODOMETERUNIT, VOLUME, COST, ISCOMPLETEFILLUP) VALUES
                    (1, 1, '2026-11-01 00:00:00', 300, 'Kilometers', 30, 45, 1),
                    (1, 1, '2026-11-10 00:00:00', 100, 'Kilometers', 10, 15, 0),
                    (2, NULL, '2026-11-12 00:00:00', 50, 'Kilometers', 10, 15, 1),
                    (1, 1, '2026-11-20 00:00:00', 200, 'Kilometers', 15, 22.5, 1),
                    (1, 1, '2026-11-25 00:00:00', 40, 'Kilometers', 4, 6, 0),
                    (1, 1, '2026-11-26 00:00:00', 900, 'Miles', 30, 45, 1);");
        }

        private static List<Page> Render(TelreRoReport report)
        {
            report.PageHeight = report.DefaultPageHeight;
            report.PageWidth = report.DefaultPageWidth;
            report.SizeControlsToFitWidth();
            report.CreateDocument(true);
            return report.PrintingSystem.Document.Pages;
        }

        private static string Line(List<Page> pages, string start)
        {
            // Single throws unless exactly one line on all pages starts with the prefix, so each
            // lookup also checks that the value is not repeated.
            return pages.SelectMany(page => page.Lines).Single(line => line.StartsWith(start));
        }

        private static string[] Words(string line)
        {
            // Empty entries are removed so the runs of spaces between columns do not yield empty
            // words.
            return line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static FUELLOGDATAVIEW LoadFuelLog()
        {
            FUELLOGDATAVIEW fuelLogData = new FUELLOGDATAVIEW();
            fuelLogData.Where.FILLUPDATE.BetweenBeginValue = new DateTime(2026, 11, 1);
            fuelLogData.Where.FILLUPDATE.BetweenEndValue = new DateTime(2026, 11, 30);
            fuelLogData.Where.FILLUPDATE.Operator = WhereParameter.Operand.Between;
            fuelLogData.Where.ODOMETERUNIT.Value = "Kilometers";
            fuelLogData.Where.ODOMETERUNIT.Operator = WhereParameter.Operand.Equal;
            fuelLogData.Query.Load();
            return fuelLogData;
        }

        [Fact]
        public void PlainListShowsTheActiveVehiclesInTheViewsOrder()
        {
            VEHICLEDRIVERVIEW vehicleList = new VEHICLEDRIVERVIEW();
            // Only T1, T2 and V1 are active; sorting the view by MODELYEAR gives 2015 T2, 2019 T1,
            // 2020 V1, the order the report must keep.
            vehicleList.Where.STATUS.Value = "Active";
            vehicleList.Where.STATUS.Operator = WhereParameter.Operand.Equal;
            vehicleList.Query.Load();
            vehicleList.DefaultView.Sort = "MODELYEAR";

            List<Page> pages = Render(new VehicleListReport2 { DataSource = vehicleList.DefaultView });

            List<string> lines = pages.Single().Lines;
            Assert.Contains("Vehicle List", lines);
            Assert.Equal(new[] { "T2", "T1", "V1" }, lines.Where(line => line.StartsWith("T") || line.StartsWith("V1")).Select(line => Words(line)[0]));
            Assert.Equal(new[] { "T1", "2019", "Ford", "Ann", "Lee" }, Words(Line(pages, "T1")));
            Assert.DoesNotContain(lines, line => line.StartsWith("OLD"));
        }

        [Fact]
        public void GroupedReportCountsEachGroupAndBreaksPagesWhenAsked()
        {
            VEHICLEDRIVERVIEW vehicleList = new VEHICLEDRIVERVIEW();
            // LoadAll keeps the inactive OLD vehicle, so each type group has two vehicles: Truck
            // with T1 and T2, Van with V1 and OLD.
            vehicleList.LoadAll();
            VehicleListReportProByType report = new VehicleListReportProByType { DataSource = vehicleList.DefaultView, PageBreak = true };

            List<Page> pages = Render(report);

            Assert.Equal(2, pages.Count);
            // Past the page's first two lines, count and Fleet lines are compared whole and other
            // lines by their first word; the header and footer text come from the REPORTS row the
            // constructor updated.
            Assert.Equal(new[] { "Fleet header", "Truck", "T1", "T2", "Count: 2", "Fleet footer" }, pages[0].Lines.Skip(2).Where(line => line.Length > 0).Select(line => Words(line)[0] == "Count:" ? line : Words(line)[0] == "Fleet" ? line : Words(line)[0]));
            Assert.Equal(new[] { "Van", "V1", "OLD", "Count: 2" }, pages[1].Lines.Skip(1).Where(line => line.Length > 0).Take(4).Select(line => line.StartsWith("Count") ? line : Words(line)[0]));
            Assert.Equal("Fleet footer", pages[1].Lines.Last());
            // Without PageBreak the same two groups fit on one page.
            Assert.Single(Render(new VehicleListReportProByType { DataSource = vehicleList.DefaultView }));
        }

        [Fact]
        public void FuelDetailsCarryPartialFillUpsIntoTheNextCompleteOne()
        {
            // The distance unit is set before the report is built; the efficiency column heading
            // is expected to name Kilometers.
            FuelEfficiencyCalculator.DistanceUnit = new UnitOfMeasure("Odometer", "Kilometers");
            FUELLOGDATAVIEW fuelLogData = LoadFuelLog();
            // UpdateForPartialFillUps fills the carry-over columns first;
            // AddFuelEfficiencyColumnToDataTable then reads them by the names passed here.
            fuelLogData.UpdateForPartialFillUps();
            VMUtilities.AddFuelEfficiencyColumnToDataTable(fuelLogData.DefaultView.Table, "FUELEFFICIENCY", "ODOMETERCHANGE", "VOLUME",
                "PartialFillCarryOverOdometerChange", "PartialFillCarryOverVolume", "ISCOMPLETEFILLUP");
            fuelLogData.Sort = "FILLUPDATE DESC";
            FuelLogReport report = new FuelLogReport { DataSource = fuelLogData.DefaultView.Table, DataMember = fuelLogData.DefaultView.Table.TableName };

            List<Page> pages = Render(report);

            List<string> lines = pages.SelectMany(page => page.Lines).ToList();
            Assert.Contains(lines, line => line.Contains("Kilometers/Vol"));
            List<string[]> vehicleOne = lines.SkipWhile(line => line != "T1").Skip(1).Take(5).Select(Words).ToList();
            // From the fourth word on: 300 distance, 30 volume, 45 cost, efficiency 300 / 30 =
            // 10.00.
            Assert.Equal(new[] { "300.0", "30.00", "45.00", "10.00" }, vehicleOne[0].Skip(3));
            Assert.Equal(new[] { "100.0", "10.00", "15.00" }, vehicleOne[1].Skip(3));
            // This complete fill-up takes the preceding partial's 100 and 10: (200 + 100) / (15 +
            // 10) = 12.00, while the partial rows show no efficiency.
            Assert.Equal(new[] { "200.0", "15.00", "22.50", "12.00" }, vehicleOne[2].Skip(3));
            Assert.Equal(new[] { "40.0", "4.00", "6.00" }, vehicleOne[3].Skip(3));
            // Totals add all four rows, partials included: 300 + 100 + 200 + 40 = 640, volume 59,
            // cost 45 + 15 + 22.5 + 6 = 88.50.
            Assert.Equal(new[] { "Total", "640.0", "59.00", "88.50" }, vehicleOne[4]);
        }

        [Fact]
        public void FuelSummaryDropsATrailingPartialFillUpAndRatesTheTotals()
        {
            FUELLOGDATAVIEW fuelLogData = LoadFuelLog();
            // The 40/4 partial is T1's last fill-up in the range and is dropped; T2's only fill-up
            // is complete and stays.
            fuelLogData.RemovePartialFillIfLast();
            fuelLogData.Sort = "VEHICLENUMBER, FILLUPDATE";

            List<Page> pages = Render(new FuelLogSummaryByVehicle { DataSource = fuelLogData.DefaultView.Table });

            // T1 is 300 + 100 + 200 = 600 over 30 + 10 + 15 = 55, giving 10.91; T2 is 50 / 10 =
            // 5.00.
            Assert.Equal(new[] { "T1", "600.0", "55.00", "82.50", "10.91" }, Words(Line(pages, "T1")));
            Assert.Equal(new[] { "T2", "50.0", "10.00", "15.00", "5.00" }, Words(Line(pages, "T2")));
        }

        [Fact]
        public void RemindersKeepTheServicesDueByTodayOfActiveVehicles()
        {
            DateTime today = DateTime.Today;
            // Oil was serviced 100 days ago on a 100-day interval, so it is due today; Tyres, 10
            // days back on an 11-day interval, falls due tomorrow; Brakes belongs to the inactive
            // vehicle 4, which the status filter removes.
            Sql("INSERT INTO SERVICESCHEDULE (VEHICLE_ID, SERVICENAME, LASTSERVICEDATE, INTERVALDAYS) VALUES " +
                "(1, 'Oil', '" + today.AddDays(-100).ToString("yyyy-MM-dd") + " 00:00:00', 100), " +
                "(1, 'Tyres', '" + today.AddDays(-10).ToString("yyyy-MM-dd") + " 00:00:00', 11), " +
                "(4, 'Brakes', '" + today.AddDays(-400).ToString("yyyy-MM-dd") + " 00:00:00', 30)");
            ReminderCollection reminders = new ReminderCollection(true);
            reminders.Filter = "VEHICLESTATUS = 1";

            List<Page> pages = Render(new RemindersReport { DataSource = reminders.DefaultView, PageBreak = true });

            List<string> lines = pages.SelectMany(page => page.Lines).ToList();
            // The Oil line shows the last service date and a due date of today.
            Assert.Equal(new[] { "Oil", today.AddDays(-100).ToShortDateString(), today.ToShortDateString() }, Words(Line(pages, "Oil")));
            Assert.DoesNotContain(lines, line => line.StartsWith("Tyres") || line.StartsWith("Brakes"));
            Assert.Equal(3, new ReminderCollection(false).DefaultView.Count);
        }

        [Fact]
        public void PartialFillUpsCarryOverWithinTheirOwnVehicleOnly()
        {
            // Vehicle 2 gets a partial fill-up after its complete one, dated between vehicle 1's
            // entries, to show that carry-over stays within one vehicle.
            Sql("INSERT INTO FUELLOG (VEHICLEID, FILLUPDATE, ODOMETERCHANGE, ODOMETERUNIT, VOLUME, ISCOMPLETEFILLUP) VALUES (2, '2026-11-15 00:00:00', 80, 'Kilometers', 8, 0)");
            FUELLOGDATAVIEW fuelLogData = LoadFuelLog();
            fuelLogData.UpdateForPartialFillUps();

            DataRow completeAfterPartial = fuelLogData.DefaultView.Table.Select("VEHICLEID = 1 AND ODOMETERCHANGE = 200")[0];
            Assert.Equal(100.0, completeAfterPartial["PartialFillCarryOverOdometerChange"]);
            Assert.Equal(10.0, completeAfterPartial["PartialFillCarryOverVolume"]);
            // Vehicle 2's complete fill-up on November 12 comes after vehicle 1's partial of
            // November 10, yet carries nothing over.
            Assert.Equal(0.0, fuelLogData.DefaultView.Table.Select("VEHICLEID = 2 AND ODOMETERCHANGE = 50")[0]["PartialFillCarryOverOdometerChange"]);

            // Each vehicle loses its own trailing partial: vehicle 1 goes from four rows to three,
            // vehicle 2 from two to one.
            fuelLogData.RemovePartialFillIfLast();
            Assert.Equal(3, fuelLogData.DefaultView.Table.Select("VEHICLEID = 1").Length);
            Assert.Single(fuelLogData.DefaultView.Table.Select("VEHICLEID = 2"));
        }

        [Fact]
        public void StoredQueryLoadAddsTheNextDueDate()
        {
            Sql("INSERT INTO SERVICESCHEDULE (VEHICLE_ID, SERVICENAME, LASTSERVICEDATE, INTERVALDAYS) VALUES (3, 'Oil', '2026-01-31 00:00:00', 30)");
            SERVICESCHEDULE schedules = new SERVICESCHEDULE();

            schedules.FillFromStoredProcedure("SERVICESCHEDULES");

            DataRow row = schedules.DefaultView.Table.Rows[0];
            Assert.Equal("V1", row["VEHICLENUMBER"]);
            // January 31 plus 30 days, across a 28-day February, is March 2.
            Assert.Equal(new DateTime(2026, 3, 2), row["NextDueDate"]);
        }

        [Fact]
        public void BetweenAndEqualFiltersSelectTheRowsInRangeAndUnit()
        {
            FUELLOGDATAVIEW fuelLogData = LoadFuelLog();
            // Five rows, because the Miles fill-up is outside the Kilometers filter.
            Assert.Equal(5, fuelLogData.DefaultView.Count);

            // Only the range is narrowed, since the operator stays Between from LoadFuelLog;
            // adding VEHICLEID = 1 leaves vehicle 1's November 10 and November 20 rows, 100 and
            // 200.
            fuelLogData.Where.FILLUPDATE.BetweenBeginValue = new DateTime(2026, 11, 10);
            fuelLogData.Where.FILLUPDATE.BetweenEndValue = new DateTime(2026, 11, 20);
            fuelLogData.Where.VEHICLEID.Value = 1;
            fuelLogData.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
            fuelLogData.Query.Load();

            Assert.Equal(new[] { 100.0, 200.0 }, fuelLogData.DefaultView.Table.Rows.Cast<DataRow>().Select(row => (double)row["ODOMETERCHANGE"]).OrderBy(d => d));
        }
    }
}
