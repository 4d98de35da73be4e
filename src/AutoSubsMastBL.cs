/*
 * Exposes the AutoSubsMast data operations as instance methods that each forward to an
 * IAutoSubsMastDAL obtained from WMDALFactory. Every method follows the same path: it declares a
 * null local, fetches a fresh data-access object through GetAutoSubsMastDAL inside try, and calls
 * the same-named DAL method with the arguments unchanged. It then hands back the DAL's DataSet or
 * bool, or nothing for the void methods. Exceptions from the factory or the DAL are rethrown by a
 * bare throw, so callers see the original exception and stack trace. The class holds no fields, so
 * no state passes from one call to the next and this layer imposes no order on calls.
 */
using System;
using System.Data;

using Bralerio.AppServices.DataAccess.DALFactory.VMGold.MF;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;    

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Adds no validation, caching or transformation of its own: arguments reach the DAL exactly as
    /// passed, including null or empty strings, and results come back untouched.
    /// </summary>
    public class AutoSubsMastBL
    {

        /// <summary>
        /// Returns the DAL's DataSet without reading or altering it, so an empty DataSet or a null
        /// reference passes straight through to the caller.
        /// </summary>
        public DataSet GetAutoSubsIFAListDeta()
        {
            // Declared outside try so the finally block can reach it; it stays null if the factory
            // call throws.
            IAutoSubsMastDAL objDB = null;
            try
            {
                // A new factory and DAL are created on every call, so nothing is reused between
                // calls; if the factory returned null, the next line would throw a
                // NullReferenceException, which the catch rethrows.
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAutoSubsIFAListDeta();
            }
            catch
            {
                // A bare throw rethrows the caught exception with its original stack trace, unlike
                // throw ex, so this catch does not change what the caller sees.
                throw;
            }
            finally
            {
                // Runs after the return value has been evaluated, so clearing the local does not
                // affect the DataSet handed back to the caller.
                objDB = null;
            }
        }

        /// <summary>
        /// IFAID is forwarded as a string with no trimming, empty check or numeric parse here, so a
        /// null or empty ID reaches the data layer as is.
        /// </summary>
        public DataSet GetAutoSubsRegiLoginDeta(string IFAID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAutoSubsRegiLoginDeta(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// DateOfRequest is a DateTime value type and cannot be null; its time-of-day part is
        /// forwarded along with the date.
        /// </summary>
        public DataSet GetRTASummaryDeta(DateTime DateOfRequest)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetRTASummaryDeta(DateOfRequest);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Same pattern as GetRTASummaryDeta with RTA and Flag added; the arguments go to the DAL
        /// in the order RequDate, RTA, Flag, and neither string is checked here.
        /// </summary>
        public DataSet GetRTASummaryDetailDeta(DateTime RequDate, string RTA, string Flag)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetRTASummaryDetailDeta(RequDate, RTA, Flag);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Parameterless read; every call goes back to the DAL, since this class caches nothing.
        /// </summary>
        public DataSet GetRMCmbDeta()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetRMCmbDeta();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// One of three parameterless AUM reads, with GetAUMTranDataList and
        /// GetAUMPendingAUMFileReceFlag, that differ only in which DAL method they call.
        /// </summary>
        public DataSet GetAutoAUMDataList()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAutoAUMDataList();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        public DataSet GetAUMTranDataList()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAUMTranDataList();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Returns whatever DataSet the DAL builds; no flag value is extracted or converted to a
        /// bool here.
        /// </summary>
        public DataSet GetAUMPendingAUMFileReceFlag()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAUMPendingAUMFileReceFlag();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        public DataSet GetSIPDataList()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetSIPDataList();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        public DataSet GetSMRMMailID()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetSMRMMailID();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// RMName is forwarded as text, so at this layer the lookup key is a name string rather
        /// than a numeric ID.
        /// </summary>
        public DataSet GetRMWiseIFADetails(string RMName)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetRMWiseIFADetails(RMName);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// AutoAUMID is a string here, while SaveMissMatchFoliList takes it as an int, so callers
        /// moving the value between the two must convert it themselves.
        /// </summary>
        public DataSet GetAUMMismatchedFolio(string AutoAUMID, string IFAID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAUMMismatchedFolio(AutoAUMID, IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// DistID is an int here but a string in GetIFADistLoginDataAUM, GetSIPFolioList and
        /// FreezeAUM; filtCondition is a caller-built string forwarded without inspection.
        /// </summary>
        public DataSet GetMismatchedFolio(string IFAID, int DistID,string filtCondition)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetMismatchedFolio(IFAID, DistID, filtCondition);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Takes the same three arguments as GetMismatchedFolio, so identical values can be passed
        /// to both; the count arrives inside a DataSet, not as an int.
        /// </summary>
        public DataSet GetLiveRTAMismatchCount(string IFAID, int DistID, string filtCondition)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetLiveRTAMismatchCount(IFAID, DistID, filtCondition);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }


        /// <summary>
        /// Third method with the GetMismatchedFolio signature, including the unchecked
        /// filtCondition string; only the DAL method called differs.
        /// </summary>
        public DataSet GetMismatchedWMFolioOnly(string IFAID, int DistID,string filtCondition)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetMismatchedWMFolioOnly(IFAID, DistID,filtCondition);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        public DataSet GetIFADistLoginData(string IFAID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetIFADistLoginData(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// A separate method rather than an overload of GetIFADistLoginData; it adds DistID, here
        /// typed as a string.
        /// </summary>
        public DataSet GetIFADistLoginDataAUM(string IFAID, string DistID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetIFADistLoginDataAUM(IFAID, DistID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Both EmailID and MobiNumb are forwarded as given, with no check that either one is
        /// present.
        /// </summary>
        public DataSet GetIFALogiDetail(string EmailID, string MobiNumb)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetIFALogiDetail(EmailID, MobiNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }


        /// <summary>
        /// Flag is an unvalidated string; this class defines no set of accepted values for it.
        /// </summary>
        public DataSet GetSIPFolioList(string IFAID, string DistID, string Flag)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetSIPFolioList(IFAID, DistID,Flag);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Returns a DataSet rather than a DateTime, so the caller has to take the date out of the
        /// returned tables.
        /// </summary>
        public DataSet GetLastAUMDate(string IFAID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetLastAUMDate(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// The DAL's bool is returned directly with no default substituted; if the DAL throws, the
        /// exception propagates instead of becoming false.
        /// </summary>
        public bool GetAllowWMAccess(string IFAID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAllowWMAccess(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        public DataSet GetAutoAUMMailList()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAutoAUMMailList();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// AutoID is passed as a string with no format check before it reaches the DAL.
        /// </summary>
        public DataSet GetAUMMailListAfter(string AutoID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetAUMMailListAfter(AutoID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Void write: success is signalled only by returning normally, and any failure arrives as
        /// the exception rethrown from the catch.
        /// </summary>
        public void UpdateProcessStatus(string LogID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateProcessStatus(LogID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Two-argument overload that calls the DAL's own two-argument SetAutoAUMRequest, not the
        /// three-argument version below, so no DistID is supplied.
        /// </summary>
        public void SetAutoAUMRequest(string IFAID, string Flag)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.SetAutoAUMRequest(IFAID, Flag);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Three-argument overload adding DistID as a string; C# selects it whenever three strings
        /// are passed.
        /// </summary>
        public void SetAutoAUMRequest(string IFAID, string Flag, string DistID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.SetAutoAUMRequest(IFAID, Flag,DistID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Shares the (string LogID, string Msg) signature with UpdateAUMReceFlag,
        /// UpdateMailProcessStatus and CheckInUMUploadFileLog, so calling the wrong one compiles
        /// without complaint; only the method name decides which DAL operation runs.
        /// </summary>
        public void UpdateAUMProcessStatus(string LogID, string Msg)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateAUMProcessStatus(LogID, Msg);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        public void UpdateAUMReceFlag(string LogID, string Msg)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateAUMReceFlag(LogID, Msg);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }


        /// <summary>
        /// Mixes key types: AutoAUMID, registrarID and distributorID are ints while IFAID is a
        /// string, and they are forwarded in that order.
        /// </summary>
        public void SaveMissMatchFoliList(int AutoAUMID, string IFAID, int registrarID, int distributorID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.SaveMissMatchFoliList(AutoAUMID, IFAID, registrarID, distributorID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// No count argument is passed in; only LogID and IFAID reach the DAL.
        /// </summary>
        public void UpdateWBR2ACount(string LogID, string IFAID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateWBR2ACount(LogID, IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Count is an int forwarded unchecked, so zero or negative values reach the DAL as given.
        /// </summary>
        public void UpdateAUMAfterMismatchCount(string LogID, int Count)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateAUMAfterMismatchCount(LogID, Count);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// The status message and MissingSIPCount go to the DAL in a single call rather than in
        /// separate updates.
        /// </summary>
        public void UpdateSIPProcessStatus(string LogID, string Msg, int MissingSIPCount)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateSIPProcessStatus(LogID, Msg, MissingSIPCount);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        public void UpdateMailProcessStatus(string LogID, string Msg)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateMailProcessStatus(LogID, Msg);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Returns a bool, yet it takes the same LogID and Msg parameters as the Update methods
        /// above, so the method name is all that separates this call from a write.
        /// </summary>
        public bool CheckInUMUploadFileLog(string LogID, string Msg)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.CheckInUMUploadFileLog(LogID, Msg);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// FileName and ErrorMsg are forwarded unchanged, including when they are null or empty.
        /// </summary>
        public void SaveLog(string LogID, string Msg, string FileName, string ErrorMsg)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.SaveLog(LogID, Msg, FileName, ErrorMsg);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// SaveAutoReconLog, SaveAutoSIPLog and SaveAutoAUMReconLog end in the same six strings in
        /// the same order: IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb. With this many
        /// adjacent strings, swapping two still compiles, so that order must be kept.
        /// </summary>
        public void SaveAutoReconLog(string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.SaveAutoReconLog(IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Differs from SaveAutoReconLog only by the leading AutoRefID string.
        /// </summary>
        public void SaveAutoSIPLog(string AutoRefID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.SaveAutoSIPLog(AutoRefID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Differs from SaveAutoReconLog only by the leading AutoAUMID string, which is a string
        /// here but an int in SaveMissMatchFoliList.
        /// </summary>
        public void SaveAutoAUMReconLog(string AutoAUMID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.SaveAutoAUMReconLog(AutoAUMID, IFAID, FoliNumb, FoliID, FundID, FundRegiCode, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Argument order is AutoAUMID then IFAID, the reverse of ResetAutoAUMReconLogStatus;
        /// because both are strings, a swap would still compile.
        /// </summary>
        public void UpdateWBR2ARef(string AutoAUMID, string IFAID, string FoliNumb, string RefeNumb)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateWBR2ARef(AutoAUMID, IFAID, FoliNumb, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Void write taking the same filtCondition string as the mismatch reads, but with DistID
        /// as a string rather than an int.
        /// </summary>
        public void FreezeAUM(string IFAID, string DistID,string filtCondition)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.FreezeAUM(IFAID, DistID,filtCondition);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Argument order here is IFAID then AutoAUMID, matching LogError but not UpdateWBR2ARef.
        /// </summary>
        public void ResetAutoAUMReconLogStatus(string IFAID, string AutoAUMID, string Remarks)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.ResetAutoAUMReconLogStatus(IFAID, AutoAUMID, Remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }


        /// <summary>
        /// Read half of a pair with UpdateCAMSRequestData; no link between the two is kept here, so
        /// the IFAID and LogID given to the update must come from the caller.
        /// </summary>
        public DataSet GetCAMSRequestData()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetCAMSRequestData();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// referenceNo and remarks are forwarded as given; nothing ties this call to a row returned
        /// by GetCAMSRequestData except the values the caller passes.
        /// </summary>
        public void UpdateCAMSRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateCAMSRequestData(IFAID, LogID, referenceNo, remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Returns the DAL's bool; failures are not swallowed, so an exception while logging
        /// reaches the caller instead of a false result.
        /// </summary>
        public bool LogError(string IFAID, string AutoAUMID, string Remarks)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.LogError(IFAID, AutoAUMID, Remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Same shape as GetCAMSRequestData, calling the KARVY-named DAL read instead.
        /// </summary>
        public DataSet GetKARVYRequestData()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetKARVYRequestData();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Write partner of GetKARVYRequestData, with the same four-string signature as
        /// UpdateCAMSRequestData, so choosing the wrong one compiles.
        /// </summary>
        public void UpdateKARVYRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateKARVYRequestData(IFAID, LogID, referenceNo, remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Parameterless read whose IFAID and WBR2ALogID values are later passed back through
        /// UpdateWMBR2AforImmediateRequest by the caller.
        /// </summary>
        public DataSet GetWMBR2AforImmediateRequest()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetWMBR2AforImmediateRequest();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Takes IFAID first and WBR2ALogID second; all four arguments are strings forwarded
        /// unchecked.
        /// </summary>
        public void UpdateWMBR2AforImmediateRequest(string IFAID, string WBR2ALogID, string RefeNumb, string Remarks)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateWMBR2AforImmediateRequest(IFAID, WBR2ALogID, RefeNumb, Remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Parameter order is WBR2AlogID then IFAID, the reverse of
        /// UpdateWMBR2AforImmediateRequest.
        /// </summary>
        public DataSet GetTranFoliListforWBR2A(string WBR2AlogID, string IFAID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetTranFoliListforWBR2A(WBR2AlogID, IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Parameterless read, paired by name with UpdateAutoSIPInceptionList, which takes an IFAID
        /// and an AutoSIPInceID string.
        /// </summary>
        public DataSet GetSIPInceptionDataList()
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetSIPInceptionDataList();
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        public void UpdateAutoSIPInceptionList(string IFAID, string AutoSIPInceID, string Remarks)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.UpdateAutoSIPInceptionList(IFAID, AutoSIPInceID, Remarks);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Same IFAID, DistID and Flag string signature as GetSIPFolioList, with Flag again
        /// unvalidated here.
        /// </summary>
        public DataSet GetSIPAMCListForInceptionRequest(string IFAID, string DistID, string Flag)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetSIPAMCListForInceptionRequest(IFAID, DistID, Flag);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// AMC and RefeNumb are forwarded as strings with no format check.
        /// </summary>
        public void SaveAutoSIPInceptionLog(string IFAID, string AMC, string RefeNumb)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                objDB.SaveAutoSIPInceptionLog(IFAID, AMC, RefeNumb);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// IFAID and RegiID are ints here, unlike the string IFAID used elsewhere in this class;
        /// ReferenceNo stays a string.
        /// </summary>
        public DataSet GetWMImportStatus(string ReferenceNo, int IFAID, int RegiID)
        {
            IAutoSubsMastDAL objDB = null;
            try
            {
                objDB = GetAutoSubsMastDAL();
                return objDB.GetWMImportStatus(ReferenceNo, IFAID, RegiID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDB = null;
            }
        }

        /// <summary>
        /// Returns whatever GetAutoSubsMast yields from a newly built factory; because the method
        /// is public, callers can also obtain the DAL directly.
        /// </summary>
        public IAutoSubsMastDAL GetAutoSubsMastDAL()
        {
            // No factory is cached, so every BL method call constructs one factory and asks it for
            // one DAL.
            WMDALFactory factory = new WMDALFactory();
            return factory.GetAutoSubsMast();
        }

    }
}
