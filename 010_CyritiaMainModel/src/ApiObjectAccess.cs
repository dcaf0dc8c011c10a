/*
 * Links one API client to one object it may reach, by their two ids, and loads that link from a
 * data row. Every column is a direct cast, so a DBNull in any of them throws InvalidCastException.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
using Cyritia.Main.Model.Settings;
using NodaTime.Extensions;
using NodaTime.Calendars;
using NodaTime.Text;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Model
{
    public class ApiObjectAccess : ModelBase
    {
        #region Variables

        public int AAU_Id { get; set; }
        public int AAU_AAA_Id { get; set; }
        public int AAU_AAO_Id { get; set; }

        #endregion

        public void Load(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.AAU_Id = (Int32)dr["AAU_Id"];
            this.AAU_AAA_Id = (Int32)dr["AAU_AAA_Id"];
            this.AAU_AAO_Id = (Int32)dr["AAU_AAO_Id"];
        }
        public ApiObjectAccess()
        {
        }
    }
}
