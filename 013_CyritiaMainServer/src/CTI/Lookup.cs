using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.CTI
{
    /// <summary>
    /// Get data for a CTI
    /// </summary>
    public class Lookup(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
    {
        /// <summary>
        /// Get customer by phonenumber.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="number">Phonenumber</param>
        /// <returns>custmer columns</returns>
        public DataSet GetCustomerByTelephoneNumber(int OFF_Id, string number)
        {
            // The number is passed as it is, with no trimming or formatting, so any normalising of
            // the number has to happen in the procedure or in the caller.
            return this.ExecuteDataSet("k2_cti_get_customer_by_telephone_number",
                                    new object[] { "OFF_Id", OFF_Id, "PhoneNumber", number }
                                    );
        }
    }
}
