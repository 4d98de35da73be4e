/*
 * Every public method here is one SQL statement run through DBHelper, which opens a new connection
 * for each call; the class keeps no fields, so no state carries between calls. AutoAUMLog requests
 * pass through several methods in turn: SetAutoAUMRequest inserts them, the registrar lists pick
 * those without a reference, UpdateRegistrarRequest stores one, and the ProcessStatus, ReceFlag
 * and MailStatus setters each take a request off one of the pending lists. The reconciliation
 * methods share the FolioFilter and MismatchedRTA fragments with the parameters Folios builds, and
 * SaveMissMatchFoliList writes their result into AutoReconLog for the WBR2A methods to read.
 */
using System;
using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using Microsoft.Data.Sqlite;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    /// <summary>
    /// The auto utility on the main database: requests (AutoAUMLog, pending while their
    /// ProcessStatus is null), registrar logins, folio reconciliation of AUMData's RTA rows against
    /// its WM rows (by folio and fund), and their logs. A 0 or empty DistID means every distributor;
    /// filtCondition keeps the folio numbers that contain it (empty: all).
    /// </summary>
    public class AutoSubsMastDAL : IAutoSubsMastDAL
    {
        /// <summary>
        /// IFNULL turns a null DistID into '', and the list holds both the integer 0 and the text
        /// '0' because SQLite does not treat them as equal when compared as bound values; DistID
        /// int 0, string "0", "" or null all select every distributor, while 5 falls through to the
        /// DistID comparison that follows each use.
        /// </summary>
        private const string AllDistributors = "IFNULL(@DistID, '') IN (0, '', '0')";
        /// <summary>
        /// RegiID 1 gives 'CAMS', 2 gives 'KARVY', and any other value gives NULL, so such logins
        /// show no RTA name and never match a registrar name passed to GetRTASummaryDetailDeta.
        /// </summary>
        private const string Registrar = "CASE d.RegiID WHEN 1 THEN 'CAMS' WHEN 2 THEN 'KARVY' END";

        /// <summary>The advisor's folios of the distributor that contain filt, in the AUMData rows aliased {0} ("r." etc.).</summary>
        private const string FolioFilter = "{0}IFAID = @IFAID AND (" + AllDistributors + " OR {0}DistID = @DistID) AND instr({0}FoliNumb, IFNULL(@filt, '')) > 0";

        /// <summary>RTA rows whose WM row is missing or holds other units.</summary>
        private static readonly string MismatchedRTA = @" FROM AUMData r LEFT JOIN AUMData w ON w.Source = 'WM' AND w.IFAID = r.IFAID AND w.FoliNumb = r.FoliNumb AND w.FundID = r.FundID
            WHERE r.Source = 'RTA' AND " + string.Format(FolioFilter, "r.") + " AND (w.AUMID IS NULL OR w.Units <> r.Units)";

        /// <summary>The parameters of FolioFilter.</summary>
        private static SqliteParameter[] Folios(string IFAID, object DistID, string filtCondition)
        {
            // Parameters are bound by name, so their order does not matter; DistID is an object so
            // callers may pass an int or a string, and P turns null values into DBNull.
            return new[] { P("@IFAID", IFAID), P("@DistID", DistID), P("@filt", filtCondition) };
        }

        /// <summary>
        /// where must refer to AutoAUMLog through the alias l; the LEFT JOIN keeps a request whose
        /// IFAID has no IFAMast row, with IFAName and EmailID null.
        /// </summary>
        private static DataSet Requests(string where, params SqliteParameter[] ps)
        {
            return GetDataSet(MainDB, "SELECT l.*, m.IFAName, m.EmailID FROM AutoAUMLog l LEFT JOIN IFAMast m ON m.IFAID = l.IFAID WHERE " + where + " ORDER BY l.AutoAUMID", ps);
        }

        private static void SetRequest(string columns, string LogID, params SqliteParameter[] ps)
        {
            ExecuteNonQuery(MainDB, "UPDATE AutoAUMLog SET " + columns + " WHERE AutoAUMID = @LogID", Append(ps, P("@LogID", LogID)));
        }

        /// <summary>
        /// Array.Resize allocates a longer array and copies the items, so the result is a new array
        /// one longer with p last, for example three Folios parameters become four; the caller's
        /// own array keeps its length.
        /// </summary>
        private static SqliteParameter[] Append(SqliteParameter[] ps, SqliteParameter p)
        {
            Array.Resize(ref ps, ps.Length + 1);
            ps[ps.Length - 1] = p;
            return ps;
        }

        #region Auto-subscribed advisors, logins and RMs

        public DataSet GetAutoSubsIFAListDeta()
        {
            return GetDataSet(MainDB, "SELECT * FROM IFAMast WHERE AutoSubs = 1 ORDER BY IFAID");
        }

        /// <summary>The registrar logins of the advisor while it is auto-subscribed.</summary>
        public DataSet GetAutoSubsRegiLoginDeta(string IFAID)
        {
            // The join on IFAMast with AutoSubs = 1 gives no rows for an advisor that is not
            // auto-subscribed, even when it has logins.
            return GetDataSet(MainDB, "SELECT d.*, " + Registrar + " AS RTA FROM IFADistMast d JOIN IFAMast m ON m.IFAID = d.IFAID WHERE m.AutoSubs = 1 AND d.IFAID = @IFAID",
                P("@IFAID", IFAID));
        }

        public DataSet GetIFADistLoginData(string IFAID)
        {
            return GetDataSet(MainDB, "SELECT * FROM IFADistMast WHERE IFAID = @IFAID ORDER BY DistID, RegiID", P("@IFAID", IFAID));
        }

        /// <summary>The distributor's logins, each with the latest RTA AUM date it has brought.</summary>
        public DataSet GetIFADistLoginDataAUM(string IFAID, string DistID)
        {
            // The correlated subquery runs for each login and matches its distributor and
            // registrar; LastAUMDate is NULL for a login that has brought no RTA rows yet.
            return GetDataSet(MainDB, @"SELECT d.*, (SELECT MAX(AUMDate) FROM AUMData a WHERE a.Source = 'RTA' AND a.IFAID = d.IFAID AND a.DistID = d.DistID AND a.RegiID = d.RegiID) AS LastAUMDate
                FROM IFADistMast d WHERE d.IFAID = @IFAID AND (" + AllDistributors + @" OR d.DistID = @DistID)", P("@IFAID", IFAID), P("@DistID", DistID));
        }

        public DataSet GetIFALogiDetail(string EmailID, string MobiNumb)
        {
            // Either the email or the mobile number matching is enough, so several advisors can
            // come back; the LEFT JOIN gives one row per UserMast user of an advisor, and one row
            // with UserID null when it has none.
            return GetDataSet(MainDB, "SELECT m.*, u.UserID FROM IFAMast m LEFT JOIN UserMast u ON u.IFAID = m.IFAID WHERE m.EmailID = @EmailID OR m.MobiNo = @MobiNo",
                P("@EmailID", EmailID), P("@MobiNo", MobiNumb));
        }

        public bool GetAllowWMAccess(string IFAID)
        {
            // True only when the advisor exists and its flag is 1; an unknown IFAID gives false
            // rather than an error.
            return Convert.ToInt64(ExecuteScalar(MainDB, "SELECT COUNT(*) FROM IFAMast WHERE IFAID = @IFAID AND AllowWMAccess = 1", P("@IFAID", IFAID))) > 0;
        }

        /// <summary>The RM names that advisors are assigned to.</summary>
        public DataSet GetRMCmbDeta()
        {
            // IFNULL lets one comparison drop both null and empty RM names, and DISTINCT gives
            // each name once.
            return GetDataSet(MainDB, "SELECT DISTINCT RMName FROM IFAMast WHERE IFNULL(RMName, '') <> '' ORDER BY RMName");
        }

        public DataSet GetSMRMMailID()
        {
            return GetDataSet(MainDB, "SELECT * FROM RMMast ORDER BY RMName");
        }

        public DataSet GetRMWiseIFADetails(string RMName)
        {
            return GetDataSet(MainDB, "SELECT * FROM IFAMast WHERE RMName = @RMName ORDER BY IFAID", P("@RMName", RMName));
        }

        #endregion

        #region AUM, SIP and WBR2A requests

        public void SetAutoAUMRequest(string IFAID, string Flag)
        {
            // A null DistID is stored as NULL, which RegistrarRequests and RequestsOfDay treat as
            // a request for every login of the advisor.
            SetAutoAUMRequest(IFAID, Flag, null);
        }

        public void SetAutoAUMRequest(string IFAID, string Flag, string DistID)
        {
            // date('now', 'localtime') stores the local date as yyyy-MM-dd text, the same form
            // GetRTASummaryDeta formats its date into.
            ExecuteNonQuery(MainDB, "INSERT INTO AutoAUMLog (IFAID, DistID, Flag, RequDate) VALUES (@IFAID, @DistID, @Flag, date('now', 'localtime'))",
                P("@IFAID", IFAID), P("@DistID", DistID), P("@Flag", Flag));
        }

        public DataSet GetAutoAUMDataList()
        {
            // A request leaves this list once UpdateAUMProcessStatus sets ProcessStatus; the SIP
            // and WBR2A lists below differ only in the Flag letter.
            return Requests("l.Flag = 'A' AND l.ProcessStatus IS NULL");
        }

        public DataSet GetSIPDataList()
        {
            return Requests("l.Flag = 'S' AND l.ProcessStatus IS NULL");
        }

        public DataSet GetAUMTranDataList()
        {
            return Requests("l.Flag = 'W' AND l.ProcessStatus IS NULL");
        }

        /// <summary>The AUM requests sent to the registrar (with a reference) whose file has not come.</summary>
        public DataSet GetAUMPendingAUMFileReceFlag()
        {
            // The reference comes from UpdateRegistrarRequest, and UpdateAUMReceFlag with a
            // non-null value removes the request from this list.
            return Requests("l.Flag = 'A' AND IFNULL(l.RefeNumb, '') <> '' AND l.ReceFlag IS NULL");
        }

        public void UpdateAUMProcessStatus(string LogID, string Msg)
        {
            // Any non-null Msg, even an empty string, marks the request processed for the lists
            // that test ProcessStatus IS NULL; a null Msg is stored as NULL and leaves it pending.
            SetRequest("ProcessStatus = @Msg", LogID, P("@Msg", Msg));
        }

        public void UpdateAUMReceFlag(string LogID, string Msg)
        {
            SetRequest("ReceFlag = @Msg", LogID, P("@Msg", Msg));
        }

        public void UpdateAUMAfterMismatchCount(string LogID, int Count)
        {
            SetRequest("MismatchCount = @Count", LogID, P("@Count", Count));
        }

        public void UpdateSIPProcessStatus(string LogID, string Msg, int MissingSIPCount)
        {
            // Both columns change in one statement, so the status and the missing SIP count are
            // set together.
            SetRequest("ProcessStatus = @Msg, MissingSIPCount = @MissingSIPCount", LogID, P("@Msg", Msg), P("@MissingSIPCount", MissingSIPCount));
        }

        public void UpdateMailProcessStatus(string LogID, string Msg)
        {
            // A non-null MailStatus takes the request off GetAutoAUMMailList and
            // GetAUMMailListAfter.
            SetRequest("MailStatus = @Msg", LogID, P("@Msg", Msg));
        }

        /// <summary>Sets WBR2ACount to the count of the request's folios (AutoReconLog) of the advisor.</summary>
        public void UpdateWBR2ACount(string LogID, string IFAID)
        {
            // The subquery counts at the time of the update, so folios saved later show only after
            // another call; @LogID serves both the subquery and SetRequest's WHERE, and a request
            // with no folios gets 0.
            SetRequest("WBR2ACount = (SELECT COUNT(*) FROM AutoReconLog WHERE AutoRefID = @LogID AND IFAID = @IFAID)", LogID, P("@IFAID", IFAID));
        }

        /// <summary>The processed requests whose mail has not gone.</summary>
        public DataSet GetAutoAUMMailList()
        {
            return Requests("l.ProcessStatus IS NOT NULL AND l.MailStatus IS NULL");
        }

        public DataSet GetAUMMailListAfter(string AutoID)
        {
            // Same as GetAutoAUMMailList, but only for requests whose AutoAUMID is above AutoID.
            return Requests("l.ProcessStatus IS NOT NULL AND l.MailStatus IS NULL AND l.AutoAUMID > @AutoID", P("@AutoID", AutoID));
        }

        public DataSet GetLastAUMDate(string IFAID)
        {
            // An aggregate without GROUP BY always yields one row; LastAUMDate is NULL when the
            // advisor has no RTA rows.
            return GetDataSet(MainDB, "SELECT MAX(AUMDate) AS LastAUMDate FROM AUMData WHERE IFAID = @IFAID AND Source = 'RTA'", P("@IFAID", IFAID));
        }

        /// <summary>The WBR2A requests not yet sent to the registrar (no reference).</summary>
        public DataSet GetWMBR2AforImmediateRequest()
        {
            // Unlike GetAUMTranDataList there is no ProcessStatus test, so processed WBR2A
            // requests still without a reference are listed too; storing a reference through
            // UpdateWMBR2AforImmediateRequest removes a request.
            return Requests("l.Flag = 'W' AND IFNULL(l.RefeNumb, '') = ''");
        }

        public void UpdateWMBR2AforImmediateRequest(string IFAID, string WBR2ALogID, string RefeNumb, string Remarks)
        {
            UpdateRegistrarRequest(IFAID, WBR2ALogID, RefeNumb, Remarks);
        }

        public DataSet GetTranFoliListforWBR2A(string WBR2AlogID, string IFAID)
        {
            // AutoRefID holds the AutoAUMID of the request the folio belongs to, and the IFAID
            // test keeps it to the advisor.
            return GetDataSet(MainDB, "SELECT * FROM AutoReconLog WHERE AutoRefID = @id AND IFAID = @IFAID ORDER BY AutoReconID", P("@id", WBR2AlogID), P("@IFAID", IFAID));
        }

        #endregion

        #region Folio reconciliation

        public DataSet GetMismatchedFolio(string IFAID, int DistID, string filtCondition)
        {
            // WMUnits is NULL when the RTA row has no WM counterpart, and otherwise holds the
            // differing WM units.
            return GetDataSet(MainDB, "SELECT r.*, w.Units AS WMUnits" + MismatchedRTA + " ORDER BY r.FoliNumb", Folios(IFAID, DistID, filtCondition));
        }

        public DataSet GetLiveRTAMismatchCount(string IFAID, int DistID, string filtCondition)
        {
            // Counts the same joined rows that GetMismatchedFolio returns, always as a single row.
            return GetDataSet(MainDB, "SELECT COUNT(*) AS MismatchCount" + MismatchedRTA, Folios(IFAID, DistID, filtCondition));
        }

        /// <summary>WM rows with no RTA row of the same folio and fund.</summary>
        public DataSet GetMismatchedWMFolioOnly(string IFAID, int DistID, string filtCondition)
        {
            // This covers the other side of the reconciliation: WM rows whose units differ from an
            // existing RTA row appear in GetMismatchedFolio, and only WM rows with no RTA row of
            // that folio and fund appear here.
            return GetDataSet(MainDB, @"SELECT w.* FROM AUMData w WHERE w.Source = 'WM' AND " + string.Format(FolioFilter, "w.") + @"
                AND NOT EXISTS (SELECT 1 FROM AUMData r WHERE r.Source = 'RTA' AND r.IFAID = w.IFAID AND r.FoliNumb = w.FoliNumb AND r.FundID = w.FundID) ORDER BY w.FoliNumb",
                Folios(IFAID, DistID, filtCondition));
        }

        /// <summary>Saves the registrar's mismatched folios of the distributor as the request's AutoReconLog rows.</summary>
        public void SaveMissMatchFoliList(int AutoAUMID, string IFAID, int registrarID, int distributorID)
        {
            // INSERT ... SELECT copies the mismatched RTA rows in one statement, each marked
            // 'Mismatch'. The folio filter is an empty string, so every folio of the distributor
            // is taken, and r.RegiID narrows them to the registrar; the two Append calls add
            // @AutoAUMID and @RegiID after the three Folios parameters.
            ExecuteNonQuery(MainDB, "INSERT INTO AutoReconLog (AutoRefID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, Status) SELECT @AutoAUMID, r.IFAID, r.FoliNumb, r.FoliID, r.FundID, r.FundRegiCode, 'Mismatch'"
                + MismatchedRTA + " AND r.RegiID = @RegiID", Append(Append(Folios(IFAID, distributorID, ""), P("@AutoAUMID", AutoAUMID)), P("@RegiID", registrarID)));
        }

        public DataSet GetAUMMismatchedFolio(string AutoAUMID, string IFAID)
        {
            // Saved mismatches are read back through the same AutoRefID lookup as the WBR2A
            // folios.
            return GetTranFoliListforWBR2A(AutoAUMID, IFAID);
        }

        public void FreezeAUM(string IFAID, string DistID, string filtCondition)
        {
            // An empty alias leaves the FolioFilter columns bare; only RTA rows of the matching
            // folios are frozen, and rows already frozen are set again without error.
            ExecuteNonQuery(MainDB, "UPDATE AUMData SET Frozen = 1 WHERE Source = 'RTA' AND " + string.Format(FolioFilter, ""),
                Folios(IFAID, DistID, filtCondition));
        }

        private static void SaveReconLog(string AutoRefID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            // Status is not listed, so these rows are stored with Status NULL, unlike the
            // 'Mismatch' rows of SaveMissMatchFoliList.
            ExecuteNonQuery(MainDB, @"INSERT INTO AutoReconLog (AutoRefID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb)
                VALUES (@AutoRefID, @IFAID, @FoliNumb, @FoliID, @FundID, @FundRegiCode, @RefeNumb)", P("@AutoRefID", AutoRefID), P("@IFAID", IFAID),
                P("@FoliNumb", FoliNumb), P("@FoliID", FoliID), P("@FundID", FundID), P("@FundRegiCode", FundRegiCode), P("@RefeNumb", RefeNumb));
        }

        public void SaveAutoReconLog(string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            // AutoRefID is stored as NULL, so lookups that test AutoRefID = @id, such as
            // GetTranFoliListforWBR2A and UpdateWBR2ACount, never find these rows.
            SaveReconLog(null, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
        }

        public void SaveAutoSIPLog(string AutoRefID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            SaveReconLog(AutoRefID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
        }

        public void SaveAutoAUMReconLog(string AutoAUMID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            SaveReconLog(AutoAUMID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
        }

        public void UpdateWBR2ARef(string AutoAUMID, string IFAID, string FoliNumb, string RefeNumb)
        {
            // Every row of the folio under the request changes, one per fund when the folio holds
            // several.
            ExecuteNonQuery(MainDB, "UPDATE AutoReconLog SET RefeNumb = @RefeNumb WHERE AutoRefID = @id AND IFAID = @IFAID AND FoliNumb = @FoliNumb",
                P("@RefeNumb", RefeNumb), P("@id", AutoAUMID), P("@IFAID", IFAID), P("@FoliNumb", FoliNumb));
        }

        /// <summary>Clears the Status of the request's folios and notes the remarks.</summary>
        public void ResetAutoAUMReconLogStatus(string IFAID, string AutoAUMID, string Remarks)
        {
            ExecuteNonQuery(MainDB, "UPDATE AutoReconLog SET Status = NULL, Remarks = @Remarks WHERE AutoRefID = @id AND IFAID = @IFAID",
                P("@Remarks", Remarks), P("@id", AutoAUMID), P("@IFAID", IFAID));
        }

        /// <summary>
        /// Two queries use it with the alias a for AUMData; Flag is compared with Source, and the
        /// LEFT JOIN leaves AMCName NULL for an AMCID with no AMCMast row.
        /// </summary>
        private const string SIPFolios = " FROM AUMData a LEFT JOIN AMCMast c ON c.AMCID = a.AMCID WHERE a.IsSIP = 1 AND a.IFAID = @IFAID AND (" + AllDistributors + " OR a.DistID = @DistID) AND a.Source = @Flag";

        /// <summary>The advisor's SIP folios from the source that Flag names ("RTA" or "WM").</summary>
        public DataSet GetSIPFolioList(string IFAID, string DistID, string Flag)
        {
            return GetDataSet(MainDB, "SELECT a.*, c.AMCName" + SIPFolios + " ORDER BY a.FoliNumb", P("@IFAID", IFAID), P("@DistID", DistID), P("@Flag", Flag));
        }

        #endregion

        #region Registrar requests

        /// <summary>The requests not yet sent (no reference) of advisors whose distributor login is with the registrar.</summary>
        private static DataSet RegistrarRequests(int regiID)
        {
            // A request with a DistID joins only that distributor's logins, while one with a null
            // DistID joins every login of the advisor and is returned once per login at the
            // registrar. Example: an advisor with two CAMS logins and a null-DistID request gives
            // two rows from GetCAMSRequestData, each with its own LoginID.
            return GetDataSet(MainDB, @"SELECT l.*, d.DistName, d.LoginID, d.Password FROM AutoAUMLog l JOIN IFADistMast d ON d.IFAID = l.IFAID AND (l.DistID IS NULL OR d.DistID = l.DistID)
                WHERE d.RegiID = @RegiID AND IFNULL(l.RefeNumb, '') = '' ORDER BY l.AutoAUMID", P("@RegiID", regiID));
        }

        private static void UpdateRegistrarRequest(string IFAID, string LogID, string referenceNo, string remarks)
        {
            // Both AutoAUMID and IFAID must match, so a pair that does not match changes no row;
            // setting RefeNumb takes the request off RegistrarRequests and
            // GetWMBR2AforImmediateRequest.
            ExecuteNonQuery(MainDB, "UPDATE AutoAUMLog SET RefeNumb = @RefeNumb, Remarks = @Remarks WHERE AutoAUMID = @LogID AND IFAID = @IFAID",
                P("@RefeNumb", referenceNo), P("@Remarks", remarks), P("@LogID", LogID), P("@IFAID", IFAID));
        }

        public DataSet GetCAMSRequestData()
        {
            // 1 is the RegiID that Registrar names CAMS; GetKARVYRequestData uses 2.
            return RegistrarRequests(1);
        }

        public void UpdateCAMSRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            UpdateRegistrarRequest(IFAID, LogID, referenceNo, remarks);
        }

        public DataSet GetKARVYRequestData()
        {
            return RegistrarRequests(2);
        }

        public void UpdateKARVYRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            UpdateRegistrarRequest(IFAID, LogID, referenceNo, remarks);
        }

        private const string RequestsOfDay = " FROM AutoAUMLog l JOIN IFADistMast d ON d.IFAID = l.IFAID AND (l.DistID IS NULL OR d.DistID = l.DistID) WHERE l.RequDate = @RequDate";

        /// <summary>Per registrar (RTA: CAMS, KARVY) and Flag, the requests of the day, those sent and those whose file came.</summary>
        public DataSet GetRTASummaryDeta(DateTime DateOfRequest)
        {
            // COUNT(NULLIF(l.RefeNumb, '')) skips both null and empty references, and
            // COUNT(l.ReceFlag) skips nulls. Example: three requests with references NULL, '' and
            // 'R1' give Requests 3 and Sent 1. Because of the join, a request counts once per
            // matching login.
            return GetDataSet(MainDB, "SELECT " + Registrar + " AS RTA, l.Flag, COUNT(*) AS Requests, COUNT(NULLIF(l.RefeNumb, '')) AS Sent, COUNT(l.ReceFlag) AS Received"
                + RequestsOfDay + " GROUP BY d.RegiID, l.Flag", P("@RequDate", DateOfRequest.ToString("yyyy-MM-dd")));
        }

        public DataSet GetRTASummaryDetailDeta(DateTime RequDate, string RTA, string Flag)
        {
            // @RTA is matched against the CASE result, so it must be exactly 'CAMS' or 'KARVY';
            // any other value gives no rows.
            return GetDataSet(MainDB, "SELECT l.*, d.DistName, " + Registrar + " AS RTA" + RequestsOfDay + " AND " + Registrar + " = @RTA AND l.Flag = @Flag ORDER BY l.AutoAUMID",
                P("@RequDate", RequDate.ToString("yyyy-MM-dd")), P("@RTA", RTA), P("@Flag", Flag));
        }

        #endregion

        #region SIP inception requests

        /// <summary>The AMCs of the advisor's SIP folios from the source that Flag names.</summary>
        public DataSet GetSIPAMCListForInceptionRequest(string IFAID, string DistID, string Flag)
        {
            // DISTINCT on AMCID and AMCName gives each AMC once however many SIP folios it has.
            return GetDataSet(MainDB, "SELECT DISTINCT a.AMCID, c.AMCName" + SIPFolios + " ORDER BY c.AMCName", P("@IFAID", IFAID), P("@DistID", DistID), P("@Flag", Flag));
        }

        public void SaveAutoSIPInceptionLog(string IFAID, string AMC, string RefeNumb)
        {
            // UpdatedOn is left NULL, which keeps the request in GetSIPInceptionDataList.
            ExecuteNonQuery(MainDB, "INSERT INTO AutoSIPInceLog (IFAID, AMC, RefeNumb, RequDate) VALUES (@IFAID, @AMC, @RefeNumb, date('now', 'localtime'))",
                P("@IFAID", IFAID), P("@AMC", AMC), P("@RefeNumb", RefeNumb));
        }

        /// <summary>The inception requests not updated yet.</summary>
        public DataSet GetSIPInceptionDataList()
        {
            return GetDataSet(MainDB, "SELECT * FROM AutoSIPInceLog WHERE UpdatedOn IS NULL ORDER BY AutoSIPInceID");
        }

        public void UpdateAutoSIPInceptionList(string IFAID, string AutoSIPInceID, string Remarks)
        {
            // Setting UpdatedOn removes the request from GetSIPInceptionDataList; an AutoSIPInceID
            // of another advisor changes nothing.
            ExecuteNonQuery(MainDB, "UPDATE AutoSIPInceLog SET Remarks = @Remarks, UpdatedOn = datetime('now', 'localtime') WHERE AutoSIPInceID = @id AND IFAID = @IFAID",
                P("@Remarks", Remarks), P("@id", AutoSIPInceID), P("@IFAID", IFAID));
        }

        #endregion

        #region Upload, error and import logs

        public void SaveLog(string LogID, string Msg, string FileName, string ErrorMsg)
        {
            // Each call adds a row, so one LogID can collect several statuses over time.
            ExecuteNonQuery(MainDB, "INSERT INTO UMUploadFileLog (LogID, Status, FileName, ErrorMsg, LogDate) VALUES (@LogID, @Msg, @FileName, @ErrorMsg, datetime('now', 'localtime'))",
                P("@LogID", LogID), P("@Msg", Msg), P("@FileName", FileName), P("@ErrorMsg", ErrorMsg));
        }

        /// <summary>True when the upload log holds LogID with the status Msg.</summary>
        public bool CheckInUMUploadFileLog(string LogID, string Msg)
        {
            return Convert.ToInt64(ExecuteScalar(MainDB, "SELECT COUNT(*) FROM UMUploadFileLog WHERE LogID = @LogID AND Status = @Msg", P("@LogID", LogID), P("@Msg", Msg))) > 0;
        }

        public void UpdateProcessStatus(string LogID)
        {
            // The flag is set on every upload log row of the LogID.
            ExecuteNonQuery(MainDB, "UPDATE UMUploadFileLog SET ProcessStatus = 1 WHERE LogID = @LogID", P("@LogID", LogID));
        }

        /// <summary>Saves the error in ErrorLog; true when it was saved.</summary>
        public bool LogError(string IFAID, string AutoAUMID, string Remarks)
        {
            // ExecuteNonQuery returns the changed row count, which is 1 for a single-row insert;
            // an insert that fails raises the SQLite exception instead of returning false.
            return ExecuteNonQuery(MainDB, "INSERT INTO ErrorLog (IFAID, AutoAUMID, Remarks, LogDate) VALUES (@IFAID, @AutoAUMID, @Remarks, datetime('now', 'localtime'))",
                P("@IFAID", IFAID), P("@AutoAUMID", AutoAUMID), P("@Remarks", Remarks)) == 1;
        }

        public DataSet GetWMImportStatus(string ReferenceNo, int IFAID, int RegiID)
        {
            // All three values must match, and rows come in ImportLogID order.
            return GetDataSet(MainDB, "SELECT * FROM ImportLog WHERE ReferenceNo = @ReferenceNo AND IFAID = @IFAID AND RegiID = @RegiID ORDER BY ImportLogID",
                P("@ReferenceNo", ReferenceNo), P("@IFAID", IFAID), P("@RegiID", RegiID));
        }

        #endregion
    }
}
