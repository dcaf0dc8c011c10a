/*
 * Reads and writes loose item type records through stored procedures, with every call keyed by
 * OFF_Id and, for single records, LIT_Id. Each public operation is tagged with MethodAccess, which
 * pairs the LooseItemType access object with Inspect, Alter or Eliminate. Each operation forwards
 * its arguments as name/value pairs to the one IDatabaseAccess given to the constructor. Reads
 * come back as a DataSet whose first table is turned into models by Load or LoadAsSearchResult,
 * and Save writes the returned id back into the model it was given.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class LooseItemType : IEditorDataAccess, ILooseItemType, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once in the constructor and shared by every operation; the DatabaseAccess property
        /// hands out this same instance.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public LooseItemType(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Inspect)]
        public Model.LooseItemType GetNew(int OFF_Id)
        {
            // Builds a model without a database call; only OFF_Id is set, and other fields keep
            // whatever defaults Model.LooseItemType gives them.
            return new Model.LooseItemType { OFF_Id = OFF_Id };
        }

        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Inspect)]
        public List<Model.LooseItemType> SetDefault(int OFF_Id, int LIT_Id)
        {
            // Returns a new empty list on every call; no procedure runs and neither argument is
            // read.
            return new List<Model.LooseItemType>();
        }

	    /// <summary>
	    /// Aktiv/passiv
	    /// </summary>
	    [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Alter)]
        public bool SetActive(int OFF_Id, int LIT_Id, bool LIT_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_lit_set_active",
                "OFF_Id", OFF_Id,
                "LIT_Id", LIT_Id,
                "LIT_Active", LIT_Active);

        }
	    

	    /// <summary>
	    /// Kontrollerar om det går att radera objektet 
		/// Returnerar false om objektet används
	    /// </summary>
        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Eliminate)]
        public bool CheckDelete(int OFF_Id, int LIT_Id)
        {
            // The scalar from the check procedure goes through Util.CheckForNullInteger, and only
            // an exact 0 gives true; a count of 3, for example, gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_lit_check_delete",
                "OFF_Id", OFF_Id,
                "LIT_Id", LIT_Id)) == 0;
        }
	    

	    /// <summary>
        /// Raderar objektet
	    /// </summary>
        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Eliminate)]
        public bool Delete(int OFF_Id, int LIT_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_lit_delete",
                "OFF_Id", OFF_Id,
                "LIT_Id", LIT_Id);
        }

        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Alter)]
        public bool ChangeOrder(int OFF_Id, int LIT_Id, bool Up)
        {
            // The stored procedure does the moving; this method only relays the direction flag and
            // the procedure's success result.
            return _databaseAccess.ExecuteNonQuery("k2_lit_change_order",
                "OFF_Id", OFF_Id,
                "LIT_Id", LIT_Id,
                "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Alter)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Reorders every record under OFF_Id at once, so no LIT_Id is sent; falling travels
            // under the parameter name Falling.
            return _databaseAccess.ExecuteNonQuery("k2_lit_change_order_alpha",
                "OFF_Id", OFF_Id,
                "Falling", falling);
        }

        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Inspect)]
        public List<Model.LooseItemType> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is passed through, so the procedure does the filtering and FillModelList
            // maps every row it returns.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_lit_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly);
            return FillModelList(ds);
        }

	    /// <summary>
	    /// Maps only the first table, one model per row in row order; an empty table yields an
	    /// empty list, while a set with no tables makes Tables[0] throw.
	    /// </summary>
	    private static List<Model.LooseItemType> FillModelList(DataSet ds)
        {
            List<Model.LooseItemType> models = new List<Model.LooseItemType>();

            foreach (DataRow r in ds.Tables[0].Rows)
            {
                Model.LooseItemType mod = new Model.LooseItemType();

                mod.LoadAsSearchResult(r);

                models.Add(mod);
            }
            return models;
        }


        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Inspect)]
        public Model.LooseItemType GetSingle(int OFF_Id, int LIT_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_lit_get_single",
                "OFF_Id", OFF_Id,
                "LIT_Id", LIT_Id);
            Model.LooseItemType mod = new Model.LooseItemType();
            // The procedure has already run, but for id 0 its result is ignored and only OFF_Id is
            // copied, so the model matches what GetNew would build.
            if (LIT_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // For a nonzero id the first row must exist; an id with no matching row throws
                // here instead of returning an empty model.
                mod.Load(ds.Tables[0].Rows[0]);
            }
            return mod;
        }

        [MethodAccess(AOB_AccessObject.LooseItemType, ACL_AccessLevel.Alter)]
        [ReferenceIdValue]
        public void Save(Model.LooseItemType mod)
        {
            // The scalar is cast straight to int, so the procedure must return an int; a model
            // saved with LIT_Id 0 leaves holding the id the procedure returned.
            mod.LIT_Id = (int)_databaseAccess.ExecuteScalar("k2_lit_save",
                "OFF_Id", mod.OFF_Id,
                "LIT_Id", mod.LIT_Id,
                "LIT_Name", mod.LIT_Name,
                "LIT_Descr", mod.LIT_Descr);
        }
    }
}
