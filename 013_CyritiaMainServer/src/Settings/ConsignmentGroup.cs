/*
 * Maps consignment group records and their service type child rows between stored procedures and
 * model objects. GetSingle fills a group and its ConsignmentGroupServiceTypes list from two result
 * tables. Save writes the group first and then handles each child according to its SaveAction.
 * Each child is stamped with the group's id before anything is written for it.
 */
namespace Cyritia.Main.Server.Settings
{
	using System.Collections.Generic;
	using System.Data;
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using Cyritia.Main.Model;
	
	public class ConsignmentGroup(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IEditorDataAccess
	{
		public Cyritia.Main.Model.ConsignmentGroup GetNew(int OFF_Id)
		{
			return new Cyritia.Main.Model.ConsignmentGroup{OFF_Id = OFF_Id};
		}
		
		public bool SetActive(int OFF_Id, int CGR_Id, bool CGR_Active)
		{
			return false;
		}
		
		public bool CheckDelete(int OFF_Id, int CGR_Id)
		{
			// The group is deletable only when the converted scalar equals 0.
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_cgr_check_delete", "OFF_Id", OFF_Id, "CGR_Id", CGR_Id)) == 0;
		}
		
		public bool Delete(int OFF_Id, int CGR_Id)
		{
			return ExecuteNonQuery("k2_cgr_delete", "OFF_Id", OFF_Id, "CGR_Id", CGR_Id);
		}
		
		public bool ChangeOrder(int OFF_Id, int CGR_Id, bool Up)
		{
			return false;
		}
		
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return false;
		}
		
		public List<Cyritia.Main.Model.ConsignmentGroup> Search(int OFF_Id, bool activeOnly)
		{
			DataSet resultSet = ExecuteDataSet("k2_cgr_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
			return FillModelList(resultSet);
		}
		
		private List<Cyritia.Main.Model.ConsignmentGroup> FillModelList(DataSet ds)
		{
			List<Cyritia.Main.Model.ConsignmentGroup> retList = new List<Cyritia.Main.Model.ConsignmentGroup>();
			
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				var mod = new Cyritia.Main.Model.ConsignmentGroup();
				mod.LoadAsSearchResult(row);
				retList.Add(mod);
			}
			
			return retList;
		}
		
		public Cyritia.Main.Model.ConsignmentGroup GetSingle(int OFF_Id, int CGR_Id)
		{
			DataSet resultSet = ExecuteDataSet("k2_cgr_get_single", "OFF_Id", OFF_Id, "CGR_Id", CGR_Id);
			
			var mod = new Cyritia.Main.Model.ConsignmentGroup();
			// For id 0 only OFF_Id is set. The child loop below still reads Tables[1], so the
			// procedure must return a second table even for a new group.
			if (CGR_Id == 0)
				mod.OFF_Id = OFF_Id;
			else
				mod.Load(resultSet.Tables[0].Rows[0]);
			
			foreach (DataRow row in resultSet.Tables[1].Rows)
			{
				Cyritia.Main.Model.ConsignmentGroupServiceType newMod = new Cyritia.Main.Model.ConsignmentGroupServiceType();
				newMod.Load(row);
				mod.ConsignmentGroupServiceTypes.Add(newMod);
			}
			
			return mod;
		}
		
		[Cyritia.Main.Utility.ReferenceIdValueAttribute()]
		public void Save(Cyritia.Main.Model.ConsignmentGroup mod)
		{
			// The group is saved before its children so that a new group's id, taken from the
			// scalar, is known when the loop stamps CGS_CGR_Id.
			mod.CGR_Id = (int)ExecuteScalar("k2_cgr_save", "OFF_Id", mod.OFF_Id, "CGR_Id", mod.CGR_Id, "CGR_PST_Id", mod.CGR_PST_Id, "CGR_PCA_Id", mod.CGR_PCA_Id, "CGR_Name", mod.CGR_Name, "CGR_TimespanMinutes", mod.CGR_TimespanMinutes, "CGR_CreditFinalShipmentWithCompletePodOnly", mod.CGR_CreditFinalShipmentWithCompletePodOnly);
			foreach (var cgs in mod.ConsignmentGroupServiceTypes)
			{
				// Set for every child, whatever its action, so children added to a new group point
				// at the id just assigned.
				cgs.CGS_CGR_Id = mod.CGR_Id;
				switch (cgs.SaveAction)
				{
					case ModelBase.SaveActions.Save:
						// The returned id is written back, so a child saved for the first time
						// holds its new CGS_Id afterwards.
						cgs.CGS_Id = (int)ExecuteScalar("k2_cgr_save_consignment_group_service_type", "OFF_Id", cgs.OFF_Id, "CGS_Id", cgs.CGS_Id, "CGS_CGR_Id", cgs.CGS_CGR_Id, "CGS_PST_Id", cgs.CGS_PST_Id, "CGS_StartTime", cgs.CGS_StartTime, "CGS_EndTime", cgs.CGS_EndTime, "CGS_Order", cgs.CGS_Order);
						break;
					case ModelBase.SaveActions.Delete:
						ExecuteNonQuery("k2_cgr_delete_consignment_group_service_type", "OFF_Id", cgs.OFF_Id, "CGS_Id", cgs.CGS_Id);
						// The deleted child stays in the list with its id reset to 0.
						cgs.CGS_Id = 0;
						break;
					// Any other action sends nothing to the database for that child.
					default :
						break;
				}
			}
		}
		
	}
}
