/*
 * Exercises AutoSubsMastBL against a database that each test seeds with raw INSERT scripts through
 * TestDb.Sql, then checks the rows the BL returns or the states it changes. The Advisors script
 * adds two advisors. Asha has WM access and auto-subscription and logins with registrars 1 and 2.
 * Ravi has neither flag and one login with registrar 1. Folios adds one folio per reconciliation
 * case. Results are read through Column, so each assertion compares string values in row order,
 * and the row order a query returns is part of what the tests check.
 */
using System;
using System.Data;
using System.Linq;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Xunit;

namespace VMGold.MF.Tests
{
    public class AutoSubsMastTests : TestDb
    {
        private readonly AutoSubsMastBL bl = new AutoSubsMastBL();

        /// <summary>
        /// IFADistMast rows go in by position: advisor, distributor, distributor name, registrar,
        /// login and password. Registrar 1 lists as CAMS and registrar 2 as KARVY.
        /// </summary>
        private const string Advisors = @"INSERT INTO IFAMast (IFAID, IFAName, EmailID, MobiNo, RMName, AllowWMAccess, AutoSubs) VALUES
              (1, 'Asha', 'a@x.in', '901', 'Kiran', 1, 1), (2, 'Ravi', 'r@x.in', '902', 'Meera', 0, 0);
            INSERT INTO IFADistMast VALUES (1, 10, 'ARN-10', 1, 'cams1', 'p'), (1, 20, 'ARN-20', 2, 'karvy1', 'p'), (2, 30, 'ARN-30', 1, 'cams2', 'p');";

        /// <summary>Folio F1 matches, F2's units differ, F3 is on the RTA side only, F4 on the WM side only.</summary>
        private const string Folios = @"INSERT INTO AMCMast VALUES (7, 'Alpha AMC', NULL, NULL);
            INSERT INTO AUMData (IFAID, DistID, RegiID, AMCID, FoliNumb, FundID, Units, Source, IsSIP) VALUES
              (1, 10, 1, 7, 'F1', 1, 10, 'RTA', 1), (1, 10, 1, 7, 'F1', 1, 10, 'WM', 1), (1, 10, 1, 7, 'F2', 2, 5, 'RTA', 0), (1, 10, 1, 7, 'F2', 2, 4, 'WM', 0),
              (1, 10, 1, 7, 'F3''X', 3, 1, 'RTA', 0), (1, 10, 1, 7, 'F4', 4, 1, 'WM', 0);";

        private static string[] Column(DataSet set, string column)
        {
            // Reads only the first table and keeps its row order. A DBNull cell becomes an empty
            // string.
            return set.Tables[0].Rows.Cast<DataRow>().Select(row => row[column].ToString()).ToArray();
        }

        [Fact]
        public void AutoSubscribedAdvisorsLoginsAndRMs()
        {
            Sql(Advisors + "INSERT INTO RMMast VALUES ('Kiran', 'k@x.in', 'Sam', 's@x.in'); INSERT INTO UserMast (IFAID, EmailID) VALUES (1, 'a@x.in');");
            // Ravi is left out because his AutoSubs flag is 0.
            Assert.Equal(new[] { "Asha" }, Column(bl.GetAutoSubsIFAListDeta(), "IFAName"));
            Assert.Equal(new[] { "CAMS", "KARVY" }, Column(bl.GetAutoSubsRegiLoginDeta("1"), "RTA"));
            // Ravi has a distributor login yet gets no rows, so IFADistMast alone does not decide
            // this list.
            Assert.Empty(bl.GetAutoSubsRegiLoginDeta("2").Tables[0].Rows);
            Assert.Equal(2, bl.GetIFADistLoginData("1").Tables[0].Rows.Count);
            // The DistID "20" filter leaves only the registrar-2 login.
            Assert.Equal(new[] { "karvy1" }, Column(bl.GetIFADistLoginDataAUM("1", "20"), "LoginID"));
            Assert.Equal(new[] { "Asha" }, Column(bl.GetIFALogiDetail("a@x.in", ""), "IFAName"));
            Assert.True(bl.GetAllowWMAccess("1"));
            Assert.False(bl.GetAllowWMAccess("2"));
            // Meera has no RMMast row yet is listed, since she appears as an advisor's RMName.
            Assert.Equal(new[] { "Kiran", "Meera" }, Column(bl.GetRMCmbDeta(), "RMName"));
            Assert.Equal(new[] { "s@x.in" }, Column(bl.GetSMRMMailID(), "SMEmailID"));
            Assert.Equal(new[] { "Ravi" }, Column(bl.GetRMWiseIFADetails("Meera"), "IFAName"));
        }

        [Fact]
        public void RequestsLeaveThePendingListOnceUpdated()
        {
            Sql(Advisors + "INSERT INTO AUMData (IFAID, AUMDate, Source) VALUES (1, '2026-03-01', 'RTA'), (1, '2026-04-01', 'WM');");
            // The three requests get AutoAUMIDs 1, 2 and 3 in call order, and each later assertion
            // relies on those numbers.
            bl.SetAutoAUMRequest("1", "A");
            bl.SetAutoAUMRequest("1", "S", "10");
            bl.SetAutoAUMRequest("1", "W", "10");
            Assert.Equal(new[] { "1" }, Column(bl.GetAutoAUMDataList(), "AutoAUMID"));
            Assert.Equal(new[] { "10" }, Column(bl.GetSIPDataList(), "DistID"));
            Assert.Equal(new[] { "3" }, Column(bl.GetAUMTranDataList(), "AutoAUMID"));
            Assert.Equal(new[] { "3" }, Column(bl.GetWMBR2AforImmediateRequest(), "AutoAUMID"));
            // The last argument is left null here.
            bl.SaveAutoAUMReconLog("3", "1", "F1", "1", "1", "R1", null);
            bl.UpdateWMBR2AforImmediateRequest("1", "3", "REF3", "sent");
            bl.UpdateWBR2ACount("3", "1");
            // Sending the reference and updating the count take request 3 off the immediate list.
            Assert.Empty(bl.GetWMBR2AforImmediateRequest().Tables[0].Rows);
            bl.UpdateCAMSRequestData("1", "1", "REF1", "sent");
            // Once the CAMS request is marked sent, request 1 waits for its AUM file.
            Assert.Equal(new[] { "1" }, Column(bl.GetAUMPendingAUMFileReceFlag(), "AutoAUMID"));
            bl.UpdateAUMReceFlag("1", "Y");
            bl.UpdateAUMProcessStatus("1", "Done");
            bl.UpdateAUMAfterMismatchCount("1", 4);
            bl.UpdateSIPProcessStatus("2", "Done", 2);
            // The receipt flag, process status and counts together empty every pending list.
            Assert.Empty(bl.GetAUMPendingAUMFileReceFlag().Tables[0].Rows);
            Assert.Empty(bl.GetAutoAUMDataList().Tables[0].Rows);
            Assert.Empty(bl.GetSIPDataList().Tables[0].Rows);
            DataSet mails = bl.GetAutoAUMMailList();
            // Row 0 is request 1 with mismatch count 4, and row 1 is request 2 with missing-SIP
            // count 2, from the updates above.
            Assert.Equal(new[] { "4", "2" }, new[] { mails.Tables[0].Rows[0]["MismatchCount"].ToString(), mails.Tables[0].Rows[1]["MissingSIPCount"].ToString() });
            // Only requests after AutoID 1 are returned.
            Assert.Equal(new[] { "2" }, Column(bl.GetAUMMailListAfter("1"), "AutoAUMID"));
            bl.UpdateMailProcessStatus("1", "Sent");
            Assert.Equal(new[] { "2" }, Column(bl.GetAutoAUMMailList(), "AutoAUMID"));
            // The WM row dated 2026-04-01 is later, yet the RTA date 2026-03-01 is returned.
            Assert.Equal(new[] { "2026-03-01" }, Column(bl.GetLastAUMDate("1"), "LastAUMDate"));
            Assert.Equal(new[] { "1" }, Column(bl.GetAUMTranDataList(), "WBR2ACount"));
            Assert.Equal(new[] { "F1" }, Column(bl.GetTranFoliListforWBR2A("3", "1"), "FoliNumb"));
        }

        [Fact]
        public void FolioReconciliationTellsDifferingUnitsFromAMatch()
        {
            Sql(Advisors + Folios + "INSERT INTO AutoAUMLog (AutoAUMID, IFAID, Flag) VALUES (5, 1, 'A');");
            // F2 (units 5 against 4) and F3'X (RTA only) are listed. F1 matches, and F4 is
            // WM-only, so neither shows here.
            Assert.Equal(new[] { "F2", "F3'X" }, Column(bl.GetMismatchedFolio("1", 0, ""), "FoliNumb"));
            // A filter of a single quote narrows the list to F3'X, whose folio number holds one.
            Assert.Equal(new[] { "F3'X" }, Column(bl.GetMismatchedFolio("1", 10, "'"), "FoliNumb"));
            Assert.Equal(new[] { "2" }, Column(bl.GetLiveRTAMismatchCount("1", 10, ""), "MismatchCount"));
            // Distributor 20 holds no folios, so the count is 0, not an empty table.
            Assert.Equal(new[] { "0" }, Column(bl.GetLiveRTAMismatchCount("1", 20, ""), "MismatchCount"));
            Assert.Equal(new[] { "F4" }, Column(bl.GetMismatchedWMFolioOnly("1", 0, ""), "FoliNumb"));
            bl.SaveMissMatchFoliList(5, "1", 1, 10);
            // The saved list for AutoAUMID 5 holds the same two folios as the live check.
            Assert.Equal(new[] { "F2", "F3'X" }, Column(bl.GetAUMMismatchedFolio("5", "1"), "FoliNumb"));
            bl.UpdateWBR2ARef("5", "1", "F2", "W9");
            bl.ResetAutoAUMReconLogStatus("1", "5", "again");
            DataRow f2 = bl.GetAUMMismatchedFolio("5", "1").Tables[0].Rows[0];
            // RefeNumb from UpdateWBR2ARef survives the reset, Status is null again and Remarks
            // takes the new text.
            Assert.Equal(new object[] { "W9", DBNull.Value, "again" }, new[] { f2["RefeNumb"], f2["Status"], f2["Remarks"] });
            bl.SaveAutoReconLog("1", "F9", "9", "9", "R9", "X1");
            bl.SaveAutoSIPLog("5", "1", "F8", "8", "8", "R8", "X2");
            // Of the two saves, only one adds a row under AutoAUMID 5, so the count goes from 2 to
            // 3.
            Assert.Equal(3, bl.GetAUMMismatchedFolio("5", "1").Tables[0].Rows.Count);
            bl.FreezeAUM("1", "10", "F2");
            // Freezing F2 marks exactly one row Frozen in the MIS details.
            Assert.Single(new IFAFactSheetBL().GetIFAMISDetails(1, "", "1", 0).Tables[0].Select("Frozen = 1"));
            // F1 is the only folio flagged IsSIP.
            Assert.Equal(new[] { "F1" }, Column(bl.GetSIPFolioList("1", "10", "RTA"), "FoliNumb"));
        }

        [Fact]
        public void CamsRequestIsNotListedAsKarvy()
        {
            // Request 1 uses distributor 10 (registrar 1) and request 2 uses distributor 20
            // (registrar 2).
            Sql(Advisors + "INSERT INTO AutoAUMLog (AutoAUMID, IFAID, DistID, Flag, RequDate) VALUES (1, 1, 10, 'A', '2026-05-01'), (2, 1, 20, 'A', '2026-05-01');");
            Assert.Equal(new[] { "1" }, Column(bl.GetCAMSRequestData(), "AutoAUMID"));
            Assert.Equal(new[] { "2" }, Column(bl.GetKARVYRequestData(), "AutoAUMID"));
            bl.UpdateKARVYRequestData("1", "2", "K-REF", "ok");
            Assert.Empty(bl.GetKARVYRequestData().Tables[0].Rows);
            DataRow karvy = bl.GetRTASummaryDeta(new DateTime(2026, 5, 1)).Tables[0].Select("RTA = 'KARVY'")[0];
            // Counts come back as SQLite integers, which the provider returns as long.
            Assert.Equal(new object[] { 1L, 1L }, new[] { karvy["Requests"], karvy["Sent"] });
            Assert.Equal(new[] { "1" }, Column(bl.GetRTASummaryDetailDeta(new DateTime(2026, 5, 1), "CAMS", "A"), "AutoAUMID"));
        }

        [Fact]
        public void SipInceptionRequests()
        {
            Sql(Advisors + Folios);
            // DistID "0" covers all of the advisor's distributors, and AMC 7 is the only one
            // listed.
            Assert.Equal(new[] { "Alpha AMC" }, Column(bl.GetSIPAMCListForInceptionRequest("1", "0", "RTA"), "AMCName"));
            bl.SaveAutoSIPInceptionLog("1", "Alpha AMC", "S-REF");
            // Single also asserts that exactly one request is pending.
            string id = Column(bl.GetSIPInceptionDataList(), "AutoSIPInceID").Single();
            bl.UpdateAutoSIPInceptionList("1", id, "received");
            Assert.Empty(bl.GetSIPInceptionDataList().Tables[0].Rows);
        }

        [Fact]
        public void UploadErrorAndImportLogs()
        {
            Sql("INSERT INTO ImportLog (IFAID, RegiID, ReferenceNo, Status) VALUES (1, 1, 'R1', 'Imported'), (1, 2, 'R1', 'Failed');");
            bl.SaveLog("L1", "Uploaded", "a.zip", null);
            Assert.True(bl.CheckInUMUploadFileLog("L1", "Uploaded"));
            // The same LogID with a different message is not found.
            Assert.False(bl.CheckInUMUploadFileLog("L1", "Failed"));
            bl.UpdateProcessStatus("L1");
            Assert.True(bl.LogError("1", "5", "login failed"));
            // The registrar ID picks the Imported row from two rows that share reference R1.
            Assert.Equal(new[] { "Imported" }, Column(bl.GetWMImportStatus("R1", 1, 1), "Status"));
        }
    }
}
