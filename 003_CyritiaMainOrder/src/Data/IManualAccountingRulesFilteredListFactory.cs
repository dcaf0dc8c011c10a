/*
 * Builds a ManualAccountingRulesFilteredList for a single OFF_Id.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IManualAccountingRulesFilteredListFactory
{
	ManualAccountingRulesFilteredList Create(int OFF_Id);
}
