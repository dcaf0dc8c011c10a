/*
 * Manages predefined bill additions through stored procedures, all scoped by OFF_Id. Three save
 * paths call the same save procedure. Save takes loose values and SavePredefinedBillAddition takes
 * a model; both always mark the record active and return the id as an int. SaveWithUSRId sends the
 * model's own active flag, turns unset reference ids into nulls and writes the id back onto the
 * model. Reads return models, filled with Load for one record and LoadAsSearchResult for lists, or
 * a raw DataSet for export.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.SupplierBills;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cyritia.Main.Server.Economy.SupplierBills
{
	public class PredefinedBillAddition : IPredefinedBillAddition, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess
		{
			get
			{
				return _databaseAccess;
			}
		}

		public PredefinedBillAddition(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Write)]
		public bool SetActive(int OFF_Id, int PBA_Id, bool PBA_Active)
		{
			return this._databaseAccess.ExecuteNonQuery(
				"k2_pba_set_active", 
				"OFF_Id", OFF_Id,
				"PBA_Id", PBA_Id,
				"PBA_Active", PBA_Active
				);
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Write)]
		public int Save(int OFF_Id,
			int PBA_Id,
			int PBA_SCO_Id,
			int PBA_SUP_Id,
			int PBA_EMP_Id,
			int PBA_VHC_Id,
			int PBA_BAT_Id,
			int PBA_REG_Id,
			int PBA_CUR_Id,
			int PBA_OSC_Id,
			int PBA_SLT_Id,
			NodaTime.LocalDate? PBA_ScheduleDate,
			string PBA_Name,
			decimal PBA_Value,
			bool PBA_ScheduledTemplate)
		{
			// The name argument is sent as PBA_Descr, and PBA_Active is fixed to true, so saving
			// through this method also makes an inactive record active again. Reference ids go
			// through unchanged, zeros included.
			return Util.CheckForNullInteger(this._databaseAccess.ExecuteScalar(
				"k2_pba_save",
				"OFF_Id", OFF_Id,
				"PBA_Id", PBA_Id,
				"PBA_SCO_Id", PBA_SCO_Id,
				"PBA_SUP_Id", PBA_SUP_Id,
				"PBA_EMP_Id", PBA_EMP_Id,
				"PBA_VHC_Id", PBA_VHC_Id,
				"PBA_BAT_Id", PBA_BAT_Id,
				"PBA_REG_Id", PBA_REG_Id,
				"PBA_CUR_Id", PBA_CUR_Id,
				"PBA_OSC_Id", PBA_OSC_Id,
				"PBA_SLT_Id", PBA_SLT_Id,
				"PBA_ScheduleDate", PBA_ScheduleDate,
				"PBA_Descr", PBA_Name,
				"PBA_Value", PBA_Value,
				"PBA_ScheduledTemplate", PBA_ScheduledTemplate,
				"PBA_Active", true
				)
			);
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Write)]
		public int SavePredefinedBillAddition(Model.PredefinedBillAddition model)
		{
			// Like Save, this sends PBA_Active as true whatever the model holds, and the reference
			// ids go through unchanged.
			return Util.CheckForNullInteger(this._databaseAccess.ExecuteScalar(
				"k2_pba_save",
				"OFF_Id", model.OFF_Id,
				"PBA_Id", model.PBA_Id,
				"PBA_SCO_Id", model.PBA_SCO_Id,
				"PBA_SUP_Id", model.PBA_SUP_Id,
				"PBA_EMP_Id", model.PBA_EMP_Id,
				"PBA_VHC_Id", model.PBA_VHC_Id,
				"PBA_BAT_Id", model.PBA_BAT_Id,
				"PBA_REG_Id", model.PBA_REG_Id,
				"PBA_CUR_Id", model.PBA_CUR_Id,
				"PBA_OSC_Id", model.PBA_OSC_Id,
				"PBA_SLT_Id", model.PBA_SLT_Id,
				"PBA_ScheduleDate", model.PBA_ScheduleDate,
				"PBA_Descr", model.PBA_Descr,
				"PBA_Value", model.PBA_Value,
				"PBA_ScheduledTemplate", model.PBA_ScheduledTemplate,
				"PBA_Active", true
				)
			);
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Delete)]
		public Model.Economy.SupplierBills.PredefinedBillAddition.DeleteResult Delete(int OFF_Id, int PBA_Id, int USR_Id)
		{
			// The scalar from the delete procedure is converted to an integer and cast to
			// DeleteResult, so the procedure's return codes have to match that enum's values.
			return (Model.Economy.SupplierBills.PredefinedBillAddition.DeleteResult)Util.CheckForNullInteger(
				this._databaseAccess.ExecuteScalar("k2_pba_delete",
				"OFF_Id", OFF_Id,
				"PBA_Id", PBA_Id,
				"USR_Id", USR_Id));
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Read)]
		public Model.PredefinedBillAddition GetNew(int OFF_Id)
		{
			// Only OFF_Id is set; every other field keeps the model's defaults.
			var mod = new Model.PredefinedBillAddition()
			{
				OFF_Id = OFF_Id
			};

			return mod;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Delete)]
		public bool CheckDelete2(int OFF_Id, int PBA_Id)
		{
			// Deletion is allowed only when the check procedure returns 0; any other number gives
			// false.
			return Util.CheckForNullInteger(
				this._databaseAccess.ExecuteScalar("k2_pba_check_delete",
				"OFF_Id", OFF_Id,
				"PBA_Id", PBA_Id)) == 0;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Read)]
		public List<Model.PredefinedBillAddition> Search(int OFF_Id, bool activeOnly, string SearchMode, string SearchKey)
		{
			// ShowInactive is the negation of activeOnly, so activeOnly true sends false and
			// inactive rows are left out.
			var ds = _databaseAccess.ExecuteDataSet(
				"k2_pba_get_all",
				"OFF_Id", OFF_Id,
				"SearchMode", SearchMode,
				"SearchKey", SearchKey,
				"ShowInactive", !activeOnly);

			var list = FillModelList(ds);

			return list;
		}

		private static List<Model.PredefinedBillAddition> FillModelList(System.Data.DataSet ds)
		{
			var list = new List<Model.PredefinedBillAddition>();

			// Builds one model per row of the first table via LoadAsSearchResult; a table with no
			// rows gives an empty list.
			foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
			{
				var mod = new Model.PredefinedBillAddition();
				mod.LoadAsSearchResult(dr);
				list.Add(mod);
			}

			return list;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Read)]
		public Model.PredefinedBillAddition GetSingle(int OFF_Id, int PBA_Id)
		{
			var ds = _databaseAccess.ExecuteDataSet(
				"k2_pba_get_single",
				"OFF_Id", OFF_Id, "PBA_Id", PBA_Id);

			var mod = new Model.PredefinedBillAddition();
			// Id 0 returns a blank model holding only OFF_Id without reading the query result. Any
			// other id needs at least one row in the first table.
			if (PBA_Id == 0)
				mod.OFF_Id = OFF_Id;
			else
				mod.Load(ds.Tables[0].Rows[0]);

			return mod;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Read)]
		public System.Data.DataSet GetAllForExcelExport(int OFF_Id)
		{
			return this._databaseAccess.ExecuteDataSet(
				"k2_pba_get_all_for_excel_export",
				"OFF_Id", OFF_Id
				);
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Write)]
		[ReferenceIdValue()]
		public void SaveWithUSRId(Model.PredefinedBillAddition mod, int USR_Id)
		{
			// Zero, negative or empty reference ids are passed through NullIfZeroOrLessOrEmpty,
			// except PBA_BAT_Id, which is sent as it is. The returned id is cast to int and stored
			// back on mod, so a new model leaves with its id.
			mod.PBA_Id = (int)_databaseAccess.ExecuteScalar(
				"k2_pba_save",
				"OFF_Id", mod.OFF_Id,
				"PBA_Id", mod.PBA_Id,
				"PBA_SCO_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.PBA_SCO_Id),
				"PBA_SUP_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.PBA_SUP_Id),
				"PBA_EMP_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.PBA_EMP_Id),
				"PBA_VHC_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.PBA_VHC_Id),
				"PBA_BAT_Id", mod.PBA_BAT_Id,
				"PBA_OSC_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.PBA_OSC_Id),
				"PBA_SLT_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.PBA_SLT_Id),
				"PBA_REG_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.PBA_REG_Id),
				"PBA_CUR_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.PBA_CUR_Id),
				"PBA_ScheduleDate", mod.PBA_ScheduleDate,
				"PBA_Descr", mod.PBA_Descr,
				"PBA_Value", mod.PBA_Value,
				"PBA_ScheduledTemplate", mod.PBA_ScheduledTemplate,
				"PBA_Active", mod.PBA_Active
				);
		}
	}
}
