/*
 * Relays tax rate maintenance to /EconomyTaxRate/<method name>/ through the injected ICallerBase,
 * each call wrapping its arguments in a matching parameter object. Besides the editor operations
 * it shares with Tariff and TariffCollection, it has two rate-change calls that take the old
 * TAX_Id, the new TAX_Id and a start date. GetAllOld returns an untyped DataSet, alongside the
 * typed list from Search. Results come back exactly as the service sends them; nothing is cached
 * or checked here.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Economy;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy
{
	public class TaxRate : IEditorDataAccess, ITaxRate
	{
		private readonly ICallerBase _callerBase;

		public TaxRate(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		/// <summary>
		/// ActiveOnly is capitalised here while Search uses activeOnly. Each spelling must match
		/// the property in its own parameter class.
		/// </summary>
		public DataSet GetAllOld(Int32 OFF_Id, Boolean ActiveOnly)
		{
			return _callerBase.RestCall<DataSet>("/EconomyTaxRate/GetAllOld/", new TaxRateGetAllOldParameter() { OFF_Id = OFF_Id, ActiveOnly = ActiveOnly }, null);
		}
		public Boolean ChangeOrder(Int32 OFF_Id, Int32 TAX_Id, Boolean Up)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTaxRate/ChangeOrder/", new TaxRateChangeOrderParameter() { OFF_Id = OFF_Id, TAX_Id = TAX_Id, Up = Up }, null);
		}
		/// <summary>
		/// NewTAX_ID keeps this exact spelling because the object initializer assigns it to a
		/// property of the same name in TaxRateChangeTaxRateParameter.
		/// </summary>
		public Boolean ChangeTaxRate(Int32 OFF_Id, Int32 OldTAX_Id, Int32 NewTAX_ID, DateTime DateFrom)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTaxRate/ChangeTaxRate/", new TaxRateChangeTaxRateParameter() { OFF_Id = OFF_Id, OldTAX_Id = OldTAX_Id, NewTAX_ID = NewTAX_ID, DateFrom = DateFrom }, null);
		}
		/// <summary>
		/// Takes the same four values as ChangeTaxRate but goes to its own path. It returns a list
		/// of Delivery objects from the order model instead of a Boolean.
		/// </summary>
		public List<Delivery> ChangeTaxRatePricesOld(Int32 OFF_Id, Int32 OldTAX_Id, Int32 NewTAX_ID, DateTime DateFrom)
		{
			return _callerBase.RestCall<List<Delivery>>("/EconomyTaxRate/ChangeTaxRatePricesOld/", new TaxRateChangeTaxRatePricesOldParameter() { OFF_Id = OFF_Id, OldTAX_Id = OldTAX_Id, NewTAX_ID = NewTAX_ID, DateFrom = DateFrom }, null);
		}
		/// <summary>
		/// Model.TaxRate is written out in full because, inside this class, a bare TaxRate refers
		/// to the proxy class itself.
		/// </summary>
		public Model.TaxRate GetNew(Int32 OFF_Id)
		{
			return _callerBase.RestCall<Model.TaxRate>("/EconomyTaxRate/GetNew/", new TaxRateGetNewParameter() { OFF_Id = OFF_Id }, null);
		}
		public List<Model.TaxRate> SetDefault(Int32 OFF_Id, Int32 TAX_Id)
		{
			return _callerBase.RestCall<List<Model.TaxRate>>("/EconomyTaxRate/SetDefault/", new TaxRateSetDefaultParameter() { OFF_Id = OFF_Id, TAX_Id = TAX_Id }, null);
		}
		public Boolean SetActive(Int32 OFF_Id, Int32 TAX_Id, Boolean TAX_Active)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTaxRate/SetActive/", new TaxRateSetActiveParameter() { OFF_Id = OFF_Id, TAX_Id = TAX_Id, TAX_Active = TAX_Active }, null);
		}
		public Boolean CheckDelete(Int32 OFF_Id, Int32 TAX_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTaxRate/CheckDelete/", new TaxRateCheckDeleteParameter() { OFF_Id = OFF_Id, TAX_Id = TAX_Id }, null);
		}
		public Boolean Delete(Int32 OFF_Id, Int32 TAX_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTaxRate/Delete/", new TaxRateDeleteParameter() { OFF_Id = OFF_Id, TAX_Id = TAX_Id }, null);
		}
		public Boolean ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
		{
			return _callerBase.RestCall<Boolean>("/EconomyTaxRate/ChangeOrderAlpha/", new TaxRateChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling }, null);
		}
		public List<Model.TaxRate> Search(Int32 OFF_Id, Boolean activeOnly)
		{
			return _callerBase.RestCall<List<Model.TaxRate>>("/EconomyTaxRate/Search/", new TaxRateSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);
		}
		public Model.TaxRate GetSingle(Int32 OFF_Id, Int32 TAX_Id)
		{
			return _callerBase.RestCall<Model.TaxRate>("/EconomyTaxRate/GetSingle/", new TaxRateGetSingleParameter() { OFF_Id = OFF_Id, TAX_Id = TAX_Id }, null);
		}
		public void Save(Model.TaxRate mod)
		{
			_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyTaxRate/Save/", new TaxRateSaveParameter() { mod = mod }, null);
		}
	}
}
