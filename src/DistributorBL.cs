/*
 * Forwards AMC, tax and distributor invoice operations to an IDistributorDAL, fetching a fresh one
 * from WMDALFactory inside each method's try block. Reads return a DataTable, while
 * SaveMFServiceTaxInvoiceLog returns a DataSet. Exceptions are rethrown unchanged, and the class
 * keeps no state between calls.
 */
using System.Data;

using Bralerio.AppServices.DataAccess.DALFactory.VMGold.MF;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    public class DistributorBL
    {
        /// <summary>
        /// Public, and builds a new factory per call, so each wrapper below works on its own DAL
        /// instance.
        /// </summary>
        public IDistributorDAL GetDistributorDAL()
        {
            WMDALFactory factory = new WMDALFactory();
            return factory.GetIDistributor();
        }

        public DataTable GetAMCMastList()
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                return objDB.GetAMCMastList();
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

        public DataTable GetAMCList()
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                return objDB.GetAMCList();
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
        /// DBName is passed through as text; this class does not check it against any list.
        /// </summary>
        public DataTable GetAMCMastListForGST(string DBName)
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                return objDB.GetAMCMastListForGST(DBName);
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
        /// mDate is a string rather than a DateTime, so no date parsing or validation happens at
        /// this layer.
        /// </summary>
        public DataTable GetServTax(string mDate)
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                return objDB.GetServTax(mDate);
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

        public DataTable GetDistributorInvoices(string DBName)
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                return objDB.GetDistributorInvoices(DBName);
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
        /// invoLogID is a string here, while DeleteDistributorInvoices takes the log ID as an int,
        /// so callers must convert between the two.
        /// </summary>
        public DataTable GetDistributorInvoByInvoLogID(string invoLogID, string DBName)
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                return objDB.GetDistributorInvoByInvoLogID(invoLogID, DBName);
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
        /// Unlike SaveMFServiceTaxInvoiceLog, it takes no DBName and returns nothing; the DataTable
        /// is handed over unchanged.
        /// </summary>
        public void SaveIFAServiceTaxInvoiceLog(DataTable dtInfo)
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                objDB.SaveIFAServiceTaxInvoiceLog(dtInfo);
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
        /// Returns the DAL's DataSet from the save; dtInfo and DBName are forwarded without checks
        /// for null or empty rows.
        /// </summary>
        public DataSet SaveMFServiceTaxInvoiceLog(DataTable dtInfo, string DBName)
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                return objDB.SaveMFServiceTaxInvoiceLog(dtInfo, DBName);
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
        /// Void delete keyed by an int log ID plus DBName; no existence check is made before the
        /// DAL call.
        /// </summary>
        public void DeleteDistributorInvoices(int STInvoLogID, string DBName)
        {
            IDistributorDAL objDB = null;
            try
            {
                objDB = GetDistributorDAL();
                objDB.DeleteDistributorInvoices(STInvoLogID, DBName);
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

    }
}
