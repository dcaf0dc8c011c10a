/*
 * Reads and writes the payment import settings rows of one OFF_Id, each through a single procedure
 * call on the injected IDatabaseAccess. Single rows are mapped onto the model with Load, and lists
 * with LoadAsSearchResult through FillModelList. Save sends every setting field and writes the id
 * returned by the procedure back onto the same model instance. Reordering, activation and deletion
 * pass their flags straight to procedures and return the success flag.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using PaymentImportModel = Cyritia.Main.Model.PaymentImport;

namespace Cyritia.Main.Server.Economy
{
	public class PaymentImport : IEditorDataAccess, IPaymentImport, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;
		
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

		public PaymentImport(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
		public PaymentImportModel GetNew(int OFF_Id)
		{
			// No database call is made; only OFF_Id and PAI_PAF_Id are set on the new model.
			return new PaymentImportModel() { OFF_Id = OFF_Id, PAI_PAF_Id = 1 }; // PAF id is 1 to be "Bankgirot" standard for import files.
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Create)]
		public PaymentImportModel GetSingle(int OFF_Id, int PAI_Id)
		{
			// The procedure runs even for PAI_Id 0, but its rows are then ignored.
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_pai_get_single", "OFF_Id", OFF_Id, "PAI_Id", PAI_Id);
			PaymentImportModel mod = new PaymentImportModel();
            // For 0, a blank model with only OFF_Id set is returned. Any other id loads the first
            // row of the first table, so an id with no row throws at Rows[0].
            if (PAI_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);
            return mod;
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
		public List<PaymentImportModel> GetAll(int OFF_Id, bool activeOnly)
		{
			PaymentImportModel mod = new PaymentImportModel();
			// activeOnly is sent as ActiveOnly, so any filtering happens in the procedure.
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_pai_get_all", "OFF_Id", OFF_Id, "ActiveOnly", activeOnly);
			return FillModelList(ds);
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Update)]
		public bool SetActive(int OFF_Id, int PAI_Id, bool PAI_Active)
		{
			return _databaseAccess.ExecuteNonQuery("k2_pai_set_active", "OFF_Id", OFF_Id, "PAI_Id", PAI_Id, "PAI_Active", PAI_Active);
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
		public bool NameBusy(int OFF_Id, int PAI_Id, string PAI_Name)
		{
			// The name counts as busy when the count exceeds 0; for example, a count of 1 gives
			// true. PAI_Id is sent along with the name.
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pai_count_names", "OFF_Id", OFF_Id, 
				"PAI_Id", PAI_Id, "PAI_Name", PAI_Name)) > 0;
		}

		/// <summary>
		/// Maps each row of the first table in the order returned. An empty table gives an empty
		/// list.
		/// </summary>
		private static List<PaymentImportModel> FillModelList(DataSet ds)
		{
			List<PaymentImportModel> mod_s = new List<PaymentImportModel>();
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				PaymentImportModel m = new PaymentImportModel();
				m.LoadAsSearchResult(dr);
				mod_s.Add(m);
			}
			return mod_s;
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Create)]
		[ReferenceIdValue()]
		public void Save(PaymentImportModel mod)
		{
			// newID is the procedure's scalar. It is cast directly to int and written back onto
			// mod, so a null or non-int result throws here.
			var newID = _databaseAccess.ExecuteScalar("k2_pai_save", "OFF_Id", mod.OFF_Id, 
				"PAI_Id", mod.PAI_Id,
                "PAI_PIM_Id", mod.PAI_PIM_Id,
                "PAI_PAF_Id", mod.PAI_PAF_Id,
                "PAI_CUR_Id", mod.PAI_CUR_Id, "PAI_Name", mod.PAI_Name,
				"PAI_Encoding", mod.PAI_Encoding, "PAI_TransformTemplate", mod.PAI_TransformTemplate, 
				"PAI_RowSeparator", mod.PAI_RowSeparator, "PAI_FieldSeparator", mod.PAI_FieldSeparator, "PAI_TextQualifier", mod.PAI_TextQualifier,
				"PAI_DataTerminator", mod.PAI_DataTerminator,
                "PAI_SelectorPattern", mod.PAI_SelectorPattern,
                "PAI_StartDate", mod.PAI_StartDate,
                "PAI_StartNumber", mod.PAI_StartNumber,
                "PAI_ServiceAccount", mod.PAI_ServiceAccount,
				"PAI_SkipFirstRow", mod.PAI_SkipFirstRow,
				"PAI_Multiline", mod.PAI_Multiline, "PAI_Active", mod.PAI_Active
				);
			mod.PAI_Id = (int)newID;
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Update)]
		public bool CheckDelete(int OFF_Id, int itemId)
		{
			// Deletion is allowed only when the check returns 0; any other count, for example 2,
			// gives false.
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pai_check_delete", "OFF_Id", OFF_Id, "PAI_Id", itemId)) == 0;
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Update)]
		public bool Delete(int OFF_Id, int itemId)
		{
			// CheckDelete is not called here, so any check must be made before this call.
			return _databaseAccess.ExecuteNonQuery("k2_pai_delete", "OFF_Id", OFF_Id, "PAI_Id", itemId);
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
		public bool ChangeOrder(int OFF_Id, int PAI_Id, bool Up)
		{
			// Up picks the direction of a single move of PAI_Id; the ordering itself is kept by
			// the procedure.
			return _databaseAccess.ExecuteNonQuery("k2_pai_change_order", "OFF_Id", OFF_Id, "PAI_Id", PAI_Id, "Up", Up);
		}

		[MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			// Reorders every row of OFF_Id in one call, with the Falling flag choosing the
			// direction.
			return _databaseAccess.ExecuteNonQuery("k2_pai_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
		}
	}
}
