/*
 * Rural district records, and the zip codes linked to them, are reached through the same remote
 * pattern. Each method builds its own parameter object and posts it with a
 * "/EconomyRuralDistrict/..." route through the shared caller. The method then returns the
 * caller's typed result. Only the caller is kept as state, and nothing is validated or cached
 * before a request goes out.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy {
	public class RuralDistrict : Cyritia.Main.Model.IEditorDataAccess, IRuralDistrict {
		/// <summary>
		/// This is the single channel to the service for every method in the class.
		/// </summary>
		private readonly ICallerBase _callerBase;

		public RuralDistrict(ICallerBase callerBase) {
			_callerBase = callerBase;
		}

		/// <summary>
		/// GetNew(7) sends OFF_Id 7 to "/EconomyRuralDistrict/GetNew/" and returns whatever
		/// RuralDistrict the caller yields.
		/// </summary>
		public Cyritia.Main.Model.RuralDistrict GetNew(int OFF_Id) =>
			_callerBase.RestCall<Cyritia.Main.Model.RuralDistrict>("/EconomyRuralDistrict/GetNew/", new RuralDistrictGetNewParameter { OFF_Id = OFF_Id }, null);

		/// <summary>
		/// SetDefault returns a list of RuralDistrict instead of a bool. The caller therefore
		/// receives the collection the service sends back after the call, not a success flag.
		/// </summary>
		public List<Cyritia.Main.Model.RuralDistrict> SetDefault(int OFF_Id, int RDI_Id) =>
			_callerBase.RestCall<List<Cyritia.Main.Model.RuralDistrict>>("/EconomyRuralDistrict/SetDefault/", new RuralDistrictSetDefaultParameter { OFF_Id = OFF_Id, RDI_Id = RDI_Id }, null);

		public bool SetActive(int OFF_Id, int RDI_Id, bool RDI_Active) =>
			_callerBase.RestCall<bool>("/EconomyRuralDistrict/SetActive/", new RuralDistrictSetActiveParameter { OFF_Id = OFF_Id, RDI_Id = RDI_Id, RDI_Active = RDI_Active }, null);

		/// <summary>
		/// Here the flag travels as capitalised Up, while ChangeOrderAlpha sends lower-case
		/// falling. Each assignment must match the property name its parameter type declares.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int RDI_Id, bool Up) =>
			_callerBase.RestCall<bool>("/EconomyRuralDistrict/ChangeOrder/", new RuralDistrictChangeOrderParameter { OFF_Id = OFF_Id, RDI_Id = RDI_Id, Up = Up }, null);
		public bool ChangeOrderAlpha(int OFF_Id, bool falling) =>
			_callerBase.RestCall<bool>("/EconomyRuralDistrict/ChangeOrderAlpha/", new RuralDistrictChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
		/// <summary>
		/// CheckDelete and Delete send the same two identifiers to separate routes, so a caller can
		/// ask before it deletes; this class does not link the two calls.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int RDI_Id) =>
			_callerBase.RestCall<bool>("/EconomyRuralDistrict/CheckDelete/", new RuralDistrictCheckDeleteParameter { OFF_Id = OFF_Id, RDI_Id = RDI_Id }, null);

		public bool Delete(int OFF_Id, int RDI_Id) =>
			_callerBase.RestCall<bool>("/EconomyRuralDistrict/Delete/", new RuralDistrictDeleteParameter { OFF_Id = OFF_Id, RDI_Id = RDI_Id }, null);

		public List<Cyritia.Main.Model.RuralDistrict> Search(int OFF_Id, bool activeOnly) =>
			_callerBase.RestCall<List<Cyritia.Main.Model.RuralDistrict>>("/EconomyRuralDistrict/Search/", new RuralDistrictSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);

		public Cyritia.Main.Model.RuralDistrict GetSingle(int OFF_Id, int RDI_Id) =>
			_callerBase.RestCall<Cyritia.Main.Model.RuralDistrict>("/EconomyRuralDistrict/GetSingle/", new RuralDistrictGetSingleParameter { OFF_Id = OFF_Id, RDI_Id = RDI_Id }, null);

		/// <summary>
		/// All six filters go into one RuralDistrictGetAllZipCodesParameter unchanged. KeyWord and
		/// SearchMode are assigned as passed, so a null string is sent as null.
		/// </summary>
		public List<Cyritia.Main.Model.RuralDistrictZipCode> GetAllZipCodes(int OFF_Id, int RDI_Id, int SEL_Id, int COU_Id, string KeyWord, string SearchMode) =>
			_callerBase.RestCall<List<Cyritia.Main.Model.RuralDistrictZipCode>>("/EconomyRuralDistrict/GetAllZipCodes/", new RuralDistrictGetAllZipCodesParameter { OFF_Id = OFF_Id, RDI_Id = RDI_Id, SEL_Id = SEL_Id, COU_Id = COU_Id, KeyWord = KeyWord, SearchMode = SearchMode }, null);

		/// <summary>
		/// The NoResult type argument satisfies the generic RestCall; its returned value is
		/// discarded.
		/// </summary>
		public void Save(Cyritia.Main.Model.RuralDistrict mod) =>
			_callerBase.RestCall<NoResult>("/EconomyRuralDistrict/Save/", new RuralDistrictSaveParameter { mod = mod }, null);
	}
}
