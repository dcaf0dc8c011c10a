/*
 * Region records are read and changed through a remote service rather than locally. Each method
 * packs its arguments into a matching parameter object, sends it with a fixed "/EconomyRegion/..."
 * route to the injected caller's RestCall, and returns the typed value the caller hands back. The
 * caller is the only state, so the methods need no particular call order. No argument is checked
 * or changed before it is sent.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;
using System.Data;
namespace Cyritia.Main.ServerProxy.Economy {
	public class Region : Cyritia.Main.Model.IEditorDataAccess, IRegion {
		/// <summary>
		/// The caller is shared by every method, and all traffic for this class goes through its
		/// RestCall; the constructor stores it as given.
		/// </summary>
		private readonly ICallerBase _callerBase;
		
		public Region(ICallerBase callerBase) {
			_callerBase = callerBase;
		}

		/// <summary>
		/// For example, GetNew(3) sends a RegionGetNewParameter with OFF_Id 3 to
		/// "/EconomyRegion/GetNew/" and returns the Region the caller gives back. The third
		/// RestCall argument is null here, as in every call in this file.
		/// </summary>
		public Cyritia.Main.Model.Region GetNew(int OFF_Id) =>
			_callerBase.RestCall<Cyritia.Main.Model.Region>("/EconomyRegion/GetNew/", new RegionGetNewParameter { OFF_Id = OFF_Id }, null);

		public bool SetActive(int OFF_Id, int REG_Id, bool REG_Active) =>
			_callerBase.RestCall<bool>("/EconomyRegion/SetActive/", new RegionSetActiveParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, REG_Active = REG_Active }, null);

		public bool CheckDelete(int OFF_Id, int REG_Id) =>
			_callerBase.RestCall<bool>("/EconomyRegion/CheckDelete/", new RegionCheckDeleteParameter { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);

		public bool Delete(int OFF_Id, int REG_Id) =>
			_callerBase.RestCall<bool>("/EconomyRegion/Delete/", new RegionDeleteParameter { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);

		/// <summary>
		/// The bool is forwarded as the lower-case falling property, while ChangeOrder below sends
		/// lower-case up.
		/// </summary>
		public bool ChangeOrderAlpha(int OFF_Id, bool falling) =>
			_callerBase.RestCall<bool>("/EconomyRegion/ChangeOrderAlpha/", new RegionChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);

		public bool ChangeOrder(int OFF_Id, int REG_Id, bool up) =>
			_callerBase.RestCall<bool>("/EconomyRegion/ChangeOrder/", new RegionChangeOrderParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, up = up }, null);

		public List<Cyritia.Main.Model.Region> Search(int OFF_Id, bool activeOnly) =>
			_callerBase.RestCall<List<Cyritia.Main.Model.Region>>("/EconomyRegion/Search/", new RegionSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);

		public Cyritia.Main.Model.Region GetSingle(int OFF_Id, int REG_Id) =>
			_callerBase.RestCall<Cyritia.Main.Model.Region>("/EconomyRegion/GetSingle/", new RegionGetSingleParameter { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);

		public DataSet GetAllForExcelExport(int OFF_Id) =>
			_callerBase.RestCall<DataSet>("/EconomyRegion/GetAllForExcelExport/", new RegionGetAllForExcelExportParameter { OFF_Id = OFF_Id }, null);

		/// <summary>
		/// Save still uses the typed RestCall, asking for NoResult. It drops that value so the
		/// method can return void.
		/// </summary>
		public void Save(Cyritia.Main.Model.Region mod) =>
			_callerBase.RestCall<NoResult>("/EconomyRegion/Save/", new RegionSaveParameter { mod = mod }, null);
	}
}
