/*
 * Relays tariff collection maintenance to /EconomyTariffCollection/<method name>/ through the
 * injected ICallerBase, on behalf of both IEditorDataAccess and ITariffCollection. Each method
 * copies its arguments into a new parameter object with matching property names and keeps no
 * state, so calls can come in any order. Records are keyed by TCO_Id, the same id that
 * Tariff.Search takes.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
	public class TariffCollection : IEditorDataAccess, ITariffCollection
	{
		private readonly ICallerBase _callerBase;

		public TariffCollection(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		/// <summary>
		/// Model.TariffCollection is written out in full because, inside this class, a bare
		/// TariffCollection refers to the proxy class itself.
		/// </summary>
		public Model.TariffCollection GetNew(Int32 OFF_Id)
		{
			return _callerBase.RestCall<Model.TariffCollection>("/EconomyTariffCollection/GetNew/", new TariffCollectionGetNewParameter() { OFF_Id = OFF_Id }, null);
		}
		public Boolean SetActive(Int32 OFF_Id, Int32 TCO_Id, Boolean TCO_Active)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariffCollection/SetActive/", new TariffCollectionSetActiveParameter() { OFF_Id = OFF_Id, TCO_Id = TCO_Id, TCO_Active = TCO_Active }, null);
		}
		public Boolean ChangeOrder(Int32 OFF_Id, Int32 TCO_Id, Boolean Up)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariffCollection/ChangeOrder/", new TariffCollectionChangeOrderParameter() { OFF_Id = OFF_Id, TCO_Id = TCO_Id, Up = Up }, null);
		}
		/// <summary>
		/// Only OFF_Id and falling are sent, so the request covers the office's whole list rather
		/// than one TCO_Id.
		/// </summary>
		public Boolean ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariffCollection/ChangeOrderAlpha/", new TariffCollectionChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling }, null);
		}
		public Boolean CheckDelete(Int32 OFF_Id, Int32 TCO_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariffCollection/CheckDelete/", new TariffCollectionCheckDeleteParameter() { OFF_Id = OFF_Id, TCO_Id = TCO_Id }, null);
		}
		public Boolean Delete(Int32 OFF_Id, Int32 TCO_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTariffCollection/Delete/", new TariffCollectionDeleteParameter() { OFF_Id = OFF_Id, TCO_Id = TCO_Id }, null);
		}
		/// <summary>
		/// Unlike Tariff.Search, this takes no parent id, only OFF_Id and activeOnly.
		/// </summary>
		public List<Model.TariffCollection> Search(Int32 OFF_Id, Boolean activeOnly)
		{
			return _callerBase.RestCall<List<Model.TariffCollection>>("/EconomyTariffCollection/Search/", new TariffCollectionSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);
		}
		public Model.TariffCollection GetSingle(Int32 OFF_Id, Int32 TCO_Id)
		{
			return _callerBase.RestCall<Model.TariffCollection>("/EconomyTariffCollection/GetSingle/", new TariffCollectionGetSingleParameter() { OFF_Id = OFF_Id, TCO_Id = TCO_Id }, null);
		}
		/// <summary>
		/// RestCall is typed with NoResult and its value is dropped, so the caller gets nothing
		/// back.
		/// </summary>
		public void Save(Model.TariffCollection mod)
		{
			_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyTariffCollection/Save/", new TariffCollectionSaveParameter() { mod = mod }, null);
		}
	}
}
