/*
 * Declares the contract for AddressSetting records and their AddressSettingRow children. It covers
 * transaction control, creating, setting a default, activating, checking before delete, deleting,
 * manual and alphabetical reordering, searching, fetching and saving.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IAddressSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		AddressSetting GetNew(int OFF_Id);
		System.Collections.Generic.List<AddressSetting> SetDefault(int OFF_Id, int ADS_Id);
		bool SetActive(int OFF_Id, int ADS_Id, bool ADS_Active);
		bool CheckDelete(int OFF_Id, int ADS_Id);
		bool Delete(int OFF_Id, int ADS_Id);
		bool ChangeOrder(int OFF_Id, int ADS_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<AddressSetting> Search(int OFF_Id, bool activeOnly);
		AddressSetting GetSingle(int OFF_Id, int ADS_Id);
		List<AddressSettingRow> GetRows(int OFF_Id, int ADS_Id);
		void Save(AddressSetting mod);
		/// <summary>
		/// SaveRows takes the row list and the owning ADS_Id as separate arguments. Its IList
		/// parameter accepts any list implementation, while GetRows returns a concrete List.
		/// </summary>
		void SaveRows(IList<AddressSettingRow> models, int ADS_Id);
	}
}
