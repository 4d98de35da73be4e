/*
 * Declares the advisor-master, OTP, plan, subscription, invoice and GST calls that IFAMastBL
 * makes. Results come back as strings, ints, DataTables or DataSets, depending on the call.
 * Several methods take many positional arguments of the same type, so swapping two of them still
 * compiles.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Bralerio.AppServices.DataAccess.IDAL.VMGold.MF
{
    /// <summary>
    /// The data-layer calls that IFAMastBL makes.
    /// </summary>
    public interface IIFAMastDAL
    {
        /// <summary>
        /// Takes the same master row and detail set as IUserRegisterDAL.SaveMasterDetail, but
        /// reports its outcome as a string, not a bool.
        /// </summary>
        string MasterDetailSave(DataRow masterRow, DataSet detailData);
        /// <summary>
        /// The key is typed object, so this contract does not fix the key's type or column.
        /// </summary>
        System.Data.DataRow GetMasterRow(object primaryKey);
        DataSet GetDetailData(object primaryKey);
        string GetSubDomainNameAvail(string domainName, int ID);
        string GetUniqEmailIDMobi(string val, int IFAID, string type);
        string SaveOtpDetails(string mobiOTP, string emailOtp);
        string GetOtpDetails(int id, int type, string otp);
        DataTable GetPlanMaster(string typeID);
        DataTable GetModuDetails(int id);
        DataSet GetAddonDetails(int id, string type, int optionType);
        string SaveSubsAmountMast(DataTable dt);
        DataTable GetSubsAmountMast(int ifaid, int status);
        DataTable GetPromoDetails(string mobile);
        string UpdatePromeDetail(DataTable dt);
        DataTable getDateDetails();
        DataSet GetPricingDetails(string type);
        DataSet AccountDetaGet(int id, string type, int optionType, int IfaID, int ProcType);
        /// <summary>
        /// Returns a list of ints rather than a single count or ID.
        /// </summary>
        List<int> SaveSubsDeta(DataSet detailData);
        int SaveInvoDeta(DataSet detailData);
        void GSTPrint(int InvoMastID);
        int OrderDetailSave(DataSet detailData);
        string GetInvoNo(int InvoMastID);
        DataTable GetPlanRateID(int planid, string type);
        DataSet GetValidateCustDeta(string MobiNo);
        int UpdateCustSubsStatus(int ifaid, int invoid, int SubsDetaID, int SubsModuDetaid, int SubsStatustype);
        int UpdaCustID(int ifaid, int CustID);
        DataTable getSubsStatus(int ifaid);
        /// <summary>
        /// In the tests this is 18.0, with ServTaxMast holding 15 from 2016-06-01 and 18 from
        /// 2017-07-01. That is the rate in force on the day the test runs.
        /// </summary>
        double getServiceTax();
        DataSet FetchInvoDeta(String StartDate);
        DataSet GetOrderToInvoice(string TrackID);
        int CheckTrackIDinInvoice(string TrackID);
        DataSet GetCustDeta(string MobiNo, string FromDate, string ToDate);
        DataSet GenerateInvoByInvoNumb(string InvoNum);
        DataSet UpdateIFAInvoMastByMSInvoID(int InvoMastID, int MSInvoID);
        bool WMExceHandle(int IFAID);
        DataSet UpgradeSubsGet(int ifaid, int NewPlanID, string Plantype, int DiscAmt);
        DataSet CustSubsDtlsGet(string MobiOrCutId);
        DataSet EmailMastGet(int InvoMastID);
        DataSet CustWalletServiceGet(int WallTranID);
        DataSet AddonModuleGet(int IFAID);
        DataSet AddonModuleServiceGet(int IFAID);
        DataSet GetIFABreaDeta();
        DataSet GetRenewSubsDeta(int IFAID, int PlanID, int DiscAmt, string Type, int OLDPlanID, int LICAmount, int IsFrom);
        DataSet GetSOTSEMAILDeta();
        DataSet GetSOTSOrderToInvoice(string TrackID);
        int SaveIFASotsCredledger(int IFAID, int InvoMastID, int CreditType);
        /// <summary>
        /// The last-update marker here is an int, while GetIFAMastData takes an Int64 and
        /// FetchProfDeta takes a string.
        /// </summary>
        DataSet FetchSotsEmailData(int LastUpdatedOn);
        DataSet FetchSotsEmailByMobiOrCustID(int MobiOrCutId);
        void CustDetailUpdate(DataRow masterRow);
        void UpadUserMast(string EmaiID, string Password, string IFAID);
        DataSet GetIFAMastData(Int64 lastUpdatedDT);
        DataSet ComplimentaryInvoice(string CustID, string Month, string IncoiceNo, string FreeType, string ProcessType);
        DataSet DeleInvoDeta(int IFAID, int TinyInt, string InvoMastID);
        DataSet FetchProfDeta(string LastUpdaDate, string ID);
        DataSet FetchPrintInvoDeta(string InvoDate, int InvoNo);
        /// <summary>
        /// The invoice details arrive as one string named for XML, not as a DataTable.
        /// </summary>
        DataSet UpdaPrintInvoDeta(string xmlInvodeta);
        DataSet ApprGstDeta(string CustID, string GSTNumb, string GSTRegiDate, string Status);
        DataSet valsalecode(string Salecode, string Mob, string Name);
        /// <summary>
        /// Value1 to Value5 are untyped strings that follow the typed arguments. Their meaning
        /// rests on argument order alone.
        /// </summary>
        DataSet WMDirectInvoProc(int CustID, int PlanID, int Discount, int Type, string Value1, string Value2, string Value3, string Value4, string Value5, string IFAID, string TrackID);
        DataSet CancelInvoice(int CustID, int InvoNo);
        DataSet GetGstPrintDeta(string InvoNumb);
        DataSet UpdateWMGSTDetails(string CustID, string CustName, string GSTDate, string GSTID, string InvoNumb);
        /// <summary>
        /// ProcType is followed by ten positional strings, UDF1 to UDF10. A caller that skips one
        /// shifts every later value.
        /// </summary>
        DataSet UpdateWMVALDDeta(string ProcType, string UDF1, string UDF2, string UDF3, string UDF4, string UDF5, string UDF6, string UDF7, string UDF8, string UDF9, string UDF10);
    }
}
