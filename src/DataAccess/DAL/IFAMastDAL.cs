using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    public class IFAMastDAL : IIFAMastDAL
    {
        public string MasterDetailSave(DataRow masterRow, DataSet detailData)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataRow GetMasterRow(object primaryKey)
        {
            throw new NotImplementedException();
        }

        public DataSet GetDetailData(object primaryKey)
        {
            throw new NotImplementedException();
        }

        public string GetSubDomainNameAvail(string domainName, int ID)
        {
            throw new NotImplementedException();
        }

        public string GetUniqEmailIDMobi(string val, int IFAID, string type)
        {
            throw new NotImplementedException();
        }

        public string SaveOtpDetails(string mobiOTP, string emailOtp)
        {
            throw new NotImplementedException();
        }

        public string GetOtpDetails(int id, int type, string otp)
        {
            throw new NotImplementedException();
        }

        public DataTable GetPlanMaster(string typeID)
        {
            throw new NotImplementedException();
        }

        public DataTable GetModuDetails(int id)
        {
            throw new NotImplementedException();
        }

        public DataSet GetAddonDetails(int id, string type, int optionType)
        {
            throw new NotImplementedException();
        }

        public string SaveSubsAmountMast(DataTable dt)
        {
            throw new NotImplementedException();
        }

        public DataTable GetSubsAmountMast(int ifaid, int status)
        {
            throw new NotImplementedException();
        }

        public DataTable GetPromoDetails(string mobile)
        {
            throw new NotImplementedException();
        }

        public string UpdatePromeDetail(DataTable dt)
        {
            throw new NotImplementedException();
        }

        public DataTable getDateDetails()
        {
            throw new NotImplementedException();
        }

        public DataSet GetPricingDetails(string type)
        {
            throw new NotImplementedException();
        }

        public DataSet AccountDetaGet(int id, string type, int optionType, int IfaID, int ProcType)
        {
            throw new NotImplementedException();
        }

        public List<int> SaveSubsDeta(DataSet detailData)
        {
            throw new NotImplementedException();
        }

        public int SaveInvoDeta(DataSet detailData)
        {
            throw new NotImplementedException();
        }

        public void GSTPrint(int InvoMastID)
        {
            throw new NotImplementedException();
        }

        public int OrderDetailSave(DataSet detailData)
        {
            throw new NotImplementedException();
        }

        public string GetInvoNo(int InvoMastID)
        {
            throw new NotImplementedException();
        }

        public DataTable GetPlanRateID(int planid, string type)
        {
            throw new NotImplementedException();
        }

        public DataSet GetValidateCustDeta(string MobiNo)
        {
            throw new NotImplementedException();
        }

        public int UpdateCustSubsStatus(int ifaid, int invoid, int SubsDetaID, int SubsModuDetaid, int SubsStatustype)
        {
            throw new NotImplementedException();
        }

        public int UpdaCustID(int ifaid, int CustID)
        {
            throw new NotImplementedException();
        }

        public DataTable getSubsStatus(int ifaid)
        {
            throw new NotImplementedException();
        }

        /// <summary>The ServTaxMast rate in force today (0 when none).</summary>
        public double getServiceTax()
        {
            return Convert.ToDouble(ExecuteScalar(MainDB, "SELECT ServTaxRate FROM ServTaxMast WHERE FromDate <= date('now', 'localtime') ORDER BY FromDate DESC LIMIT 1"));
        }

        public DataSet FetchInvoDeta(String StartDate)
        {
            throw new NotImplementedException();
        }

        public DataSet GetOrderToInvoice(string TrackID)
        {
            throw new NotImplementedException();
        }

        public int CheckTrackIDinInvoice(string TrackID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetCustDeta(string MobiNo, string FromDate, string ToDate)
        {
            throw new NotImplementedException();
        }

        public DataSet GenerateInvoByInvoNumb(string InvoNum)
        {
            throw new NotImplementedException();
        }

        public DataSet UpdateIFAInvoMastByMSInvoID(int InvoMastID, int MSInvoID)
        {
            throw new NotImplementedException();
        }

        public bool WMExceHandle(int IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet UpgradeSubsGet(int ifaid, int NewPlanID, string Plantype, int DiscAmt)
        {
            throw new NotImplementedException();
        }

        public DataSet CustSubsDtlsGet(string MobiOrCutId)
        {
            throw new NotImplementedException();
        }

        public DataSet EmailMastGet(int InvoMastID)
        {
            throw new NotImplementedException();
        }

        public DataSet CustWalletServiceGet(int WallTranID)
        {
            throw new NotImplementedException();
        }

        public DataSet AddonModuleGet(int IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet AddonModuleServiceGet(int IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetIFABreaDeta()
        {
            throw new NotImplementedException();
        }

        public DataSet GetRenewSubsDeta(int IFAID, int PlanID, int DiscAmt, string Type, int OLDPlanID, int LICAmount, int IsFrom)
        {
            throw new NotImplementedException();
        }

        public DataSet GetSOTSEMAILDeta()
        {
            throw new NotImplementedException();
        }

        public DataSet GetSOTSOrderToInvoice(string TrackID)
        {
            throw new NotImplementedException();
        }

        public int SaveIFASotsCredledger(int IFAID, int InvoMastID, int CreditType)
        {
            throw new NotImplementedException();
        }

        public DataSet FetchSotsEmailData(int LastUpdatedOn)
        {
            throw new NotImplementedException();
        }

        public DataSet FetchSotsEmailByMobiOrCustID(int MobiOrCutId)
        {
            throw new NotImplementedException();
        }

        public void CustDetailUpdate(DataRow masterRow)
        {
            throw new NotImplementedException();
        }

        public void UpadUserMast(string EmaiID, string Password, string IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetIFAMastData(Int64 lastUpdatedDT)
        {
            throw new NotImplementedException();
        }

        public DataSet ComplimentaryInvoice(string CustID, string Month, string IncoiceNo, string FreeType, string ProcessType)
        {
            throw new NotImplementedException();
        }

        public DataSet DeleInvoDeta(int IFAID, int TinyInt, string InvoMastID)
        {
            throw new NotImplementedException();
        }

        public DataSet FetchProfDeta(string LastUpdaDate, string ID)
        {
            throw new NotImplementedException();
        }

        public DataSet FetchPrintInvoDeta(string InvoDate, int InvoNo)
        {
            throw new NotImplementedException();
        }

        public DataSet UpdaPrintInvoDeta(string xmlInvodeta)
        {
            throw new NotImplementedException();
        }

        public DataSet ApprGstDeta(string CustID, string GSTNumb, string GSTRegiDate, string Status)
        {
            throw new NotImplementedException();
        }

        public DataSet valsalecode(string Salecode, string Mob, string Name)
        {
            throw new NotImplementedException();
        }

        public DataSet WMDirectInvoProc(int CustID, int PlanID, int Discount, int Type, string Value1, string Value2, string Value3, string Value4, string Value5, string IFAID, string TrackID)
        {
            throw new NotImplementedException();
        }

        public DataSet CancelInvoice(int CustID, int InvoNo)
        {
            throw new NotImplementedException();
        }

        public DataSet GetGstPrintDeta(string InvoNumb)
        {
            throw new NotImplementedException();
        }

        public DataSet UpdateWMGSTDetails(string CustID, string CustName, string GSTDate, string GSTID, string InvoNumb)
        {
            throw new NotImplementedException();
        }

        public DataSet UpdateWMVALDDeta(string ProcType, string UDF1, string UDF2, string UDF3, string UDF4, string UDF5, string UDF6, string UDF7, string UDF8, string UDF9, string UDF10)
        {
            throw new NotImplementedException();
        }
    }
}
