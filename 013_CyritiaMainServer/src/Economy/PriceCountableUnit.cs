/*
 * Reads and writes PriceCountableUnit rows for one OFF_Id through stored procedures. These rows
 * have no child collections or accounting rules, so the class needs only the injected
 * IDatabaseAccess. Each method is either one procedure call or a model built without the database:
 * GetSingle and Search both map rows with the full Load, and Save writes back the id the procedure
 * returns. Every method is marked with the PriceCollectionCalculation access object.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy;

namespace Cyritia.Main.Server.Economy
{
    public class PriceCountableUnit : IEditorDataAccess, IPriceCountableUnit, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public PriceCountableUnit(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Display)]
        public Model.PriceCountableUnit GetNew(int OFF_Id)
        {
            // Only OFF_Id is set; PCU_Id stays 0, the value GetSingle takes as a unit not yet
            // saved.
            Model.PriceCountableUnit mod = new Model.PriceCountableUnit();
            mod.OFF_Id = OFF_Id;

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Modify)]
        public bool SetActive(int OFF_Id, int PCU_Id, bool PCU_Active)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pcu_set_active", 
                "OFF_Id", OFF_Id, 
                "PCU_Id", PCU_Id, 
                "PCU_Active", PCU_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Modify)]
        public bool CheckDelete(int OFF_Id, int PCU_Id)
        {
            // Unlike the other CheckDelete methods here, this one reads a scalar count: the unit
            // may be deleted only when CheckForNullInteger yields 0, so a count of 2 gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                            "k2_pcu_check_delete",
                            "OFF_Id", OFF_Id, 
                            "PCU_Id", PCU_Id)) == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Modify)]
        public bool Delete(int OFF_Id, int PCU_Id)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pcu_delete",
                "OFF_Id", OFF_Id,
                "PCU_Id", PCU_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Display)]
        public List<Model.PriceCountableUnit> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_pcu_get_all", 
                "OFF_Id", OFF_Id, "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        private static List<Model.PriceCountableUnit> FillModelList(DataSet ds)
        {
            List<Model.PriceCountableUnit> list = new();
            // Search rows are mapped with the same full Load that GetSingle uses, not
            // LoadAsSearchResult as in the other two search lists.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.PriceCountableUnit mod = new();
                mod.Load(dr);
                list.Add(mod);
            }
            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Display)]
        public Model.PriceCountableUnit GetSingle(int OFF_Id, int PCU_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_pcu_get_single", 
                "OFF_Id", OFF_Id, "PCU_Id", PCU_Id);

            Model.PriceCountableUnit mod = new();
            // A PCU_Id of 0 returns a blank model with only OFF_Id set; any other id needs a row
            // in table 0, or Rows[0] throws.
            if (PCU_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.NormalAccess), ReferenceIdValue()]
        public void Save(Model.PriceCountableUnit mod)
        {
            // The returned scalar, cast to int, becomes PCU_Id, so a new unit comes back holding
            // its id; a null scalar makes the cast throw. Nothing else is written for a unit.
            mod.PCU_Id = (int)_databaseAccess.ExecuteScalar(
                                "k2_pcu_save",
                            "OFF_Id", mod.OFF_Id,
                            "PCU_Id", mod.PCU_Id, 
                            "PCU_PRD_Id", mod.PCU_PRD_Id, 
                            "PCU_PRR_Id", mod.PCU_PRR_Id,
                            "PCU_Name", mod.PCU_Name,
                            "PCU_DimensionFactor", mod.PCU_DimensionFactor, 
                            "PCU_LowestUnit", mod.PCU_LowestUnit, 
                            "PCU_DefaultQuantity", mod.PCU_DefaultQuantity);
        }

        /// <summary>
        /// The rows carry no order of their own, so nothing is moved and both always return false.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Display)]
        public bool ChangeOrder(int OFF_Id, int PCU_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Display)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }
    }
}
