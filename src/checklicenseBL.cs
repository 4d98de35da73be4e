/*
 * Forwards three lookups to an IIchecklicense obtained from WMDALFactory, with a new instance per
 * call and any exception rethrown as caught.
 */
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using Bralerio.AppServices.DataAccess.DALFactory.VMGold.MF;


namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    public class checklicenseBL
    {
        public string GetDecryptLicense(string domainName)
        {
            IIchecklicense objDB = null;
            try
            {
                objDB = GetIFAMastDAL();
                return objDB.GetDecryptLicense(domainName);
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
        /// ID and Pass go to the DAL unchanged; the result is a string, while GetCheckLicense takes
        /// an int, so a caller chaining the two must convert the value.
        /// </summary>
        public string GetIFAID(string ID, string Pass)
        {
            IIchecklicense objDB = null;
            try
            {
                objDB = GetIFAMastDAL();
                return objDB.GetIFAID(ID, Pass);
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

        public int GetCheckLicense(int GetIFAID)
        {
            IIchecklicense objDB = null;
            try
            {
                objDB = GetIFAMastDAL();
                return objDB.GetCheckLicense(GetIFAID);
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
        /// Despite its name, it returns the object from factory.GetIchecklicense.
        /// </summary>
        public IIchecklicense GetIFAMastDAL()
        {
            WMDALFactory factory = new WMDALFactory();
            return factory.GetIchecklicense();
        }

    }

}
