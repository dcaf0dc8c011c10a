/*
 * Server-side data access for route groups, where each database call runs a named stored procedure
 * through the injected IDatabaseAccess, passing parameter names and values as alternating
 * arguments. Search and GetSingle map result tables into Model.RouteGroup objects and their
 * RouteRouteGroup links. Save writes the group first and then its links, which need the group id
 * it returns. Each public method carries a MethodAccess attribute naming the Areaal access object
 * and a Reader, Editor or Administrator level.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Orders
{
    public class RouteGroup : IEditorDataAccess, IRouteGroup, IDatabaseAccesssProperty
    {
        #region fields

        private readonly IDatabaseAccess _databaseAccess;

        #endregion

        #region properties

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        #endregion

        #region constructors

        public RouteGroup(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #endregion constructors

        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Reader)]
        public Model.RouteGroup GetNew(int OFF_Id)
        {
            // Builds an unsaved group holding only OFF_Id, without touching the database.
            return new Model.RouteGroup { OFF_Id = OFF_Id };
        }

        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Reader)]
        public List<Model.RouteGroup> SetDefault(int OFF_Id, int ROG_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_rog_set_default", "OFF_Id", OFF_Id, "ROG_Id", ROG_Id);
            return new List<Model.RouteGroup>();
        }

        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Reader)]
        public bool SetActive(int OFF_Id, int ROG_Id, bool ROG_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_rog_set_active", "OFF_Id", OFF_Id, "ROG_Id", ROG_Id, "ROG_Active", ROG_Active);
        }

        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Administrator)]
        public bool CheckDelete(int OFF_Id, int ROG_Id)
        {
            // True only when the check procedure's scalar, passed through
            // Util.CheckForNullInteger, equals zero.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_rog_check_delete", "OFF_Id", OFF_Id, "ROG_Id", ROG_Id)) == 0;
        }


        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Administrator)]
        public bool Delete(int OFF_Id, int ROG_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_rog_delete", "OFF_Id", OFF_Id, "ROG_Id", ROG_Id);
        }

        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Editor)]
        public bool ChangeOrder(int OFF_Id, int ROG_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_rog_change_order", "OFF_Id", OFF_Id, "ROG_Id", ROG_Id, "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Editor)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;  // not supported
        }


        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Reader)]
        public List<Model.RouteGroup> Search(int OFF_Id, bool activeOnly)
        {
            // The flag is inverted: activeOnly true sends ShowInactive false, and activeOnly false
            // sends ShowInactive true.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_rog_get_all", "OFF_Id", OFF_Id, "ShowInactive", activeOnly == false);
            return FillModelList(ds);
        }

        private static List<Model.RouteGroup> FillModelList(DataSet ds)
        {
            var lst = new List<Model.RouteGroup>();

            // Only the first result table is read, and each row is cast because var gives it the
            // type object.
            foreach (var dr in ds.Tables[0].Rows)
            {
                var i = new Model.RouteGroup();
                i.LoadAsSearchResult((DataRow)dr);
                lst.Add(i);
            }
            return lst;
        }

        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Reader)]
        public Model.RouteGroup GetSingle(int OFF_Id, int ROG_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_rog_get_single", "OFF_Id", OFF_Id, "ROG_Id", ROG_Id);

            var mod = new Model.RouteGroup();

            // An id of 0 means a new group: no group row is loaded and only OFF_Id is set, but the
            // link rows from the second table are still read. Any other id expects at least one
            // row in the first table.
            if (ROG_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // The second result table holds the group's route links, each loaded into a
            // RouteRouteGroup and added to the model.
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                var mref = new RouteRouteGroup();
                mref.Load(row);
                mod.RouteRouteGroups.Add(mref);
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.Areaal, ACL_AccessLevel.Editor)]
        [ReferenceIdValue()]
        public void Save(Model.RouteGroup mod)
        {
            // The scalar from the save procedure is cast to int and stored as the group id, so a
            // new group with id 0 has its id before the loop below uses it.
            mod.ROG_Id = (int)_databaseAccess.ExecuteScalar("k2_rog_save",

                    "OFF_Id", mod.OFF_Id,
                    "ROG_Id", mod.ROG_Id,
                    "ROG_ACM_Id", mod.ROG_ACM_Id,
                    "ROG_Code", mod.ROG_Code,
                    "ROG_Name", mod.ROG_Name,
                    "ROG_Descr", mod.ROG_Descr
                    );

            foreach (var routerouteGroup in mod.RouteRouteGroups)
            {
                // Every link gets the current group id, whatever its save action.
                routerouteGroup.RRG_ROG_Id = mod.ROG_Id;

                // Only the Save and Delete actions reach the database, and links with any other
                // action are left as they are.
                switch (routerouteGroup.SaveAction)
                {
                    case Model.ModelBase.SaveActions.Save:

                        routerouteGroup.RRG_Id = (int)_databaseAccess.ExecuteScalar("k2_rrg_save_route_route_groups",
                            "OFF_Id", routerouteGroup.OFF_Id, "RRG_Id", routerouteGroup.RRG_Id, "RRG_ROU_Id", routerouteGroup.RRG_ROU_Id, "RRG_ROG_Id", mod.ROG_Id);

                        // Resetting the action means a later Save on the same model skips this
                        // link.
                        routerouteGroup.SaveAction = Model.ModelBase.SaveActions.Nothing;
                        break;

                    case Model.ModelBase.SaveActions.Delete:

                        _databaseAccess.ExecuteNonQuery("k2_rrg_delete_route_route_groups",
                            "OFF_Id", routerouteGroup.OFF_Id, "RRG_Id", routerouteGroup.RRG_Id);

                        // After the delete the link keeps no id pointing at the removed row, and
                        // its action is reset like a saved link's.
                        routerouteGroup.RRG_Id = 0;
                        routerouteGroup.SaveAction = Model.ModelBase.SaveActions.Nothing;
                        break;
                }
            }

        }


    }
}
