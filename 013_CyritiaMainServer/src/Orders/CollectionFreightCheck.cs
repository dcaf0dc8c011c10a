using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Server.Orders {
    /// <summary>
    /// Thin service that forwards the collection-freight check search to its stored procedure and
    /// maps the result into deliveries.
    /// </summary>
    public class CollectionFreightCheck (IDatabaseAccess databaseAccess) : ICollectionFreightCheck, IDatabaseAccesssProperty {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;

		public IDatabaseAccess DatabaseAccess {
			get { return _databaseAccess; }
		}

		#region Get ...
		/// <summary>
		/// Returns all orders which meet the selected parameters from
		/// database.
		/// </summary>
		/// <param name="OFF_Id">Branch Id</param>
		/// <param name="Mode"></param>
		/// <param name="SearchString"></param>
		/// <param name="DateFrom"></param>
		/// <param name="DateTo"></param>
		/// <param name="IncludeCreated"></param>
		/// <param name="IncludeInvoiced"></param>
		/// <returns>all orders as a list of deliveries</returns>
		[MethodAccess(AOB_AccessObject.OfflineJournal, ACL_AccessLevel.Reading)]
		public List<Delivery> GetAll(int OFF_Id, Cyritia.Main.Model.Orders.CollectionFreightCheck.SearchMode Mode, string SearchString, DateTime DateFrom, DateTime DateTo, bool IncludeCreated, bool IncludeInvoiced) {
			// The mode is sent as the upper-case enum name, so renaming an enum member changes the
			// value the procedure receives.
			DataSet dsDeliveries = _databaseAccess.ExecuteDataSet(
				"k2_cfc_get_all",
				"OFF_Id", OFF_Id,
				"Mode", Mode.ToString().ToUpper(),
				"SearchString", SearchString,
				"DateFrom", DateFrom,
				"DateTo", DateTo,
				"IncludeCreated", IncludeCreated,
				"IncludeInvoiced", IncludeInvoiced
			);

			return OrderDataStructure.LoadDeliveries(dsDeliveries);
		}
		#endregion
	}
}
