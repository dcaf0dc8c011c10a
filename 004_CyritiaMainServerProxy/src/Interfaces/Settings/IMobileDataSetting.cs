using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	/// <summary>
	/// Used for storing the information about MobileData stuff.
	/// </summary>
	public interface IMobileDataSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		/// <summary>Returns all stored data. <br/> </summary>
		/// <param name="OFF_Id">The office to use.</param>
		/// <returns>An enumerable with the results.</returns>
		List<MobileDataSetting> GetAll(int OFF_Id);
		/// <summary>
		/// Returns the id of the saved entry.
		/// </summary>
		int Save(MobileDataSetting model);
		/// <summary>
		/// Returns false when the entry could not be removed.
		/// </summary>
		bool Delete(MobileDataSetting model);
	}
}
