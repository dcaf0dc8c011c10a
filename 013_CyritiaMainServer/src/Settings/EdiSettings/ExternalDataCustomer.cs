/*
 * Reads and writes ExternalDataCustomer records through stored procedures, each call scoped by an
 * OFF_Id and gated by a MethodAccess attribute. Reads build models from the first table of the
 * returned DataSet. Save writes the procedure's scalar result back onto the model as its id.
 * Update sends a model to Save or Delete according to its SaveAction.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.EdiSettings
{
	public class ExternalDataCustomer : IExternalDataCustomer, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
		
		public ExternalDataCustomer(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		#region IExternalDataCustomer Members


		[MethodAccess(AOB_AccessObject.CONTROLPANEL, ACL_AccessLevel.Read)]
		public Cyritia.Main.Model.ExternalDataCustomer GetNew(int OFF_Id)
		{
			// Only OFF_Id is set, so EDC_Id stays 0, the value GetSingle treats as a record that
			// is not yet stored.
			return new Model.ExternalDataCustomer { OFF_Id = OFF_Id };
		}

		[MethodAccess(AOB_AccessObject.EdiSettings, ACL_AccessLevel.Write)]
		public bool Delete(int OFF_Id, int EDC_Id)
		{
			return _databaseAccess.ExecuteNonQuery("k2_edc_delete", "OFF_Id", OFF_Id, "EDC_Id", EDC_Id);

		}

		[MethodAccess(AOB_AccessObject.CONTROLPANEL, ACL_AccessLevel.Read)]
		public Cyritia.Main.Model.ExternalDataCustomer GetSingle(Int32 OFF_Id, Int32 EDC_Id)
		{
			var ds = _databaseAccess.ExecuteDataSet("k2_edc_get_single", "OFF_Id", OFF_Id, "EDC_Id", EDC_Id);
			var mod = new Model.ExternalDataCustomer();

			// Id 0 yields a blank model carrying only OFF_Id, and the fetched DataSet is not read
			// in that case. A nonzero id with no matching row makes Rows[0] throw.
			if (EDC_Id == 0)
			{
				mod.OFF_Id = OFF_Id;
			}
			else
			{
				mod.Load(ds.Tables[0].Rows[0]);
			}

			return mod;
		}

		[ReferenceIdValue]
		[MethodAccess(AOB_AccessObject.EdiSettings, ACL_AccessLevel.Write)]
		public void Save(Cyritia.Main.Model.ExternalDataCustomer mod)
		{
			// The procedure's scalar is cast to int and stored as EDC_Id, so a model that arrives
			// with id 0 leaves with the id the procedure returns. A result that is not a boxed int
			// makes the cast throw.
			mod.EDC_Id = (int)_databaseAccess.ExecuteScalar("k2_edc_save", 
				"OFF_Id", mod.OFF_Id, 
				"EDC_Id", mod.EDC_Id, 
				"EDC_EDT_Id", mod.EDC_EDT_Id,
				"EDC_OAG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDC_OAG_Id), 
                "EDC_OAG_Id_Response", _databaseAccess.NullIfZeroOrEmpty(mod.EDC_OAG_Id_Response),
				"EDC_CUS_Id", mod.EDC_CUS_Id, 
				"EDC_CPR_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDC_CPR_Id), 
				"EDC_Code", mod.EDC_Code, 
				"EDC_Validate", mod.EDC_Validate, 
				"EDC_NoExport", mod.EDC_NoExport, 
				"EDC_NoImport", mod.EDC_NoImport,
				"EDC_Default", mod.EDC_Default);

		}

		[MethodAccess(AOB_AccessObject.CONTROLPANEL, ACL_AccessLevel.Read)]
		public List<Cyritia.Main.Model.ExternalDataCustomer> GetAllForTransfer(int OFF_Id, int EDT_Id)
		{
			var ds = _databaseAccess.ExecuteDataSet("k2_edc_get_all_by_edt", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id);
			return FillModelList(ds);
		}

		private static List<Model.ExternalDataCustomer> FillModelList(DataSet ds)
		{
			var list = new List<Model.ExternalDataCustomer>();

			foreach (DataRow row in ds.Tables[0].Rows)
			{
				var mod = new Model.ExternalDataCustomer();
				mod.Load(row);
				list.Add(mod);
			}
			return list;
		}

		[ReferenceIdValue]
		[MethodAccess(AOB_AccessObject.EdiSettings, ACL_AccessLevel.Write)]
		public void Update(Cyritia.Main.Model.ExternalDataCustomer mod)
		{
			// Any SaveAction other than Save or Delete falls through with no database call, and
			// SaveAction itself is left as it was.
			switch (mod.SaveAction)
			{
				case ModelBase.SaveActions.Save:
					Save(mod);
					break;
				case ModelBase.SaveActions.Delete:
					Delete(mod.OFF_Id, mod.EDC_Id);
					break;
			}
		}
		#endregion
	}
}
