/*
 * Saves a master row together with its detail data set by getting a user registration data access
 * object from WMDALFactory and handing both to it, returning that object's bool result.
 */
using System.Data;
using Bralerio.AppServices.DataAccess.DALFactory.VMGold.MF;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    public class UserRegisterBL
    {
        #region Constructors
			public UserRegisterBL()
			{
				
			}
        #endregion

        #region Functions

        /// <summary>
        /// Save method
        /// </summary>
        /// <returns></returns>
        public bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            IUserRegisterDAL userRegisterDAL = null;
            try
            {
                // Each call builds a new WMDALFactory through GetUserRegisterDAL and keeps the
                // result in a local, so no data access object is shared between calls.
                userRegisterDAL = GetUserRegisterDAL();                                          
                return userRegisterDAL.SaveMasterDetail(masterRow, detailData);
              }
            catch
            {
                // Rethrows the original exception with its stack trace, so callers see the data
                // access failure itself.
                throw;
            }
            finally
            {
                userRegisterDAL = null;
            }
        }
        /// <summary>
        ///  Function to get the IUserRegisterDAL object
        /// </summary>
        /// <returns>IUserRegisterDAL</returns>
        public IUserRegisterDAL GetUserRegisterDAL()
        {
            WMDALFactory daoFactory = new WMDALFactory();
            return daoFactory.GetUserRegistrationDAL();
        }
        #endregion
    }
}
