using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
	/// <summary>
	/// Saves and deletes crediting corrections through stored procedures.
	/// </summary>
	public class CreditingCorrection : ICreditingCorrection, IDatabaseAccesssProperty {
		private readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess {
			get { return _databaseAccess; }
		}

		public CreditingCorrection(IDatabaseAccess databaseAccess) {
			_databaseAccess = databaseAccess;
		}

		#region Save ...
		/// <summary>
		/// Saves a crediting correction to the database
		/// </summary>
		/// <param name="OFF_Id">Branch Id</param>
		/// <param name="CCO_Id">Id crediting correct', -1 if new</param>
		/// <param name="CCO_CCT_Id">Type crediting correction</param>
		/// <param name="CCO_DCS_Id">Status correct</param>
		/// <param name="CCO_USR_Id">User Id</param>
		/// <param name="CCO_SHI_Id">Shipment Id</param>
		/// <param name="CCO_RCU_Id_Take">Take rate Id</param>
		/// <param name="CCO_RCU_Id_Give">Giving rate Id</param>
		/// <param name="CCO_Date">Date</param>
		/// <param name="CCO_Amount_Take">Amount take</param>
		/// <param name="CCO_Amount_Give">Give quantity</param>
		/// <param name="CCO_Descr">Description</param>
		/// <returns>CCO_Id</returns>
		[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Writing)]
		public int Save(
			int OFF_Id,
			int CCO_Id,
			int CCO_CCT_Id,
			int CCO_DCS_Id,
			int CCO_USR_Id,
			int CCO_SHI_Id,
			int CCO_RCU_Id_Take,
			int CCO_RCU_Id_Give,
			DateTime CCO_Date,
			decimal CCO_Amount_Take,
			decimal CCO_Amount_Give,
			string CCO_Descr
		) {

			// A CCO_Id of -1 stands for a new record. The procedure returns the id, which is the
			// new one on insert.
			var ccoid = _databaseAccess.ExecuteScalar(
				"k2_cco_save",
				"OFF_Id", OFF_Id,
				"CCO_Id", CCO_Id,
				"CCO_CCT_Id", CCO_CCT_Id,
				"CCO_USR_Id", CCO_USR_Id,
				"CCO_DCS_Id", CCO_DCS_Id,
				"CCO_SHI_Id", CCO_SHI_Id,
				"CCO_RCU_Id_Take", CCO_RCU_Id_Take,
				"CCO_RCU_Id_Give", CCO_RCU_Id_Give,
				"CCO_Date", CCO_Date,
				"CCO_Amount_Take", CCO_Amount_Take,
				"CCO_Amount_Give", CCO_Amount_Give,
				"CCO_Descr", CCO_Descr
			);

			// A null scalar is converted by CheckForNullInteger, so callers must not assume a
			// positive id on every path.
			return Util.CheckForNullInteger(ccoid);
		}
		#endregion

		#region Delete
		[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Deleting)]
		public bool Delete(int OFF_Id, int CCO_Id) {
			// The procedure's scalar is read as the success flag. A null result goes through
			// CheckForNullBool rather than throwing.
			return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_cco_delete", "OFF_Id", OFF_Id, "CCO_Id", CCO_Id));
		}
		#endregion
	}
}
