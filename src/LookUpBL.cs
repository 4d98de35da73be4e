using System.Data;
using Bralerio.AppServices.DataAccess.DALFactory.VMGold.MF;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// This class defines the business logic for the lookup data
    /// </summary>
    public class LookUpBL
    {
        /// <summary>
        /// Shared by every lookup method and reset to null after each call, so one instance is not
        /// safe for concurrent calls from several threads.
        /// </summary>
        private ILookUpDAL lookUpDAL = null;

        #region Constructor

        #endregion

        #region Functions

        /// <summary>
        ///  To Get Company List
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetCompanyList(bool isLife)
        {
            // Each lookup follows one pattern: build a fresh data access object, forward the call,
            // rethrow any failure unchanged and clear the field.
            try
            {
                // A new data access object is created on every call, so nothing is cached or
                // reused between lookups.
                lookUpDAL = GetLookupDAL();
                return lookUpDAL.GetCompanyList(isLife);
            }
            catch
            {
                // Rethrows without wrapping, so callers get the data layer's exception with its
                // original stack trace.
                throw;
            }
            finally
            {
                // Runs after the return value has been computed, so the table still reaches the
                // caller while the field is cleared.
                lookUpDAL = null;
            }
        }// end of function

        /// <summary>
        /// This function creates the object instance of the lookup data access
        /// </summary>
        /// <returns>ILookUpDAL</returns>
        private ILookUpDAL GetLookupDAL()
        {
            // The factory decides which concrete data access class is returned; this class depends
            // only on the interface.
            WMDALFactory daoFactory = new WMDALFactory();
            return daoFactory.GetLookupDAL();
        }        

        /// <summary>
        ///  To Get Salutation
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetSalutation()
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                return lookUpDAL.GetSalutation();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }// end of function

        /// <summary>
        ///  To Get State
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetState()
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                return lookUpDAL.GetState();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }// end of function   

        /// <summary>
        ///  To Get Secuity Questions
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetSecuQuestions()
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                return lookUpDAL.GetSecuQuestions();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }// end of function       

        /// <summary>
        ///  To Get Service Tax Rate
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetServTaxRate()
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                return lookUpDAL.GetServTaxRate();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }// end of function  

        /// <summary>
        ///  To Get GetEmiBankMast
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetEmiBankMast()
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                return lookUpDAL.GetEmiBankMast();
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }// end of function 

        /// <summary>
        ///  To Get Mail Text
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetMailText(int id)
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                // The id is passed straight through; this layer does not check whether a matching
                // mail text exists.
                return lookUpDAL.GetMailText(id);
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }// end of function    

        /// <summary>
        ///  To GetLastLoginDetails CSYSDAILY
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetLastLogiDeta(string DbName)
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                // DbName is forwarded unchanged; the data layer decides which database the login
                // details come from.
                return lookUpDAL.GetLastLogiDeta(DbName);
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }// end of function            

        /// <summary>
        ///  To Get WCFAuthMast
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GETWCFAuthMast(int AppID, string AppUSERID, string AppPASSWORD)
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                // The credentials are passed as given; whether an empty table means a failed match
                // is up to the caller.
                return lookUpDAL.GETWCFAuthMast(AppID, AppUSERID, AppPASSWORD);
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }

        /// <summary>
        ///  To Get GetIFASupportDetails
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetIFASupportDetails(int ifaid)
        {
            try
            {
                lookUpDAL = GetLookupDAL();
                // An empty result is returned as is; this layer neither checks for one nor raises
                // an error.
                return lookUpDAL.GetIFASupportDetails(ifaid);
            }
            catch
            {
                throw;
            }
            finally
            {
                lookUpDAL = null;
            }
        }

        #endregion Functions
    }
}
