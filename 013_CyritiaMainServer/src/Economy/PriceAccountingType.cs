/*
 * Serves the editor calls for price accounting type rows of one OFF_Id. Listing, loading, saving
 * and reordering go to stored procedures on the injected IDatabaseAccess. The default, active and
 * delete calls are answered in code without any database call. Lists are mapped row by row with
 * LoadAsSearchResult and single rows with Load, while Save writes only the id and two preference
 * flags.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;
using System.Data;
using PriceAccountingTypeModel = Cyritia.Main.Model.PriceAccountingType;

namespace Cyritia.Main.Server.Economy
{
	public class PriceAccountingType : IEditorDataAccess, IPriceAccountingType, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;
		
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

		public PriceAccountingType(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Read)]
		public PriceAccountingTypeModel GetNew(int OFF_Id)
		{
			// No database call is made; only OFF_Id is set.
			return new PriceAccountingTypeModel() { OFF_Id = OFF_Id };
		}

		[MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Create)]
		public bool ChangeOrder(int OFF_Id, int PAE_Id, bool Up)
		{
			// Moves one row a single step in the direction given by Up; the procedure keeps the
			// ordering.
			return _databaseAccess.ExecuteNonQuery("k2_pae_change_order", "OFF_Id", OFF_Id, "PAE_Id", PAE_Id, "Up", Up);
		}

		[MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Read)]
		public List<PriceAccountingTypeModel> Search(int OFF_Id, bool activeOnly)
		{
			// Only OFF_Id is sent, and the rows are mapped through FillModelList.
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_pae_get_all", "OFF_Id", OFF_Id);
			return FillModelList(ds);
		}

		private static List<PriceAccountingTypeModel> FillModelList(DataSet ds)
		{
			List<PriceAccountingTypeModel> list = new List<PriceAccountingTypeModel>();
			// Maps the first table only, in the order returned. An empty table gives an empty
			// list.
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				PriceAccountingTypeModel m = new PriceAccountingTypeModel();
				m.LoadAsSearchResult(dr);
				list.Add(m);
			}
			return list;
		}

		[MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Read)]
        public PriceAccountingTypeModel GetSingle(int OFF_Id, int PAE_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_pae_get_single", "OFF_Id", OFF_Id, "PAE_Id", PAE_Id);
            var mod = new PriceAccountingTypeModel();
            // For PAE_Id 0, a blank model with only OFF_Id set is returned even though the
            // procedure ran. Any other id loads the first row, so an id with no row throws at
            // Rows[0].
            if (PAE_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);
            return mod;
        }

		[MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Create)]
        public void Save(PriceAccountingTypeModel mod)
        {
            // Only PAE_Id and the two prefer-values flags are sent. The procedure's flag is not
            // returned, since the method is void.
            _databaseAccess.ExecuteNonQuery("k2_pae_save",
                                            "PAE_Id", mod.PAE_Id,
                                            "PAE_ConsignmentsPreferOriginalValues", mod.PAE_ConsignmentsPreferOriginalValues,
                                            "PAE_ConsignedPreferConsignmentValues", mod.PAE_ConsignedPreferConsignmentValues);
        }

        /// <summary>
        /// The accounting types are a fixed code table: there is no default, no active flag and no
        /// delete, so these return an empty list or false.
        /// </summary>
        [MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Create)]
        public List<PriceAccountingTypeModel> SetDefault(int OFF_Id, int PAE_Id)
        {
            return new List<PriceAccountingTypeModel>();
        }

        [MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Create)]
        public bool SetActive(int OFF_Id, int PAE_Id, bool PAE_Active)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Create)]
        public bool CheckDelete(int OFF_Id, int PAE_Id)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Create)]
        public bool Delete(int OFF_Id, int PAE_Id)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.PriceAccountingType, ACL_AccessLevel.Create)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Unlike SetActive, CheckDelete and Delete above, this runs a procedure, reordering
            // every row of OFF_Id with Falling choosing the direction.
            return _databaseAccess.ExecuteNonQuery("k2_pae_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
        }
    }
}
