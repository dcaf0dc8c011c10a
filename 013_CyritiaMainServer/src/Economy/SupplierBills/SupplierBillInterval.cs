/*
 * Stores supplier bill intervals for an office and serves them to editors through stored
 * procedures on the injected IDatabaseAccess. GetSingle and Search load Model.SupplierBillInterval
 * objects from rows, and GetNew builds an unsaved one. Save writes the id returned by the database
 * back into the model. CheckDelete is the read-only check that goes with Delete, and SetActive and
 * SetDefault change single flags.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.SupplierBills
{
    public class SupplierBillInterval : IEditorDataAccess, ISupplierBillInterval, IDatabaseAccesssProperty
    {
        /// <summary>
        /// This is the only state; it is set in the constructor and shared by every call.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public SupplierBillInterval(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// With SII_Id zero, the result is an empty model carrying only OFF_Id, the same as GetNew.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Read)]
        public Model.SupplierBillInterval GetSingle(int OFF_Id, int SII_Id)
        {
            // The query runs even when SII_Id is zero; that result is ignored by the branch below.
            var ds = _databaseAccess.ExecuteDataSet("k2_sii_get_single",
                                                                "OFF_Id", OFF_Id,
                                                                "SII_Id", SII_Id);

            var model = new Model.SupplierBillInterval();

            if (SII_Id == 0)
                model.OFF_Id = OFF_Id;
            else if (!Util.DataSetEmpty(ds))
                model.Load(ds.Tables[0].Rows[0]);

            return model;
        }

        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Read)]
        public List<Model.SupplierBillInterval> Search(int OFF_Id, bool ActiveOnly)
        {
            // ActiveOnly is passed to k2_sii_get_all unchanged; FillModelList then maps the rows.
            var ds = _databaseAccess.ExecuteDataSet("k2_sii_get_all",
                                                                "OFF_Id", OFF_Id,
                                                                "ActiveOnly", ActiveOnly);
            return FillModelList(ds);
        }

        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Read)]
        public Model.SupplierBillInterval GetNew(int OFF_Id)
        {
            return new Model.SupplierBillInterval { OFF_Id = OFF_Id };
        }
        
        /// <summary>
        /// An empty result gives an empty list, never null, so callers of Search can iterate
        /// without a check.
        /// </summary>
        private static List<Model.SupplierBillInterval> FillModelList(DataSet ds)
        {
            var list = new List<Model.SupplierBillInterval>();

            if (Util.DataSetEmpty(ds)) return new List<Model.SupplierBillInterval>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var model = new Model.SupplierBillInterval();
                model.Load(row);
                list.Add(model);
            }

            return list;
        }


        /// <summary>
        /// After the call, mod.SII_Id holds the scalar the procedure returns, so the caller's own
        /// object carries the id. The unboxing cast requires that scalar to be a non-null int; any
        /// other value throws and leaves SII_Id unchanged.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Save(Model.SupplierBillInterval mod)
        {
            mod.SII_Id = (int)_databaseAccess.ExecuteScalar("k2_sii_save",
                                                                "OFF_Id", mod.OFF_Id,
                                                                "SII_Id", mod.SII_Id,
                                                                "SII_Name", mod.SII_Name,
                                                                "SII_Code", mod.SII_Code,
                                                                "SII_Descr", mod.SII_Descr);
        }

        /// <summary>
        /// Returns true only when the count from k2_sii_check_delete, converted by
        /// Util.CheckForNullInteger, is exactly 0. A count of 3, for example, gives false.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Admin)]
        public bool CheckDelete(int OFF_Id, int SII_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sii_check_delete",
                                                                "OFF_Id", OFF_Id,
                                                                "SII_Id", SII_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Admin)]
        public bool Delete(int OFF_Id, int SII_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sii_delete",
                                                                "OFF_Id", OFF_Id,
                                                                "SII_Id", SII_Id);
        }

        /// <summary>
        /// SetActive sends SII_Active as given. SetDefault below takes only the id, and both return
        /// ExecuteNonQuery's bool.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int SII_Id, bool SII_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sii_set_active",
                                                                "OFF_Id", OFF_Id,
                                                                "SII_Id", SII_Id,
                                                                "SII_Active", SII_Active);
        }

        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Update)]
        public bool SetDefault(int OFF_Id, int SII_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sii_set_default",
                                                                "OFF_Id", OFF_Id,
                                                                "SII_Id", SII_Id);
        }

        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int SII_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.SupplierBillIntervalAOB, ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }


    }
}
