/*
 * Runs a customer search for discount setup. A caller first sets the SearchMode and KeyWord fields
 * on the instance, then calls GetAll. GetAll maps the mode to a text code and passes it with the
 * keyword to k2_pdi_get_all_customers. Because the search terms live in public fields, they
 * persist across calls on the same instance. The other members return false or null without a
 * database call, and ParentId reads as 0.
 */
using System.Data;
using System.Data.SqlClient;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class PriceDiscountSearchCustomers(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
	{
		#region Member-variables

        /// <summary>
        /// Reads as 0 whatever is assigned, because the setter discards its value.
        /// </summary>
        public int ParentId
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Starts at NONE, which GetAll sends as an empty mode string.
        /// </summary>
        public Cyritia.Main.Model.Economy.PriceLists.PriceDiscountSearchCustomers.SearchModes SearchMode = Model.Economy.PriceLists.PriceDiscountSearchCustomers.SearchModes.NONE;
		/// <summary>
		/// Sent as SearchText exactly as stored. Starts empty.
		/// </summary>
		public string KeyWord = "";

        #endregion

        #region Member-methods

		/// <summary>
		/// The result depends on OFF_Id plus the SearchMode and KeyWord fields read at call time.
		/// </summary>
		public DataSet GetAll(int OFF_Id, int ParentId)
		{
            // This local shadows the field of the same name, so the switch reads the field through
            // this.SearchMode.
            string SearchMode = null;
            // Example: SearchMode = Name with KeyWord = "smith" sends SearchMode "NAME" and
            // SearchText "smith". NONE, or any value not listed, falls to the default and sends
            // "".
            switch (this.SearchMode)
            {
                case Model.Economy.PriceLists.PriceDiscountSearchCustomers.SearchModes.BY_ID:
                    SearchMode = "CUSTOMERCODE"; break;
                case Model.Economy.PriceLists.PriceDiscountSearchCustomers.SearchModes.Name:
                    SearchMode = "NAME"; break;
                case Model.Economy.PriceLists.PriceDiscountSearchCustomers.SearchModes.Street:
                    SearchMode = "STREET"; break;
                case Model.Economy.PriceLists.PriceDiscountSearchCustomers.SearchModes.BY_NO:
                    SearchMode = "ORGANISATIONNUMBER"; break;
                default:
                    SearchMode = ""; break;
            }
            return ExecuteDataSet("k2_pdi_get_all_customers", "OFF_Id", OFF_Id, "SearchText", KeyWord, "SearchMode", SearchMode);
        }

        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            // Not available
			return false;
        }

        public bool ChangeOrder(int OFF_Id, int ItemId, bool up)
        {
            // Not available
            return false;
        }

        /// <summary>
        /// Returning false reports the row as not deletable, since elsewhere in these classes true
        /// from CheckDelete means deletable.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int ItemId)
        {
            // Not available
            return false;
        }

        public bool Delete(int OFF_Id, int ItemId)
        {
            // Not available
            return false;
        }

        public DataSet GetAllSingle(int OFF_Id, int ItemId)
        {
            return null;
        }

        public bool SetActive(int OFF_Id, int ItemId, bool ItemActive)
        {
            // Not available
            return false;
        }

        public bool SetDefault(int OFF_Id, int ItemId)
        {
            // Not available
            return false;
        }

        public bool SetName(int OFF_Id, int ItemId, string ItemName)
        {
            // Not available
            return false;
        }

        #endregion
    }   
}
