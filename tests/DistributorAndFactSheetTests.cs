/*
 * Covers DistributorBL and IFAFactSheetBL, plus the lookup and service-tax reads that use the same
 * tables. Rows are seeded with TestDb.Sql, and single-row results are read through TestDb.One.
 * Some tests create a second database with CreateDb and pass its name. That checks the
 * per-database overloads against rows that exist only there, and checks that rows in the main
 * database stay out.
 */
using System.Data;
using System.Linq;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Xunit;

namespace VMGold.MF.Tests
{
    public class DistributorAndFactSheetTests : TestDb
    {
        /// <summary>
        /// Builds the invoice table that the save calls take, with AMCID 1 and amount 100.0 on each
        /// row and one row per number given.
        /// </summary>
        private static DataTable Invoices(params string[] numbers)
        {
            DataTable table = new DataTable();
            table.Columns.Add("AMCID", typeof(int));
            table.Columns.Add("InvoNumb");
            table.Columns.Add("Amount", typeof(double));
            foreach (string number in numbers)
                table.Rows.Add(1, number, 100.0);
            return table;
        }

        [Fact]
        public void SupportContactSavedAndReadBack()
        {
            DataTable support = new DataTable();
            foreach (string column in new[] { "IFAID", "SupportName", "SupportEmail", "SupportMobile" })
                support.Columns.Add(column);
            IFAFactSheetBL bl = new IFAFactSheetBL();
            bl.UpdateSupportDetails(support.Rows.Add(5, "Old", "old@x.in", "1"));
            // A second save for IFAID 5 is the one read back, both from its own result and through
            // LookUpBL.
            DataSet saved = bl.UpdateSupportDetails(support.Rows.Add(5, "Desk", "desk@x.in", "98"));
            Assert.Equal("Desk", One(saved.Tables[0])["SupportName"]);
            Assert.Equal("desk@x.in", One(new LookUpBL().GetIFASupportDetails(5))["SupportEmail"]);
        }

        [Fact]
        public void AMCLists()
        {
            Sql("INSERT INTO AMCMast VALUES (1, 'Beta AMC', '29AAA', 29), (2, 'Alpha AMC', '27BBB', 27)");
            CreateDb("IFA9");
            // The second argument runs the script against database IFA9, not the main one.
            Sql("INSERT INTO AMCMast VALUES (5, 'Own AMC', '07CCC', 7)", "IFA9");
            DistributorBL bl = new DistributorBL();
            // Sorted by name, so Alpha AMC comes first even though its ID is 2.
            Assert.Equal("Alpha AMC", bl.GetAMCMastList().Rows[0]["AMCName"]);
            // IFA9's AMC is not counted, because this list reads only the main database.
            Assert.Equal(2, bl.GetAMCList().Rows.Count);
            Assert.Equal("07CCC", One(bl.GetAMCMastListForGST("IFA9"))["GSTNumb"]);
        }

        [Fact]
        public void ServiceTaxInForceOnTheDayANewRateStartsAndTheDayBefore()
        {
            Sql("INSERT INTO ServTaxMast VALUES (1, '2016-06-01', 15), (2, '2017-07-01', 18)");
            DistributorBL bl = new DistributorBL();
            // 2017-06-30 is the day before the 18 rate starts, so the older 15 still applies.
            Assert.Equal(15.0, One(bl.GetServTax("2017-06-30"))["ServTaxRate"]);
            Assert.Equal(18.0, One(bl.GetServTax("2017-07-01"))["ServTaxRate"]);
            Assert.Equal(18.0, new IFAMastBL().getServiceTax());
        }

        [Fact]
        public void DistributorInvoicesSavedListedAndDeleted()
        {
            CreateDb("IFA9");
            DistributorBL bl = new DistributorBL();
            DataTable saved = bl.SaveMFServiceTaxInvoiceLog(Invoices("INV-1", "INV-2"), "IFA9").Tables[0];
            // A new IFA9 table numbers the saved rows 1 and 2, and the IDs come back as long.
            Assert.Equal(new object[] { 1L, 2L }, new[] { saved.Rows[0]["STInvoLogID"], saved.Rows[1]["STInvoLogID"] });
            Assert.Equal("INV-2", One(bl.GetDistributorInvoByInvoLogID("2", "IFA9"))["InvoNumb"]);
            bl.DeleteDistributorInvoices(1, "IFA9");
            Assert.Equal("INV-2", One(bl.GetDistributorInvoices("IFA9"))["InvoNumb"]);
            // This invoice goes to the main database, so it never appears in IFA9's list.
            bl.SaveIFAServiceTaxInvoiceLog(Invoices("MAIN-1"));
            // IFA10 was never created, so the call throws rather than returning an empty table.
            Assert.Throws<Microsoft.Data.Sqlite.SqliteException>(() => bl.GetDistributorInvoices("IFA10"));
        }

        [Fact]
        public void FactSheetForAllDistributorsOrOne()
        {
            Sql(@"INSERT INTO IFAMast (IFAID, IFAName) VALUES (1, 'Asha');
                  INSERT INTO IFADistMast VALUES (1, 10, 'ARN-10', 1, 'l1', 'p'), (1, 20, 'ARN-20', 2, 'l2', 'p');
                  INSERT INTO AUMData (IFAID, DistID, AssetClass, FoliNumb, Units, AUM, Source) VALUES
                    (1, 10, 'Equity', 'F1', 10, 1000, 'RTA'), (1, 20, 'Equity', 'F2', 5, 500, 'RTA'), (1, 20, 'Debt', 'F3', 1, 50, 'RTA');
                  INSERT INTO ImportLog (IFAID, FileName, ImportDate) VALUES (1, 'a.dbf', '2026-01-01'), (2, 'b.dbf', '2026-01-02');");
            IFAFactSheetBL bl = new IFAFactSheetBL();
            // DistId 0 spans both distributors, and table 1 lists them.
            DataSet all = bl.GetIFAFactSheet(1, 0);
            Assert.Equal("Asha", One(all.Tables[0])["IFAName"]);
            Assert.Equal(2, all.Tables[1].Rows.Count);
            // With DistId 20, Equity AUM is 500, not the 1500 across both distributors.
            DataTable equity = bl.GetIFAFactSheet(1, 20).Tables[2];
            Assert.Equal(500.0, equity.Select("AssetClass = 'Equity'")[0]["AUM"]);
            Assert.Equal("ARN-20", One(bl.GETDISTRIBUTOR(1, 20).Tables[0])["DistName"]);
            // The two Equity rows count together although they sit under different distributors.
            Assert.Equal(2L, bl.GetAssetClassWiseDataCount(1).Tables[0].Select("AssetClass = 'Equity'")[0]["DataCount"]);
            // Advisor 2's import row is left out.
            Assert.Equal("a.dbf", One(bl.GetIFAImportLog(1).Tables[0])["FileName"]);
        }

        [Fact]
        public void MISSummaryAndDetailsTakeOnlyTheListedAdvisors()
        {
            Sql(@"INSERT INTO AUMData (IFAID, AssetClass, Units, AUM, AUMDate, Source) VALUES
                    (1, 'Equity', 1, 100, '2026-01-05', 'RTA'), (12, 'Equity', 2, 200, '2026-02-05', 'RTA'), (2, 'Equity', 4, 400, '2026-01-05', 'RTA');");
            IFAFactSheetBL bl = new IFAFactSheetBL();
            DataTable summary = bl.GetIFAMISSummary("1,12").Tables[0];
            // Advisor 2 is left out even though "2" appears inside "12".
            Assert.Equal("1,12", string.Join(",", summary.Rows.Cast<DataRow>().Select(row => row["IFAID"])));
            Assert.Equal(2, bl.GetIFAMISDetails(0, "Equity", "1,12", 0).Tables[0].Rows.Count);
            // 202602 picks February 2026, which only advisor 12's row falls in.
            Assert.Equal(12L, One(bl.GetIFAMISDetails(1, "", "1,12", 202602).Tables[0])["IFAID"]);
        }

        [Fact]
        public void AutoUtilityAndReconciliationReports()
        {
            Sql(@"INSERT INTO AutoAUMLog (AutoAUMID, IFAID, Flag, RequDate, ProcessStatus) VALUES
                    (1, 1, 'A', '2026-03-01', 'Done'), (2, 1, 'S', '2026-03-01', 'Pending'), (3, 1, 'A', '2026-04-01', 'Done');
                  INSERT INTO AutoReconLog (AutoRefID, IFAID, FoliNumb, Status) VALUES (1, 1, 'F1', 'Mismatch'), (1, 1, 'F2', 'Mismatch'), (3, 1, 'F3', 'Matched');");
            IFAFactSheetBL bl = new IFAFactSheetBL();
            // Requests 1 and 2 fall on 2026-03-01, and request 3 is in April.
            Assert.Equal(2, bl.GetIFAAutoUtilitySummary("1", "2026-03-01", 0).Tables[0].Rows.Count);
            // Type 1 with category A gives requests 1 and 3, the two with Flag A.
            Assert.Equal(2, bl.GetIFAAutoUtilityDetails(1, "A", "1", 0).Tables[0].Rows.Count);
            // Requests on 2026-03-01 own two recon rows, both under AutoRefID 1.
            Assert.Equal(2L, One(bl.GetIFAAutoAUMRecoReport("1", "2026-03-01", 0).Tables[0])["Folios"]);
        }
    }
}
