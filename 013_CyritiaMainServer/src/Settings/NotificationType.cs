/*
 * Maps notification type records between stored procedures and Cyritia.Main.Model.NotificationType
 * objects. Active flags, single-step moves and alphabetical ordering are sent to the database.
 * Search builds summary models from the first result table. GetSingle loads one record, or for id
 * 0 a model with only OFF_Id set. Save writes the model and stores the returned id on it.
 */
namespace Cyritia.Main.Server.Settings
{
	using System.Collections.Generic;
	using System.Data;
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using Cyritia.Main.Model;
	
	public class NotificationType(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IEditorDataAccess
	{
		public Cyritia.Main.Model.NotificationType GetNew(int OFF_Id)
		{
			return new Cyritia.Main.Model.NotificationType{OFF_Id = OFF_Id};
		}
		
		public List<Cyritia.Main.Model.NotificationType> SetDefault(int OFF_Id, int NOT_Id)
		{
			var resultSet = ExecuteDataSet("k2_not_set_default", "OFF_Id", OFF_Id, "NOT_Id", NOT_Id);
			return new List<Cyritia.Main.Model.NotificationType>();
		}
		
		public bool SetActive(int OFF_Id, int NOT_Id, bool NOT_Active)
		{
			return ExecuteNonQuery("k2_not_set_active", "OFF_Id", OFF_Id, "NOT_Id", NOT_Id, "NOT_Active", NOT_Active);
		}
		
		public bool CheckDelete(int OFF_Id, int NOT_Id)
		{
			// The type is deletable only when the scalar, after Util.CheckForNullInteger, equals
			// 0.
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_not_check_delete", "OFF_Id", OFF_Id, "NOT_Id", NOT_Id)) == 0;
		}
		
		public bool Delete(int OFF_Id, int NOT_Id)
		{
			return ExecuteNonQuery("k2_not_delete", "OFF_Id", OFF_Id, "NOT_Id", NOT_Id);
		}
		
		public bool ChangeOrder(int OFF_Id, int NOT_Id, bool Up)
		{
			return ExecuteNonQuery("k2_not_change_order", "OFF_Id", OFF_Id, "NOT_Id", NOT_Id, "Up", Up);
		}
		
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			// The falling argument is sent under the name Falling.
			return ExecuteNonQuery("k2_not_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
		}
		
		public List<Cyritia.Main.Model.NotificationType> Search(int OFF_Id, bool activeOnly)
		{
			DataSet resultSet = ExecuteDataSet("k2_not_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
			return FillModelList(resultSet);
		}
		
		private List<Cyritia.Main.Model.NotificationType> FillModelList(DataSet ds)
		{
			List<Cyritia.Main.Model.NotificationType> retList = new List<Cyritia.Main.Model.NotificationType>();
			
			// Each row becomes a model through LoadAsSearchResult, a different loader from the
			// Load used by GetSingle.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				var mod = new Cyritia.Main.Model.NotificationType();
				mod.LoadAsSearchResult(row);
				retList.Add(mod);
			}
			
			return retList;
		}
		
		public Cyritia.Main.Model.NotificationType GetSingle(int OFF_Id, int NOT_Id)
		{
			DataSet resultSet = ExecuteDataSet("k2_not_get_single", "OFF_Id", OFF_Id, "NOT_Id", NOT_Id);
			
			var mod = new Cyritia.Main.Model.NotificationType();
			// For id 0 the fetched result is left unused. Any other id needs at least one row in
			// the first table, because Rows[0] throws otherwise.
			if (NOT_Id == 0)
				mod.OFF_Id = OFF_Id;
			else
				mod.Load(resultSet.Tables[0].Rows[0]);

			return mod;
		}
		
		[Cyritia.Main.Utility.ReferenceIdValueAttribute()]
		public void Save(Cyritia.Main.Model.NotificationType mod)
		{
			// The cast requires a boxed int scalar. The value overwrites mod.NOT_Id, so a new
			// record gets its id.
			mod.NOT_Id = (int)ExecuteScalar("k2_not_save", "OFF_Id", mod.OFF_Id, "NOT_Id", mod.NOT_Id, "NOT_MET_Id", mod.NOT_MET_Id, "NOT_Name", mod.NOT_Name, "NOT_AvailInternet", mod.NOT_AvailInternet);
		}
		
	}
}
