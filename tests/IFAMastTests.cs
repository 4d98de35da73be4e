/*
 * Integration tests for IFAMastBL, each run against a fresh VMGold SQLite database that the TestDb
 * constructor builds from the schema. A test either inserts rows with Sql or writes them through
 * the business layer. It then reads them back through other IFAMastBL methods, so each test checks
 * that a save and its matching reads agree. DataTable and DataSet arguments are built with the
 * Table and Set helpers, and One asserts that a result has exactly one row before returning it.
 */
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Xunit;

namespace VMGold.MF.Tests
{
    public class IFAMastTests : TestDb
    {
        /// <summary>
        /// One IFAMastBL per test instance, because xUnit builds a new class instance, and so a new
        /// database, for each test.
        /// </summary>
        private readonly IFAMastBL bl = new IFAMastBL();

        /// <summary>
        /// Two advisors reused by several tests: IFAID 1 and 2, mobiles '901' and '902', CustIDs
        /// 501 and 502.
        /// </summary>
        private const string Advisors = @"INSERT INTO IFAMast (IFAID, IFAName, EmailID, MobiNo, DomainName, CustID) VALUES
            (1, 'Asha', 'a@x.in', '901', 'asha', 501), (2, 'Ravi', 'r@x.in', '902', 'ravi', 502);";

        [Fact]
        public void MasterDetailSaveUpdatesAnExistingAdvisorWithoutAddingOne()
        {
            // With no IFAID column the save inserts, and in an empty database the id returned is
            // 1; the later calls pass 1 and rely on this.
            string ifaid = bl.MasterDetailSave(Table("IFAMast", "IFAName", "Asha").Rows[0], Set(Table("UserMast", "EmailID,Password", "a@x.in", "p1")));
            // Passing the returned IFAID makes the save an update, so it must return the same id
            // and leave a single advisor.
            Assert.Equal(ifaid, bl.MasterDetailSave(Table("IFAMast", "IFAID,IFAName", ifaid, "Asha Advisors").Rows[0], Set(Table("UserMast", "EmailID,Password", "b@x.in", "p2"))));
            Assert.Single(bl.GetIFAMastData(0).Tables[0].Rows);
            Assert.Equal("Asha Advisors", bl.GetMasterRow(ifaid)["IFAName"]);
            Assert.Equal("b@x.in", One(bl.GetDetailData(ifaid).Tables["UserMast"])["EmailID"]);
            Assert.Equal(1, bl.UpdaCustID(1, 77));
            bl.CustDetailUpdate(Table("IFAMast", "IFAID,MobiNo", 1, "98").Rows[0]);
            bl.UpadUserMast("c@x.in", "p3", "1");
            Assert.Equal("1", new checklicenseBL().GetIFAID("c@x.in", "p3"));
            DataRow profile = One(bl.FetchProfDeta("2000-01-01", "1").Tables[0]);
            // Integers read back from SQLite come as Int64, so CustID is compared as 77L; MobiNo
            // "98" comes from CustDetailUpdate.
            Assert.Equal(new object[] { 77L, "98" }, new[] { profile["CustID"], profile["MobiNo"] });
            // A date far in the future with an empty id matches nothing.
            Assert.Empty(bl.FetchProfDeta("2999-01-01", "").Tables[0].Rows);
        }

        [Fact]
        public void EmailHeldByAnotherAdvisorIsNotUniqueButTheAdvisorsOwnIs()
        {
            Sql(Advisors);
            // "1" means the value is free for that advisor: advisor 1 may keep its own email, but
            // to advisor 2 it counts as taken.
            Assert.Equal("1", bl.GetUniqEmailIDMobi("a@x.in", 1, "E"));
            Assert.Equal("0", bl.GetUniqEmailIDMobi("a@x.in", 2, "E"));
            Assert.Equal("0", bl.GetUniqEmailIDMobi("901", 2, "M"));
            // "asha" is advisor 1's DomainName, so it is not available to advisor 2.
            Assert.Equal("0", bl.GetSubDomainNameAvail("asha", 2));
            Assert.Equal("1", bl.GetSubDomainNameAvail("newname", 2));
        }

        [Fact]
        public void OtpMatchesOnlyItsOwnKind()
        {
            // SaveOtpDetails stores both codes under one id, returned as a string.
            int id = int.Parse(bl.SaveOtpDetails("1111", "2222"));
            Assert.Equal("1", bl.GetOtpDetails(id, 1, "1111"));
            Assert.Equal("1", bl.GetOtpDetails(id, 2, "2222"));
            // Kind 1 checks only the first code, so the second code sent as kind 1 fails.
            Assert.Equal("0", bl.GetOtpDetails(id, 1, "2222"));
        }

        [Fact]
        public void PlansModulesAddonsAndPricing()
        {
            Sql(@"INSERT INTO PlanMast VALUES (1, 'Gold', 'Y', 1000), (2, 'Lite', 'M', 100);
                  INSERT INTO AddonMast VALUES (1, 1, 'M', 1, 'Reports', 50), (2, 1, 'S', 1, 'Support', 20), (3, 2, 'M', 1, 'Other', 5);
                  INSERT INTO PlanRate VALUES (1, 1, 'Q', 300); INSERT INTO SubsModuDeta (IFAID, AddonID, Status) VALUES (5, 1, 1);");
            // Only Gold has plan type 'Y'; Lite is 'M'.
            Assert.Equal("Gold", One(bl.GetPlanMaster("Y"))["PlanName"]);
            Assert.Equal("Reports", One(bl.GetModuDetails(1))["AddonName"]);
            Assert.Equal("Support", One(bl.GetAddonDetails(1, "S", 0).Tables[0])["AddonName"]);
            Assert.Equal(2, bl.GetPricingDetails("Y").Tables[1].Rows.Count);
            // The rate is stored as REAL, so the test compares 300.0 rather than 300.
            Assert.Equal(300.0, One(bl.GetPlanRateID(1, "Q"))["Amount"]);
            Assert.Single(bl.getDateDetails().Rows);
            Assert.Equal("Support", One(bl.AccountDetaGet(1, "", 0, 5, 1).Tables[0])["AddonName"]);
        }

        [Fact]
        public void Subscriptions()
        {
            Sql(Advisors + @"INSERT INTO PlanMast VALUES (1, 'Gold', 'Y', 1000), (2, 'Lite', 'Y', 100);
                INSERT INTO AddonMast VALUES (1, 1, 'M', 1, 'Reports', 50), (2, 1, 'S', 1, 'Support', 20); INSERT INTO WMExceMast VALUES (2, 'trial');");
            Assert.Equal("1", bl.SaveSubsAmountMast(Table("", "IFAID,PlanID,Amount,Status", 1, 1, 1000, 1)));
            Assert.Equal(1000.0, One(bl.GetSubsAmountMast(1, 1))["Amount"]);
            // Table splits the flat values by column count, giving SubsDeta rows (1,2,…,1) and
            // (2,1,…,0) and SubsModuDeta rows (1,1,1) and (1,2,1); the four expected values match
            // those four rows, two per table.
            Assert.Equal(new[] { 1, 2, 1, 2 }, bl.SaveSubsDeta(Set(Table("SubsDeta", "IFAID,PlanID,ToDate,Status", 1, 2, "2001-01-31", 1, 2, 1, "2001-01-31", 0),
                Table("SubsModuDeta", "IFAID,AddonID,Status", 1, 1, 1, 1, 2, 1))).ToArray());
            Assert.Equal(1, bl.UpdateCustSubsStatus(2, 9, 2, 0, 1));
            Assert.Equal("Gold", One(bl.getSubsStatus(2))["PlanName"]);
            Assert.Equal(9L, One(bl.CustSubsDtlsGet("502").Tables[1])["InvoMastID"]);
            Assert.Equal("Reports", One(bl.AddonModuleGet(1).Tables[0])["AddonName"]);
            Assert.Equal("Support", One(bl.AddonModuleServiceGet(1).Tables[0])["AddonName"]);
            // The expected 900 equals Gold's 1000 less the 100 passed in.
            Assert.Equal(900.0, One(bl.UpgradeSubsGet(1, 1, "Y", 100).Tables[0])["NetAmount"]);
            Assert.Equal(1150.0, One(bl.GetRenewSubsDeta(1, 1, 50, "Y", 2, 200, 0).Tables[0])["NetAmount"]);
            // Advisor 2 has a WMExceMast row and advisor 1 has none.
            Assert.True(bl.WMExceHandle(2));
            Assert.False(bl.WMExceHandle(1));
            Assert.Equal(2, bl.GetIFABreaDeta().Tables[0].Rows.Count);
            Assert.Equal("Ravi", One(bl.GetValidateCustDeta("902").Tables[0])["IFAName"]);
        }

        [Fact]
        public void PromotionsAndSalesCodes()
        {
            Sql("INSERT INTO PromoMast VALUES (1, '901', 'NEW10', 10, 1); INSERT INTO SaleCodeMast VALUES ('S1', 'Kiran');");
            // Sets promotion 1 to status 0, and GetPromoDetails reads it back by mobile '901'.
            Assert.Equal("1", bl.UpdatePromeDetail(Table("", "PromoID,Status", 1, 0)));
            Assert.Equal(0L, One(bl.GetPromoDetails("901"))["Status"]);
            Assert.Equal("Kiran", One(bl.valsalecode("S1", "903", "Meera").Tables[0])["EmpName"]);
            // An unknown sales code returns an empty table rather than throwing.
            Assert.Empty(bl.valsalecode("S9", "903", "Meera").Tables[0].Rows);
        }

        [Fact]
        public void OrdersAndInvoicesAndACancelledInvoice()
        {
            Sql(Advisors + "INSERT INTO PlanMast VALUES (1, 'Gold', 'Y', 1000);");
            Assert.Equal(1, bl.OrderDetailSave(Set(Table("OrderMast", "IFAID,TrackID,Amount", 1, "T1", 1000), Table("OrderDeta", "AddonID,Amount", 1, 50))));
            Assert.Equal(1000.0, One(bl.GetOrderToInvoice("T1").Tables[0])["Amount"]);
            int id = bl.SaveInvoDeta(Set(Table("InvoMast", "IFAID,CustID,TrackID,InvoDate,TotalAmount", 1, 501, "T1", "2026-05-02", 1180), Table("InvoDeta", "Description,Amount", "Gold", 1000)));
            Assert.Equal("1", bl.GetInvoNo(id));
            // Once an invoice carries track T1, the order stops appearing among orders still to
            // invoice.
            Assert.Equal(1, bl.CheckTrackIDinInvoice("T1"));
            Assert.Empty(bl.GetOrderToInvoice("T1").Tables[0].Rows);
            Assert.Single(bl.FetchInvoDeta("2026-05-01").Tables[1].Rows);
            Assert.Single(bl.GetCustDeta("901", "2026-05-01", "2026-05-31").Tables[1].Rows);
            Assert.Equal("Asha", One(bl.GenerateInvoByInvoNumb("1").Tables[0])["IFAName"]);
            Assert.Equal(44L, One(bl.UpdateIFAInvoMastByMSInvoID(id, 44).Tables[0])["MSInvoID"]);
            Assert.Equal("a@x.in", One(bl.EmailMastGet(id).Tables[0])["EmailID"]);
            Assert.Equal("Done", One(bl.UpdaPrintInvoDeta("<NewDataSet><InvoMast><InvoMastID>1</InvoMastID><PrintStatus>Done</PrintStatus></InvoMast></NewDataSet>").Tables[0])["PrintStatus"]);
            Assert.Single(bl.FetchPrintInvoDeta("2026-05-02", 0).Tables[0].Rows);
            // Customer 502 does not own invoice 1, so nothing is cancelled and no row returns.
            Assert.Empty(bl.CancelInvoice(502, 1).Tables[0].Rows);
            Assert.Equal("Cancelled", One(bl.CancelInvoice(501, 1).Tables[0])["Status"]);
            // Cancelling releases track T1, so the order shows again as still to invoice.
            Assert.Equal(0, bl.CheckTrackIDinInvoice("T1"));
            Assert.Single(bl.GetOrderToInvoice("T1").Tables[0].Rows);
            DataRow direct = One(bl.WMDirectInvoProc(501, 1, 100, 1, "a", "b", "c", "d", "e", "1", "T2").Tables[0]);
            // The direct invoice takes number 2 after invoice 1, and Value5 returns the ninth
            // argument, "e".
            Assert.Equal(new object[] { 2L, 900.0, "e" }, new[] { direct["InvoNo"], direct["Amount"], direct["Value5"] });
            // A second call with the same track T2 and null text values still returns a single
            // row.
            Assert.Single(bl.WMDirectInvoProc(501, 0, 0, 2, null, null, null, null, null, "1", "T2").Tables[0].Rows);
            Assert.Equal("F", One(bl.ComplimentaryInvoice("501", "2026-06", "2", "F", "1").Tables[0])["FreeType"]);
            Assert.Single(bl.DeleInvoDeta(1, 1, id.ToString()).Tables[0].Rows);
        }

        [Fact]
        public void GstOnInvoices()
        {
            Sql(Advisors + "INSERT INTO InvoMast (InvoMastID, IFAID, CustID, InvoNo) VALUES (1, 1, 501, 1);");
            bl.GSTPrint(1);
            Assert.Equal("27AAA", One(bl.ApprGstDeta("501", "27AAA", "2026-01-01", "A").Tables[0])["GSTNumb"]);
            Assert.Equal("29BBB", One(bl.UpdateWMGSTDetails("501", "Asha", "2026-02-01", "29BBB", "1").Tables[0])["GSTNumb"]);
            DataRow print = One(bl.GetGstPrintDeta("1").Tables[0]);
            // After GSTPrint(1) the invoice reads as printed, and the number it prints is 27AAA,
            // the one given to ApprGstDeta, not the 29BBB later passed to UpdateWMGSTDetails.
            Assert.Equal(new object[] { 1L, "27AAA" }, new[] { print["GSTPrinted"], print["IFAGSTNumb"] });
        }

        [Fact]
        public void SotsOrdersMailsAndCreditLedger()
        {
            Sql(@"INSERT INTO SOTSOrder (IFAID, TrackID, Amount) VALUES (1, 'S1', 500); INSERT INTO InvoMast (InvoMastID, IFAID, TotalAmount) VALUES (3, 1, 590);
                  INSERT INTO SOTSEmail (IFAID, CustID, MobiNo, MailStatus, LastUpdatedOn) VALUES (1, 501, '901', NULL, 20260105), (2, 502, '902', 'Sent', 20260201);");
            Assert.Equal(500.0, One(bl.GetSOTSOrderToInvoice("S1").Tables[0])["Amount"]);
            Assert.Equal(1, bl.SaveIFASotsCredledger(1, 3, 2));
            // No invoice 99 exists, so nothing is written and 0 is returned.
            Assert.Equal(0, bl.SaveIFASotsCredledger(1, 99, 2));
            // Only advisor 1's mail row has a NULL MailStatus.
            Assert.Equal(1L, One(bl.GetSOTSEMAILDeta().Tables[0])["IFAID"]);
            // Advisor 2's LastUpdatedOn, 20260201, is the only one later than 20260110.
            Assert.Equal(2L, One(bl.FetchSotsEmailData(20260110).Tables[0])["IFAID"]);
            Assert.Equal(1L, One(bl.FetchSotsEmailByMobiOrCustID(901).Tables[0])["IFAID"]);
        }

        [Fact]
        public void WalletAndValidationRecords()
        {
            Sql("INSERT INTO WalletTran (WallTranID, IFAID, Amount) VALUES (1, 1, 500), (2, 1, -200), (3, 2, 50);");
            // 300 is the sum of advisor 1's two transactions, 500 and -200.
            Assert.Equal(300.0, One(bl.CustWalletServiceGet(2).Tables[1])["Balance"]);
            bl.UpdateWMVALDDeta("1", "K1", "a", null, null, null, null, null, null, null, "j");
            // A second call with key K1 leaves a single record, as One asserts, holding the newer
            // values "b" and "k".
            DataRow record = One(bl.UpdateWMVALDDeta("2", "K1", "b", null, null, null, null, null, null, null, "k").Tables[0]);
            Assert.Equal(new object[] { "b", "k" }, new[] { record["UDF2"], record["UDF10"] });
        }
    }
}
