/*
 * Stores and reads supplier-bill addition import settings through stored procedures on the
 * injected database access, each call scoped by the OFF_Id passed in. A single record is filled
 * with Load and lists with LoadAsSearchResult. Save writes every setting field in one call and
 * puts the returned id back on the model, so a model saved with id 0 gains its new id. NameBusy
 * lets an editor test a name against the stored records before saving.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cyritia.Main.Server.Economy.SupplierBills
{
	public partial class BillAdditionImport : IEditorDataAccess, IBillAdditionImport, IDatabaseAccesssProperty
	{
		/// <summary>
		/// Set once in the constructor and exposed through DatabaseAccess; every query below runs
		/// through it.
		/// </summary>
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess
		{
			get
			{
				return _databaseAccess;
			}
		}

		public BillAdditionImport(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Read)]
		public Model.BillAdditionImport GetSingle(int OFF_Id, int BAI_Id)
		{
			var ds = _databaseAccess.ExecuteDataSet(
				"k2_bai_get_single",
				"OFF_Id", OFF_Id, "BAI_Id", BAI_Id);

			var mod = new Model.BillAdditionImport();
			// Id 0 stands for a new record, so the returned model is blank except for OFF_Id and
			// the query result is not read. Any other id needs the procedure to return at least
			// one row, because the first row of the first table is loaded.
			if (BAI_Id == 0)
				mod.OFF_Id = OFF_Id;
			else
				mod.Load(ds.Tables[0].Rows[0]);

			return mod;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Read)]
		public List<Model.BillAdditionImport> GetBillAdditionImports(int OFF_Id)
		{
			var ds = _databaseAccess.ExecuteDataSet(
				"k2_bai_get_bill_addition_imports",
				"OFF_Id", OFF_Id);

			return FillModelList(ds);
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Read)]
		public Model.BillAdditionImport GetNew(int OFF_Id)
		{
			var mod = new Model.BillAdditionImport()
			{
				OFF_Id = OFF_Id
			};

			return mod;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Read)]
		public bool NameBusy(int OFF_Id, int BAI_Id, string BAI_Name)
		{
			// True when the counting procedure returns more than zero for this name; the record's
			// own id is sent along with the name and OFF_Id. A count of 3, for example, gives true
			// and a count of 0 gives false.
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
				"k2_bai_count_names",
				"OFF_Id", OFF_Id, "BAI_Id", BAI_Id, "BAI_Name", BAI_Name)) > 0;
		}

		private static List<Model.BillAdditionImport> FillModelList(System.Data.DataSet ds)
		{
			var list = new List<Model.BillAdditionImport>();

			// Builds one model per row of the first table, filled with LoadAsSearchResult rather
			// than the Load used by GetSingle; a table with no rows gives an empty list.
			foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
			{
				var mod = new Model.BillAdditionImport();
				mod.LoadAsSearchResult(dr);
				list.Add(mod);
			}

			return list;
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Write)]
		[ReferenceIdValue()]
		public void Save(Model.BillAdditionImport mod)
		{
			// The id the procedure returns replaces mod.BAI_Id, so a model saved with id 0 leaves
			// holding its new id. The cast expects the scalar to be an int.
			mod.BAI_Id = (int)_databaseAccess.ExecuteScalar(
				"k2_bai_save", 
				"OFF_Id", mod.OFF_Id,
				"BAI_Id", mod.BAI_Id,
				"BAI_BAT_Id", mod.BAI_BAT_Id,
				"BAI_BAF_Id", mod.BAI_BAF_Id,
				"BAI_Name", mod.BAI_Name,
				"BAI_Encoding", mod.BAI_Encoding,
				"BAI_TransformTemplate", mod.BAI_TransformTemplate,
				"BAI_RowSeparator", mod.BAI_RowSeparator,
				"BAI_FieldSeparator", mod.BAI_FieldSeparator,
				"BAI_TextQualifier", mod.BAI_TextQualifier,
				"BAI_DataTerminator", mod.BAI_DataTerminator,
				"BAI_SelectorPattern", mod.BAI_SelectorPattern,
				"BAI_SkipFirstRow", mod.BAI_SkipFirstRow,
				"BAI_Multiline", mod.BAI_Multiline
				);
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Delete)]
		public bool CheckDelete(int OFF_Id, int itemId)
		{
			// Allows deletion without looking anything up.
			return true;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Delete)]
		public bool Delete(int OFF_Id, int itemId)
		{
			// Returns the outcome of the delete procedure as ExecuteNonQuery reports it.
			return _databaseAccess.ExecuteNonQuery(
				"k2_bai_delete",
				"OFF_Id", OFF_Id,
				"BAI_Id", itemId
				);
		}

		/// <summary>
		/// Import settings have no order or active flag of their own, so these change nothing and always return false.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Write)]
		public bool ChangeOrder(int OFF_Id, int BAI_Id, bool Up)
		{
			return false;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Write)]
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return false;
		}

		[MethodAccess(AOB_AccessObject.Import, ACL_AccessLevel.Write)]
		public bool SetActive(int OFF_Id, int BAI_Id, bool BAI_Active)
		{
			return false;
		}
	}
}
