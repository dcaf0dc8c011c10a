/*
 * Common contract for order data items. It combines a general DataChanged flag with per-area
 * change flags (price, distance, weight, zone, time, payer and others) and events that announce
 * those changes. It also carries an office and id pair with a separate database id, an optional
 * parent link, deletion and activity state, and validation members. Methods store, restore or
 * reset all change flags together.
 */
using System;

namespace Cyritia.Main.Order.Data;

public interface IOrderDataItem
{
	/// <summary>
	/// The indexer and Error have the same shape as the indexer and Error property of
	/// System.ComponentModel.IDataErrorInfo, though this interface does not inherit IDataErrorInfo.
	/// </summary>
	string this[string columnName] { get; }

	bool AttachmentDataChanged { get; set; }

	bool AutoDispatchDataChanged { get; set; }

	bool AutoTrailDataChanged { get; set; }

	bool NotificationDataChanged { get; set; }

	bool ConsignmentDataChanged { get; set; }

	bool DataChanged { get; set; }

	bool Delete { get; set; }

	bool DisableSetPriceDataChanged { get; set; }

	bool DistanceDataChanged { get; set; }

	bool TollDataChanged { get; set; }

	bool DurationTimeDataChanged { get; set; }

	string Error { get; }

	bool IsActive { get; }

	bool NoActions { get; set; }

	bool NoDataChanged { get; set; }

	int OFF_Id { get; set; }

	/// <summary>
	/// Nullable, so a top-level item can exist without a parent, and any code walking upward must
	/// stop at null.
	/// </summary>
	IOrderDataItem? Parent { get; set; }

	bool PayerDataChanged { get; set; }

	bool PositionAccuracyDataChanged { get; set; }

	bool PreventDataChangedEvents { get; set; }

	bool PriceDataChanged { get; set; }

	bool ResourcePriceDataChanged { get; set; }

	bool ServiceTimeDataChanged { get; set; }

	bool SharingDataChanged { get; set; }

	bool ServiceTypeDataChanged { get; set; }

	bool EmissionEstimateDataChanged { get; set; }

	bool EmissionForecastDataChanged { get; set; }

	bool SuppressValidation { get; set; }

	bool TimeSuggestionDataChanged { get; set; }

	bool WeightDataChanged { get; set; }

	/// <summary>
	/// Id that is available after <see cref="HandleIdAfterSave(bool)"/> is called.
	/// </summary>
	int XXX_Id { get; set; }

	/// <summary>
	/// The database id of this item that is in the database.
	/// </summary>
	int XXX_Id_Database { get; set; }

	bool ZoneDataChanged { get; set; }

	/// <summary>
	/// Every event here uses plain EventHandler except the two PropertyChanged events, which carry
	/// the property name.
	/// </summary>
	event EventHandler ActiveIsChanged;

	event EventHandler DataIsChanged;

	event EventHandler DeleteIsChanged;

	event EventHandler DistanceDataIsChanged;

	event EventHandler PositionAccuracyDataIsChanged;

	event EventHandler PriceDataIsChanged;

	event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

	event System.ComponentModel.PropertyChangedEventHandler PropertyChangedWeb;

	event EventHandler TimeDataIsChanged;

	event EventHandler WeightDataIsChanged;

	event EventHandler ZoneDataIsChanged;

	/// <summary>
	/// Dispose is declared as a plain member because IOrderDataItem does not extend IDisposable. A
	/// using statement on a variable of this type will not compile, so Dispose must be called
	/// directly.
	/// </summary>
	void Dispose();

	void HandleIdAfterSave(bool rollback);

	/// <summary>
	/// Takes the same office and id pair that the OFF_Id and XXX_Id properties expose.
	/// </summary>
	bool Matches(int OFF_Id, int XXX_Id);

	void NotifyAllFields();

	void OnPropertyChanged(string propertyName);

	void OnPropertyChangedWeb(string propertyName);

	void RefreshDamagePackages();

	void CalculateExternalCredit();

	/// <summary>
	/// Restores the state of the changed properties.
	/// </summary>
	void RestoreAllChangeProperties();

	/// <summary>
	/// Sets all change properties to false.
	/// </summary>
	void SetAllChangePropertiesToFalse();

	/// <summary>
	/// Stores the state of the changed properties.
	/// </summary>
	void StoreAllChangeProperties();

	void UpdateActive();
}
