/*
 * Stored-procedure wrapper for off-time entries, which are listed per off-time group (OTG_Id) and
 * implement IChildK2ServerComponent. Only reading, saving and deleting reach the database.
 * Renaming, ordering, activation and default selection return false without any call. No state is
 * held between calls.
 */
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class OffTime(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
	{
		#region IChildK2ServerComponent Members

		/// <summary>
		/// Assignments are ignored and reads always return 0.
		/// </summary>
		public int ParentId
		{
			set { }
			get { return 0; }
		}

		#endregion

		/// <summary>
		/// Renaming is not supported for off-time entries: always false, with no database call.
		/// </summary>
		public bool SetName(int OFF_Id, int OTI_Id, string OTI_Name) { return false; }

		/// <summary>
		/// Calls the same k2_oti_get_single procedure as GetSingle, so both return the same data.
		/// </summary>
		public DataSet GetAllSingle(int OFF_Id, int OTI_Id)
		{
			return ExecuteDataSet("k2_oti_get_single", "OFF_Id", OFF_Id, "OTI_Id", OTI_Id);
		}

		public DataSet GetAll(int OFF_Id, int OTG_Id)
		{
			return ExecuteDataSet("k2_oti_get_all", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id);
		}

		public DataSet GetSingle(int OFF_Id, int OTI_Id)
		{
			return ExecuteDataSet("k2_oti_get_single", "OFF_Id", OFF_Id, "OTI_Id", OTI_Id);
		}

		/// <summary>
		/// The date and the two times are handed to ExecuteScalar as NodaTime LocalDate and
		/// LocalTime values, and the scalar result is converted by Util.CheckForNullInteger.
		/// </summary>
		public int Save(int OFF_Id, int OTI_Id, int OTI_OTG_Id, LocalDate OTI_Date,
			LocalTime OTI_StartTime, LocalTime OTI_EndTime, decimal OTI_PriceFactor,
			bool OTI_RepeatWeekday, bool OTI_RepeatTime)
		{
			return Util.CheckForNullInteger(ExecuteScalar("k2_oti_save", "OFF_Id", OFF_Id, 
				"OTI_Id", OTI_Id, "OTI_OTG_Id", OTI_OTG_Id, "OTI_Date", OTI_Date,
				"OTI_StartTime", OTI_StartTime, "OTI_EndTime", OTI_EndTime,
				"OTI_PriceFactor", OTI_PriceFactor, "OTI_RepeatWeekday", OTI_RepeatWeekday,
				"OTI_RepeatTime", OTI_RepeatTime));
		}

		/// <summary>
		/// Unlike most sibling classes, the in-use answer comes from the procedure's scalar, not
		/// from a UseCount output; it is inverted so that true means the entry may be deleted.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int OTI_Id)
		{
			return !Util.CheckForNullBool(ExecuteScalar("k2_oti_check_delete", "OFF_Id", OFF_Id, 
				"OTI_Id", OTI_Id));
		}

		public bool Delete(int OFF_Id, int OTI_Id)
		{
			return ExecuteNonQuery("k2_oti_delete", "OFF_Id", OFF_Id, "OTI_Id", OTI_Id);
		}

		public bool ChangeOrderAlpha(int OFF_Id, int ItemId) { return false; }

		public bool ChangeOrder(int OFF_Id, int OTI_Id, bool Up) { return false; }

		public bool SetActive(int OFF_Id, int OTI_Id, bool OTI_Active) { return false; }

		public bool SetDefault(int OFF_Id, int OTI_Id) { return false; }
	}
}
