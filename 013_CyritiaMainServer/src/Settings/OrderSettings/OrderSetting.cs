/*
 * Saves layout and personal settings for the order screens: tab item widths, tab row heights, and
 * the settings stored for a user. Each method makes a single stored procedure call on the injected
 * IDatabaseAccess and returns its ExecuteNonQuery result, and the class holds no other state and
 * needs no call order.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;

namespace Cyritia.Main.Server.Settings.OrderSettings
{
	public class OrderSetting : IOrderSetting, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess
		{
			get { return _databaseAccess; }
		}

		public OrderSetting(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Read)]
		public bool ResetMyPersonalSettings(int OFF_Id, int OSE_Id, int USR_Id)
		{
			return _databaseAccess.ExecuteNonQuery("k2_ose_delete_my_settings"
													, "OFF_Id", OFF_Id
													, "OSE_Id", OSE_Id
													, "USR_Id", USR_Id
													);
		}

		[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.Order_Status, ACL_AccessLevel.Read)]
		public bool SaveOrderTabItemWidth(int OFF_Id, int ORS_Id, int ORS_Width, int ORS_WidthNew)
		{
			return _databaseAccess.ExecuteNonQuery("k2_ose_save_tab_item_width"
													, "OFF_Id", OFF_Id
													, "ORS_Id", ORS_Id
													, "ORS_Width", ORS_Width
													, "ORS_WidthNew", ORS_WidthNew
													);
		}
		
		[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
		public bool SaveOrderTabRowHeight(int OFF_Id, int OTR_Id, int OTR_Height, int OTR_HeightNew)
		{
			return _databaseAccess.ExecuteNonQuery("k2_ose_save_tab_row_height"
													, "OFF_Id", OFF_Id
													, "OTR_Id", OTR_Id
													, "OTR_Height", OTR_Height
													, "OTR_HeightNew", OTR_HeightNew
													);
		}

		[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.Order_Status, ACL_AccessLevel.Read)]
		public bool SaveOrderTabItemWidthUser(int OFF_Id, int ORS_Id, int USR_Id, string computerName, int width)
		{
			return _databaseAccess.ExecuteNonQuery("k2_ose_save_tab_item_width_user"
													, "OFF_Id", OFF_Id
													, "ORS_Id", ORS_Id
													, "USR_Id", USR_Id
													, "computerName", computerName
													, "NewWidth", width
													);
		}

		[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.Order_Status, ACL_AccessLevel.Read)]
		public bool SaveOrderTabRowHeightUser(int OFF_Id, int OTR_Id, int USR_Id, string computerName, int height)
		{
			return _databaseAccess.ExecuteNonQuery("k2_ose_save_tab_row_height_user"
													, "OFF_Id", OFF_Id
													, "OTR_Id", OTR_Id
													, "USR_Id", USR_Id
													, "computerName", computerName
													, "NewHeight", height
													);
		}

		[MethodAccess(AOB_AccessObject.Order_And_Request, ACL_AccessLevel.Edit)]
		public bool MakePersonalSettingsDefault(int OFF_Id, int OSE_Id, int USR_Id, string ComputerName)
		{
			return _databaseAccess.ExecuteNonQuery("k2_ose_save_my_settings_as_default"
													, "OFF_Id", OFF_Id
													, "OSE_Id", OSE_Id
													, "USR_Id", USR_Id
													, "computerName", ComputerName
													);
		}
	}
}
