/*
 * Business-layer facade over IIFAMastDAL for master/detail records, plans, invoice, GST, email and
 * wallet data. Each public data method gets a DAL through GetIFAMastDAL and calls the DAL method
 * of the same name with the same arguments. It returns the result without inspection. The class
 * has no fields, so methods share no state and can be called in any order. The catch blocks only
 * rethrow, so factory and DAL exceptions reach the caller with their original stack traces. Any
 * null the DAL returns reaches the caller as is.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.AppServices.DataAccess.DALFactory.VMGold.MF;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;




namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    public class IFAMastBL
    {

        /// <summary>
        /// Passes the master row and the detail DataSet together in one DAL call. This layer does
        /// not split, check or reorder them, and returns the string result unchanged.
        /// </summary>
        public string MasterDetailSave(DataRow masterRow, DataSet detailData)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.MasterDetailSave(masterRow, detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        /// <summary>
        /// primaryKey is typed object and forwarded as is, so the DAL decides what type it must be
        /// and how null is handled.
        /// </summary>
        public DataRow GetMasterRow(object primaryKey)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetMasterRow(primaryKey);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        /// <summary>
        /// Takes the same kind of key as GetMasterRow. Together the two return the row and the
        /// DataSet that MasterDetailSave accepts.
        /// </summary>
        public DataSet GetDetailData(object primaryKey)
        {
            IIFAMastDAL objDAL = null;
            try
            {

                objDAL = GetIFAMastDAL();
                return objDAL.GetDetailData(primaryKey);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        
        /// <summary>
        /// Every method in this class gets its DAL here. A fresh WMDALFactory is built on each
        /// call, so no factory instance is kept between calls.
        /// </summary>
        public IIFAMastDAL GetIFAMastDAL()
        {
            WMDALFactory factory = new WMDALFactory();
            return factory.GetIFAMast();
        }


        /// <summary>
        /// Forwards domainName and ID. The string reply is returned without interpretation, so
        /// callers must know the DAL's result format.
        /// </summary>
        public string GetSubDomainNameAvail(string domainName,int ID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetSubDomainNameAvail(domainName, ID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        /// <summary>
        /// type is a plain string sent along with val and IFAID. Nothing here limits it to a fixed
        /// set of values.
        /// </summary>
        public string GetUniqEmailIDMobi(string val, int IFAID, string type)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetUniqEmailIDMobi(val, IFAID, type);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        /// <summary>
        /// Both strings are passed as given, with no format or empty check. The meaning of the
        /// string result is set by the DAL.
        /// </summary>
        public string SaveOtpDetails(string mobiOTP, string emailOtp)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.SaveOtpDetails(mobiOTP, emailOtp);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// No comparison of otp happens at this layer. The id, type and otp go to the DAL, and its
        /// string result comes straight back.
        /// </summary>
        public string GetOtpDetails(int id, int type, string otp)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetOtpDetails(id, type, otp);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// typeID is declared as a string and is forwarded without conversion.
        /// </summary>
        public DataTable GetPlanMaster(string  typeID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetPlanMaster(typeID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns a single DataTable rather than a DataSet. The id is not range-checked.
        /// </summary>
        public DataTable GetModuDetails(int id)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetModuDetails(id);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// All three arguments go through untouched. The DAL defines how many tables the DataSet
        /// holds and how they are laid out.
        /// </summary>
        public DataSet GetAddonDetails(int id, string type, int optionType)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetAddonDetails(id,type,optionType);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }


        /// <summary>
        /// Passes the caller's own DataTable reference; no copy is made here. Any change the DAL
        /// makes to it is visible to the caller.
        /// </summary>
        public string SaveSubsAmountMast(DataTable dt)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.SaveSubsAmountMast(dt);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// status is an int forwarded beside ifaid. This layer gives no meaning to its values.
        /// </summary>
        public DataTable GetSubsAmountMast(int ifaid, int status)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetSubsAmountMast(ifaid,status);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Uses the mobile string exactly as supplied, with no trimming or normalising here.
        /// </summary>
        public DataTable GetPromoDetails(string mobile)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetPromoDetails(mobile);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// The DataTable is handed over by reference with no check, and the DAL's string result is
        /// returned unchanged.
        /// </summary>
        public string UpdatePromeDetail(DataTable dt)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.UpdatePromeDetail(dt);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Takes no arguments, so the DAL alone decides which rows come back.
        /// </summary>
        public DataTable getDateDetails()
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.getDateDetails();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// The DataSet is selected only by the type string passed to the DAL.
        /// </summary>
        public DataSet GetPricingDetails(string type)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetPricingDetails(type);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// The five arguments are forwarded in the same order. id, optionType, IfaID and ProcType
        /// are all int, so a swap at the call site would still compile.
        /// </summary>
        public DataSet AccountDetaGet(int id, string type, int optionType, int IfaID, int ProcType)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.AccountDetaGet(id, type, optionType, IfaID,ProcType);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        /// <summary>
        /// Returns a List&lt;int&gt; from the DAL, so one DataSet can give back several integers.
        /// An empty or null list passes through unchanged.
        /// </summary>
        public List<int> SaveSubsDeta(DataSet detailData)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.SaveSubsDeta(detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns a single int, unlike SaveSubsDeta, though both take a DataSet.
        /// </summary>
        public int SaveInvoDeta(DataSet detailData)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.SaveInvoDeta(detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns nothing, so the only sign of failure the caller gets is an exception from the
        /// factory or the DAL, which the catch rethrows.
        /// </summary>
        public void GSTPrint(int InvoMastID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                objDAL.GSTPrint(InvoMastID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns the DAL's int for the DataSet without checking it.
        /// </summary>
        public int OrderDetailSave(DataSet detailData)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.OrderDetailSave(detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// The string for InvoMastID comes back exactly as the DAL returns it, null or empty
        /// included.
        /// </summary>
        public string GetInvoNo(int InvoMastID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetInvoNo(InvoMastID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// planid and type go to the DAL unchecked, and its DataTable is returned as is.
        /// </summary>
        public DataTable GetPlanRateID(int planid, string type)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetPlanRateID(planid,type);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// MobiNo is a string, so leading zeros or prefixes reach the DAL unchanged.
        /// </summary>
        public DataSet GetValidateCustDeta(string MobiNo)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetValidateCustDeta(MobiNo);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Five int arguments in fixed order: ifaid, invoid, SubsDetaID, SubsModuDetaid,
        /// SubsStatustype. They all share one type, so a swapped argument would still compile.
        /// </summary>
        public int UpdateCustSubsStatus(int ifaid, int invoid, int SubsDetaID,int SubsModuDetaid, int SubsStatustype)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.UpdateCustSubsStatus(ifaid,invoid, SubsDetaID,SubsModuDetaid, SubsStatustype);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Both ints are forwarded, and the int result is returned without interpretation.
        /// </summary>
        public int UpdaCustID(int ifaid, int CustID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.UpdaCustID(ifaid, CustID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataTable getSubsStatus(int ifaid)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.getSubsStatus(ifaid);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns the DAL's double with no rounding or scaling at this layer.
        /// </summary>
        public double getServiceTax()
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.getServiceTax();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// StartDate is a System.String, so the DAL sets the date format it must follow.
        /// </summary>
        public DataSet FetchInvoDeta(String StartDate)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.FetchInvoDeta(StartDate);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataSet GetOrderToInvoice(string TrackID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetOrderToInvoice(TrackID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// The int result is returned unchecked, and the caller is left to interpret it.
        /// </summary>
        public int CheckTrackIDinInvoice(string TrackID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.CheckTrackIDinInvoice(TrackID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// The date bounds are strings, so they are not parsed or ordered here. A reversed
        /// FromDate/ToDate pair reaches the DAL as given.
        /// </summary>
        public DataSet GetCustDeta(string MobiNo, string FromDate, string ToDate)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetCustDeta(MobiNo, FromDate, ToDate);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataSet GenerateInvoByInvoNumb(string InvoNum)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GenerateInvoByInvoNumb(InvoNum);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Both ids are ints and go to the DAL in this order. The DataSet it produces is returned
        /// unchanged.
        /// </summary>
        public DataSet UpdateIFAInvoMastByMSInvoID(int InvoMastID, int MSInvoID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.UpdateIFAInvoMastByMSInvoID(InvoMastID, MSInvoID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns the DAL's bool as is. A false result is not turned into an exception here.
        /// </summary>
        public bool WMExceHandle(int IFAID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.WMExceHandle(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// DiscAmt is an int, so this method cannot carry a fractional discount.
        /// </summary>
        public DataSet UpgradeSubsGet(int ifaid, int NewPlanID, string Plantype, int DiscAmt)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.UpgradeSubsGet(ifaid, NewPlanID, Plantype, DiscAmt);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// MobiOrCutId is a string here and is forwarded in whatever form the caller gives.
        /// </summary>
        public DataSet CustSubsDtlsGet(string MobiOrCutId)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.CustSubsDtlsGet(MobiOrCutId);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// InvoMastID is an int here, as it is in GSTPrint and GetInvoNo.
        /// </summary>
        public DataSet EmailMastGet(int InvoMastID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.EmailMastGet(InvoMastID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataSet CustWalletServiceGet(int WallTranID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.CustWalletServiceGet(WallTranID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns the DataSet for IFAID from the DAL's AddonModuleGet.
        /// </summary>
        public DataSet AddonModuleGet(int IFAID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.AddonModuleGet(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Takes the same IFAID as AddonModuleGet but calls a different DAL method,
        /// AddonModuleServiceGet.
        /// </summary>
        public DataSet AddonModuleServiceGet(int IFAID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.AddonModuleServiceGet(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// No parameters, so the DAL alone decides which rows come back.
        /// </summary>
        public DataSet GetIFABreaDeta()
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetIFABreaDeta();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Seven positional arguments, six of them ints. They must stay in the order IFAID, PlanID,
        /// DiscAmt, Type, OLDPlanID, LICAmount, IsFrom, because most mix-ups would still compile.
        /// </summary>
        public DataSet GetRenewSubsDeta(int IFAID, int PlanID, int DiscAmt, string Type, int OLDPlanID, int LICAmount,int IsFrom)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetRenewSubsDeta(IFAID, PlanID, DiscAmt, Type, OLDPlanID, LICAmount, IsFrom);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataSet GetSOTSEMAILDeta()
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetSOTSEMAILDeta();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// TrackID is forwarded as a string, the same as in GetOrderToInvoice and
        /// CheckTrackIDinInvoice.
        /// </summary>
        public DataSet GetSOTSOrderToInvoice(string TrackID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetSOTSOrderToInvoice(TrackID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns the DAL's int for IFAID, InvoMastID and CreditType without checking it.
        /// </summary>
        public int SaveIFASotsCredledger(int IFAID, int InvoMastID, int CreditType)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.SaveIFASotsCredledger(IFAID,InvoMastID,CreditType);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// LastUpdatedOn is an int here. GetIFAMastData takes an Int64 and FetchProfDeta a string
        /// for their last-update arguments.
        /// </summary>
        public DataSet FetchSotsEmailData(int LastUpdatedOn)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.FetchSotsEmailData(LastUpdatedOn);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// MobiOrCutId is an int here, while CustSubsDtlsGet takes a string of the same name.
        /// Values that do not fit in an int cannot be passed this way.
        /// </summary>
        public DataSet  FetchSotsEmailByMobiOrCustID(int MobiOrCutId)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.FetchSotsEmailByMobiOrCustID(MobiOrCutId);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// The DataRow goes to the DAL by reference. With no return value, success means only that
        /// no exception was thrown.
        /// </summary>
        public void  CustDetailUpdate(DataRow masterRow)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                objDAL.CustDetailUpdate(masterRow);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// IFAID is a string here, though most methods in this class take it as an int. All three
        /// strings are passed through unchanged.
        /// </summary>
        public void UpadUserMast(string EmaiID, string Password,string IFAID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                objDAL.UpadUserMast(EmaiID, Password, IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// The Int64 parameter lets the value go beyond the int range used by FetchSotsEmailData.
        /// </summary>
        public DataSet GetIFAMastData(Int64 lastUpdatedDT)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetIFAMastData(lastUpdatedDT);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// All five arguments are strings, Month included, so no date or number check happens at
        /// this layer.
        /// </summary>
        public DataSet ComplimentaryInvoice(string CustID,string Month,string IncoiceNo,string FreeType,string ProcessType)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.ComplimentaryInvoice(CustID, Month,IncoiceNo,FreeType,ProcessType);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }

        }
        /// <summary>
        /// TinyInt is declared as an ordinary int. InvoMastID is a string here, unlike the int
        /// InvoMastID that GSTPrint, GetInvoNo and EmailMastGet take.
        /// </summary>
        public DataSet  DeleInvoDeta(int IFAID, int TinyInt, string InvoMastID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.DeleInvoDeta(IFAID, TinyInt, InvoMastID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }

        }
        /// <summary>
        /// Both the date and the ID are strings and are forwarded without parsing.
        /// </summary>
        public DataSet FetchProfDeta(string LastUpdaDate, string ID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.FetchProfDeta(LastUpdaDate, ID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// InvoDate is a string and InvoNo an int. Both go to the DAL unchanged.
        /// </summary>
        public DataSet FetchPrintInvoDeta(string InvoDate, int InvoNo)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.FetchPrintInvoDeta(InvoDate, InvoNo);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }

        }
        /// <summary>
        /// Passes xmlInvodeta on as an unparsed string. This layer does nothing to detect malformed
        /// content.
        /// </summary>
        public DataSet UpdaPrintInvoDeta(string xmlInvodeta)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.UpdaPrintInvoDeta(xmlInvodeta);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Four strings, GSTRegiDate and Status included, are forwarded with no format checks.
        /// </summary>
        public DataSet ApprGstDeta(string CustID, string GSTNumb, string GSTRegiDate, string Status)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.ApprGstDeta(CustID, GSTNumb, GSTRegiDate, Status);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataSet valsalecode(string Salecode, string Mob, string Name)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.valsalecode(Salecode, Mob, Name);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Eleven positional arguments: four leading ints, then seven strings. The slots Value1 to
        /// Value5 have no fixed meaning at this layer, so each position must match what the DAL
        /// expects.
        /// </summary>
        public DataSet  WMDirectInvoProc(int CustID, int PlanID, int Discount, int Type, string Value1, string Value2, string Value3, string Value4, string Value5,string IFAID, string TrackID)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.WMDirectInvoProc(CustID, PlanID, Discount, Type, Value1, Value2, Value3, Value4, Value5,IFAID, TrackID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// CustID and InvoNo are both int, so nothing here catches a swap between them.
        /// </summary>
        public DataSet CancelInvoice(int CustID, int InvoNo)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.CancelInvoice(CustID, InvoNo);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataSet  GetGstPrintDeta(string InvoNumb)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.GetGstPrintDeta(InvoNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Five strings in fixed order. CustID and GSTDate travel as text, with no conversion here.
        /// </summary>
        public DataSet  UpdateWMGSTDetails(string CustID, string CustName, string GSTDate, string GSTID, string InvoNumb)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.UpdateWMGSTDetails(CustID, CustName, GSTDate, GSTID, InvoNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// ProcType and ten UDF strings are forwarded by position. No UDF slot has a fixed meaning
        /// or check at this layer.
        /// </summary>
        public DataSet   UpdateWMVALDDeta(string ProcType, string UDF1, string UDF2, string UDF3, string UDF4, string UDF5, string UDF6, string UDF7,
            string UDF8, string UDF9, string UDF10)
        {
            IIFAMastDAL objDAL = null;
            try
            {
                objDAL = GetIFAMastDAL();
                return objDAL.UpdateWMVALDDeta(ProcType, UDF1, UDF2, UDF3, UDF4, UDF5, UDF6, UDF7, UDF8, UDF9, UDF10);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
    }
}
