    /*
     * Stores street addresses with latitude and longitude for a given OFF_Id through the injected
     * IDatabaseAccess. Each operation is tagged by MethodAccess with the geo-locations access
     * object. Search, GetSingle, Save and Delete reach the database. SetActive, ChangeOrder and
     * ChangeOrderAlpha return false, CheckDelete returns true, and GetNew builds a model in
     * memory, all without a query. Search filters by GLO_APA_Id and a keyword.
     */
    using Cyritia.Main.Server.Interfaces.Registers;
    using MODEL = Cyritia.Main.Model;
    using Cyritia.Main.Model;
    using Cyritia.Main.Model.Tables;
    using Cyritia.Main.Utility;
    using System.Collections.Generic;
    using System.Data;

    namespace Cyritia.Main.Server.Registers
    {
        public class GeoLocation : IEditorDataAccess, IGeoLocation, IDatabaseAccesssProperty
        {
            private readonly IDatabaseAccess _databaseAccess;
            public IDatabaseAccess DatabaseAccess
            {
                get
                {
                    return _databaseAccess;
                }
            }
            public GeoLocation(IDatabaseAccess databaseAccess)
            {
                _databaseAccess = databaseAccess;
            }

            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Read)]
            public MODEL.GeoLocation GetNew(int OFF_Id)
            {
                // Builds an in-memory model with only OFF_Id set; nothing is read or written.
                MODEL.GeoLocation ret = new MODEL.GeoLocation();

                ret.OFF_Id = OFF_Id;

                return ret;
            }


            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Edit)]
            public bool SetActive(int OFF_Id, int GLO_Id, bool GLO_Active)
            {
                // No query runs and nothing is written, so every call reports false.
                return false;

            }

            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Delete)]
            public bool CheckDelete(int OFF_Id, int GLO_Id)
            {
                // Deletion is always permitted without asking the database, so this check never
                // holds Delete back.
                return true;
            }

            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Delete)]
            public bool Delete(int OFF_Id, int GLO_Id)
            {
                // Runs k2_glo_delete and returns the ExecuteNonQuery result unchanged.
                bool ret = _databaseAccess.ExecuteNonQuery("k2_glo_delete",
                 "OFF_Id", OFF_Id,
                  "GLO_Id", GLO_Id);

                return ret;

            }

            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Edit)]
            public bool ChangeOrder(int OFF_Id, int GLO_Id, bool Up)
            {
                // Returns false with no query, and ChangeOrderAlpha below does the same.
                return false;

            }

            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Edit)]
            public bool ChangeOrderAlpha(int OFF_Id, bool falling)
            {
                return false;

            }

            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Read)]
            public List<MODEL.GeoLocation> Search(int OFF_Id, int GLO_APA_Id, string keyWord)
            {
                // GLO_APA_Id passes through NullIfZeroOrEmpty before it reaches the procedure,
                // while keyWord is sent as given, including null or empty.
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_glo_get_all",
                    "OFF_Id", OFF_Id,
                    "GLO_APA_Id", _databaseAccess.NullIfZeroOrEmpty(GLO_APA_Id),
                    "keyWord", keyWord);

                return FillModelList(ds);

            }

            private static List<MODEL.GeoLocation> FillModelList(DataSet ds)
            {
                List<MODEL.GeoLocation> ret = new List<MODEL.GeoLocation>();

                // Reads only the first table and makes one model per row through
                // LoadAsSearchResult.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MODEL.GeoLocation mod = new MODEL.GeoLocation();
                    mod.LoadAsSearchResult(dr);
                    ret.Add(mod);
                }

                return ret;
            }

            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Read)]
            public MODEL.GeoLocation GetSingle(int OFF_Id, int GLO_Id)
            {
                // The query runs even when GLO_Id is 0. In that case its result is ignored and the
                // model gets only OFF_Id.
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_glo_get_single",
                   "OFF_Id", OFF_Id,
                   "GLO_Id", GLO_Id);

                MODEL.GeoLocation ret = new MODEL.GeoLocation();
                if (GLO_Id == 0)
                    ret.OFF_Id = OFF_Id;
                else
                {
                    // Needs at least one row in the first table, since an empty table throws
                    // IndexOutOfRangeException. Only row 0 is loaded.
                    ret.Load(ds.Tables[0].Rows[0]);
                }
                return ret;
            }

            [MethodAccess(AOB_AccessObject.Generic_Geo_Locations, (int)ACL_AccessLevel.Edit)]
            [ReferenceIdValue]
            public void Save(MODEL.GeoLocation mod)
            {
                // Sends the address parts and coordinates, with no active flag. The scalar must
                // unbox to int, or the cast throws, and it becomes mod.GLO_Id.
                mod.GLO_Id = (int)_databaseAccess.ExecuteScalar("k2_glo_save",
                    "OFF_Id", mod.OFF_Id,
                    "GLO_Id", mod.GLO_Id,
                    "GLO_Street", mod.GLO_Street,
                    "GLO_StreetNo", mod.GLO_StreetNo,
                    "GLO_ZipCode", mod.GLO_ZipCode,
                    "GLO_City", mod.GLO_City,
                    "GLO_State", mod.GLO_State,
                    "GLO_Country", mod.GLO_Country,
                    "GLO_Latitude", mod.GLO_Latitude,
                    "GLO_Longitude", mod.GLO_Longitude);
            }
        }
    }
