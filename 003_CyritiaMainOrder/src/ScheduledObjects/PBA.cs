/*
 * Holds one record of ids, a value, a description and dates as public fields. Load fills it from a
 * DataRow, and CreateCopy duplicates it for another date. The stored factory makes copies share
 * the same logger.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Order.ScheduledObjects
{
    public class PBA
    {
        #region Properties

        protected readonly IPBAFactory _pBAFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;

        public ObjectSchedule Schedule;

        public int OSC_Id;
        public int SCO_Id;
        public int SUP_Id;
        public int EMP_Id;
        public int VHC_Id;
        public int SLT_Id;
        public LocalDate LatestDate;

        public decimal Value;

        public int BAT_Id;
        public int REG_Id;
        public int CUR_Id;

        public string Descr;

        public LocalDate PBA_Date;

        #endregion Properties
        #region Logic

        #region Fetch

        /// <summary>
        /// Id columns except BAT_Id go through the null-checking helpers. BAT_Id and Value are
        /// converted directly, so a DBNull there throws InvalidCastException. A missing column
        /// throws as well. Any exception is logged and returns false, and fields already assigned
        /// stay set. PBA_Date and Schedule are not read here.
        /// </summary>
        public bool Load(DataRow dr)
        {
            try
            {
                OSC_Id = Util.CheckForNullInteger(dr["PBA_OSC_Id"]);

                SCO_Id = Util.CheckForNullInteger(dr["PBA_SCO_Id"]);
                SUP_Id = Util.CheckForNullInteger(dr["PBA_SUP_Id"]);
                EMP_Id = Util.CheckForNullInteger(dr["PBA_EMP_Id"]);
                VHC_Id = Util.CheckForNullInteger(dr["PBA_VHC_Id"]);
                REG_Id = Util.CheckForNullInteger(dr["PBA_REG_Id"]);
                CUR_Id = Util.CheckForNullInteger(dr["PBA_CUR_Id"]);
                SLT_Id = Util.CheckForNullInteger(dr["PBA_SLT_Id"]);

                BAT_Id = Convert.ToInt32(dr["PBA_BAT_Id"]);

                LatestDate = Util.CheckForNullLocalDate(dr["LatestDate"]);

                Value = Convert.ToDecimal(dr["PBA_Value"]);

                Descr = Convert.ToString(dr["PBA_Descr"]);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
            return true;
        }

        #endregion Fetch

        #region Copy

        /// <summary>
        /// CUR_Id and SLT_Id are copied along with the other ids. PBA_Date takes the given date,
        /// and Schedule is not carried over.
        /// </summary>
        public PBA CreateCopy(LocalDate copyDate)
        {
            // Creating the copy through the factory gives it the same logger and factory.
            PBA copy = _pBAFactory.Create();

            copy.OSC_Id = OSC_Id;

            copy.SCO_Id = SCO_Id;
            copy.SUP_Id = SUP_Id;
            copy.EMP_Id = EMP_Id;
            copy.VHC_Id = VHC_Id;
            copy.SLT_Id = SLT_Id;

            copy.LatestDate = LatestDate;
            copy.Value = Value;

            copy.BAT_Id = BAT_Id;
            copy.REG_Id = REG_Id;
            copy.CUR_Id = CUR_Id;

            copy.Descr = Descr;
            copy.PBA_Date = copyDate;

            return copy;
        }

        #endregion Copy

        #endregion Logic

        /// <summary>
        /// Both dependencies are required: Load logs through the logger and CreateCopy calls the
        /// factory.
        /// </summary>
        public PBA(IPBAFactory pBAFactory, ICyritiaLogger cyritiaLogger)
        {
            _pBAFactory = pBAFactory;
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
