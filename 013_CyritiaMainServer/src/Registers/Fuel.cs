    /*
     * Reads and writes fuel types for a given OFF_Id through stored procedures on the injected
     * IDatabaseAccess. Each operation is tagged by MethodAccess with the fuel-types access object
     * at Read, Edit or Delete level. Search and GetSingle both test the DataSet with
     * Util.DataSetEmpty before touching any rows. An id of 0 marks an unsaved fuel: GetSingle
     * hands that case to GetNew, and Save writes back the id the save procedure returns. The class
     * keeps no state besides the database handle.
     */
    using Cyritia.Main.Model;
    using MODEL = Cyritia.Main.Model;
    using Cyritia.Main.Model.Tables;
    using Cyritia.Main.Server.Interfaces.Registers;
    using Cyritia.Main.Utility;
    using System.Collections.Generic;
    using System.Data;

    namespace Cyritia.Main.Server.Registers
    {
        public class Fuel : IEditorDataAccess, IFuel, IDatabaseAccesssProperty
        {
            private readonly IDatabaseAccess _databaseAccess;
            public IDatabaseAccess DatabaseAccess
            {
                get
                {
                    return _databaseAccess;
                }
            }

            public Fuel(IDatabaseAccess databaseAccess)
            {
                _databaseAccess = databaseAccess;
            }

            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Read)]
            public MODEL.Fuel GetNew(int OFF_Id)
            {
                // The object initializer sets only OFF_Id, so every other property keeps the
                // model's default, and no query runs.
                return new MODEL.Fuel { OFF_Id = OFF_Id };
            }


            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Edit)]
            public bool SetActive(int OFF_Id, int FUE_Id, bool FUE_Active)
            {
                // Returns the ExecuteNonQuery result as is; only the id pair and the new flag are
                // sent.
                bool ret = _databaseAccess.ExecuteNonQuery("k2_fue_set_active",
                                                  "OFF_Id", OFF_Id,
                                                  "FUE_Id", FUE_Id,
                                                  "FUE_Active", FUE_Active);
                return ret;
            }

            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Delete)]
            public bool CheckDelete(int OFF_Id, int FUE_Id)
            {
                // Deletion is allowed only when the check procedure's value, after
                // Util.CheckForNullInteger, equals 0. Any other value blocks it.
                bool ret = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_fue_check_delete",
                     "OFF_Id", OFF_Id,
                    "FUE_Id", FUE_Id)) == 0;

                return ret;
            }

            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Delete)]
            public bool Delete(int OFF_Id, int FUE_Id)
            {
                // Runs k2_fue_delete directly, without consulting CheckDelete.
                bool ret = _databaseAccess.ExecuteNonQuery("k2_fue_delete",
                    "OFF_Id", OFF_Id,
                "FUE_Id", FUE_Id);

                return ret;

            }

            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Read)]
            public List<MODEL.Fuel> Search(int OFF_Id, bool activeOnly)
            {
                // activeOnly goes to k2_fue_get_all as given, and the rows are not sorted here.
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_fue_get_all",
                    "OFF_Id", OFF_Id,
                    "activeOnly", activeOnly);

                return FillModelList(ds);

            }

            private static List<MODEL.Fuel> FillModelList(DataSet ds)
            {
                // When Util.DataSetEmpty reports the DataSet empty, an empty list is returned
                // before Tables[0] is indexed.
                if (Util.DataSetEmpty(ds))
                    return new List<MODEL.Fuel>();
                else
                {
                    List<MODEL.Fuel> ret = new List<MODEL.Fuel>();

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        MODEL.Fuel mod = new MODEL.Fuel();
                        mod.LoadAsSearchResult(dr);
                        ret.Add(mod);
                    }

                    return ret;
                }
            }

            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Read)]
            public MODEL.Fuel GetSingle(int OFF_Id, int FUE_Id)
            {
                // An id of 0 returns straight from GetNew without any query.
                if (FUE_Id == 0)
                    return GetNew(OFF_Id);

                DataSet ds = _databaseAccess.ExecuteDataSet("k2_fue_get_single",
                   "OFF_Id", OFF_Id,
                   "FUE_Id", FUE_Id);

                MODEL.Fuel ret = new MODEL.Fuel();

                // When the procedure returns nothing, the caller gets a blank model with OFF_Id
                // unset rather than an exception. Otherwise only the first row of the first table
                // is loaded.
                if (Util.DataSetEmpty(ds))
                    return ret;
                else
                {
                    if (FUE_Id == 0)
                        ret.OFF_Id = OFF_Id;
                    else
                        ret.Load(ds.Tables[0].Rows[0]);

                    return ret;
                }
            }

            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Edit)]
            [ReferenceIdValue]

            public void Save(MODEL.Fuel mod)
            {

                // Sends name, unit and emission besides the ids, with no active flag; activation
                // goes through SetActive. The scalar must unbox to int, or the cast throws, and it
                // becomes mod.FUE_Id.
                mod.FUE_Id = (int)_databaseAccess.ExecuteScalar("k2_fue_save",
                    "OFF_Id", mod.OFF_Id,
                    "FUE_Id", mod.FUE_Id,
                    "FUE_Name", mod.FUE_Name,
                    "FUE_Unit", mod.FUE_Unit,
                    "FUE_Emission", mod.FUE_Emission);
            }

            /// <summary>
            /// The rows carry no order of their own, so nothing is moved and both always return false.
            /// </summary>
            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Edit)]
            public bool ChangeOrder(int OFF_Id, int FUE_Id, bool Up)
            {
                return false;
            }

            [MethodAccess(AOB_AccessObject.Generic_Fuel_Types, (int)ACL_AccessLevel.Edit)]
            public bool ChangeOrderAlpha(int OFF_Id, bool falling)
            {
                return false;
            }
        }
    }
