    /*
     * Manages holidays for a given OFF_Id through stored procedures on the injected
     * IDatabaseAccess. Each operation is tagged by MethodAccess with the holidays access object at
     * Read, Edit or Delete level. Search sends a mode, an optional start date, a name and an
     * active-only flag to the list procedure, then maps every row of the first table to a model.
     * GetSingle loads one row, and Save stores a name and a date and writes the returned id back.
     * SetDefault, ChangeOrder and ChangeOrderAlpha answer without querying the database.
     */
    using Cyritia.Main.Model;
    using Cyritia.Main.Model.Tables;
    using Cyritia.Main.Server.Interfaces.Registers;
    using Cyritia.Main.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;

    namespace Cyritia.Main.Server.Registers
    {
        public class Holiday : IEditorDataAccess, IHoliday, IDatabaseAccesssProperty
        {
            private readonly IDatabaseAccess _databaseAccess;
            public IDatabaseAccess DatabaseAccess
            {
                get
                {
                    return _databaseAccess;
                }
            }

            public Holiday(IDatabaseAccess databaseAccess)
            {
                _databaseAccess = databaseAccess;
            }

            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Read)]
            public Cyritia.Main.Model.Holiday GetNew(int OFF_Id)
            {
                // Builds the holiday in memory with only OFF_Id set; it is stored only by Save.
                Cyritia.Main.Model.Holiday ret = new Cyritia.Main.Model.Holiday();

                ret.OFF_Id = OFF_Id;

                return ret;
            }


            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Read)]
            public List<Cyritia.Main.Model.Holiday> SetDefault(int OFF_Id, int HOL_Id)
            {
                // Needs only Read access, runs no query, and always returns a new, empty list.
                return new List<Cyritia.Main.Model.Holiday>();
            }


            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Edit)]
            public bool SetActive(int OFF_Id, int HOL_Id, bool HOL_Active)
            {
                // Sends the id pair and the flag, and returns the ExecuteNonQuery result
                // unchanged.
                bool ret = _databaseAccess.ExecuteNonQuery("k2_hol_set_active",
                    "OFF_Id", OFF_Id,
                    "HOL_Id", HOL_Id,
                    "HOL_Active", HOL_Active);

                return ret;

            }

            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Delete)]
            public bool CheckDelete(int OFF_Id, int HOL_Id)
            {
                // Deletion is allowed only when the check procedure's value, after
                // Util.CheckForNullInteger, equals 0. Any other value makes this return false.
                bool ret = (Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_hol_check_delete",
                "OFF_Id", OFF_Id,
                "HOL_Id", HOL_Id)) == 0);

                return ret;
            }

            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Delete)]
            public bool Delete(int OFF_Id, int HOL_Id)
            {
                // Runs k2_hol_delete directly; CheckDelete is not called here.
                bool ret = _databaseAccess.ExecuteNonQuery("k2_hol_delete",
                 "OFF_Id", OFF_Id,
                  "HOL_Id", HOL_Id);

                return ret;

            }

            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Edit)]
            public bool ChangeOrder(int OFF_Id, int HOL_Id, bool Up)
            {
                // Returns false with no query, and ChangeOrderAlpha below does the same.
                return false;

            }

            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Edit)]
            public bool ChangeOrderAlpha(int OFF_Id, bool falling)
            {
                return false;

            }

            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Read)]
            public List<Cyritia.Main.Model.Holiday> Search(int OFF_Id, string searchMode, DateTime? dateFrom, string name, bool activeOnly)
            {
                // searchMode, dateFrom and name reach ExecuteDataSet untouched, and a null
                // dateFrom is handed on as null. How each filter applies is decided by
                // k2_hol_get_all.
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_hol_get_all",
                    "OFF_Id", OFF_Id,
                    "SearchMode", searchMode,
                    "DateFrom", dateFrom,
                    "Name", name,
                    "activeOnly", activeOnly);

                return FillModelList(ds);

            }

            private static List<Cyritia.Main.Model.Holiday> FillModelList(DataSet ds)
            {
                List<Cyritia.Main.Model.Holiday> ret = new List<Cyritia.Main.Model.Holiday>();

                // Only the first table is read, giving one model per row through
                // LoadAsSearchResult; an empty table yields an empty list.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Cyritia.Main.Model.Holiday mod = new Cyritia.Main.Model.Holiday();
                    mod.LoadAsSearchResult(dr);
                    ret.Add(mod);
                }

                return ret;
            }

            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Read)]
            public Cyritia.Main.Model.Holiday GetSingle(int OFF_Id, int HOL_Id)
            {
                // The query runs even when HOL_Id is 0. In that case its result is ignored and the
                // model gets only OFF_Id.
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_hol_get_single",
                   "OFF_Id", OFF_Id,
                   "HOL_Id", HOL_Id);

                Cyritia.Main.Model.Holiday ret = new Cyritia.Main.Model.Holiday();

                if (HOL_Id == 0)
                    ret.OFF_Id = OFF_Id;
                else
                {
                    // Needs at least one row in the first table, since an empty table throws
                    // IndexOutOfRangeException. Only row 0 is loaded.
                    ret.Load(ds.Tables[0].Rows[0]);
                }

                return ret;
            }

            [MethodAccess(AOB_AccessObject.Gen_Holidays, (int)ACL_AccessLevel.Edit)]
            [ReferenceIdValue]
            public void Save(Cyritia.Main.Model.Holiday mod)
            {
                // Sends only the name and date besides the ids, with no active flag. The scalar
                // must unbox to int, or the cast throws, and it becomes mod.HOL_Id.
                mod.HOL_Id = (int)_databaseAccess.ExecuteScalar("k2_hol_save",
                    "OFF_Id", mod.OFF_Id,
                    "HOL_Id", mod.HOL_Id,
                    "HOL_Name", mod.HOL_Name,
                    "HOL_Date", mod.HOL_Date);
            }
        }
    }
