/*
 * Looks up and creates GUID-based links that tie an office to a customer or subcontractor, and
 * removes an export connection, all through stored procedures on the injected IDatabaseAccess.
 * Lookups parse the incoming GUID string before calling and return the raw DataSet. The save
 * methods turn the procedure's rows into office and record id pairs.
 */
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class Link : ILink, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Link(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        
        [MethodAccess(AOB_AccessObject.AOB_Links)]
        public DataSet GetCustomerFromGuid(int OFF_Id, string CUS_Guid)
        {
            // new Guid(string) throws FormatException for malformed text, and
            // ArgumentNullException for null, before any database call is made.
            return _databaseAccess.ExecuteDataSet("k2_link_get_customer_from_guid",
                "OFF_Id", OFF_Id,
                "CUS_Guid", new System.Guid(CUS_Guid));
        }

        [MethodAccess(AOB_AccessObject.AOB_Links)]
        public DataSet GetSubcontractorFromGuid(int OFF_Id, string SCO_Guid)
        {
            return _databaseAccess.ExecuteDataSet("k2_link_get_subcontractor_from_guid",
                "OFF_Id", OFF_Id,
                "SCO_Guid", new System.Guid(SCO_Guid));
        }

        [MethodAccess(AOB_AccessObject.AOB_Links, ACL_AccessLevel.Write)]
        public List<OfficeIdAndId> SaveCustomerGuid(int OFF_Id, int CUS_Id, string CUS_Guid, int USR_Id)
        {
            var list = new List<OfficeIdAndId>();

            // Unlike the lookups, the GUID is passed as the raw string here.
            var ds = _databaseAccess.ExecuteDataSet("k2_link_create_save_customer_guid",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "CUS_Guid", CUS_Guid,
                "USR_Id", USR_Id);

            // Returns null, not an empty list, when Util.DataSetNothing reports no data. Otherwise
            // each row of the first table becomes one pair; for example, a row with OFF_Id 3 and
            // CUS_Id 17 becomes OfficeIdAndId(3, 17). The (int) casts throw if either column is
            // DBNull.
            if (Util.DataSetNothing(ds))
            {
                return null;
            }

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                list.Add(new OfficeIdAndId((int) row["OFF_Id"], (int) row["CUS_Id"]));
            }

            return list;
        }

        [MethodAccess(AOB_AccessObject.AOB_Links, ACL_AccessLevel.Write)]
        public List<OfficeIdAndId> SaveSubcontractorGuid(int OFF_Id, int SCO_Id, string SCO_Guid, int USR_Id,
            bool partnershipType)
        {
            var list = new List<OfficeIdAndId>();

            // partnershipType is sent as the Type parameter. Otherwise this mirrors
            // SaveCustomerGuid, with SCO_Id as the second id in each returned pair.
            var ds = _databaseAccess.ExecuteDataSet("k2_link_create_save_subcontractor_guid",
                "OFF_Id", OFF_Id,
                "SCO_Id", SCO_Id,
                "SCO_Guid", SCO_Guid,
                "USR_Id", USR_Id,
                "Type", partnershipType);

            if (Util.DataSetNothing(ds))
            {
                return null;
            }

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                list.Add(new OfficeIdAndId((int) row["OFF_Id"], (int) row["SCO_Id"]));
            }

            return list;
        }

        [MethodAccess(AOB_AccessObject.AOB_Links)]
        public bool RemoveExportAndDisconnectSubcontractorAndCustomer(int OFF_Id, string Connection_Guid)
        {
            // Connection_Guid is passed as a string without parsing, and the result is whatever
            // ExecuteNonQuery returns.
            return _databaseAccess.ExecuteNonQuery("k2_link_remove_export_connection",
                "OFF_Id", OFF_Id,
                "Connection_Guid", Connection_Guid);
        }
    }
}
