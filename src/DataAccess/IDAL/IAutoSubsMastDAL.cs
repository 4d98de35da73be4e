/*
 * Declares the AUM, SIP, WBR2A and registrar-request calls behind AutoSubsMastBL, which
 * AutoSubsMastTests exercises through methods of the same names. Most reads return a DataSet whose
 * first table holds the rows. The writes move a request log entry from one pending list to the
 * next, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Bralerio.AppServices.DataAccess.IDAL.VMGold.MF
{
    /// <summary>
    /// The data-layer calls that AutoSubsMastBL makes.
    /// </summary>
    public interface IAutoSubsMastDAL
    {
        DataSet GetAutoSubsIFAListDeta();
        /// <summary>
        /// In the tests this yields one row per registrar login, with RTA reading CAMS or KARVY. It
        /// yields nothing for an advisor without WM access.
        /// </summary>
        DataSet GetAutoSubsRegiLoginDeta(string IFAID);
        DataSet GetRTASummaryDeta(DateTime DateOfRequest);
        DataSet GetRTASummaryDetailDeta(System.DateTime RequDate, string RTA, string Flag);
        DataSet GetRMCmbDeta();
        DataSet GetAutoAUMDataList();
        DataSet GetAUMTranDataList();
        System.Data.DataSet GetAUMPendingAUMFileReceFlag();
        DataSet GetSIPDataList();
        DataSet GetSMRMMailID();
        DataSet GetRMWiseIFADetails(string RMName);
        DataSet GetAUMMismatchedFolio(string AutoAUMID, string IFAID);
        /// <summary>
        /// DistID 0 covers every distributor. In the tests a folio on the RTA side only, or with
        /// differing units, is listed, while a matching folio is not.
        /// </summary>
        DataSet GetMismatchedFolio(string IFAID, int DistID, string filtCondition);
        DataSet GetLiveRTAMismatchCount(string IFAID, int DistID, string filtCondition);
        /// <summary>
        /// Lists the folios held on the WM side only, which GetMismatchedFolio leaves out.
        /// </summary>
        DataSet GetMismatchedWMFolioOnly(string IFAID, int DistID, string filtCondition);
        DataSet GetIFADistLoginData(string IFAID);
        DataSet GetIFADistLoginDataAUM(string IFAID, string DistID);
        DataSet GetIFALogiDetail(string EmailID, string MobiNumb);
        DataSet GetSIPFolioList(string IFAID, string DistID, string Flag);
        /// <summary>
        /// In the tests this gives the RTA row's date even when a later WM row exists.
        /// </summary>
        DataSet GetLastAUMDate(string IFAID);
        bool GetAllowWMAccess(string IFAID);
        DataSet GetAutoAUMMailList();
        DataSet GetAUMMailListAfter(string AutoID);
        void UpdateProcessStatus(string LogID);
        /// <summary>
        /// Each call adds a request with the next AutoAUMID. In the tests Flag A lands in the AUM
        /// list, S in the SIP list and W in the transaction and immediate WBR2A lists.
        /// </summary>
        void SetAutoAUMRequest(string IFAID, string Flag);
        void SetAutoAUMRequest(string IFAID, string Flag, string DistID);
        void UpdateAUMProcessStatus(string LogID, string Msg);
        void UpdateAUMReceFlag(string LogID, string Msg);
        void SaveMissMatchFoliList(int AutoAUMID, string IFAID, int registrarID, int distributorID);
        void UpdateWBR2ACount(string LogID, string IFAID);
        void UpdateAUMAfterMismatchCount(string LogID, int Count);
        void UpdateSIPProcessStatus(string LogID, string Msg, int MissingSIPCount);
        void UpdateMailProcessStatus(string LogID, string Msg);
        /// <summary>
        /// True only when a log row with this LogID carries exactly this message.
        /// </summary>
        bool CheckInUMUploadFileLog(string LogID, string Msg);
        void SaveLog(string LogID, string Msg, string FileName, string ErrorMsg);
        void SaveAutoReconLog(string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb);
        void SaveAutoSIPLog(string AutoRefID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb);
        void SaveAutoAUMReconLog(string AutoAUMID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb);
        void UpdateWBR2ARef(string AutoAUMID, string IFAID, string FoliNumb, string RefeNumb);
        void FreezeAUM(string IFAID, string DistID, string filtCondition);
        /// <summary>
        /// Sets Status back to null and writes Remarks, but keeps any RefeNumb already saved.
        /// </summary>
        void ResetAutoAUMReconLogStatus(string IFAID, string AutoAUMID, string Remarks);
        /// <summary>
        /// The CAMS and KARVY lists split requests by the registrar of the request's distributor.
        /// Once a request is updated, it leaves its list.
        /// </summary>
        DataSet GetCAMSRequestData();
        void UpdateCAMSRequestData(string IFAID, string LogID, string referenceNo, string remarks);
        bool LogError(string IFAID, string AutoAUMID, string Remarks);
        DataSet GetKARVYRequestData();
        void UpdateKARVYRequestData(string IFAID, string LogID, string referenceNo, string remarks);
        DataSet GetWMBR2AforImmediateRequest();
        void UpdateWMBR2AforImmediateRequest(string IFAID, string WBR2ALogID, string RefeNumb, string Remarks);
        DataSet GetTranFoliListforWBR2A(string WBR2AlogID, string IFAID);
        DataSet GetSIPInceptionDataList();
        void UpdateAutoSIPInceptionList(string IFAID, string AutoSIPInceID, string Remarks);
        DataSet GetSIPAMCListForInceptionRequest(string IFAID, string DistID, string Flag);
        void SaveAutoSIPInceptionLog(string IFAID, string AMC, string RefeNumb);
        DataSet GetWMImportStatus(string ReferenceNo, int IFAID, int RegiID);
    }
}
