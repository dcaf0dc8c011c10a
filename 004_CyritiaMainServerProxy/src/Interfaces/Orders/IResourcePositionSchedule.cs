using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Contract for resource position schedules, each tied to an office and scheduled between a
	/// start and stop time.
	/// </summary>
	public interface IResourcePositionSchedule {
		/// <summary>
		/// Begins the transaction.
		/// </summary>
		bool BeginTransaction();
		/// <summary>
		/// Commits the transaction.
		/// </summary>
		bool CommitTransaction();
		/// <summary>
		/// Rollback the transaction.
		/// </summary>
		void RollbackTransaction();
		/// <summary>
		/// Gets the resource position schedule specified by the Id.
		/// </summary>
		ResourcePositionSchedule GetSingle(int OFF_Id, int RES_Id);
		/// <summary>
		/// Adds a resource position schedule
		/// </summary>
		/// <returns>Returns the insert RES_Id</returns>
		int Save(int OFF_Id, int RES_Id, int RES_EMP_Id, int RES_VHC_Id, int RES_WOT_Id, System.DateTime RES_StartDateTime, System.DateTime RES_StopDateTime, decimal RES_Longitude, decimal RES_Latitude);

		/// <summary>
		/// Takes NodaTime LocalDate bounds, so the range carries no time of day or time zone,
		/// unlike the DateTime values passed to Save.
		/// </summary>
		List<ResourcePositionSchedule> GetAll(int OFF_Id, LocalDate dateFrom, LocalDate dateTo);
	}
}
