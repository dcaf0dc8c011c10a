    /*
     * Creates, reads, updates, deletes and toggles ferry departures for a given OFF_Id. Each
     * operation is one call to a named stored procedure through the injected IDatabaseAccess.
     * Every operation, apart from construction and the DatabaseAccess property, carries a
     * MethodAccess attribute that pairs the ferry-departure access object with a Read, Edit or
     * Delete level. Reads turn a DataSet into models: Search maps every row of the first table,
     * and GetSingle loads one row plus its schedule. An id of 0 marks a departure not yet stored,
     * and Save writes the id the procedure returns back into the model. Delete runs its procedure
     * without calling CheckDelete, so a caller that needs the check must call it first.
     */
    using Cyritia.Main.Model;
    using Cyritia.Main.Model.Order;
    using Cyritia.Main.Model.Tables;
    using Cyritia.Main.Server.Interfaces.Registers;
    using Cyritia.Main.Utility;
    using System.Collections.Generic;
    using System.Data;

    namespace Cyritia.Main.Server.Registers
    {
        public class FerryDeparture : IEditorDataAccess, IFerryDeparture, IDatabaseAccesssProperty
        {

            /// <summary>
            /// Set once in the constructor and never replaced. Every query in the class goes
            /// through it, and the DatabaseAccess property hands out this same instance.
            /// </summary>
            private readonly IDatabaseAccess _databaseAccess;
            public IDatabaseAccess DatabaseAccess
            {
                get
                {
                    return _databaseAccess;
                }
            }


            public FerryDeparture(IDatabaseAccess databaseAccess)
            {
                _databaseAccess = databaseAccess;
            }

            /// <summary>
            /// Builds a blank departure in memory with only OFF_Id set. Nothing is read or written,
            /// so the record reaches the database only through Save.
            /// </summary>
            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Read)]
            public Cyritia.Main.Model.FerryDeparture GetNew(int OFF_Id)
            {
                Cyritia.Main.Model.FerryDeparture ret = new Cyritia.Main.Model.FerryDeparture();

                ret.OFF_Id = OFF_Id;

                return ret;
            }


            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Edit)]
            public bool SetActive(int OFF_Id, int FDE_Id, bool FDE_Active)
            {
                // Sends only the id pair and the new flag, and returns the ExecuteNonQuery result
                // unchanged.
                bool ret = _databaseAccess.ExecuteNonQuery("k2_fde_set_active",
                    "OFF_Id", OFF_Id,
                    "FDE_Id", FDE_Id,
                    "FDE_Active", FDE_Active);

                return ret;

            }

            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Delete)]
            public bool CheckDelete(int OFF_Id, int FDE_Id)
            {
                // The check procedure's scalar goes through Util.CheckForNullInteger, and deletion
                // is allowed only when the result equals 0. Any other value, for example 3, makes
                // this return false.
                bool ret = (Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_fde_check_delete",
                "OFF_Id", OFF_Id,
                "FDE_Id", FDE_Id)) == 0);

                return ret;
            }

            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Delete)]
            public bool Delete(int OFF_Id, int FDE_Id)
            {
                bool ret = _databaseAccess.ExecuteNonQuery("k2_fde_delete",
                 "OFF_Id", OFF_Id,
                  "FDE_Id", FDE_Id);

                return ret;

            }


            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Read)]
            public List<Cyritia.Main.Model.FerryDeparture> Search(int OFF_Id, bool activeOnly)
            {
                // activeOnly is forwarded as given. Rows keep the order the procedure returns,
                // since nothing here sorts them.
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_fde_get_all",
                    "OFF_Id", OFF_Id,
                    "activeOnly", activeOnly);

                return FillModelList(ds);

            }

            private static List<Cyritia.Main.Model.FerryDeparture> FillModelList(DataSet ds)
            {
                List<Cyritia.Main.Model.FerryDeparture> ret = new List<Cyritia.Main.Model.FerryDeparture>();

                // Only the first table is read. Each row becomes a fresh model filled by
                // LoadAsSearchResult, so the list has one entry per row.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Cyritia.Main.Model.FerryDeparture mod = new Cyritia.Main.Model.FerryDeparture();
                    mod.LoadAsSearchResult(dr);
                    ret.Add(mod);
                }

                return ret;
            }


            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Read)]
            public Cyritia.Main.Model.FerryDeparture GetSingle(int OFF_Id, int FDE_Id)
            {
                Cyritia.Main.Model.FerryDeparture ret = new Cyritia.Main.Model.FerryDeparture();
                // An id of 0 skips the database and returns a blank model like GetNew, with no
                // schedule attached.
                if (FDE_Id == 0)
                {
                    ret.OFF_Id = OFF_Id;
                }
                else
                {
                    DataSet ds = _databaseAccess.ExecuteDataSet("k2_fde_get_single",
                      "OFF_Id", OFF_Id,
                      "FDE_Id", FDE_Id);

                    // Rows[0] needs at least one row in the first table, because an empty table
                    // throws IndexOutOfRangeException. Any further rows are ignored.
                    ret.Load(ds.Tables[0].Rows[0]);

                    // The schedule is built from the whole DataSet, not only table 0, so
                    // LoadScheduleAndBreaks reads whatever further tables k2_fde_get_single
                    // returns with the departure row.
                    ret._schedule = new ObjectSchedule();
                    ret._schedule.LoadScheduleAndBreaks(ds);
                }
                return ret;
            }

            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Edit)]
            [ReferenceIdValue]
            public void Save(Cyritia.Main.Model.FerryDeparture mod)
            {
                // The scalar must be a boxed int: a null result throws NullReferenceException and
                // any other type throws InvalidCastException. The returned id replaces mod.FDE_Id.
                // The active flag is sent from mod.IsActive, so a save can change activation as
                // well as SetActive can.
                mod.FDE_Id = (int)_databaseAccess.ExecuteScalar("k2_fde_save",
                    "OFF_Id", mod.OFF_Id,
                    "FDE_Id", mod.FDE_Id,
                    "FDE_HUB_Id_from", mod.FDE_HUB_Id_From,
                    "FDE_HUB_Id_To", mod.FDE_HUB_Id_To,
                    "FDE_SplitOnTerminals", mod.FDE_SplitOnTerminals,
                    "FDE_SetResourceOnSplit", mod.FDE_SetResourceOnSplit,
                    "FDE_OSC_Id", mod.FDE_OSC_Id,
                    "FDE_SCO_Id", mod.FDE_SCO_Id,
                    "FDE_DepartureTime", mod.FDE_DepartureTime,
                    "FDE_ArrivalTime", mod.FDE_ArrivalTime,
                    "FDE_PlusDays", mod.FDE_PlusDays,
                    "FDE_Name", mod.FDE_Name,
                    "FDE_Descr", mod.FDE_Descr,
                    "FDE_CombinedTransportName", mod.FDE_CombinedTransportName,
                    "FDE_CombinedTransportId", mod.FDE_CombinedTransportId,

                    "FDE_DepartureLongitude", mod.FDE_DepartureLongitude,
                    "FDE_DepartureLatitude", mod.FDE_DepartureLatitude,
                    "FDE_ArrivalLongitude", mod.FDE_ArrivalLongitude,
                    "FDE_ArrivalLatitude", mod.FDE_ArrivalLatitude,

                    "FDE_Active", mod.IsActive);

            }

            /// <summary>
            /// The rows carry no order of their own, so nothing is moved and both always return false.
            /// </summary>
            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Edit)]
            public bool ChangeOrder(int OFF_Id, int FDE_Id, bool Up)
            {
                return false;
            }

            [MethodAccess(AOB_AccessObject.Generic_Ferry_Departures, (int)ACL_AccessLevel.Edit)]
            public bool ChangeOrderAlpha(int OFF_Id, bool falling)
            {
                return false;
            }
        }
    }
