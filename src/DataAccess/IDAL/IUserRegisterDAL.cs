using System;
using System.Collections.Generic;
using System.Data;

namespace Bralerio.AppServices.DataAccess.IDAL.VMGold.MF
{
    /// <summary>
    /// The data-layer calls that UserRegisterBL makes.
    /// </summary>
    public interface IUserRegisterDAL
    {
        bool SaveMasterDetail(DataRow masterRow, DataSet detailData);
    }
}
