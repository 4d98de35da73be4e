using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    public class AutoSubsMastDAL : IAutoSubsMastDAL
    {
        public DataSet GetAutoSubsIFAListDeta()
        {
            throw new NotImplementedException();
        }

        public DataSet GetAutoSubsRegiLoginDeta(string IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetRTASummaryDeta(DateTime DateOfRequest)
        {
            throw new NotImplementedException();
        }

        public DataSet GetRTASummaryDetailDeta(System.DateTime RequDate, string RTA, string Flag)
        {
            throw new NotImplementedException();
        }

        public DataSet GetRMCmbDeta()
        {
            throw new NotImplementedException();
        }

        public DataSet GetAutoAUMDataList()
        {
            throw new NotImplementedException();
        }

        public DataSet GetAUMTranDataList()
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetAUMPendingAUMFileReceFlag()
        {
            throw new NotImplementedException();
        }

        public DataSet GetSIPDataList()
        {
            throw new NotImplementedException();
        }

        public DataSet GetSMRMMailID()
        {
            throw new NotImplementedException();
        }

        public DataSet GetRMWiseIFADetails(string RMName)
        {
            throw new NotImplementedException();
        }

        public DataSet GetAUMMismatchedFolio(string AutoAUMID, string IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetMismatchedFolio(string IFAID, int DistID, string filtCondition)
        {
            throw new NotImplementedException();
        }

        public DataSet GetLiveRTAMismatchCount(string IFAID, int DistID, string filtCondition)
        {
            throw new NotImplementedException();
        }

        public DataSet GetMismatchedWMFolioOnly(string IFAID, int DistID, string filtCondition)
        {
            throw new NotImplementedException();
        }

        public DataSet GetIFADistLoginData(string IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetIFADistLoginDataAUM(string IFAID, string DistID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetIFALogiDetail(string EmailID, string MobiNumb)
        {
            throw new NotImplementedException();
        }

        public DataSet GetSIPFolioList(string IFAID, string DistID, string Flag)
        {
            throw new NotImplementedException();
        }

        public DataSet GetLastAUMDate(string IFAID)
        {
            throw new NotImplementedException();
        }

        public bool GetAllowWMAccess(string IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetAutoAUMMailList()
        {
            throw new NotImplementedException();
        }

        public DataSet GetAUMMailListAfter(string AutoID)
        {
            throw new NotImplementedException();
        }

        public void UpdateProcessStatus(string LogID)
        {
            throw new NotImplementedException();
        }

        public void SetAutoAUMRequest(string IFAID, string Flag)
        {
            throw new NotImplementedException();
        }

        public void SetAutoAUMRequest(string IFAID, string Flag, string DistID)
        {
            throw new NotImplementedException();
        }

        public void UpdateAUMProcessStatus(string LogID, string Msg)
        {
            throw new NotImplementedException();
        }

        public void UpdateAUMReceFlag(string LogID, string Msg)
        {
            throw new NotImplementedException();
        }

        public void SaveMissMatchFoliList(int AutoAUMID, string IFAID, int registrarID, int distributorID)
        {
            throw new NotImplementedException();
        }

        public void UpdateWBR2ACount(string LogID, string IFAID)
        {
            throw new NotImplementedException();
        }

        public void UpdateAUMAfterMismatchCount(string LogID, int Count)
        {
            throw new NotImplementedException();
        }

        public void UpdateSIPProcessStatus(string LogID, string Msg, int MissingSIPCount)
        {
            throw new NotImplementedException();
        }

        public void UpdateMailProcessStatus(string LogID, string Msg)
        {
            throw new NotImplementedException();
        }

        public bool CheckInUMUploadFileLog(string LogID, string Msg)
        {
            throw new NotImplementedException();
        }

        public void SaveLog(string LogID, string Msg, string FileName, string ErrorMsg)
        {
            throw new NotImplementedException();
        }

        public void SaveAutoReconLog(string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            throw new NotImplementedException();
        }

        public void SaveAutoSIPLog(string AutoRefID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            throw new NotImplementedException();
        }

        public void SaveAutoAUMReconLog(string AutoAUMID, string IFAID, string FoliNumb, string FoliID, string FundID, string FundRegiCode, string RefeNumb)
        {
            throw new NotImplementedException();
        }

        public void UpdateWBR2ARef(string AutoAUMID, string IFAID, string FoliNumb, string RefeNumb)
        {
            throw new NotImplementedException();
        }

        public void FreezeAUM(string IFAID, string DistID, string filtCondition)
        {
            throw new NotImplementedException();
        }

        public void ResetAutoAUMReconLogStatus(string IFAID, string AutoAUMID, string Remarks)
        {
            throw new NotImplementedException();
        }

        public DataSet GetCAMSRequestData()
        {
            throw new NotImplementedException();
        }

        public void UpdateCAMSRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            throw new NotImplementedException();
        }

        public bool LogError(string IFAID, string AutoAUMID, string Remarks)
        {
            throw new NotImplementedException();
        }

        public DataSet GetKARVYRequestData()
        {
            throw new NotImplementedException();
        }

        public void UpdateKARVYRequestData(string IFAID, string LogID, string referenceNo, string remarks)
        {
            throw new NotImplementedException();
        }

        public DataSet GetWMBR2AforImmediateRequest()
        {
            throw new NotImplementedException();
        }

        public void UpdateWMBR2AforImmediateRequest(string IFAID, string WBR2ALogID, string RefeNumb, string Remarks)
        {
            throw new NotImplementedException();
        }

        public DataSet GetTranFoliListforWBR2A(string WBR2AlogID, string IFAID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetSIPInceptionDataList()
        {
            throw new NotImplementedException();
        }

        public void UpdateAutoSIPInceptionList(string IFAID, string AutoSIPInceID, string Remarks)
        {
            throw new NotImplementedException();
        }

        public DataSet GetSIPAMCListForInceptionRequest(string IFAID, string DistID, string Flag)
        {
            throw new NotImplementedException();
        }

        public void SaveAutoSIPInceptionLog(string IFAID, string AMC, string RefeNumb)
        {
            throw new NotImplementedException();
        }

        public DataSet GetWMImportStatus(string ReferenceNo, int IFAID, int RegiID)
        {
            throw new NotImplementedException();
        }
    }
}
