using Cyritia.Main.Server.Interfaces.Orders;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
	/// <summary>
	/// Service for corrections. At present it only checks whether a correction may be deleted.
	/// </summary>
	public class Correction : ICorrection, IDatabaseAccesssProperty {
		private readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess {
			get { return _databaseAccess; }
		}

		public Correction(IDatabaseAccess databaseAccess) {
			_databaseAccess = databaseAccess;
		}

		#region Check whether a correction can be deleted
		/// <summary>
		/// Check whether a correction can be deleted.
		/// </summary>
		/// <param name="OFF_Id">Id of the branch the correction belongs to</param>
		/// <param name="DCO_Id">CorrectionId</param>
		/// <returns><tt>true</tt> if the correction can be deleted, <tt>false</tt> otherwise.</returns>
		[MethodAccess(AOB_AccessObject.prm_asgclient, ACL_AccessLevel.Deleting)]
		[MethodAccess(AOB_AccessObject.prm_corrections, ACL_AccessLevel.Reading)]
		public bool CheckDelete(int OFF_Id, int DCO_Id) {
			// The procedure's scalar result is read as a count or flag. Only 0 means deletable. A
			// null result is converted by CheckForNullInteger before the comparison.
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
				"k2_cor_check_delete",
				"OFF_Id", OFF_Id,
				"DCO_Id", DCO_Id)
			) == 0;
		}
		#endregion
	}
}
