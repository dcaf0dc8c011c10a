/*
 * Loads one ferry booking cache item from a row of FBO_ columns plus OFF_Id. The row constructor
 * calls Load, which only forwards to LoadAsSearchResult. Cost, description and last export pass
 * through Util helpers. Ids, the departure date and the dirty flag are cast directly and throw
 * InvalidCastException on DBNull.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache {

    public class FerryBooking : CacheItemModelBase {

        public int FBO_FDE_Id {
            get;
            set;
        }

        public int FBO_FBT_Id {
            get;
            set;
        }

        /// <summary>
        /// Declared decimal? so that, unlike the FBO_ ids, it can carry no value.
        /// </summary>
        public decimal? FBO_Cost {
            get;
            set;
        }

        public string FBO_Descr {
            get;
            set;
        }

        public DateTime FBO_DepartureDate {
            get;
            set;
        }

        public DateTime? FBO_LastExport {
            get;
            set;
        }

        public bool FBO_Dirty {
            get;
            set;
        }

        public FerryBooking() { }

        public FerryBooking(DataRow dr) {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr) {

            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["FBO_Id"];
            FBO_FDE_Id = (int)dr["FBO_FDE_Id"];
            FBO_FBT_Id = (int)dr["FBO_FBT_Id"];
            FBO_Cost = Util.CheckForNullableDecimal(dr["FBO_Cost"]);
            // Read through Util.CheckForNullableString rather than the (string) cast that other
            // cache items use for their descriptions.
            FBO_Descr = Util.CheckForNullableString(dr["FBO_Descr"]);
            // The departure date is a plain DateTime by direct cast, so every booking row must
            // have one.
            FBO_DepartureDate = (DateTime)dr["FBO_DepartureDate"];
            FBO_LastExport = Util.CheckForNullableDate(dr["FBO_LastExport"]);
            FBO_Dirty = (bool)dr["FBO_Dirty"];
        }

        public void Load(DataRow dr) {
            LoadAsSearchResult(dr);
        }
    }
}
