/*
 * Relays tariff maintenance to /EconomyTariff/<method name>/ through the injected ICallerBase,
 * building one new parameter object per call, on behalf of both IEditorDataAccess and ITariff.
 * Search filters by TCO_Id, the same id TariffCollection uses for its records; every other method
 * is keyed by TAR_Id or by OFF_Id alone. Nothing is cached, so a list fetched earlier stays as it
 * was after SetDefault or SetActive unless the caller replaces it.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
	public class Tariff : IEditorDataAccess, ITariff
	{
		private readonly ICallerBase _callerBase;

		public Tariff(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		/// <summary>
		/// Model.Tariff is written out in full because, inside this class, a bare Tariff refers to
		/// the proxy class itself.
		/// </summary>
		public Model.Tariff GetNew(Int32 OFF_Id)
		{
			return _callerBase.RestCall<Model.Tariff>("/EconomyTariff/GetNew/", new TariffGetNewParameter() { OFF_Id = OFF_Id }, null);
		}
		/// <summary>
		/// Unlike SetActive, which answers with a Boolean, this returns a List&lt;Model.Tariff&gt;
		/// exactly as the service delivers it.
		/// </summary>
		public List<Model.Tariff> SetDefault(Int32 OFF_Id, Int32 TAR_Id)
		{
			return _callerBase.RestCall<List<Model.Tariff>>("/EconomyTariff/SetDefault/", new TariffSetDefaultParameter() { OFF_Id = OFF_Id, TAR_Id = TAR_Id }, null);
		}
		public Boolean SetActive(Int32 OFF_Id, Int32 TAR_Id, Boolean TAR_Active)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariff/SetActive/", new TariffSetActiveParameter() { OFF_Id = OFF_Id, TAR_Id = TAR_Id, TAR_Active = TAR_Active }, null);
		}
		public Boolean ChangeOrder(Int32 OFF_Id, Int32 TAR_Id, Boolean Up)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariff/ChangeOrder/", new TariffChangeOrderParameter() { OFF_Id = OFF_Id, TAR_Id = TAR_Id, Up = Up }, null);
		}
		public Boolean ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariff/ChangeOrderAlpha/", new TariffChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling }, null);
		}
		public Boolean CheckDelete(Int32 OFF_Id, Int32 TAR_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariff/CheckDelete/", new TariffCheckDeleteParameter() { OFF_Id = OFF_Id, TAR_Id = TAR_Id }, null);
		}
		public Boolean Delete(Int32 OFF_Id, Int32 TAR_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariff/Delete/", new TariffDeleteParameter() { OFF_Id = OFF_Id, TAR_Id = TAR_Id }, null);
		}
		/// <summary>
		/// TCO_Id and activeOnly are passed through unchanged; no filtering happens in this method.
		/// </summary>
		public List<Model.Tariff> Search(Int32 OFF_Id, Int32 TCO_Id, Boolean activeOnly)
		{
			return _callerBase.RestCall<List<Model.Tariff>>("/EconomyTariff/Search/", new TariffSearchParameter() { OFF_Id = OFF_Id, TCO_Id = TCO_Id, activeOnly = activeOnly }, null);
		}
		public Model.Tariff GetSingle(Int32 OFF_Id, Int32 TAR_Id)
		{
			return _callerBase.RestCall<Model.Tariff>("/EconomyTariff/GetSingle/", new TariffGetSingleParameter() { OFF_Id = OFF_Id, TAR_Id = TAR_Id }, null);
		}
		public void Save(Model.Tariff mod)
		{
			_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyTariff/Save/", new TariffSaveParameter() { mod = mod }, null);
		}
	}
}
