/*
 * Declares the PriceStates enum and three event-handler delegate types. Each delegate carries the
 * object whose change it reports: a PackageScan, a ResourceCreditingUnit, or a Shipment paired
 * with a nullable date.
 */
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Utility;
using NodaTime;

#pragma warning disable IDE0059
#pragma warning disable IDE0060

namespace Cyritia.Main.Order.Data;

public delegate void PackageScanChangedEventHandler(PackageScan psc);

/// <summary>
/// The date is nullable, so every handler must accept null as a valid value.
/// </summary>
public delegate void PickupDateChangedEventHandler(Shipment shi, DateTime? date);

/// <summary>
/// Values start at 1, so default(PriceStates), which is 0, matches no named member. A field that is
/// never assigned therefore reads as an unnamed value, not as NotCalculated.
/// </summary>
public enum PriceStates
{
	NotCalculated = 1,

	Calculating = 2,

	Ok = 3,

	UseSaved = 4,

	Failed = 5
}

public delegate void ResourceCreditingUnitChangedEventHandler(ResourceCreditingUnit rcu);
