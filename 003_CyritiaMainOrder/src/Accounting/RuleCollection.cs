/*
 * Indexes an office's accounting rules once, then picks the rules that apply to a given accounting
 * unit. The constructor drops rules bound to a different ASC id. It groups the rest first by price
 * accounting type and then by a target id read from the field that type refers to. Rules that
 * carry both a type and a price item are also grouped by price item. GetMatchingRules computes the
 * unit's target id for each type to find candidate lists, so the two GetRuleTargetId overloads
 * must map each type to the same field. CheckRuleMatch then removes every candidate whose set
 * fields disagree with the unit.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Order.Accounting
{
	internal class RuleCollection
	{
		private readonly Cyritia.Main.Common.ICache _cache;
		/// <summary>
		/// Used only to load the office's rules and, in GetMatchingRules, the office's price
		/// accounting types.
		/// </summary>
		private readonly int _OFF_Id;
		/// <summary>
		/// Only read in the constructor, to skip rules tied to a different ASC id.
		/// </summary>
		private readonly int _ASC_Id;
		private readonly List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule> _allRules = new List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>();
		/// <summary>
		/// Outer key is the rule's ACR_PAE_Id (0 when null); inner key is the target id from
		/// GetRuleTargetId(rule), for example -1 for every ActionWunschGemäß rule.
		/// </summary>
		private readonly Dictionary<int, Dictionary<int, List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>>> _hashedRules = new Dictionary<int, Dictionary<int, List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>>>();
		/// <summary>
		/// Keyed by ACR_PCC_Id, holding only rules that have both a type and a price item; such a
		/// rule also sits in _hashedRules.
		/// </summary>
		private readonly Dictionary<int, List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>> _priceItemRules = new Dictionary<int, List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>>();

		public RuleCollection(Cyritia.Main.Common.ICache cache, int OFF_Id, int ASC_Id)
		{
			this._cache = cache;
			this._OFF_Id = OFF_Id;
			this._ASC_Id = ASC_Id;

			// Replaces the list created by the field initializer, and keeps every rule of the
			// office, including those the loop below skips.
			this._allRules = cache.AccountingRules.GetAll(OFF_Id, false);

			foreach (var acr in this._allRules)
			{
				// A rule with no ASC id applies to any ASC; one with a different ASC id is left
				// out of both indexes.
				if (acr.ACR_ASC_Id.HasValue && acr.ACR_ASC_Id.Value != ASC_Id)
				{
					continue;
				}

				if (!this._hashedRules.ContainsKey(acr.ACR_PAE_Id.GetValueOrDefault()))
				{
					this._hashedRules[acr.ACR_PAE_Id.GetValueOrDefault()] = new Dictionary<int, List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>>();
				}

				var hashedrules = this._hashedRules[acr.ACR_PAE_Id.GetValueOrDefault()];
				// The key comes from the field matching the rule's type. For example, a
				// VehicleName rule with ACR_VHC_Id 42 is stored under [VehicleName][42], and a
				// null field gives key 0.
				int ruletarget = this.GetRuleTargetId(acr);

				if (!hashedrules.ContainsKey(ruletarget))
				{
					hashedrules[ruletarget] = new List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>();
				}

				hashedrules[ruletarget].Add(acr);

				// Rules with a price item but no type are only reachable through the type-0
				// bucket, not through this index.
				if (acr.ACR_PAE_Id.HasValue && acr.ACR_PCC_Id.HasValue)
				{
					if (!this._priceItemRules.ContainsKey(acr.ACR_PCC_Id.Value))
					{
						this._priceItemRules[acr.ACR_PCC_Id.Value] = new List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>();
					}

					this._priceItemRules[acr.ACR_PCC_Id.Value].Add(acr);
				}
			}
		}

		/// <summary>
		/// Candidates are gathered in this order: advanced rules, the unit's own type, price-item
		/// rules, the remaining types by PAE_Order, and ActionWunschGemäß rules once more. A rule
		/// can be added by more than one step, and nothing removes repeats, so the result can hold
		/// the same rule twice.
		/// </summary>
		public List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule> GetMatchingRules(Cyritia.Main.Model.Accounting.AccountingUnit u, bool useAdvancedRules)
		{
			List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule> rules = new List<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule>();

			if (useAdvancedRules && this._hashedRules.TryGetValue((int)Model.Tables.PAE_PriceAccountingType.ActionWunschGemäß, out var _advancedRules))
			{
				// Passing this type yields the same target id that the rule overload uses for
				// its rules.
				int id = this.GetRuleTargetId(Model.Tables.PAE_PriceAccountingType.ActionWunschGemäß, u);

				if (_advancedRules.ContainsKey(id))
				{
					rules.AddRange(_advancedRules[id]);
				}

				// Type-0 rules act as a fallback added after the id-specific ones; skipping id 0
				// avoids adding the same list twice.
				if (id != 0 && _advancedRules.ContainsKey(0))
				{
					rules.AddRange(_advancedRules[0]);
				}
			}

			// The unit's own PCC_PAE_Id is looked up first; 0 means the unit has no type, and that
			// step is skipped.
			if ((u.PCC_PAE_Id != 0) && (this._hashedRules.TryGetValue(u.PCC_PAE_Id, out var _pa_specific_rules)))
			{
				int id = this.GetRuleTargetId((Model.Tables.PAE_PriceAccountingType)u.PCC_PAE_Id, u);

				if (_pa_specific_rules.ContainsKey(id))
				{
					rules.AddRange(_pa_specific_rules[id]);
				}
			}

			// Rules found here already have the matching PCC id, so they fail CheckRuleMatch only
			// on their other fields.
			if (u.PCC_Id != 0 && this._priceItemRules.ContainsKey(u.PCC_Id))
			{
				rules.AddRange(this._priceItemRules[u.PCC_Id]);
			}

			// The type list is read from the cache on every call and then sorted in place, so this
			// sort order affects that list.
			var paes = this._cache.PriceAccountingTypes.GetAll(this._OFF_Id, false);

			paes.Sort((x, y) => { return x.PAE_Order.CompareTo(y.PAE_Order); });

			foreach (var pae in paes)
			{
				// These two types are skipped here: ActionWunschGemäß is handled before and after
				// the loop, and Auftragskunde is never looked up by this loop.
				switch ((Model.Tables.PAE_PriceAccountingType)pae.PAE_Id)
				{
					case Model.Tables.PAE_PriceAccountingType.ActionWunschGemäß:
						continue;
					case Model.Tables.PAE_PriceAccountingType.Auftragskunde:
						continue;
					default:
						// From here to the break, the bare name _hashedRules refers to this type's
						// inner dictionary, not the field.
						if (!this._hashedRules.TryGetValue(pae.PAE_Id, out var _hashedRules))
						{
							continue;
						}

						int id = this.GetRuleTargetId((Model.Tables.PAE_PriceAccountingType)pae.PAE_Id, u);

						if (_hashedRules.ContainsKey(id))
						{
							rules.AddRange(_hashedRules[id]);
						}
						break;
				}
			}

			// The constructor stores every ActionWunschGemäß rule under key -1, so when this outer
			// key exists, the -1 list exists too.
			if (this._hashedRules.TryGetValue((int)Model.Tables.PAE_PriceAccountingType.ActionWunschGemäß, out var _pi_rules))
			{
				// The list is read by the target id that rules of this type are stored under.
				// The dictionary indexer throws if no list is stored under that key.
				rules.AddRange(_pi_rules[this.GetRuleTargetId(Model.Tables.PAE_PriceAccountingType.ActionWunschGemäß, u)]);
			}

			// The loop walks backwards so that RemoveAt only shifts entries that have already been
			// checked.
			for (int i = rules.Count - 1; i >= 0; i--)
			{
				if (!this.CheckRuleMatch(rules[i], u))
				{
					rules.RemoveAt(i);
				}
			}

			return rules;


		}

		/// <summary>
		/// Each rule field that has a value must equal the unit's field; null fields match
		/// anything. For example, a rule with only ACR_CUS_Id 5 matches every unit with CUS_Id 5.
		/// The checks return at the first mismatch.
		/// </summary>
		private bool CheckRuleMatch(Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule acr, Cyritia.Main.Model.Accounting.AccountingUnit u)
		{
			if (acr.ACR_PCC_Id.HasValue && acr.ACR_PCC_Id != u.PCC_Id)
			{
				return false;
			}

			// Vehicle, employee and SCO ids only match within the same resource office, so
			// ACR_OFF_Id_Resource must also equal the unit's OFF_Id_Resource. This holds even when
			// that rule field is null and the unit's is not.
			if ((acr.ACR_VHC_Id.HasValue && (acr.ACR_VHC_Id != u.VHC_Id || acr.ACR_OFF_Id_Resource != u.OFF_Id_Resource)))
			{
				return false;
			}

			if (acr.ACR_MAS_Id.HasValue && acr.ACR_MAS_Id != u.MAS_Id)
			{
				return false;
			}

			if (acr.ACR_CUS_Id.HasValue && acr.ACR_CUS_Id != u.CUS_Id)
			{
				return false;
			}

			if (acr.ACR_PVT_Id.HasValue && acr.ACR_PVT_Id != u.PVT_Id)
			{
				return false;
			}

			if (acr.ACR_PST_Id.HasValue && acr.ACR_PST_Id != u.PST_Id)
			{
				return false;
			}

			if ((acr.ACR_EMP_Id.HasValue && (acr.ACR_EMP_Id != u.EMP_Id || acr.ACR_OFF_Id_Resource != u.OFF_Id_Resource)))
			{
				return false;
			}

			if ((acr.ACR_SCO_Id.HasValue && (acr.ACR_SCO_Id != u.SCO_Id || acr.ACR_OFF_Id_Resource != u.OFF_Id_Resource)))
			{
				return false;
			}

			if (acr.ACR_CON_Id.HasValue && acr.ACR_CON_Id != u.CON_Id)
			{
				return false;
			}

			if (acr.ACR_PLI_Id.HasValue && acr.ACR_PLI_Id != u.PLI_Id)
			{
				return false;
			}

			if (acr.ACR_PAT_Id.HasValue && acr.ACR_PAT_Id != u.PAT_Id)
			{
				return false;
			}

			if (acr.ACR_PET_Id.HasValue && acr.ACR_PET_Id != u.PET_Id)
			{
				return false;
			}

			if (acr.ACR_INI_Id.HasValue && acr.ACR_INI_Id != u.INI_Id)
			{
				return false;
			}

			if (acr.ACR_BAT_Id.HasValue && acr.ACR_BAT_Id != u.BAT_Id)
			{
				return false;
			}

			if (acr.ACR_CPR_Id.HasValue && acr.ACR_CPR_Id != u.CPR_Id)
			{
				return false;
			}

			if (acr.ACR_APR_Id.HasValue && acr.ACR_APR_Id != u.APR_Id)
			{
				return false;
			}

			if (acr.ACR_REG_Id.HasValue && acr.ACR_REG_Id != u.REG_Id)
			{
				return false;
			}

			if (acr.ACR_ROU_Id.HasValue && acr.ACR_ROU_Id != u.ROU_Id)
			{
				return false;
			}

			if (acr.ACR_STY_Id.HasValue && acr.ACR_STY_Id != u.STY_Id)
			{
				return false;
			}

			if (acr.ACR_TRA_Id.HasValue && acr.ACR_TRA_Id != u.TRA_Id)
			{
				return false;
			}

			// Reached only when every set field agreed, which includes a rule with no fields set.
			return true;
		}

		/// <summary>
		/// Gives the unit's key into a type's inner dictionary. Each case must read the unit field
		/// that matches the rule field read by the AccountingRule overload, or stored rules will
		/// never be found.
		/// </summary>
		private int GetRuleTargetId(Cyritia.Main.Model.Tables.PAE_PriceAccountingType pae, Cyritia.Main.Model.Accounting.AccountingUnit u)
		{
			switch (pae)
			{
				case Model.Tables.PAE_PriceAccountingType.Auftragskunde:
					return u.CUS_Id;
				case Model.Tables.PAE_PriceAccountingType.PriceItem:
					return u.PCC_Id;
				case Model.Tables.PAE_PriceAccountingType.VehicleName:
					return u.VHC_Id;
				case Model.Tables.PAE_PriceAccountingType.VehicleMastername:
					return u.MAS_Id;
				case Model.Tables.PAE_PriceAccountingType.Vehicleowner:
					// Shares CUS_Id with Auftragskunde, so both types key on the same customer id.
					return u.CUS_Id;
				case Model.Tables.PAE_PriceAccountingType.VehiclePriceType:
					return u.PVT_Id;
				case Model.Tables.PAE_PriceAccountingType.ResourcePriceType:
					return u.PST_Id;
				case Model.Tables.PAE_PriceAccountingType.Resource:
					return u.EMP_Id;
				case Model.Tables.PAE_PriceAccountingType.SickLetter:
					return u.SCO_Id;
				case Model.Tables.PAE_PriceAccountingType.Contract:
					return u.CON_Id;
				case Model.Tables.PAE_PriceAccountingType.Pricelist:
					return u.PLI_Id;
				case Model.Tables.PAE_PriceAccountingType.ActionPatient:
					return u.PAT_Id;
				case Model.Tables.PAE_PriceAccountingType.ActionPayer:
					return u.PET_Id;
				// A fixed key, so every ActionWunschGemäß rule is found no matter what the unit
				// holds.
				case Model.Tables.PAE_PriceAccountingType.ActionWunschGemäß:
					return -1;
				case Model.Tables.PAE_PriceAccountingType.InvoiceRecipient:
					return u.INI_Id;
				case Model.Tables.PAE_PriceAccountingType.VehicleBase:
					return u.BAT_Id;
				case Model.Tables.PAE_PriceAccountingType.ProofType:
					return u.CPR_Id;
				case Model.Tables.PAE_PriceAccountingType.systemPayerType:
					return u.APR_Id;
				case Model.Tables.PAE_PriceAccountingType.PatientRegion:
					return u.REG_Id;
				case Model.Tables.PAE_PriceAccountingType.InvoiceRecipientStreet:
					return u.ROU_Id;
				case Model.Tables.PAE_PriceAccountingType.VehicleColor:
					return u.STY_Id;
				case Model.Tables.PAE_PriceAccountingType.InvoiceRecipientTown:
					return u.TRA_Id;
				// Unlisted types key on 0, which only finds rules of such a type whose overload
				// also returned 0.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gives the key under which the constructor files a rule. A null type goes to the default
		/// case as 0, and a null field for a listed type gives 0.
		/// </summary>
		private int GetRuleTargetId(Common.CacheItems.SelectableItems.AccountingRule acr)
		{
			switch ((Cyritia.Main.Model.Tables.PAE_PriceAccountingType)acr.ACR_PAE_Id.GetValueOrDefault())
			{
				case Model.Tables.PAE_PriceAccountingType.Auftragskunde:
					return acr.ACR_CUS_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.PriceItem:
					return acr.ACR_PCC_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.VehicleName:
					return acr.ACR_VHC_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.VehicleMastername:
					return acr.ACR_MAS_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.Vehicleowner:
					return acr.ACR_CUS_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.VehiclePriceType:
					return acr.ACR_PVT_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.ResourcePriceType:
					return acr.ACR_PST_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.Resource:
					return acr.ACR_EMP_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.SickLetter:
					return acr.ACR_SCO_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.Contract:
					return acr.ACR_CON_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.Pricelist:
					return acr.ACR_PLI_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.ActionPatient:
					return acr.ACR_PAT_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.ActionPayer:
					return acr.ACR_PET_Id.GetValueOrDefault();
				// Must stay equal to the -1 returned by the unit overload, since lookups for this
				// type use that value.
				case Model.Tables.PAE_PriceAccountingType.ActionWunschGemäß:
					return -1;
				case Model.Tables.PAE_PriceAccountingType.InvoiceRecipient:
					return acr.ACR_INI_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.VehicleBase:
					return acr.ACR_BAT_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.ProofType:
					return acr.ACR_CPR_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.systemPayerType:
					return acr.ACR_APR_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.PatientRegion:
					return acr.ACR_REG_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.InvoiceRecipientStreet:
					return acr.ACR_ROU_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.VehicleColor:
					return acr.ACR_STY_Id.GetValueOrDefault();
				case Model.Tables.PAE_PriceAccountingType.InvoiceRecipientTown:
					return acr.ACR_TRA_Id.GetValueOrDefault();
				default:
					return 0;
			}
		}
	}
}
