/*
 * Lists and deletes external credits through two stored procedures, each scoped by OFF_Id. The
 * list comes back as a raw DataSet and is not mapped to models.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using System;
using System.ComponentModel.DataAnnotations;

namespace Cyritia.Main.Server.Economy.SupplierBills
{
	public class ExternalCredit : IExternalCredit, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess
		{
			get
			{
				return _databaseAccess;
			}
		}

		public ExternalCredit(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Read)]
		public System.Data.DataSet GetAll(
			int OFF_Id,
			DateTime DateFrom,
			DateTime DateTo,
			bool Matched,
			bool Unmatched)
		{
			// The date range and the Matched and Unmatched flags go straight to the procedure,
			// which does all of the filtering.
			return this._databaseAccess.ExecuteDataSet("k2_ecd_get_all",
				"OFF_Id", OFF_Id,
				"DateFrom", DateFrom,
				"DateTo", DateTo,
				"Matched", Matched,
				"Unmatched", Unmatched
				);
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Write)]
		public bool Delete(int OFF_Id, int ECD_Id)
		{
			return this._databaseAccess.ExecuteNonQuery(
				"k2_ecd_delete",
				"OFF_Id", OFF_Id,
				"ECD_Id", ECD_Id);
		}
	}
}
