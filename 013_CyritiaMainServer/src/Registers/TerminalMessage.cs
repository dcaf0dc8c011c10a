/*
 * Maps terminal message records between stored procedures and Cyritia.Main.Model.TerminalMessage
 * objects. Search loads every row of the first result table as a search result. GetSingle loads
 * one full record, or for id 0 a model with only OFF_Id set. Save writes the model and copies the
 * returned id back onto it, so the same object can be reused after saving a new message.
 */
namespace Cyritia.Main.Server.Registers
{
	using Cyritia.Main.Model;
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using System.Collections.Generic;
	using System.Data;
	
	public class TerminalMessage(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IEditorDataAccess
	{
		public Cyritia.Main.Model.TerminalMessage GetNew(int OFF_Id)
		{
			return new Cyritia.Main.Model.TerminalMessage{OFF_Id = OFF_Id};
		}
		
		public List<Cyritia.Main.Model.TerminalMessage> SetDefault(int OFF_Id, int TME_Id)
		{
			return new List<Cyritia.Main.Model.TerminalMessage>();
		}
		
		public bool SetActive(int OFF_Id, int TME_Id, bool TME_Active)
		{
			return ExecuteNonQuery("k2_tme_set_active", "OFF_Id", OFF_Id, "TME_Id", TME_Id, "TME_Active", TME_Active);
		}
		
		public bool CheckDelete(int OFF_Id, int TME_Id)
		{
			// A message counts as deletable only when the scalar, after Util.CheckForNullInteger,
			// equals 0.
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_tme_check_delete", "OFF_Id", OFF_Id, "TME_Id", TME_Id)) == 0;
		}
		
		public bool Delete(int OFF_Id, int TME_Id)
		{
			return ExecuteNonQuery("k2_tme_delete", "OFF_Id", OFF_Id, "TME_Id", TME_Id);
		}
		
		public bool ChangeOrder(int OFF_Id, int TME_Id, bool Up)
		{
			return false;
		}
		
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return false;
		}
		
		public List<Cyritia.Main.Model.TerminalMessage> Search(int OFF_Id, bool activeOnly)
		{
			DataSet resultSet = ExecuteDataSet("k2_tme_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
			return FillModelList(resultSet);
		}
		
		private List<Cyritia.Main.Model.TerminalMessage> FillModelList(DataSet ds)
		{
			List<Cyritia.Main.Model.TerminalMessage> retList = new List<Cyritia.Main.Model.TerminalMessage>();
			
			// Reads only Tables[0], so an empty table yields an empty list.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				var mod = new Cyritia.Main.Model.TerminalMessage();
				mod.LoadAsSearchResult(row);
				retList.Add(mod);
			}
			
			return retList;
		}
		
		public Cyritia.Main.Model.TerminalMessage GetSingle(int OFF_Id, int TME_Id)
		{
			DataSet resultSet = ExecuteDataSet("k2_tme_get_single", "OFF_Id", OFF_Id, "TME_Id", TME_Id);
			
			var mod = new Cyritia.Main.Model.TerminalMessage();
			// The query still runs for id 0, but its result is ignored. For any other id the first
			// row must exist, because Rows[0] throws on an empty table.
			if (TME_Id == 0)
				mod.OFF_Id = OFF_Id;
			else
				mod.Load(resultSet.Tables[0].Rows[0]);
			
			return mod;
		}
		
		[Cyritia.Main.Utility.ReferenceIdValueAttribute()]
		public void Save(Cyritia.Main.Model.TerminalMessage mod)
		{
			// The unboxing cast needs the procedure to return a boxed int; a null or any other
			// type throws here.
			mod.TME_Id = (int)ExecuteScalar("k2_tme_save", "OFF_Id", mod.OFF_Id, "TME_Id", mod.TME_Id, "TME_ValidFrom", mod.TME_ValidFrom, "TME_ValidUntil", mod.TME_ValidUntil, "TME_Header", mod.TME_Header, "TME_Text", mod.TME_Text);
		}
		
	}
}
