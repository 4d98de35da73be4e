using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using Microsoft.Data.Sqlite;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    /// <summary>
    /// Advisor master, subscriptions, orders and invoices on the main database. Invoices are
    /// numbered by InvoMast.InvoNo, the next after the highest; a string invoice number is that
    /// number.
    /// </summary>
    public class IFAMastDAL : IIFAMastDAL
    {
        private const string NextInvoNo = "(SELECT IFNULL(MAX(InvoNo), 0) + 1 FROM InvoMast)";
        private const string Cancelled = "'Cancelled'";

        #region Advisor master and profile

        /// <summary>
        /// Updates the IFAMast row of the master's IFAID where it exists (replacing its detail rows),
        /// else inserts a new advisor; returns the IFAID.
        /// </summary>
        public string MasterDetailSave(DataRow masterRow, DataSet detailData)
        {
            return InTransaction(MainDB, con =>
            {
                object key = masterRow.Table.Columns.Contains("IFAID") ? masterRow["IFAID"] : DBNull.Value;
                long ifaid;
                if (key != DBNull.Value && UpdateRow(con, "IFAMast", masterRow, "IFAID", P("@LastUpdatedOn", Stamp())) > 0)
                {
                    ifaid = Convert.ToInt64(key);
                    if (detailData != null)
                        foreach (DataTable detail in detailData.Tables)
                            Command(con, "DELETE FROM " + Quote(detail.TableName) + " WHERE IFAID = @IFAID", P("@IFAID", ifaid)).ExecuteNonQuery();
                }
                else
                    ifaid = InsertRow(con, "IFAMast", masterRow, new string[0], P("@LastUpdatedOn", Stamp()));
                UserRegisterDAL.SaveDetails(con, detailData, ifaid);
                return ifaid.ToString();
            });
        }

        public DataRow GetMasterRow(object primaryKey)
        {
            DataTable table = GetDataTable(MainDB, "SELECT * FROM IFAMast WHERE IFAID = @IFAID", P("@IFAID", primaryKey));
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        public DataSet GetDetailData(object primaryKey)
        {
            DataSet ds = GetDataSet(MainDB, "SELECT * FROM UserMast WHERE IFAID = @IFAID; SELECT * FROM IFADistMast WHERE IFAID = @IFAID;", P("@IFAID", primaryKey));
            ds.Tables[0].TableName = "UserMast";
            ds.Tables[1].TableName = "IFADistMast";
            return ds;
        }

        public void CustDetailUpdate(DataRow masterRow)
        {
            using (SqliteConnection con = Open(MainDB))
                UpdateRow(con, "IFAMast", masterRow, "IFAID", P("@LastUpdatedOn", Stamp()));
        }

        public int UpdaCustID(int ifaid, int CustID)
        {
            return ExecuteNonQuery(MainDB, "UPDATE IFAMast SET CustID = @CustID, LastUpdatedOn = @Stamp WHERE IFAID = @IFAID",
                P("@CustID", CustID), P("@Stamp", Stamp()), P("@IFAID", ifaid));
        }

        public void UpadUserMast(string EmaiID, string Password, string IFAID)
        {
            ExecuteNonQuery(MainDB, "UPDATE UserMast SET EmailID = @EmailID, Password = @Password WHERE IFAID = @IFAID",
                P("@EmailID", EmaiID), P("@Password", Password), P("@IFAID", IFAID));
        }

        /// <summary>The advisors saved or updated after lastUpdatedDT (yyyyMMddHHmmss).</summary>
        public DataSet GetIFAMastData(Int64 lastUpdatedDT)
        {
            return GetDataSet(MainDB, "SELECT * FROM IFAMast WHERE LastUpdatedOn > @LastUpdatedOn ORDER BY LastUpdatedOn", P("@LastUpdatedOn", lastUpdatedDT));
        }

        /// <summary>The profile of advisor ID (empty or 0: all) updated on or after LastUpdaDate.</summary>
        public DataSet FetchProfDeta(string LastUpdaDate, string ID)
        {
            return GetDataSet(MainDB, @"SELECT m.*, s.SupportName, s.SupportEmail, s.SupportMobile FROM IFAMast m LEFT JOIN IFASupport s ON s.IFAID = m.IFAID
                WHERE m.LastUpdatedOn >= CAST(replace(@LastUpdaDate, '-', '') AS INTEGER) * 1000000 AND (IFNULL(@ID, '') IN ('', '0') OR m.IFAID = @ID)",
                P("@LastUpdaDate", LastUpdaDate), P("@ID", ID));
        }

        #endregion

        #region Uniqueness and OTP

        /// <summary>"1" when no other advisor holds the sub-domain, else "0".</summary>
        public string GetSubDomainNameAvail(string domainName, int ID)
        {
            return Flag(MainDB, "SELECT COUNT(*) = 0 FROM IFAMast WHERE DomainName = @DomainName AND IFAID <> @ID", P("@DomainName", domainName), P("@ID", ID));
        }

        /// <summary>
        /// "1" when no other advisor holds val as e-mail (type "E") or mobile number (any other
        /// type), else "0".
        /// </summary>
        public string GetUniqEmailIDMobi(string val, int IFAID, string type)
        {
            return Flag(MainDB, "SELECT COUNT(*) = 0 FROM IFAMast WHERE " + (type == "E" ? "EmailID" : "MobiNo") + " = @val AND IFAID <> @IFAID",
                P("@val", val), P("@IFAID", IFAID));
        }

        private static string Flag(string dbName, string sql, params SqliteParameter[] ps)
        {
            return Convert.ToInt64(ExecuteScalar(dbName, sql, ps)) == 1 ? "1" : "0";
        }

        /// <summary>Saves the two OTPs and returns the new OtpID.</summary>
        public string SaveOtpDetails(string mobiOTP, string emailOtp)
        {
            return ExecuteScalar(MainDB, "INSERT INTO OtpDeta (MobiOTP, EmailOTP, CreatedOn) VALUES (@MobiOTP, @EmailOTP, datetime('now', 'localtime')); SELECT last_insert_rowid();",
                P("@MobiOTP", mobiOTP), P("@EmailOTP", emailOtp)).ToString();
        }

        /// <summary>"1" when otp is the mobile (type 1) or e-mail (type 2) OTP saved as id, else "0".</summary>
        public string GetOtpDetails(int id, int type, string otp)
        {
            return Flag(MainDB, "SELECT COUNT(*) FROM OtpDeta WHERE OtpID = @id AND CASE @type WHEN 1 THEN MobiOTP WHEN 2 THEN EmailOTP END = @otp",
                P("@id", id), P("@type", type), P("@otp", otp));
        }

        #endregion

        #region Plans, modules, add-ons and pricing

        public DataTable GetPlanMaster(string typeID)
        {
            return GetDataTable(MainDB, "SELECT * FROM PlanMast WHERE IFNULL(@PlanType, '') = '' OR PlanType = @PlanType ORDER BY PlanID", P("@PlanType", typeID));
        }

        /// <summary>The modules (AddonMast rows of type "M") of plan id.</summary>
        public DataTable GetModuDetails(int id)
        {
            return GetDataTable(MainDB, "SELECT * FROM AddonMast WHERE PlanID = @PlanID AND AddonType = 'M' ORDER BY AddonID", P("@PlanID", id));
        }

        private const string Addons = "SELECT * FROM AddonMast WHERE (@id = 0 OR PlanID = @id) AND (IFNULL(@type, '') = '' OR AddonType = @type) AND (@optionType = 0 OR OptionType = @optionType)";

        public DataSet GetAddonDetails(int id, string type, int optionType)
        {
            return GetDataSet(MainDB, Addons + " ORDER BY AddonID", P("@id", id), P("@type", type), P("@optionType", optionType));
        }

        /// <summary>The plans of the type, then their add-ons.</summary>
        public DataSet GetPricingDetails(string type)
        {
            return GetDataSet(MainDB, @"SELECT * FROM PlanMast WHERE PlanType = @type ORDER BY Amount;
                SELECT a.* FROM AddonMast a JOIN PlanMast p ON p.PlanID = a.PlanID WHERE p.PlanType = @type ORDER BY a.AddonID;", P("@type", type));
        }

        public DataTable GetPlanRateID(int planid, string type)
        {
            return GetDataTable(MainDB, "SELECT * FROM PlanRate WHERE PlanID = @PlanID AND RateType = @RateType", P("@PlanID", planid), P("@RateType", type));
        }

        public DataTable getDateDetails()
        {
            return GetDataTable(MainDB, "SELECT date('now', 'localtime') AS CurrDate, datetime('now', 'localtime') AS CurrDateTime");
        }

        /// <summary>
        /// ProcType 1: the add-ons (as GetAddonDetails) that advisor IfaID does not hold yet; any
        /// other: the advisor's active subscriptions.
        /// </summary>
        public DataSet AccountDetaGet(int id, string type, int optionType, int IfaID, int ProcType)
        {
            return GetDataSet(MainDB, ProcType == 1
                ? Addons + " AND AddonID NOT IN (SELECT AddonID FROM SubsModuDeta WHERE IFAID = @IfaID AND Status = 1) ORDER BY AddonID"
                : "SELECT s.*, p.PlanName FROM SubsDeta s LEFT JOIN PlanMast p ON p.PlanID = s.PlanID WHERE s.IFAID = @IfaID AND s.Status = 1",
                P("@id", id), P("@type", type), P("@optionType", optionType), P("@IfaID", IfaID));
        }

        #endregion

        #region Subscriptions

        /// <summary>Saves the rows into SubsAmountMast and returns how many were saved.</summary>
        public string SaveSubsAmountMast(DataTable dt)
        {
            return InTransaction(MainDB, con =>
            {
                foreach (DataRow row in dt.Rows)
                    InsertRow(con, "SubsAmountMast", row, new[] { "SubsAmountID" });
                return dt.Rows.Count.ToString();
            });
        }

        public DataTable GetSubsAmountMast(int ifaid, int status)
        {
            return GetDataTable(MainDB, "SELECT * FROM SubsAmountMast WHERE IFAID = @IFAID AND Status = @Status", P("@IFAID", ifaid), P("@Status", status));
        }

        /// <summary>Saves each table's rows into the table of its name; returns the new ids in order.</summary>
        public List<int> SaveSubsDeta(DataSet detailData)
        {
            return InTransaction(MainDB, con =>
            {
                List<int> ids = new List<int>();
                foreach (DataTable table in detailData.Tables)
                    foreach (DataRow row in table.Rows)
                        ids.Add((int)InsertRow(con, table.TableName, row, new[] { table.TableName + "ID" }));
                return ids;
            });
        }

        /// <summary>Sets the status (and invoice) of the subscription and of its module; returns the rows changed.</summary>
        public int UpdateCustSubsStatus(int ifaid, int invoid, int SubsDetaID, int SubsModuDetaid, int SubsStatustype)
        {
            return ExecuteNonQuery(MainDB, @"UPDATE SubsDeta SET Status = @Status, InvoMastID = @InvoMastID WHERE IFAID = @IFAID AND SubsDetaID = @SubsDetaID;
                UPDATE SubsModuDeta SET Status = @Status WHERE IFAID = @IFAID AND SubsModuDetaID = @SubsModuDetaID;",
                P("@Status", SubsStatustype), P("@InvoMastID", invoid), P("@IFAID", ifaid), P("@SubsDetaID", SubsDetaID), P("@SubsModuDetaID", SubsModuDetaid));
        }

        public DataTable getSubsStatus(int ifaid)
        {
            return GetDataTable(MainDB, "SELECT s.*, p.PlanName FROM SubsDeta s LEFT JOIN PlanMast p ON p.PlanID = s.PlanID WHERE s.IFAID = @IFAID ORDER BY s.FromDate DESC", P("@IFAID", ifaid));
        }

        /// <summary>The ServTaxMast rate in force today (0 when none).</summary>
        public double getServiceTax()
        {
            DataTable rate = new LookUpDAL().GetServTaxRate();
            return rate.Rows.Count == 0 ? 0 : Convert.ToDouble(rate.Rows[0]["ServTaxRate"]);
        }

        private const string AdvisorByMobiOrCustID = "(SELECT IFAID FROM IFAMast WHERE MobiNo = @v OR CustID = @v)";

        public DataSet CustSubsDtlsGet(string MobiOrCutId)
        {
            return GetDataSet(MainDB, "SELECT * FROM IFAMast WHERE IFAID IN " + AdvisorByMobiOrCustID + "; SELECT * FROM SubsDeta WHERE IFAID IN " + AdvisorByMobiOrCustID + ";",
                P("@v", MobiOrCutId));
        }

        private const string AdvisorAddons = "SELECT sm.*, a.AddonName FROM SubsModuDeta sm JOIN AddonMast a ON a.AddonID = sm.AddonID WHERE sm.IFAID = @IFAID AND a.AddonType = ";

        /// <summary>The advisor's add-on modules (AddonType "M").</summary>
        public DataSet AddonModuleGet(int IFAID)
        {
            return GetDataSet(MainDB, AdvisorAddons + "'M'", P("@IFAID", IFAID));
        }

        /// <summary>The advisor's add-on services (AddonType "S").</summary>
        public DataSet AddonModuleServiceGet(int IFAID)
        {
            return GetDataSet(MainDB, AdvisorAddons + "'S'", P("@IFAID", IFAID));
        }

        /// <summary>The new plan's price less the discount, then the advisor's active subscriptions.</summary>
        public DataSet UpgradeSubsGet(int ifaid, int NewPlanID, string Plantype, int DiscAmt)
        {
            return GetDataSet(MainDB, @"SELECT PlanID, PlanName, Amount, @DiscAmt AS DiscAmt, Amount - @DiscAmt AS NetAmount FROM PlanMast WHERE PlanID = @PlanID AND PlanType = @PlanType;
                SELECT * FROM SubsDeta WHERE IFAID = @IFAID AND Status = 1;", P("@DiscAmt", DiscAmt), P("@PlanID", NewPlanID), P("@PlanType", Plantype), P("@IFAID", ifaid));
        }

        /// <summary>The renewal price (plan amount plus licence amount less discount), then the old plan's subscriptions.</summary>
        public DataSet GetRenewSubsDeta(int IFAID, int PlanID, int DiscAmt, string Type, int OLDPlanID, int LICAmount, int IsFrom)
        {
            return GetDataSet(MainDB, @"SELECT PlanID, PlanName, Amount, @DiscAmt AS DiscAmt, @LICAmount AS LICAmount, Amount + @LICAmount - @DiscAmt AS NetAmount,
                @OLDPlanID AS OLDPlanID, @IsFrom AS IsFrom FROM PlanMast WHERE PlanID = @PlanID AND PlanType = @PlanType;
                SELECT * FROM SubsDeta WHERE IFAID = @IFAID AND PlanID = @OLDPlanID;", P("@DiscAmt", DiscAmt), P("@LICAmount", LICAmount),
                P("@OLDPlanID", OLDPlanID), P("@IsFrom", IsFrom), P("@PlanID", PlanID), P("@PlanType", Type), P("@IFAID", IFAID));
        }

        /// <summary>True when the advisor is on the WMExceMast exception list.</summary>
        public bool WMExceHandle(int IFAID)
        {
            return Convert.ToInt64(ExecuteScalar(MainDB, "SELECT COUNT(*) FROM WMExceMast WHERE IFAID = @IFAID", P("@IFAID", IFAID))) > 0;
        }

        /// <summary>The advisors whose latest subscription has ended (a break in subscription).</summary>
        public DataSet GetIFABreaDeta()
        {
            return GetDataSet(MainDB, @"SELECT m.IFAID, m.IFAName, m.EmailID, m.MobiNo, MAX(s.ToDate) AS LastToDate FROM IFAMast m JOIN SubsDeta s ON s.IFAID = m.IFAID
                GROUP BY m.IFAID, m.IFAName, m.EmailID, m.MobiNo HAVING MAX(s.ToDate) < date('now', 'localtime')");
        }

        public DataSet GetValidateCustDeta(string MobiNo)
        {
            return GetDataSet(MainDB, "SELECT * FROM IFAMast WHERE MobiNo = @MobiNo", P("@MobiNo", MobiNo));
        }

        #endregion

        #region Promotions and sales codes

        public DataTable GetPromoDetails(string mobile)
        {
            return GetDataTable(MainDB, "SELECT * FROM PromoMast WHERE MobiNo = @MobiNo", P("@MobiNo", mobile));
        }

        /// <summary>Updates the PromoMast rows by PromoID; returns how many were changed.</summary>
        public string UpdatePromeDetail(DataTable dt)
        {
            return InTransaction(MainDB, con =>
            {
                int count = 0;
                foreach (DataRow row in dt.Rows)
                    count += UpdateRow(con, "PromoMast", row, "PromoID");
                return count.ToString();
            });
        }

        /// <summary>Logs the prospect against a valid sales code; returns the code's row (empty: not valid).</summary>
        public DataSet valsalecode(string Salecode, string Mob, string Name)
        {
            return GetDataSet(MainDB, @"INSERT INTO SaleCodeLog (SaleCode, MobiNo, Name, LogDate) SELECT SaleCode, @Mob, @Name, date('now', 'localtime') FROM SaleCodeMast WHERE SaleCode = @SaleCode;
                SELECT * FROM SaleCodeMast WHERE SaleCode = @SaleCode;", P("@SaleCode", Salecode), P("@Mob", Mob), P("@Name", Name));
        }

        #endregion

        #region Orders and invoices

        /// <summary>
        /// Saves the first table's row (the master) into the table of its name and the other
        /// tables' rows with its new id under keyName; returns that id.
        /// </summary>
        private static int SaveMasterWithDetails(SqliteConnection con, DataSet detailData, string keyName)
        {
            DataTable master = detailData.Tables[0];
            long id = InsertRow(con, master.TableName, master.Rows[0], new[] { keyName });
            for (int i = 1; i < detailData.Tables.Count; i++)
                foreach (DataRow row in detailData.Tables[i].Rows)
                    InsertRow(con, detailData.Tables[i].TableName, row, new[] { detailData.Tables[i].TableName + "ID" }, P("@" + keyName, id));
            return (int)id;
        }

        /// <summary>Saves the order (OrderMast, then OrderDeta) and returns the new OrderID.</summary>
        public int OrderDetailSave(DataSet detailData)
        {
            return InTransaction(MainDB, con => SaveMasterWithDetails(con, detailData, "OrderID"));
        }

        /// <summary>Saves the invoice (InvoMast, then InvoDeta), numbers it where it has no InvoNo, and returns the new InvoMastID.</summary>
        public int SaveInvoDeta(DataSet detailData)
        {
            return InTransaction(MainDB, con =>
            {
                int id = SaveMasterWithDetails(con, detailData, "InvoMastID");
                Command(con, "UPDATE InvoMast SET InvoNo = " + NextInvoNo + " WHERE InvoMastID = @id AND InvoNo IS NULL", P("@id", id)).ExecuteNonQuery();
                return id;
            });
        }

        private static DataSet OrderToInvoice(string table, string TrackID)
        {
            return GetDataSet(MainDB, "SELECT * FROM " + table + " WHERE TrackID = @TrackID AND TrackID NOT IN (SELECT TrackID FROM InvoMast WHERE IFNULL(Status, '') <> " + Cancelled + " AND TrackID IS NOT NULL)",
                P("@TrackID", TrackID));
        }

        /// <summary>The order of the track id while no invoice (not cancelled) holds it.</summary>
        public DataSet GetOrderToInvoice(string TrackID)
        {
            return OrderToInvoice("OrderMast", TrackID);
        }

        /// <summary>The count of invoices (not cancelled) of the track id.</summary>
        public int CheckTrackIDinInvoice(string TrackID)
        {
            return Convert.ToInt32(ExecuteScalar(MainDB, "SELECT COUNT(*) FROM InvoMast WHERE TrackID = @TrackID AND IFNULL(Status, '') <> " + Cancelled, P("@TrackID", TrackID)));
        }

        /// <summary>The invoice number of the invoice ("" when none).</summary>
        public string GetInvoNo(int InvoMastID)
        {
            return Convert.ToString(ExecuteScalar(MainDB, "SELECT InvoNo FROM InvoMast WHERE InvoMastID = @id", P("@id", InvoMastID)));
        }

        private const string InvoiceDetails = "; SELECT * FROM InvoDeta WHERE InvoMastID IN (SELECT InvoMastID FROM InvoMast m WHERE ";

        /// <summary>The invoices dated on or after StartDate, then their lines.</summary>
        public DataSet FetchInvoDeta(String StartDate)
        {
            const string where = "InvoDate >= @StartDate";
            return GetDataSet(MainDB, "SELECT * FROM InvoMast m WHERE " + where + " ORDER BY InvoNo" + InvoiceDetails + where + ")", P("@StartDate", StartDate));
        }

        /// <summary>The advisor of the mobile number, then its invoices dated from FromDate to ToDate.</summary>
        public DataSet GetCustDeta(string MobiNo, string FromDate, string ToDate)
        {
            return GetDataSet(MainDB, @"SELECT * FROM IFAMast WHERE MobiNo = @MobiNo;
                SELECT i.* FROM InvoMast i JOIN IFAMast m ON m.IFAID = i.IFAID WHERE m.MobiNo = @MobiNo AND i.InvoDate BETWEEN @FromDate AND @ToDate ORDER BY i.InvoNo;",
                P("@MobiNo", MobiNo), P("@FromDate", FromDate), P("@ToDate", ToDate));
        }

        /// <summary>The invoice with its advisor's name, e-mail and GST details, then its lines.</summary>
        private static DataSet Invoice(string where, params SqliteParameter[] ps)
        {
            return GetDataSet(MainDB, "SELECT m.*, a.IFAName, a.EmailID, a.GSTNumb AS IFAGSTNumb, a.GSTRegiDate, a.GSTStatus FROM InvoMast m LEFT JOIN IFAMast a ON a.IFAID = m.IFAID WHERE "
                + where + InvoiceDetails + where + ")", ps);
        }

        public DataSet GenerateInvoByInvoNumb(string InvoNum)
        {
            return Invoice("m.InvoNo = @InvoNo", P("@InvoNo", InvoNum));
        }

        public DataSet UpdateIFAInvoMastByMSInvoID(int InvoMastID, int MSInvoID)
        {
            return GetDataSet(MainDB, "UPDATE InvoMast SET MSInvoID = @MSInvoID WHERE InvoMastID = @id; SELECT * FROM InvoMast WHERE InvoMastID = @id;",
                P("@MSInvoID", MSInvoID), P("@id", InvoMastID));
        }

        /// <summary>
        /// Type 1: invoices plan PlanID to the advisor at its price less Discount, with Value1..Value5,
        /// and returns the new invoice; any other type: the advisor's invoices of the track id (empty: all).
        /// </summary>
        public DataSet WMDirectInvoProc(int CustID, int PlanID, int Discount, int Type, string Value1, string Value2, string Value3, string Value4, string Value5, string IFAID, string TrackID)
        {
            return GetDataSet(MainDB, Type == 1
                ? @"INSERT INTO InvoMast (IFAID, CustID, PlanID, TrackID, Discount, Amount, InvoNo, InvoDate, Value1, Value2, Value3, Value4, Value5)
                    SELECT @IFAID, @CustID, PlanID, @TrackID, @Discount, Amount - @Discount, " + NextInvoNo + @", date('now', 'localtime'), @Value1, @Value2, @Value3, @Value4, @Value5
                    FROM PlanMast WHERE PlanID = @PlanID;
                    SELECT * FROM InvoMast WHERE InvoMastID = last_insert_rowid() AND changes() = 1;"
                : "SELECT * FROM InvoMast WHERE CustID = @CustID AND (IFNULL(@TrackID, '') = '' OR TrackID = @TrackID) ORDER BY InvoNo",
                P("@IFAID", IFAID), P("@CustID", CustID), P("@TrackID", TrackID), P("@Discount", Discount), P("@PlanID", PlanID),
                P("@Value1", Value1), P("@Value2", Value2), P("@Value3", Value3), P("@Value4", Value4), P("@Value5", Value5));
        }

        /// <summary>ProcessType "1" records a free month's invoice for the customer; then (and for any other type) the customer's records.</summary>
        public DataSet ComplimentaryInvoice(string CustID, string Month, string IncoiceNo, string FreeType, string ProcessType)
        {
            return GetDataSet(MainDB, (ProcessType == "1" ? "INSERT INTO ComplInvo (CustID, Month, InvoNo, FreeType) VALUES (@CustID, @Month, @InvoNo, @FreeType);" : "")
                + "SELECT * FROM ComplInvo WHERE CustID = @CustID ORDER BY Month", P("@CustID", CustID), P("@Month", Month), P("@InvoNo", IncoiceNo), P("@FreeType", FreeType));
        }

        /// <summary>Marks the customer's invoice cancelled and returns it (empty: no such invoice).</summary>
        public DataSet CancelInvoice(int CustID, int InvoNo)
        {
            return GetDataSet(MainDB, "UPDATE InvoMast SET Status = " + Cancelled + " WHERE CustID = @CustID AND InvoNo = @InvoNo; SELECT * FROM InvoMast WHERE CustID = @CustID AND InvoNo = @InvoNo;",
                P("@CustID", CustID), P("@InvoNo", InvoNo));
        }

        /// <summary>
        /// TinyInt 1 deletes the advisor's invoice with its lines, any other value its lines only;
        /// returns the advisor's invoices left.
        /// </summary>
        public DataSet DeleInvoDeta(int IFAID, int TinyInt, string InvoMastID)
        {
            return GetDataSet(MainDB, @"DELETE FROM InvoDeta WHERE InvoMastID IN (SELECT InvoMastID FROM InvoMast WHERE IFAID = @IFAID AND InvoMastID = @id);
                DELETE FROM InvoMast WHERE @TinyInt = 1 AND IFAID = @IFAID AND InvoMastID = @id;
                SELECT * FROM InvoMast WHERE IFAID = @IFAID ORDER BY InvoNo;", P("@IFAID", IFAID), P("@TinyInt", TinyInt), P("@id", InvoMastID));
        }

        /// <summary>The invoices of the date (InvoNo 0: all of them) for printing, then their lines.</summary>
        public DataSet FetchPrintInvoDeta(string InvoDate, int InvoNo)
        {
            return Invoice("m.InvoDate = @InvoDate AND (@InvoNo = 0 OR m.InvoNo = @InvoNo)", P("@InvoDate", InvoDate), P("@InvoNo", InvoNo));
        }

        /// <summary>Reads InvoMast rows from the XML (a DataSet's), updates each by InvoMastID and returns them as saved.</summary>
        public DataSet UpdaPrintInvoDeta(string xmlInvodeta)
        {
            DataSet xml = new DataSet();
            xml.ReadXml(new StringReader(xmlInvodeta));
            return InTransaction(MainDB, con =>
            {
                List<string> ids = new List<string>();
                foreach (DataRow row in xml.Tables["InvoMast"].Rows)
                {
                    UpdateRow(con, "InvoMast", row, "InvoMastID");
                    ids.Add(row["InvoMastID"].ToString());
                }
                return Load(Command(con, "SELECT * FROM InvoMast WHERE ',' || @ids || ',' LIKE '%,' || InvoMastID || ',%' ORDER BY InvoMastID", P("@ids", string.Join(",", ids))));
            });
        }

        /// <summary>The invoice with the advisor's name and e-mail, to mail it.</summary>
        public DataSet EmailMastGet(int InvoMastID)
        {
            return GetDataSet(MainDB, "SELECT m.InvoMastID, m.InvoNo, m.InvoDate, m.TotalAmount, a.IFAID, a.IFAName, a.EmailID FROM InvoMast m JOIN IFAMast a ON a.IFAID = m.IFAID WHERE m.InvoMastID = @id",
                P("@id", InvoMastID));
        }

        #endregion

        #region GST on invoices

        /// <summary>Marks the invoice's GST copy printed.</summary>
        public void GSTPrint(int InvoMastID)
        {
            ExecuteNonQuery(MainDB, "UPDATE InvoMast SET GSTPrinted = 1 WHERE InvoMastID = @id", P("@id", InvoMastID));
        }

        public DataSet GetGstPrintDeta(string InvoNumb)
        {
            return Invoice("m.InvoNo = @InvoNo", P("@InvoNo", InvoNumb));
        }

        /// <summary>Sets the GST number, date and status of the customer's advisor and returns the row.</summary>
        public DataSet ApprGstDeta(string CustID, string GSTNumb, string GSTRegiDate, string Status)
        {
            return GetDataSet(MainDB, @"UPDATE IFAMast SET GSTNumb = @GSTNumb, GSTRegiDate = @GSTRegiDate, GSTStatus = @Status, LastUpdatedOn = @Stamp WHERE CustID = @CustID;
                SELECT * FROM IFAMast WHERE CustID = @CustID;", P("@GSTNumb", GSTNumb), P("@GSTRegiDate", GSTRegiDate), P("@Status", Status), P("@Stamp", Stamp()), P("@CustID", CustID));
        }

        /// <summary>Sets the customer's name and GST details on the invoice and returns it.</summary>
        public DataSet UpdateWMGSTDetails(string CustID, string CustName, string GSTDate, string GSTID, string InvoNumb)
        {
            return GetDataSet(MainDB, @"UPDATE InvoMast SET CustName = @CustName, GSTDate = @GSTDate, GSTNumb = @GSTNumb WHERE CustID = @CustID AND InvoNo = @InvoNo;
                SELECT * FROM InvoMast WHERE CustID = @CustID AND InvoNo = @InvoNo;", P("@CustName", CustName), P("@GSTDate", GSTDate), P("@GSTNumb", GSTID),
                P("@CustID", CustID), P("@InvoNo", InvoNumb));
        }

        #endregion

        #region SOTS orders, mails and credit ledger

        /// <summary>The SOTS mails not sent yet.</summary>
        public DataSet GetSOTSEMAILDeta()
        {
            return GetDataSet(MainDB, "SELECT * FROM SOTSEmail WHERE IFNULL(MailStatus, '') = '' ORDER BY SOTSEmailID");
        }

        /// <summary>The SOTS order of the track id while no invoice (not cancelled) holds it.</summary>
        public DataSet GetSOTSOrderToInvoice(string TrackID)
        {
            return OrderToInvoice("SOTSOrder", TrackID);
        }

        /// <summary>Credits the invoice's total to the advisor's ledger and returns the new CredLedgerID.</summary>
        public int SaveIFASotsCredledger(int IFAID, int InvoMastID, int CreditType)
        {
            return Convert.ToInt32(ExecuteScalar(MainDB, @"INSERT INTO SotsCredLedger (IFAID, InvoMastID, CreditType, Amount, EntryDate)
                SELECT @IFAID, @id, @CreditType, TotalAmount, date('now', 'localtime') FROM InvoMast WHERE InvoMastID = @id; SELECT CASE changes() WHEN 1 THEN last_insert_rowid() ELSE 0 END;",
                P("@IFAID", IFAID), P("@id", InvoMastID), P("@CreditType", CreditType)));
        }

        /// <summary>The SOTS mails updated after LastUpdatedOn (yyyyMMdd).</summary>
        public DataSet FetchSotsEmailData(int LastUpdatedOn)
        {
            return GetDataSet(MainDB, "SELECT * FROM SOTSEmail WHERE LastUpdatedOn > @LastUpdatedOn ORDER BY LastUpdatedOn", P("@LastUpdatedOn", LastUpdatedOn));
        }

        public DataSet FetchSotsEmailByMobiOrCustID(int MobiOrCutId)
        {
            return GetDataSet(MainDB, "SELECT * FROM SOTSEmail WHERE MobiNo = @v OR CustID = @v", P("@v", MobiOrCutId));
        }

        #endregion

        #region Wallet and validation records

        /// <summary>The wallet transaction, then its advisor's balance (the sum of the advisor's transactions).</summary>
        public DataSet CustWalletServiceGet(int WallTranID)
        {
            return GetDataSet(MainDB, @"SELECT * FROM WalletTran WHERE WallTranID = @id;
                SELECT IFAID, SUM(Amount) AS Balance FROM WalletTran WHERE IFAID = (SELECT IFAID FROM WalletTran WHERE WallTranID = @id) GROUP BY IFAID;", P("@id", WallTranID));
        }

        /// <summary>
        /// ProcType "1" inserts a record of UDF1..UDF10, "2" sets UDF2..UDF10 on the records whose
        /// UDF1 is given; each returns the records of that UDF1.
        /// </summary>
        public DataSet UpdateWMVALDDeta(string ProcType, string UDF1, string UDF2, string UDF3, string UDF4, string UDF5, string UDF6, string UDF7,
            string UDF8, string UDF9, string UDF10)
        {
            string sql = ProcType == "1" ? @"INSERT INTO WMVALDDeta (UDF1, UDF2, UDF3, UDF4, UDF5, UDF6, UDF7, UDF8, UDF9, UDF10, CreatedOn)
                VALUES (@UDF1, @UDF2, @UDF3, @UDF4, @UDF5, @UDF6, @UDF7, @UDF8, @UDF9, @UDF10, datetime('now', 'localtime'));"
                : ProcType == "2" ? @"UPDATE WMVALDDeta SET UDF2 = @UDF2, UDF3 = @UDF3, UDF4 = @UDF4, UDF5 = @UDF5, UDF6 = @UDF6, UDF7 = @UDF7, UDF8 = @UDF8,
                UDF9 = @UDF9, UDF10 = @UDF10 WHERE UDF1 = @UDF1;" : "";
            return GetDataSet(MainDB, sql + "SELECT * FROM WMVALDDeta WHERE UDF1 = @UDF1 ORDER BY VALDID", P("@UDF1", UDF1), P("@UDF2", UDF2), P("@UDF3", UDF3),
                P("@UDF4", UDF4), P("@UDF5", UDF5), P("@UDF6", UDF6), P("@UDF7", UDF7), P("@UDF8", UDF8), P("@UDF9", UDF9), P("@UDF10", UDF10));
        }

        #endregion
    }
}
