/*
 * Declares the contract of a cache that exposes each kind of cached reference and configuration
 * data as a typed list property, plus the operations that load, refresh, invalidate and query that
 * data. Callers reach items in three ways: through a list property, through a CacheFilter property
 * that presents a subset of a list, or through the Caches dictionary, which finds a list by its
 * RefreshDataMessage.DataTypes key without knowing its generic type. The methods take office ids,
 * item ids, RefreshDataMessage instances or single items, and most return void or bool. The alias
 * block pins each item name used below to either DataItems or SelectableItems, and every
 * Model.Cache counterpart is written out in full.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;
using AccessRight = Cyritia.Main.Common.CacheItems.DataItems.AccessRight;
using Account = Cyritia.Main.Common.CacheItems.SelectableItems.Account;
using AccountingProject = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingProject;
using AccountingRule = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule;
using AccountingRuleTarget = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRuleTarget;
using AccountingScheme = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingScheme;
using AccountsReceivable = Cyritia.Main.Common.CacheItems.DataItems.AccountsReceivable;
using AccountsReceivableGroup = Cyritia.Main.Common.CacheItems.SelectableItems.AccountsReceivableGroup;
using ActiveDevice = Cyritia.Main.Common.CacheItems.SelectableItems.ActiveDevice;
using AddressCountry = Cyritia.Main.Common.CacheItems.SelectableItems.AddressCountry;
using AddressFormat = Cyritia.Main.Common.CacheItems.SelectableItems.AddressFormat;
using AddressFormatElement = Cyritia.Main.Common.CacheItems.DataItems.AddressFormatElement;
using AddressPositionAccuracy = Cyritia.Main.Common.CacheItems.SelectableItems.AddressPositionAccuracy;
using AddressSetting = Cyritia.Main.Common.CacheItems.SelectableItems.AddressSetting;
using AddressType = Cyritia.Main.Common.CacheItems.SelectableItems.AddressType;
using ApiObject = Cyritia.Main.Common.CacheItems.SelectableItems.ApiObject;
using ApplicationUser = Cyritia.Main.Common.CacheItems.SelectableItems.ApplicationUser;
using AutoDispatchCostCalculationMethod = Cyritia.Main.Common.CacheItems.SelectableItems.AutoDispatchCostCalculationMethod;
using AutoTrailRule = Cyritia.Main.Common.CacheItems.DataItems.AutoTrailRule;
using BankAccount = Cyritia.Main.Common.CacheItems.SelectableItems.BankAccount;
using BillAdditionImport = Cyritia.Main.Common.CacheItems.SelectableItems.BillAdditionImport;
using BillAdditionImportFormat = Cyritia.Main.Common.CacheItems.SelectableItems.BillAdditionImportFormat;
using BillAdditionType = Cyritia.Main.Common.CacheItems.SelectableItems.BillAdditionType;
using BinaryDataProgram = Cyritia.Main.Common.CacheItems.SelectableItems.BinaryDataProgram;
using CapacityType = Cyritia.Main.Common.CacheItems.SelectableItems.CapacityType;
using ChatGroup = Cyritia.Main.Common.CacheItems.SelectableItems.ChatGroup;
using ChatGroupMember = Cyritia.Main.Common.CacheItems.SelectableItems.ChatGroupMember;
using CheckDigitCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.CheckDigitCalculation;
using ColorType = Cyritia.Main.Common.CacheItems.SelectableItems.ColorType;
using CommissionAccountingType = Cyritia.Main.Common.CacheItems.SelectableItems.CommissionAccountingType;
using CompactCustomer = Cyritia.Main.Common.CacheItems.DataItems.CompactCustomer;
using ConsignmentCostSplit = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentCostSplit;
using ConsignmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType;
using ConsignmentTypeAutoConsignmentColumnControlSetting = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentTypeAutoConsignmentColumnControlSetting;
using Container = Cyritia.Main.Common.CacheItems.SelectableItems.Container;
using ContainerType = Cyritia.Main.Common.CacheItems.SelectableItems.ContainerType;
using CorrectionCommentType = Cyritia.Main.Common.CacheItems.SelectableItems.CorrectionCommentType;
using CorrectionType = Cyritia.Main.Common.CacheItems.SelectableItems.CorrectionType;
using CostType = Cyritia.Main.Common.CacheItems.SelectableItems.CostType;
using Country = Cyritia.Main.Common.CacheItems.SelectableItems.Country;
using Currency = Cyritia.Main.Common.CacheItems.SelectableItems.Currency;
using CurrencyExtraGroup = Cyritia.Main.Common.CacheItems.SelectableItems.CurrencyExtraGroup;
using CurrencyExtraRate = Cyritia.Main.Common.CacheItems.DataItems.CurrencyExtraRate;
using CurrencyExtraRateRule = Cyritia.Main.Common.CacheItems.DataItems.CurrencyExtraRateRule;
using CurrencyRate = Cyritia.Main.Common.CacheItems.DataItems.CurrencyRate;
using Customer = Cyritia.Main.Common.CacheItems.DataItems.Customer;
using CustomerCategory = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerCategory;
using CustomerCostPool = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerCostPool;
using CustomerDeliveryOption = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerDeliveryOption;
using CustomerExportSetting = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerExportSetting;
using CustomerImportSetting = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerImportSetting;
using CustomerInvoiceInterval = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerInvoiceInterval;
using CustomerOpeningHours = Cyritia.Main.Common.CacheItems.DataItems.CustomerOpeningHours;
using CustomerPriceListAccess = Cyritia.Main.Common.CacheItems.DataItems.CustomerPriceListAccess;
using CustomerProject = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerProject;
using CustomerReference = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerReference;
using CustomerStatisticalGroup = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerStatisticalGroup;
using DamageEvent = Cyritia.Main.Common.CacheItems.SelectableItems.DamageEvent;
using DamageEventReason = Cyritia.Main.Common.CacheItems.SelectableItems.DamageEventReason;
using DamageReason = Cyritia.Main.Common.CacheItems.SelectableItems.DamageReason;
using DamageType = Cyritia.Main.Common.CacheItems.SelectableItems.DamageType;
using DamageTypeEvent = Cyritia.Main.Common.CacheItems.SelectableItems.DamageTypeEvent;
using DangerousGoodsColumnControl = Cyritia.Main.Common.CacheItems.SelectableItems.DangerousGoodsColumnControl;
using DangerousGoodsColumnControlSetting = Cyritia.Main.Common.CacheItems.DataItems.DangerousGoodsColumnControlSetting;
using DangerousGoodsSetting = Cyritia.Main.Common.CacheItems.SelectableItems.DangerousGoodsSetting;
using DateInterval = Cyritia.Main.Common.CacheItems.SelectableItems.DateInterval;
using DeliveryCreateType = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryCreateType;
using DeliveryInvoiceStatus = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryInvoiceStatus;
using DeliveryLifeCycle = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryLifeCycle;
using DeliveryOption = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption;
using DeliveryOptionPrice = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOptionPrice;
using DeliveryStatusInformation = Cyritia.Main.Common.CacheItems.DataItems.DeliveryStatusInformation;
using DeliveryValidNext = Cyritia.Main.Common.CacheItems.DataItems.DeliveryValidNext;
using DesignShipmentProperty = Cyritia.Main.Common.CacheItems.SelectableItems.DesignShipmentProperty;
using DesignShipmentSetting = Cyritia.Main.Common.CacheItems.DataItems.DesignShipmentSetting;
using DispatchInputAction = Cyritia.Main.Common.CacheItems.SelectableItems.DispatchInputAction;
using DriverMessageStatus = Cyritia.Main.Common.CacheItems.SelectableItems.DriverMessageStatus;
using EconomicUnit1 = Cyritia.Main.Common.CacheItems.SelectableItems.EconomicUnit1;
using EconomicUnit2 = Cyritia.Main.Common.CacheItems.SelectableItems.EconomicUnit2;
using EconomicUnit3 = Cyritia.Main.Common.CacheItems.SelectableItems.EconomicUnit3;
using EconomicUnit4 = Cyritia.Main.Common.CacheItems.SelectableItems.EconomicUnit4;
using EconomicUnit5 = Cyritia.Main.Common.CacheItems.SelectableItems.EconomicUnit5;
using EmissionClass = Cyritia.Main.Common.CacheItems.SelectableItems.EmissionClass;
using EmissionFactor = Cyritia.Main.Common.CacheItems.SelectableItems.EmissionFactor;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using EmployeeProgressiveTax = Cyritia.Main.Common.CacheItems.SelectableItems.EmployeeProgressiveTax;
using ExternalDataApiQueryType = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataApiQueryType;
using ExternalDataConverterFileType = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataConverterFileType;
using ExternalDataFixedFormat = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataFixedFormat;
using ExternalDataFixedFormatType = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataFixedFormatType;
using ExternalDataFormat = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataFormat;
using ExternalDataMessageType = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataMessageType;
using ExternalDataResponseType = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataResponseType;
using ExternalDataServicePoint = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataServicePoint;
using ExternalDataTextField = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataTextField;
using ExternalDataTransfer = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataTransfer;
using ExternalDataTransport = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataTransport;
using ExternalFileExtensionType = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalFileExtensionType;
using FerryBooking = Cyritia.Main.Common.CacheItems.SelectableItems.FerryBooking;
using FerryBookingResource = Cyritia.Main.Common.CacheItems.SelectableItems.FerryBookingResource;
using FerryBookingStatus = Cyritia.Main.Common.CacheItems.SelectableItems.FerryBookingStatus;
using FerryDeparture = Cyritia.Main.Common.CacheItems.SelectableItems.FerryDeparture;
using FileStorage = Cyritia.Main.Common.CacheItems.SelectableItems.FileStorage;
using FileStorageFileType = Cyritia.Main.Common.CacheItems.SelectableItems.FileStorageFileType;
using FileStorageType = Cyritia.Main.Common.CacheItems.SelectableItems.FileStorageType;
using Form = Cyritia.Main.Common.CacheItems.SelectableItems.Form;
using FormControl = Cyritia.Main.Common.CacheItems.SelectableItems.FormControl;
using FormUserControl = Cyritia.Main.Common.CacheItems.DataItems.FormUserControl;
using FreeTextMessageGroup = Cyritia.Main.Common.CacheItems.SelectableItems.FreeTextMessageGroup;
using FreeTextMessageGroupResource = Cyritia.Main.Common.CacheItems.DataItems.FreeTextMessageGroupResource;
using Fuel = Cyritia.Main.Common.CacheItems.SelectableItems.Fuel;
using FuelExtraGroup = Cyritia.Main.Common.CacheItems.SelectableItems.FuelExtraGroup;
using FuelExtraRate = Cyritia.Main.Common.CacheItems.DataItems.FuelExtraRate;
using FuelExtraRateRule = Cyritia.Main.Common.CacheItems.DataItems.FuelExtraRateRule;
using GeoZone = Cyritia.Main.Common.CacheItems.SelectableItems.GeoZone;
using GeoZoneCollection = Cyritia.Main.Common.CacheItems.SelectableItems.GeoZoneCollection;
using GeoZoneZipCode = Cyritia.Main.Common.CacheItems.SelectableItems.GeoZoneZipCode;
using GISProvider = Cyritia.Main.Common.CacheItems.SelectableItems.GISProvider;
using Holiday = Cyritia.Main.Common.CacheItems.DataItems.Holiday;
using HomeDeliverySetting = Cyritia.Main.Common.CacheItems.SelectableItems.HomeDeliverySetting;
using HomeDeliveryStatus = Cyritia.Main.Common.CacheItems.SelectableItems.HomeDeliveryStatus;
using HubOpeningHours = Cyritia.Main.Common.CacheItems.DataItems.HubOpeningHours;
using Image = Cyritia.Main.Common.CacheItems.SelectableItems.Image;
using InterCompanyCode = Cyritia.Main.Common.CacheItems.SelectableItems.InterCompanyCode;
using InternetOrderElement = Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderElement;
using InternetOrderElementActive = Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderElementActive;
using InternetOrderSearchColumnControl = Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderSearchColumnControl;
using InternetOrderSearchColumnControlSetting = Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderSearchColumnControlSetting;
using InternetOrderSetting = Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderSetting;
using InvoiceAdminFeeGroup = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceAdminFeeGroup;
using InvoiceAttachmentMethod = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceAttachmentMethod;
using InvoiceExport = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceExport;
using InvoiceExportCollectionSetting = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceExportCollectionSetting;
using InvoiceExportMethod = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceExportMethod;
using InvoiceInterestRate = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceInterestRate;
using InvoiceItem = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceItem;
using InvoiceNumberOrder = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceNumberOrder;
using InvoiceNumberSeries = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceNumberSeries;
using InvoicePaymentCondition = Cyritia.Main.Common.CacheItems.SelectableItems.InvoicePaymentCondition;
using InvoicePeriod = Cyritia.Main.Common.CacheItems.SelectableItems.InvoicePeriod;
using InvoicePeriodType = Cyritia.Main.Common.CacheItems.SelectableItems.InvoicePeriodType;
using InvoiceReminderType = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceReminderType;
using InvoiceTemplateScheme = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceTemplateScheme;
using InvoiceType = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceType;
using InvoicingMode = Cyritia.Main.Common.CacheItems.SelectableItems.InvoicingMode;
using ISelectableHub = Cyritia.Main.Common.CacheItems.SelectableItems.ISelectableHub;
using ISelectableMobileDataSetting = Cyritia.Main.Common.CacheItems.SelectableItems.ISelectableMobileDataSetting;
using ISelectableSystemData = Cyritia.Main.Common.CacheItems.SelectableItems.ISelectableSystemData;
using IOffice = Cyritia.Main.Common.CacheItems.SelectableItems.IOffice;
using LengthRule = Cyritia.Main.Common.CacheItems.DataItems.LengthRule;
using LengthRuleSet = Cyritia.Main.Common.CacheItems.SelectableItems.LengthRuleSet;
using LooseItemType = Cyritia.Main.Common.CacheItems.SelectableItems.LooseItemType;
using MasterResourceType = Cyritia.Main.Common.CacheItems.SelectableItems.MasterResourceType;
using MaterialSite = Cyritia.Main.Common.CacheItems.SelectableItems.MaterialSite;
using MaterialSitePriceCollectionCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.MaterialSitePriceCollectionCalculation;
using MessageGroup = Cyritia.Main.Common.CacheItems.SelectableItems.MessageGroup;
using MessageType = Cyritia.Main.Common.CacheItems.SelectableItems.MessageType;
using MobileDataSetting = Cyritia.Main.Common.CacheItems.SelectableItems.MobileDataSetting;
using MobileDataSettingKey = Cyritia.Main.Common.CacheItems.SelectableItems.MobileDataSettingKey;
using MobileDeviceType = Cyritia.Main.Common.CacheItems.SelectableItems.MobileDeviceType;
using NotificationPreference = Cyritia.Main.Common.CacheItems.DataItems.NotificationPreference;
using NotificationPreferenceSelection = Cyritia.Main.Common.CacheItems.SelectableItems.NotificationPreferenceSelection;
using NotificationReceiver = Cyritia.Main.Common.CacheItems.SelectableItems.NotificationReceiver;
using NotificationStatus = Cyritia.Main.Common.CacheItems.SelectableItems.NotificationStatus;
using NotificationTrigger = Cyritia.Main.Common.CacheItems.SelectableItems.NotificationTrigger;
using NotificationType = Cyritia.Main.Common.CacheItems.SelectableItems.NotificationType;
using ObjectSchedule = Cyritia.Main.Common.CacheItems.SelectableItems.ObjectSchedule;
using ObjectScheduleBreak = Cyritia.Main.Common.CacheItems.SelectableItems.ObjectScheduleBreak;
using OCRNumberType = Cyritia.Main.Common.CacheItems.SelectableItems.OCRNumberType;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using OfficeReport = Cyritia.Main.Common.CacheItems.DataItems.OfficeReport;
using OfficeResourcePricing = Cyritia.Main.Common.CacheItems.DataItems.OfficeResourcePricing;
using OrderAgreement = Cyritia.Main.Common.CacheItems.SelectableItems.OrderAgreement;
using OrderCheckAutoConsolidationColumnControlSetting = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckAutoConsolidationColumnControlSetting;
using OrderCheckColumnControl = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControl;
using OrderCheckColumnControlConsignment = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlConsignment;
using OrderCheckColumnControlConsolidation = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlConsolidation;
using OrderCheckColumnControlOrder = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlOrder;
using OrderCheckColumnControlPriceItemCost = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlPriceItemCost;
using OrderCheckColumnControlSetting = Cyritia.Main.Common.CacheItems.DataItems.OrderCheckColumnControlSetting;
using OrderCheckColumnControlShipment = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlShipment;
using OrderCheckSettingSearch = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckSettingSearch;
using OrderCheckSettings = Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckSettings;
using OrderConsolidationType = Cyritia.Main.Common.CacheItems.SelectableItems.OrderConsolidationType;
using OrderReceptionRule = Cyritia.Main.Common.CacheItems.DataItems.OrderReceptionRule;
using OrderServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.OrderServiceType;
using OrderSetting = Cyritia.Main.Common.CacheItems.SelectableItems.OrderSetting;
using OrderTab = Cyritia.Main.Common.CacheItems.DataItems.OrderTab;
using OrderTabItem = Cyritia.Main.Common.CacheItems.SelectableItems.OrderTabItem;
using OrderTabItemSetting = Cyritia.Main.Common.CacheItems.DataItems.OrderTabItemSetting;
using OrderTabRow = Cyritia.Main.Common.CacheItems.DataItems.OrderTabRow;
using PackageColumnControl = Cyritia.Main.Common.CacheItems.DataItems.PackageColumnControl;
using PackageColumnControlOLD = Cyritia.Main.Common.CacheItems.DataItems.PackageColumnControlOLD;
using PackageColumnControlSetting = Cyritia.Main.Common.CacheItems.SelectableItems.PackageColumnControlSetting;
using PackageIdCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.PackageIdCalculation;
using PackageIdExtension = Cyritia.Main.Common.CacheItems.SelectableItems.PackageIdExtension;
using PackageScanType = Cyritia.Main.Common.CacheItems.SelectableItems.PackageScanType;
using PackageSetting = Cyritia.Main.Common.CacheItems.SelectableItems.PackageSetting;
using Payer = Cyritia.Main.Common.CacheItems.SelectableItems.Payer;
using PaymentImport = Cyritia.Main.Common.CacheItems.SelectableItems.PaymentImport;
using PaymentImportFormat = Cyritia.Main.Common.CacheItems.SelectableItems.PaymentImportFormat;
using PaymentImporter = Cyritia.Main.Common.CacheItems.SelectableItems.PaymentImporter;
using PaymentOccasion = Cyritia.Main.Common.CacheItems.SelectableItems.PaymentOccasion;
using PodColumnControl = Cyritia.Main.Common.CacheItems.SelectableItems.PodColumnControl;
using PodColumnControlSetting = Cyritia.Main.Common.CacheItems.DataItems.PodColumnControlSetting;
using PodEditorColumnControl = Cyritia.Main.Common.CacheItems.SelectableItems.PodEditorColumnControl;
using PodEditorColumnControlSetting = Cyritia.Main.Common.CacheItems.DataItems.PodEditorColumnControlSetting;
using PodEditorSettings = Cyritia.Main.Common.CacheItems.SelectableItems.PodEditorSettings;
using PodSetting = Cyritia.Main.Common.CacheItems.SelectableItems.PodSetting;
using PodTimeLimit = Cyritia.Main.Common.CacheItems.SelectableItems.PodTimeLimit;
using PodType = Cyritia.Main.Common.CacheItems.SelectableItems.PodType;
using PodTypeSpawn = Cyritia.Main.Common.CacheItems.SelectableItems.PodTypeSpawn;
using PodTypeSpawnPackageCopyMode = Cyritia.Main.Common.CacheItems.SelectableItems.PodTypeSpawnPackageCopyMode;
using PodTypeSpawnType = Cyritia.Main.Common.CacheItems.SelectableItems.PodTypeSpawnType;
using PriceAccountingAccount = Cyritia.Main.Common.CacheItems.DataItems.PriceAccountingAccount;
using PriceAccountingGroup = Cyritia.Main.Common.CacheItems.SelectableItems.PriceAccountingGroup;
using PriceAccountingType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceAccountingType;
using PriceAddServicePrice = Cyritia.Main.Common.CacheItems.SelectableItems.PriceAddServicePrice;
using PriceAddServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceAddServiceType;
using PriceCalculationPossibility = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCalculationPossibility;
using PriceCollection = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollection;
using PriceCollectionCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollectionCalculation;
using PriceCollectionCalculationSubItem = Cyritia.Main.Common.CacheItems.DataItems.PriceCollectionCalculationSubItem;
using PriceCollectionMemberCalculation = Cyritia.Main.Common.CacheItems.DataItems.PriceCollectionMemberCalculation;
using PriceCondition = Cyritia.Main.Common.CacheItems.DataItems.PriceCondition;
using PriceCountableUnit = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCountableUnit;
using PriceDimension = Cyritia.Main.Common.CacheItems.SelectableItems.PriceDimension;
using PriceDiscount = Cyritia.Main.Common.CacheItems.DataItems.PriceDiscount;
using PriceDistanceSummarising = Cyritia.Main.Common.CacheItems.SelectableItems.PriceDistanceSummarising;
using PriceExpenseType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceExpenseType;
using PriceItemColumnControl = Cyritia.Main.Common.CacheItems.DataItems.PriceItemColumnControl;
using PriceItemColumnControlSetting = Cyritia.Main.Common.CacheItems.SelectableItems.PriceItemColumnControlSetting;
using PriceItemSetting = Cyritia.Main.Common.CacheItems.DataItems.PriceItemSetting;
using PriceItemType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceItemType;
using PriceList = Cyritia.Main.Common.CacheItems.SelectableItems.PriceList;
using PriceListServiceType = Cyritia.Main.Common.CacheItems.DataItems.PriceListServiceType;
using PriceListServiceTypeProduct = Cyritia.Main.Common.CacheItems.DataItems.PriceListServiceTypeProduct;
using PriceMode = Cyritia.Main.Common.CacheItems.SelectableItems.PriceMode;
using PricePriceType = Cyritia.Main.Common.CacheItems.SelectableItems.PricePriceType;
using PriceRoundingType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceRoundingType;
using PriceServiceAddService = Cyritia.Main.Common.CacheItems.DataItems.PriceServiceAddService;
using PriceServiceTimeServiceType = Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTimeServiceType;
using PriceServiceTimeTimeGroup = Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTimeTimeGroup;
using PriceServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceType;
using PriceServiceTypeDeliveryOption = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceTypeDeliveryOption;
using PriceServiceVehicleType = Cyritia.Main.Common.CacheItems.DataItems.PriceServiceVehicleType;
using PriceTimeSummarising = Cyritia.Main.Common.CacheItems.SelectableItems.PriceTimeSummarising;
using PriceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceType;
using PriceVehicleType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceVehicleType;
using PriceWeightDimension = Cyritia.Main.Common.CacheItems.SelectableItems.PriceWeightDimension;
using PriceZone = Cyritia.Main.Common.CacheItems.SelectableItems.PriceZone;
using PriceZoneCollection = Cyritia.Main.Common.CacheItems.SelectableItems.PriceZoneCollection;
using PriceZoneGeoZone = Cyritia.Main.Common.CacheItems.DataItems.PriceZoneGeoZone;
using PriceZoneZipCode = Cyritia.Main.Common.CacheItems.SelectableItems.PriceZoneZipCode;
using Product = Cyritia.Main.Common.CacheItems.SelectableItems.Product;
using ProductGroup = Cyritia.Main.Common.CacheItems.SelectableItems.ProductGroup;
using ProjectNumber = Cyritia.Main.Common.CacheItems.SelectableItems.ProjectNumber;
using Query = Cyritia.Main.Common.CacheItems.SelectableItems.Query;
using QuerySet = Cyritia.Main.Common.CacheItems.SelectableItems.QuerySet;
using QuerySetQuery = Cyritia.Main.Common.CacheItems.DataItems.QuerySetQuery;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using ReportObject = Cyritia.Main.Common.CacheItems.SelectableItems.ReportObject;
using ReportType = Cyritia.Main.Common.CacheItems.SelectableItems.ReportType;
using ReportVersion = Cyritia.Main.Common.CacheItems.SelectableItems.ReportVersion;
using ResourceCreditingStatus = Cyritia.Main.Common.CacheItems.SelectableItems.ResourceCreditingStatus;
using ResourceCreditingUnitType = Cyritia.Main.Common.CacheItems.SelectableItems.ResourceCreditingUnitType;
using ResourceLoan = Cyritia.Main.Common.CacheItems.SelectableItems.ResourceLoan;
using ResourcePriceAccess = Cyritia.Main.Common.CacheItems.SelectableItems.ResourcePriceAccess;
using ResourcePriceCopyMode = Cyritia.Main.Common.CacheItems.SelectableItems.ResourcePriceCopyMode;
using ResourcePriceServiceTypeFactor = Cyritia.Main.Common.CacheItems.DataItems.ResourcePriceServiceTypeFactor;
using ResourcePricingSetting = Cyritia.Main.Common.CacheItems.SelectableItems.ResourcePricingSetting;
using RoundingRuleSet = Cyritia.Main.Common.CacheItems.SelectableItems.RoundingRuleSet;
using Route = Cyritia.Main.Common.CacheItems.SelectableItems.Route;
using RouteDeliveryOption = Cyritia.Main.Common.CacheItems.DataItems.RouteDeliveryOption;
using RouteGroup = Cyritia.Main.Common.CacheItems.SelectableItems.RouteGroup;
using RouteOptimizerColumnControl = Cyritia.Main.Common.CacheItems.SelectableItems.RouteOptimizerColumnControl;
using RouteOptimizerColumnControlSetting = Cyritia.Main.Common.CacheItems.SelectableItems.RouteOptimizerColumnControlSetting;
using RouteRouteGroup = Cyritia.Main.Common.CacheItems.DataItems.RouteRouteGroup;
using RouteServiceType = Cyritia.Main.Common.CacheItems.DataItems.RouteServiceType;
using RouteStatusRule = Cyritia.Main.Common.CacheItems.DataItems.RouteStatusRule;
using RouteType = Cyritia.Main.Common.CacheItems.SelectableItems.RouteType;
using RoutingAttribute = Cyritia.Main.Common.CacheItems.SelectableItems.RoutingAttribute;
using RuralDistrict = Cyritia.Main.Common.CacheItems.SelectableItems.RuralDistrict;
using RuralDistrictZipCode = Cyritia.Main.Common.CacheItems.SelectableItems.RuralDistrictZipCode;
using SalaryAgreement = Cyritia.Main.Common.CacheItems.SelectableItems.SalaryAgreement;
using SalesLedgerExportTransform = Cyritia.Main.Common.CacheItems.SelectableItems.SalesLedgerExportTransform;
using ScheduleColumnControl = Cyritia.Main.Common.CacheItems.SelectableItems.ScheduleColumnControl;
using ScheduleColumnControlSetting = Cyritia.Main.Common.CacheItems.SelectableItems.ScheduleColumnControlSetting;
using ScheduleSetting = Cyritia.Main.Common.CacheItems.SelectableItems.ScheduleSetting;
using ServiceList = Cyritia.Main.Common.CacheItems.SelectableItems.ServiceList;
using ServiceTimeGroup = Cyritia.Main.Common.CacheItems.SelectableItems.ServiceTimeGroup;
using ServiceTimeServiceType = Cyritia.Main.Common.CacheItems.DataItems.ServiceTimeServiceType;
using ShipmentChangeElement = Cyritia.Main.Common.CacheItems.SelectableItems.ShipmentChangeElement;
using ShipmentSyncStatus = Cyritia.Main.Common.CacheItems.SelectableItems.ShipmentSyncStatus;
using ShipmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ShipmentType;
using StateWindowColumn = Cyritia.Main.Common.CacheItems.SelectableItems.StateWindowColumn;
using StateWindowFilter = Cyritia.Main.Common.CacheItems.SelectableItems.StateWindowFilter;
using StateWindowPane = Cyritia.Main.Common.CacheItems.SelectableItems.StateWindowPane;
using StateWindowSettings = Cyritia.Main.Common.CacheItems.SelectableItems.StateWindowSettings;
using StateWindowWindow = Cyritia.Main.Common.CacheItems.SelectableItems.StateWindowWindow;
using Status = Cyritia.Main.Common.CacheItems.SelectableItems.Status;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;
using SubcontractorDeliveryOption = Cyritia.Main.Common.CacheItems.DataItems.SubcontractorDeliveryOption;
using SupplierBillExport = Cyritia.Main.Common.CacheItems.SelectableItems.SupplierBillExport;
using SupplierBillExportCollectionSetting = Cyritia.Main.Common.CacheItems.SelectableItems.SupplierBillExportCollectionSetting;
using SupplierBillExportType = Cyritia.Main.Common.CacheItems.SelectableItems.SupplierBillExportType;
using SupplierBillInterval = Cyritia.Main.Common.CacheItems.SelectableItems.SupplierBillInterval;
using SupplierBillPeriod = Cyritia.Main.Common.CacheItems.SelectableItems.SupplierBillPeriod;
using SupplierBillPeriodType = Cyritia.Main.Common.CacheItems.SelectableItems.SupplierBillPeriodType;
using SupplierBillSummaryExport = Cyritia.Main.Common.CacheItems.SelectableItems.SupplierBillSummaryExport;
using Supplier = Cyritia.Main.Common.CacheItems.SelectableItems.Supplier;
using Tariff = Cyritia.Main.Common.CacheItems.SelectableItems.Tariff;
using TariffCollection = Cyritia.Main.Common.CacheItems.SelectableItems.TariffCollection;
using TariffZoneCombination = Cyritia.Main.Common.CacheItems.SelectableItems.TariffZoneCombination;
using TaxRate = Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate;
using TerminalPrintingPlace = Cyritia.Main.Common.CacheItems.SelectableItems.TerminalPrintingPlace;
using Terminology = Cyritia.Main.Common.CacheItems.SelectableItems.Terminology;
using TimeFailureReason = Cyritia.Main.Common.CacheItems.SelectableItems.TimeFailureReason;
using TimeType = Cyritia.Main.Common.CacheItems.SelectableItems.TimeType;
using TollAndEmissionVehicleType = Cyritia.Main.Common.CacheItems.SelectableItems.TollAndEmissionVehicleType;
using Trail = Cyritia.Main.Common.CacheItems.SelectableItems.Trail;
using TripCostGroup = Cyritia.Main.Common.CacheItems.SelectableItems.TripCostGroup;
using TripStatus = Cyritia.Main.Common.CacheItems.SelectableItems.TripStatus;
using UserOfficeSetting = Cyritia.Main.Common.CacheItems.DataItems.UserOfficeSetting;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;
using VehicleCapacity = Cyritia.Main.Common.CacheItems.DataItems.VehicleCapacity;
using VehicleDeliveryOption = Cyritia.Main.Common.CacheItems.DataItems.VehicleDeliveryOption;
using VehicleInsulation = Cyritia.Main.Common.CacheItems.SelectableItems.VehicleInsulation;
using VehicleTempMonitoring = Cyritia.Main.Common.CacheItems.SelectableItems.VehicleTempMonitoring;
using VehicleType = Cyritia.Main.Common.CacheItems.SelectableItems.VehicleType;
using VehicleTypeCapacity = Cyritia.Main.Common.CacheItems.DataItems.VehicleTypeCapacity;
using VehicleTypeDeliveryOption = Cyritia.Main.Common.CacheItems.DataItems.VehicleTypeDeliveryOption;
using WebStyleSheet = Cyritia.Main.Common.CacheItems.SelectableItems.WebStyleSheet;
using WeightCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.WeightCalculation;
using WeightRoundingRule = Cyritia.Main.Common.CacheItems.DataItems.WeightRoundingRule;
using WorkingSession = Cyritia.Main.Common.CacheItems.SelectableItems.WorkingSession;
using WorkingSessionBreak = Cyritia.Main.Common.CacheItems.SelectableItems.WorkingSessionBreak;
using WorkType = Cyritia.Main.Common.CacheItems.SelectableItems.WorkType;
using ZipCodeSearchOption = Cyritia.Main.Common.CacheItems.SelectableItems.ZipCodeSearchOption;
using ZoneDirectionCode = Cyritia.Main.Common.CacheItems.SelectableItems.ZoneDirectionCode;
using RoadTollGrouping = Cyritia.Main.Common.CacheItems.DataItems.RoadTollGrouping;

namespace Cyritia.Main.Common
{
    using Cyritia.Main.Common.CacheItems.ImplementationV2;

    /// <summary>
    /// Implementations must supply every member below. All properties except ClearRouteCache are
    /// get-only, but that only limits what callers see through the interface, and an implementing
    /// class may still add setters. Inside this namespace, a bare type name is looked up first in
    /// Cyritia.Main.Common and the ImplementationV2 import, then in Cyritia.Main and Cyritia, and
    /// only then in the file-level aliases and usings. A same-named type added to ImplementationV2
    /// would therefore retarget every property that uses the bare name, without any compile error.
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// This member sits beside the RoutingAttributes list further down and has a different
        /// type. The contract keeps the two as separate members and says nothing about whether they
        /// share data.
        /// </summary>
        IRoutingAttributesCache RoutingAttributesCache { get; }

        /// <summary>
        /// Properties come in three shapes. Concrete CacheItemList&lt;T&gt; lists hold one item
        /// type. ICacheItemList&lt;TSelectable, TModel&gt; pairs the item type with its
        /// Cyritia.Main.Model.Cache model type. Specialised list types, such as this one,
        /// AddressFormatElements, OfficeReports and Offices, are bound to their concrete class, so
        /// swapping in another implementation means changing this contract.
        /// </summary>
        AccessRightCacheItemList<AccessRight> AccessRights { get; }
        /// <summary>
        /// The namespace alias and the per-type alias name the same class, so
        /// SelectableItems.AccountingProject here and a bare AccountingProject are the same type.
        /// The model side has to stay fully qualified, because a bare AccountingProject binds to
        /// the alias and never to the Model.Cache class.
        /// </summary>
        ICacheItemList<SelectableItems.AccountingProject, Cyritia.Main.Model.Cache.AccountingProject> AccountingProjects { get; }
        /// <summary>
        /// AccountingRules, AccountingRuleTargets and AccountingSchemes use the single-type
        /// CacheItemList, so no Model.Cache type is part of their contract. Changing one of them to
        /// the paired interface changes the property's type for every caller.
        /// </summary>
        CacheItemList<AccountingRule> AccountingRules { get; }
        CacheItemList<AccountingRuleTarget> AccountingRuleTargets { get; }
        CacheItemList<AccountingScheme> AccountingSchemes { get; }
        /// <summary>
        /// The simple name Account exists both as a SelectableItems alias and as a Model.Cache
        /// class. Only full qualification can reach the model one from inside this namespace.
        /// </summary>
        ICacheItemList<SelectableItems.Account, Cyritia.Main.Model.Cache.Account> Accounts { get; }
        /// <summary>
        /// The property has the same name as its element type. This is allowed because, in a type
        /// position, lookup inside the interface considers only nested types and never properties.
        /// The element is the DataItems AccountsReceivable, while AccountsReceivableGroups on the
        /// next line pairs a SelectableItems type with its model.
        /// </summary>
        CacheItemList<AccountsReceivable> AccountsReceivable { get; }
        ICacheItemList<SelectableItems.AccountsReceivableGroup, Cyritia.Main.Model.Cache.AccountsReceivableGroup> AccountsReceivableGroups { get; }
        ICacheItemList<SelectableItems.ActiveDevice, Cyritia.Main.Model.Cache.ActiveDevice> ActiveDevices { get; }
        /// <summary>
        /// AddressChainTimeSetting has no file-level alias, so this line reaches it only through
        /// the SelectableItems namespace alias. A bare AddressChainTimeSetting would fall through
        /// to the namespace imports and could resolve differently.
        /// </summary>
        ICacheItemList<SelectableItems.AddressChainTimeSetting, Cyritia.Main.Model.Cache.AddressChainTimeSetting> AddressChainTimeSettings { get; }
        /// <summary>
        /// AddressCountries and AddressFormats hold SelectableItems types in plain lists.
        /// AddressFormatElements between them holds a DataItems element, and
        /// AddressPositionAccuracies and AddressSettings carry a model pair.
        /// </summary>
        CacheItemList<AddressCountry> AddressCountries { get; }
        /// <summary>
        /// The element here comes from DataItems, whereas AddressFormats on the next line holds a
        /// SelectableItems type. The two lists therefore differ both in list class and in item
        /// namespace.
        /// </summary>
        AddressFormatElementCacheItemList<AddressFormatElement> AddressFormatElements { get; }
        CacheItemList<AddressFormat> AddressFormats { get; }
        ICacheItemList<SelectableItems.AddressPositionAccuracy, Cyritia.Main.Model.Cache.AddressPositionAccuracy> AddressPositionAccuracies { get; }
        ICacheItemList<SelectableItems.AddressSetting, Cyritia.Main.Model.Cache.AddressSetting> AddressSettings { get; }
        CacheItemList<AddressType> AddressTypes { get; }
        /// <summary>
        /// AddressZones is typed as AddressZoneCache rather than as any list type, so none of the
        /// list members apply to it. ResetAddressZonesCache near the end of the interface is the
        /// only method whose name refers to it.
        /// </summary>
        AddressZoneCache AddressZones { get; }
        ICacheItemList<SelectableItems.ApiObject, Cyritia.Main.Model.Cache.ApiObject> ApiObjects { get; }
        ICacheItemList<SelectableItems.ApplicationUser, Cyritia.Main.Model.Cache.ApplicationUser> ApplicationUsers { get; }
        CacheItemList<AutoDispatchCostCalculationMethod> AutoDispatchCostCalculationMethods { get; }
        CacheItemList<AutoTrailRule> AutoTrailRules { get; }
        ICacheItemList<SelectableItems.BankAccount, Cyritia.Main.Model.Cache.BankAccount> BankAccounts { get; }
        /// <summary>
        /// SelectableItems.Bank has no per-type alias, unlike BankAccount on the line above, so
        /// this entry depends only on the namespace alias.
        /// </summary>
        ICacheItemList<SelectableItems.Bank, Cyritia.Main.Model.Cache.Bank> Banks { get; }
        ICacheItemList<SelectableItems.BillAdditionImportFormat, Cyritia.Main.Model.Cache.BillAdditionImportFormat> BillAdditionImportFormats { get; }
        ICacheItemList<SelectableItems.BillAdditionImport, Cyritia.Main.Model.Cache.BillAdditionImport> BillAdditionImports { get; }
        ICacheItemList<SelectableItems.BillAdditionType, Cyritia.Main.Model.Cache.BillAdditionType> BillAdditionTypes { get; }
        ICacheItemList<SelectableItems.BinaryDataProgram, Cyritia.Main.Model.Cache.BinaryDataProgram> BinaryDataPrograms { get; }
        /// <summary>
        /// Gives untyped access to lists keyed by RefreshDataMessage.DataTypes, through the
        /// non-generic ICacheItemList, which differs from the generic one by arity. The getter
        /// returns the dictionary itself, so callers can add, replace or remove entries. Each
        /// ConcurrentDictionary call is atomic on its own, but a check followed by a separate add
        /// is not; TryGetValue, TryAdd or GetOrAdd close that gap. The indexer throws
        /// KeyNotFoundException for a key with no entry.
        /// </summary>
        ConcurrentDictionary<Cyritia.Main.Model.RefreshDataMessage.DataTypes, ICacheItemList> Caches { get; }
        /// <summary>
        /// CapacityTypes pairs its item with a model, while ChatGroupMembers, ChatGroups and
        /// CheckDigitCalculations after it are plain lists of SelectableItems types.
        /// </summary>
        ICacheItemList<SelectableItems.CapacityType, Cyritia.Main.Model.Cache.CapacityType> CapacityTypes { get; }
        CacheItemList<ChatGroupMember> ChatGroupMembers { get; }
        CacheItemList<ChatGroup> ChatGroups { get; }
        CacheItemList<CheckDigitCalculation> CheckDigitCalculations { get; }
        /// <summary>
        /// This is the only property in the contract with a setter, so every implementation must
        /// accept an IClearRouteCache assigned from outside. The interface places no non-null
        /// requirement on it, so code reading it cannot rely on it having been set.
        /// </summary>
        IClearRouteCache ClearRouteCache { get; set; }
        ICacheItemList<SelectableItems.ColorType, Cyritia.Main.Model.Cache.ColorType> ColorTypes { get; }
        ICacheItemList<SelectableItems.CommissionAccountingType, Cyritia.Main.Model.Cache.CommissionAccountingType> CommissionAccountingTypes { get; }
        /// <summary>
        /// CompactCustomer is a DataItems type paired with the Model.Cache class of the same name.
        /// MainCustomers and MainCustomerCheck further down are typed over this same item, so
        /// changing the pair here means changing those two as well.
        /// </summary>
        ICacheItemList<CompactCustomer, Cyritia.Main.Model.Cache.CompactCustomer> CompactCustomers { get; }
        ICacheItemList<SelectableItems.ConsignmentCostSplit, Cyritia.Main.Model.Cache.ConsignmentCostSplit> ConsignmentCostSplits { get; }
        /// <summary>
        /// The property name is singular, although it returns a whole list like the plural names
        /// around it. Callers bind to this exact spelling.
        /// </summary>
        CacheItemList<ConsignmentTypeAutoConsignmentColumnControlSetting> ConsignmentTypeAutoConsignmentColumnControlSetting { get; }
        CacheItemList<ConsignmentType> ConsignmentTypes { get; }
        ICacheItemList<SelectableItems.Container, Cyritia.Main.Model.Cache.Container> Containers { get; }
        CacheItemList<ContainerType> ContainerTypes { get; }
        ICacheItemList<SelectableItems.CorrectionCommentType, Cyritia.Main.Model.Cache.CorrectionCommentType> CorrectionCommentTypes { get; }
        /// <summary>
        /// CorrectionTypes and CostTypes are plain SelectableItems lists. CorrectionCommentTypes
        /// just above carries a Model.Cache pair, so related-sounding lists do not share one list
        /// shape.
        /// </summary>
        CacheItemList<CorrectionType> CorrectionTypes { get; }
        CacheItemList<CostType> CostTypes { get; }
        ICacheItemList<SelectableItems.Country, Cyritia.Main.Model.Cache.Country> Countries { get; }
        ICacheItemList<SelectableItems.Currency, Cyritia.Main.Model.Cache.Currency> Currencies { get; }
        ICacheItemList<SelectableItems.CurrencyExtraGroup, Cyritia.Main.Model.Cache.CurrencyExtraGroup> CurrencyExtraGroups { get; }
        /// <summary>
        /// CurrencyExtraRateRules and CurrencyExtraRates hold DataItems types in plain lists, while
        /// CurrencyExtraGroups above is paired with its model. The fuel extra lists further down
        /// follow the same split.
        /// </summary>
        CacheItemList<CurrencyExtraRateRule> CurrencyExtraRateRules { get; }
        CacheItemList<CurrencyExtraRate> CurrencyExtraRates { get; }
        /// <summary>
        /// CurrencyRate is aliased to DataItems, not SelectableItems, so this list's element comes
        /// from the same namespace as the two extra-rate lists above it.
        /// </summary>
        CacheItemList<CurrencyRate> CurrencyRates { get; }
        ICacheItemList<SelectableItems.CustomerCategory, Cyritia.Main.Model.Cache.CustomerCategory> CustomerCategories { get; }
        ICacheItemList<SelectableItems.CustomerCostPool, Cyritia.Main.Model.Cache.CustomerCostPool> CustomerCostPools { get; }
        ICacheItemList<SelectableItems.CustomerDeliveryOption, Cyritia.Main.Model.Cache.CustomerDeliveryOption> CustomerDeliveryOptions { get; }
        ICacheItemList<SelectableItems.CustomerExportSetting, Cyritia.Main.Model.Cache.CustomerExportSetting> CustomerExportSettings { get; }
        ICacheItemList<SelectableItems.CustomerImportSetting, Cyritia.Main.Model.Cache.CustomerImportSetting> CustomerImportSettings { get; }
        ICacheItemList<SelectableItems.CustomerInvoiceInterval, Cyritia.Main.Model.Cache.CustomerInvoiceInterval> CustomerInvoiceIntervals { get; }
        /// <summary>
        /// This is fully qualified although a file-level alias with the same target exists; both
        /// spellings name the same DataItems class. The property also shares its name with that
        /// type, and the rule that type positions consider only types keeps the two from clashing.
        /// </summary>
        ICacheItemList<Cyritia.Main.Common.CacheItems.DataItems.CustomerOpeningHours, Cyritia.Main.Model.Cache.CustomerOpeningHours> CustomerOpeningHours { get; }
        /// <summary>
        /// CustomerPriceListAccess comes from DataItems and is paired with its Model.Cache class.
        /// Its element type differs from that of the CustomerPriceLists filter on the next line.
        /// </summary>
        ICacheItemList<CustomerPriceListAccess, Cyritia.Main.Model.Cache.CustomerPriceListAccess> CustomerPriceListAccesses { get; }
        /// <summary>
        /// A CacheFilter over the same PriceList item and model pair as PriceLists.
        /// ResourcePriceLists further down has the identical type, so the two filters differ only
        /// by property name. CustomerPriceListCheck takes the same SelectableItems PriceList as its
        /// item.
        /// </summary>
        CacheFilter<SelectableItems.PriceList, Cyritia.Main.Model.Cache.PriceList> CustomerPriceLists { get; }
        ICacheItemList<SelectableItems.CustomerProject, Cyritia.Main.Model.Cache.CustomerProject> CustomerProjects { get; }
        ICacheItemList<SelectableItems.CustomerReference, Cyritia.Main.Model.Cache.CustomerReference> CustomerReferences { get; }
        /// <summary>
        /// Customers holds the full DataItems Customer, while CompactCustomers above holds the
        /// separate DataItems CompactCustomer. Each is paired with its own Model.Cache class, so
        /// the two lists are unrelated types in the contract.
        /// </summary>
        ICacheItemList<Cyritia.Main.Common.CacheItems.DataItems.Customer, Cyritia.Main.Model.Cache.Customer> Customers { get; }
        ICacheItemList<SelectableItems.CustomerStatisticalGroup, Cyritia.Main.Model.Cache.CustomerStatisticalGroup> CustomerStatisticalGroups { get; }
        /// <summary>
        /// DamageEventReasons is a plain list, while the four damage lists after it each carry a
        /// Model.Cache pair.
        /// </summary>
        CacheItemList<DamageEventReason> DamageEventReasons { get; }
        ICacheItemList<SelectableItems.DamageEvent, Cyritia.Main.Model.Cache.DamageEvent> DamageEvents { get; }
        ICacheItemList<SelectableItems.DamageReason, Cyritia.Main.Model.Cache.DamageReason> DamageReasons { get; }
        ICacheItemList<SelectableItems.DamageTypeEvent, Cyritia.Main.Model.Cache.DamageTypeEvent> DamageTypeEvents { get; }
        ICacheItemList<SelectableItems.DamageType, Cyritia.Main.Model.Cache.DamageType> DamageTypes { get; }
        /// <summary>
        /// DangerousGoodsColumnControls pairs a SelectableItems item with its model. The matching
        /// settings list on the next line instead holds a DataItems type in a plain CacheItemList.
        /// </summary>
        ICacheItemList<SelectableItems.DangerousGoodsColumnControl, Cyritia.Main.Model.Cache.DangerousGoodsColumnControl> DangerousGoodsColumnControls { get; }
        CacheItemList<DangerousGoodsColumnControlSetting> DangerousGoodsColumnControlSettings { get; }
        ICacheItemList<SelectableItems.DangerousGoodsSetting, Cyritia.Main.Model.Cache.DangerousGoodsSetting> DangerousGoodsSettings { get; }
        CacheItemList<DateInterval> DateIntervals { get; }
        ICacheItemList<SelectableItems.DeliveryCreateType, Cyritia.Main.Model.Cache.DeliveryCreateType> DeliveryCreateTypes { get; }
        ICacheItemList<SelectableItems.DeliveryInvoiceStatus, Cyritia.Main.Model.Cache.DeliveryInvoiceStatus> DeliveryInvoiceStatuses { get; }
        ICacheItemList<SelectableItems.DeliveryLifeCycle, Cyritia.Main.Model.Cache.DeliveryLifeCycle> DeliveryLifeCycles { get; }
        /// <summary>
        /// DeliveryOptionPrices is a plain SelectableItems list, while DeliveryOptions on the next
        /// line carries a model pair. Code that moves between the two cannot share the paired
        /// interface.
        /// </summary>
        CacheItemList<DeliveryOptionPrice> DeliveryOptionPrices { get; }
        ICacheItemList<SelectableItems.DeliveryOption, Cyritia.Main.Model.Cache.DeliveryOption> DeliveryOptions { get; }
        /// <summary>
        /// This is qualified in full like CustomerOpeningHours, and it resolves to the same
        /// DataItems class the file-level alias names.
        /// </summary>
        ICacheItemList<Cyritia.Main.Common.CacheItems.DataItems.DeliveryStatusInformation, Cyritia.Main.Model.Cache.DeliveryStatusInformation> DeliveryStatusInformations { get; }
        /// <summary>
        /// DeliveryValidNext is a DataItems type held in a plain list, so it has no Model.Cache
        /// counterpart in this contract.
        /// </summary>
        CacheItemList<DeliveryValidNext> DeliveryValidNexts { get; }
        /// <summary>
        /// DesignShipmentProperties holds a SelectableItems type and DesignShipmentSettings a
        /// DataItems type, although both use the single-type list.
        /// </summary>
        CacheItemList<DesignShipmentProperty> DesignShipmentProperties { get; }
        CacheItemList<DesignShipmentSetting> DesignShipmentSettings { get; }
        ICacheItemList<SelectableItems.DriverMessageStatus, Cyritia.Main.Model.Cache.DriverMessageStatus> DriverMessageStatuses { get; }
        /// <summary>
        /// This is one of five parallel properties, each pairing a numbered SelectableItems type
        /// with the Model.Cache type of the same number. The number in each property name matches
        /// the number in both of its type arguments.
        /// </summary>
        ICacheItemList<SelectableItems.EconomicUnit1, Cyritia.Main.Model.Cache.EconomicUnit1> EconomicUnit1s { get; }
        ICacheItemList<SelectableItems.EconomicUnit2, Cyritia.Main.Model.Cache.EconomicUnit2> EconomicUnit2s { get; }
        ICacheItemList<SelectableItems.EconomicUnit3, Cyritia.Main.Model.Cache.EconomicUnit3> EconomicUnit3s { get; }
        ICacheItemList<SelectableItems.EconomicUnit4, Cyritia.Main.Model.Cache.EconomicUnit4> EconomicUnit4s { get; }
        ICacheItemList<SelectableItems.EconomicUnit5, Cyritia.Main.Model.Cache.EconomicUnit5> EconomicUnit5s { get; }
        /// <summary>
        /// EmissionClasses is a plain list, while EmissionFactors near the end of the interface
        /// carries a Model.Cache pair.
        /// </summary>
        CacheItemList<EmissionClass> EmissionClasses { get; }
        ICacheItemList<SelectableItems.EmployeeProgressiveTax, Cyritia.Main.Model.Cache.EmployeeProgressiveTax> EmployeeProgressiveTaxes { get; }
        ICacheItemList<SelectableItems.Employee, Cyritia.Main.Model.Cache.Employee> Employees { get; }
        /// <summary>
        /// Of the external data lists that follow, only ExternalDataApiQueryTypes and
        /// ExternalDataTransfers carry a Model.Cache pair. The rest, including
        /// ExternalFileExtensionTypes, expose a plain CacheItemList of a SelectableItems type.
        /// </summary>
        ICacheItemList<SelectableItems.ExternalDataApiQueryType, Cyritia.Main.Model.Cache.ExternalDataApiQueryType> ExternalDataApiQueryTypes { get; }
        CacheItemList<ExternalDataConverterFileType> ExternalDataConverterFileTypes { get; }
        CacheItemList<ExternalDataFixedFormat> ExternalDataFixedFormats { get; }
        CacheItemList<ExternalDataFixedFormatType> ExternalDataFixedFormatTypes { get; }
        CacheItemList<ExternalDataFormat> ExternalDataFormats { get; }
        CacheItemList<ExternalDataMessageType> ExternalDataMessageTypes { get; }
        CacheItemList<ExternalDataResponseType> ExternalDataResponseTypes { get; }
        CacheItemList<ExternalDataServicePoint> ExternalDataServicePoints { get; }
        CacheItemList<ExternalDataTextField> ExternalDataTextFields { get; }
        ICacheItemList<SelectableItems.ExternalDataTransfer, Cyritia.Main.Model.Cache.ExternalDataTransfer> ExternalDataTransfers { get; }
        CacheItemList<ExternalDataTransport> ExternalDataTransports { get; }
        CacheItemList<ExternalFileExtensionType> ExternalFileExtensionTypes { get; }
        /// <summary>
        /// All four ferry lists carry a Model.Cache pair with matching simple names.
        /// </summary>
        ICacheItemList<SelectableItems.FerryBookingResource, Cyritia.Main.Model.Cache.FerryBookingResource> FerryBookingResources { get; }
        ICacheItemList<SelectableItems.FerryBooking, Cyritia.Main.Model.Cache.FerryBooking> FerryBookings { get; }
        ICacheItemList<SelectableItems.FerryBookingStatus, Cyritia.Main.Model.Cache.FerryBookingStatus> FerryBookingStatuses { get; }
        ICacheItemList<SelectableItems.FerryDeparture, Cyritia.Main.Model.Cache.FerryDeparture> FerryDepartures { get; }
        ICacheItemList<SelectableItems.FileStorageFileType, Cyritia.Main.Model.Cache.FileStorageFileType> FileStorageFileTypes { get; }
        ICacheItemList<SelectableItems.FileStorage, Cyritia.Main.Model.Cache.FileStorage> FileStorages { get; }
        ICacheItemList<SelectableItems.FileStorageType, Cyritia.Main.Model.Cache.FileStorageType> FileStorageTypes { get; }
        /// <summary>
        /// FormControls and Forms are paired, while FormUserControls after them holds a DataItems
        /// type in a plain list.
        /// </summary>
        ICacheItemList<SelectableItems.FormControl, Cyritia.Main.Model.Cache.FormControl> FormControls { get; }
        ICacheItemList<SelectableItems.Form, Cyritia.Main.Model.Cache.Form> Forms { get; }
        CacheItemList<FormUserControl> FormUserControls { get; }
        /// <summary>
        /// FreeTextMessageGroupResources holds a DataItems type and FreeTextMessageGroups a
        /// SelectableItems type, both in plain lists.
        /// </summary>
        CacheItemList<FreeTextMessageGroupResource> FreeTextMessageGroupResources { get; }
        CacheItemList<FreeTextMessageGroup> FreeTextMessageGroups { get; }
        ICacheItemList<SelectableItems.FuelExtraGroup, Cyritia.Main.Model.Cache.FuelExtraGroup> FuelExtraGroups { get; }
        /// <summary>
        /// The two fuel lists hold DataItems types, which mirrors CurrencyExtraRateRules and
        /// CurrencyExtraRates. FuelExtraGroups above is the paired list of the set.
        /// </summary>
        CacheItemList<FuelExtraRateRule> FuelExtraRateRules { get; }
        CacheItemList<FuelExtraRate> FuelExtraRates { get; }
        ICacheItemList<SelectableItems.Fuel, Cyritia.Main.Model.Cache.Fuel> Fuels { get; }
        /// <summary>
        /// The two geo zone lists are paired, while GeoZoneZipCodes holds a SelectableItems type in
        /// a plain list.
        /// </summary>
        ICacheItemList<SelectableItems.GeoZoneCollection, Cyritia.Main.Model.Cache.GeoZoneCollection> GeoZoneCollections { get; }
        ICacheItemList<SelectableItems.GeoZone, Cyritia.Main.Model.Cache.GeoZone> GeoZones { get; }
        CacheItemList<GeoZoneZipCode> GeoZoneZipCodes { get; }
        /// <summary>
        /// The property is spelled GisProviders, while both of its type arguments use GISProvider.
        /// Callers must use the property's casing.
        /// </summary>
        ICacheItemList<SelectableItems.GISProvider, Cyritia.Main.Model.Cache.GISProvider> GisProviders { get; }
        /// <summary>
        /// Holiday is aliased to DataItems and paired with the Model.Cache Holiday.
        /// </summary>
        ICacheItemList<Holiday, Cyritia.Main.Model.Cache.Holiday> Holidays { get; }
        ICacheItemList<SelectableItems.HomeDeliverySetting, Cyritia.Main.Model.Cache.HomeDeliverySetting> HomeDeliverySettings { get; }
        ICacheItemList<SelectableItems.HomeDeliveryStatus, Cyritia.Main.Model.Cache.HomeDeliveryStatus> HomeDeliveryStatuses { get; }
        /// <summary>
        /// The property has the same name as its DataItems element type, which type lookup
        /// tolerates.
        /// </summary>
        CacheItemList<HubOpeningHours> HubOpeningHours { get; }
        /// <summary>
        /// The item type is the ISelectableHub interface, paired with the Model.Cache Hub class.
        /// MainHubCheck takes the same interface, but unlike customers and POD types, no
        /// CacheFilter for main hubs is exposed.
        /// </summary>
        ICacheItemList<ISelectableHub, Cyritia.Main.Model.Cache.Hub> Hubs { get; }
        ICacheItemList<SelectableItems.Image, Cyritia.Main.Model.Cache.Image> Images { get; }
        ICacheItemList<SelectableItems.InterCompanyCode, Cyritia.Main.Model.Cache.InterCompanyCode> InterCompanyCodes { get; }
        /// <summary>
        /// Every internet order list here is plain except InternetOrderSettings, which carries a
        /// model pair.
        /// </summary>
        CacheItemList<InternetOrderElementActive> InternetOrderElementActives { get; }
        CacheItemList<InternetOrderElement> InternetOrderElements { get; }
        CacheItemList<InternetOrderSearchColumnControl> InternetOrderSearchColumnControls { get; }
        CacheItemList<InternetOrderSearchColumnControlSetting> InternetOrderSearchColumnControlSettings { get; }
        ICacheItemList<SelectableItems.InternetOrderSetting, Cyritia.Main.Model.Cache.InternetOrderSetting> InternetOrderSettings { get; }
        ICacheItemList<SelectableItems.InvoiceAdminFeeGroup, Cyritia.Main.Model.Cache.InvoiceAdminFeeGroup> InvoiceAdminFeeGroups { get; }
        /// <summary>
        /// InvoiceAttachmentMethods is a plain list, while the invoice lists around it mostly carry
        /// a Model.Cache pair.
        /// </summary>
        CacheItemList<InvoiceAttachmentMethod> InvoiceAttachmentMethods { get; }
        ICacheItemList<SelectableItems.InvoiceExportCollectionSetting, Cyritia.Main.Model.Cache.InvoiceExportCollectionSetting> InvoiceExportCollectionSettings { get; }
        ICacheItemList<SelectableItems.InvoiceExportMethod, Cyritia.Main.Model.Cache.InvoiceExportMethod> InvoiceExportMethods { get; }
        ICacheItemList<SelectableItems.InvoiceExport, Cyritia.Main.Model.Cache.InvoiceExport> InvoiceExports { get; }
        ICacheItemList<SelectableItems.InvoiceInterestRate, Cyritia.Main.Model.Cache.InvoiceInterestRate> InvoiceInterestRates { get; }
        ICacheItemList<SelectableItems.InvoiceItem, Cyritia.Main.Model.Cache.InvoiceItem> InvoiceItems { get; }
        ICacheItemList<SelectableItems.InvoiceNumberOrder, Cyritia.Main.Model.Cache.InvoiceNumberOrder> InvoiceNumberOrders { get; }
        /// <summary>
        /// The property has the same name as its element type.
        /// </summary>
        ICacheItemList<SelectableItems.InvoiceNumberSeries, Cyritia.Main.Model.Cache.InvoiceNumberSeries> InvoiceNumberSeries { get; }
        ICacheItemList<SelectableItems.InvoicePaymentCondition, Cyritia.Main.Model.Cache.InvoicePaymentCondition> InvoicePaymentConditions { get; }
        /// <summary>
        /// InvoicePeriods, InvoicePeriodTypes and InvoiceReminderTypes are plain lists of
        /// SelectableItems types.
        /// </summary>
        CacheItemList<InvoicePeriod> InvoicePeriods { get; }
        CacheItemList<InvoicePeriodType> InvoicePeriodTypes { get; }
        CacheItemList<InvoiceReminderType> InvoiceReminderTypes { get; }
        ICacheItemList<SelectableItems.InvoiceTemplateScheme, Cyritia.Main.Model.Cache.InvoiceTemplateScheme> InvoiceTemplateSchemes { get; }
        ICacheItemList<SelectableItems.InvoiceType, Cyritia.Main.Model.Cache.InvoiceType> InvoiceTypes { get; }
        ICacheItemList<SelectableItems.InvoicingMode, Cyritia.Main.Model.Cache.InvoicingMode> InvoicingModes { get; }
        /// <summary>
        /// LengthRules holds the DataItems LengthRule, while LengthRuleSets on the next line pairs
        /// a SelectableItems type.
        /// </summary>
        CacheItemList<LengthRule> LengthRules { get; }
        ICacheItemList<SelectableItems.LengthRuleSet, Cyritia.Main.Model.Cache.LengthRuleSet> LengthRuleSets { get; }
        /// <summary>
        /// LooseItemType is used bare here, so it binds through the SelectableItems alias, unless
        /// ImplementationV2 declares a type with that name.
        /// </summary>
        ICacheItemList<LooseItemType, Cyritia.Main.Model.Cache.LooseItemType> LooseItemTypes { get; }
        /// <summary>
        /// This filter is typed over the CompactCustomer pair, not over the Customers pair.
        /// MainCustomerCheck takes one CompactCustomer and returns bool.
        /// </summary>
        CacheFilter<CompactCustomer, Cyritia.Main.Model.Cache.CompactCustomer> MainCustomers { get; }
        /// <summary>
        /// MainPodTypes and SubPodTypes share one CacheFilter type over the PodType pair that
        /// PodTypes also uses. MainPodTypeCheck and SubPodTypeCheck take that same item type.
        /// </summary>
        CacheFilter<SelectableItems.PodType, Cyritia.Main.Model.Cache.PodType> MainPodTypes { get; }
        ICacheItemList<SelectableItems.MasterResourceType, Cyritia.Main.Model.Cache.MasterResourceType> MasterResourceTypes { get; }
        ICacheItemList<SelectableItems.MaterialSitePriceCollectionCalculation, Cyritia.Main.Model.Cache.MaterialSitePriceCollectionCalculation> MaterialSitePriceCollectionCalculations { get; }
        ICacheItemList<SelectableItems.MaterialSite, Cyritia.Main.Model.Cache.MaterialSite> MaterialSites { get; }
        ICacheItemList<SelectableItems.MessageGroup, Cyritia.Main.Model.Cache.MessageGroup> MessageGroups { get; }
        CacheItemList<MessageType> MessageTypes { get; }
        /// <summary>
        /// MobileDataSettingKeys is a plain list of a SelectableItems type. The next property pairs
        /// an interface item with a SelectableItems class instead.
        /// </summary>
        CacheItemList<MobileDataSettingKey> MobileDataSettingKeys { get; }
        /// <summary>
        /// The type is qualified in full so that the name binds to the Implementation namespace
        /// whatever the ImplementationV2 directive brings into scope. A using directive inside the
        /// namespace is searched before the file-level ones. The model side here is
        /// MobileDataSetting from SelectableItems, not a Cyritia.Main.Model.Cache type.
        /// </summary>
        CacheItems.Implementation.ICacheItemList<ISelectableMobileDataSetting, MobileDataSetting> MobileDataSettings { get; }
        CacheItemList<MobileDeviceType> MobileDeviceTypes { get; }
        /// <summary>
        /// NotificationPreference comes from DataItems, while NotificationPreferenceSelection on
        /// the next line comes from SelectableItems; both are paired with Model.Cache classes.
        /// </summary>
        ICacheItemList<NotificationPreference, Cyritia.Main.Model.Cache.NotificationPreference> NotificationPreferences { get; }
        ICacheItemList<SelectableItems.NotificationPreferenceSelection, Cyritia.Main.Model.Cache.NotificationPreferenceSelection> NotificationPreferenceSelections { get; }
        ICacheItemList<SelectableItems.NotificationReceiver, Cyritia.Main.Model.Cache.NotificationReceiver> NotificationReceivers { get; }
        ICacheItemList<SelectableItems.NotificationStatus, Cyritia.Main.Model.Cache.NotificationStatus> NotificationStatuses { get; }
        ICacheItemList<SelectableItems.NotificationTrigger, Cyritia.Main.Model.Cache.NotificationTrigger> NotificationTriggers { get; }
        /// <summary>
        /// NotificationTypes is the only notification list that is plain rather than paired.
        /// </summary>
        CacheItemList<NotificationType> NotificationTypes { get; }
        ICacheItemList<SelectableItems.ObjectScheduleBreak, Cyritia.Main.Model.Cache.ObjectScheduleBreak> ObjectScheduleBreaks { get; }
        ICacheItemList<SelectableItems.ObjectSchedule, Cyritia.Main.Model.Cache.ObjectSchedule> ObjectSchedules { get; }
        ICacheItemList<SelectableItems.OCRNumberType, Cyritia.Main.Model.Cache.OCRNumberType> OCRNumberTypes { get; }
        /// <summary>
        /// Like AccessRights, this uses a dedicated list class. Its element OfficeReport comes from
        /// DataItems.
        /// </summary>
        OfficeReportCacheItemList<OfficeReport> OfficeReports { get; }
        /// <summary>
        /// OfficeResourcePricing is a DataItems type held in a plain list.
        /// </summary>
        CacheItemList<OfficeResourcePricing> OfficeResourcePricings { get; }
        /// <summary>
        /// This uses its own IOfficeCacheItemList interface. The first argument is the IOffice
        /// interface, and by the file's alias the second is SelectableItems.Office rather than a
        /// Model.Cache type, so this list does not follow the item and model pairing of the other
        /// ICacheItemList properties.
        /// </summary>
        IOfficeCacheItemList<IOffice, Office> Offices { get; }
        CacheItemList<OrderAgreement> OrderAgreements { get; }
        CacheItemList<OrderCheckAutoConsolidationColumnControlSetting> OrderCheckAutoConsolidationColumnControlSettings { get; }
        /// <summary>
        /// In these property names the variant follows ColumnControls, while in the type names it
        /// follows ColumnControl. Callers use the property spellings as written.
        /// </summary>
        CacheItemList<OrderCheckColumnControl> OrderCheckColumnControls { get; }
        CacheItemList<OrderCheckColumnControlConsignment> OrderCheckColumnControlsConsignment { get; }
        CacheItemList<OrderCheckColumnControlConsolidation> OrderCheckColumnControlsConsolidation { get; }
        /// <summary>
        /// OrderCheckColumnControlSetting comes from DataItems, while the other order check column
        /// lists hold SelectableItems types.
        /// </summary>
        CacheItemList<OrderCheckColumnControlSetting> OrderCheckColumnControlSettings { get; }
        CacheItemList<OrderCheckColumnControlOrder> OrderCheckColumnControlsOrder { get; }
        CacheItemList<OrderCheckColumnControlPriceItemCost> OrderCheckColumnControlsPriceItemCost { get; }
        CacheItemList<OrderCheckColumnControlShipment> OrderCheckColumnControlsShipment { get; }
        /// <summary>
        /// The property has the same name as its element type.
        /// </summary>
        CacheItemList<OrderCheckSettings> OrderCheckSettings { get; }
        /// <summary>
        /// The five order lists from here use bare aliases in the paired interface.
        /// OrderReceptionRule resolves to DataItems and the other four to SelectableItems.
        /// </summary>
        ICacheItemList<OrderCheckSettingSearch, Cyritia.Main.Model.Cache.OrderCheckSettingSearch> OrderCheckSettingSearches { get; }
        ICacheItemList<OrderConsolidationType, Cyritia.Main.Model.Cache.OrderConsolidationType> OrderConsolidationTypes { get; }
        ICacheItemList<OrderReceptionRule, Cyritia.Main.Model.Cache.OrderReceptionRule> OrderReceptionRules { get; }
        ICacheItemList<OrderServiceType, Cyritia.Main.Model.Cache.OrderServiceType> OrderServiceTypes { get; }
        ICacheItemList<OrderSetting, Cyritia.Main.Model.Cache.OrderSetting> OrderSettings { get; }
        /// <summary>
        /// OrderTabItems pairs a SelectableItems item, while OrderTabItemSettings, OrderTabRows and
        /// OrderTabs hold DataItems types in plain lists.
        /// </summary>
        ICacheItemList<SelectableItems.OrderTabItem, Cyritia.Main.Model.Cache.OrderTabItem> OrderTabItems { get; }
        CacheItemList<OrderTabItemSetting> OrderTabItemSettings { get; }
        CacheItemList<OrderTabRow> OrderTabRows { get; }
        CacheItemList<OrderTab> OrderTabs { get; }
        /// <summary>
        /// PackageColumnControl comes from DataItems, and PackageColumnControlSetting on the next
        /// line from SelectableItems. The Pod column lists further down reverse this, with a
        /// SelectableItems control and a DataItems setting.
        /// </summary>
        ICacheItemList<PackageColumnControl, Cyritia.Main.Model.Cache.PackageColumnControl> PackageColumnControls { get; }
        ICacheItemList<SelectableItems.PackageColumnControlSetting, Cyritia.Main.Model.Cache.PackageColumnControlSetting> PackageColumnControlSettings { get; }
        /// <summary>
        /// PackageColumnControlOLD is a DataItems type held in a plain list, kept apart from the
        /// paired PackageColumnControls.
        /// </summary>
        CacheItemList<PackageColumnControlOLD> PackageColumnControlsOLD { get; }
        ICacheItemList<SelectableItems.PackageIdCalculation, Cyritia.Main.Model.Cache.PackageIdCalculation> PackageIdCalculations { get; }
        ICacheItemList<SelectableItems.PackageIdExtension, Cyritia.Main.Model.Cache.PackageIdExtension> PackageIdExtensions { get; }
        CacheItemList<PackageScanType> PackageScanTypes { get; }
        ICacheItemList<SelectableItems.PackageSetting, Cyritia.Main.Model.Cache.PackageSetting> PackageSettings { get; }
        ICacheItemList<SelectableItems.Payer, Cyritia.Main.Model.Cache.Payer> Payers { get; }
        ICacheItemList<SelectableItems.PaymentImporter, Cyritia.Main.Model.Cache.PaymentImporter> PaymentImporters { get; }
        CacheItemList<PaymentImportFormat> PaymentImportFormats { get; }
        ICacheItemList<SelectableItems.PaymentImport, Cyritia.Main.Model.Cache.PaymentImport> PaymentImports { get; }
        ICacheItemList<SelectableItems.PaymentOccasion, Cyritia.Main.Model.Cache.PaymentOccasion> PaymentOccasions { get; }
        /// <summary>
        /// PodColumnControl is a SelectableItems type, while its settings list on the next line
        /// holds a DataItems type.
        /// </summary>
        ICacheItemList<PodColumnControl, Cyritia.Main.Model.Cache.PodColumnControl> PodColumnControls { get; }
        CacheItemList<PodColumnControlSetting> PodColumnControlSettings { get; }
        /// <summary>
        /// PodEditorColumnControls holds a SelectableItems type and PodEditorColumnControlSettings
        /// a DataItems type, both in plain lists.
        /// </summary>
        CacheItemList<PodEditorColumnControl> PodEditorColumnControls { get; }
        CacheItemList<PodEditorColumnControlSetting> PodEditorColumnControlSettings { get; }
        /// <summary>
        /// The property has the same name as its element type.
        /// </summary>
        CacheItemList<PodEditorSettings> PodEditorSettings { get; }
        ICacheItemList<SelectableItems.PodSetting, Cyritia.Main.Model.Cache.PodSetting> PodSettings { get; }
        ICacheItemList<SelectableItems.PodTimeLimit, Cyritia.Main.Model.Cache.PodTimeLimit> PodTimeLimits { get; }
        /// <summary>
        /// This is the base list whose item and model types MainPodTypes and SubPodTypes share.
        /// </summary>
        ICacheItemList<SelectableItems.PodType, Cyritia.Main.Model.Cache.PodType> PodTypes { get; }
        /// <summary>
        /// The three spawn lists each carry a Model.Cache pair with matching simple names.
        /// </summary>
        ICacheItemList<SelectableItems.PodTypeSpawnPackageCopyMode, Cyritia.Main.Model.Cache.PodTypeSpawnPackageCopyMode> PodTypeSpawnPackageCopyModes { get; }
        ICacheItemList<SelectableItems.PodTypeSpawn, Cyritia.Main.Model.Cache.PodTypeSpawn> PodTypeSpawns { get; }
        ICacheItemList<SelectableItems.PodTypeSpawnType, Cyritia.Main.Model.Cache.PodTypeSpawnType> PodTypeSpawnTypes { get; }
        /// <summary>
        /// PriceAccountingAccount is from DataItems, while PriceAccountingGroup and
        /// PriceAccountingType are from SelectableItems. All three are plain lists.
        /// </summary>
        CacheItemList<PriceAccountingAccount> PriceAccountingAccounts { get; }
        CacheItemList<PriceAccountingGroup> PriceAccountingGroups { get; }
        CacheItemList<PriceAccountingType> PriceAccountingTypes { get; }
        CacheItemList<PriceAddServicePrice> PriceAddServicePrices { get; }
        ICacheItemList<SelectableItems.PriceAddServiceType, Cyritia.Main.Model.Cache.PriceAddServiceType> PriceAddServiceTypes { get; }
        CacheItemList<PriceCalculationPossibility> PriceCalculationPossibilities { get; }
        /// <summary>
        /// PriceCollectionCalculations is paired, while PriceCollectionCalculationSubItems and
        /// PriceCollectionMemberCalculations hold DataItems types in plain lists.
        /// </summary>
        ICacheItemList<SelectableItems.PriceCollectionCalculation, Cyritia.Main.Model.Cache.PriceCollectionCalculation> PriceCollectionCalculations { get; }
        CacheItemList<PriceCollectionCalculationSubItem> PriceCollectionCalculationSubItems { get; }
        CacheItemList<PriceCollectionMemberCalculation> PriceCollectionMemberCalculations { get; }
        ICacheItemList<SelectableItems.PriceCollection, Cyritia.Main.Model.Cache.PriceCollection> PriceCollections { get; }
        /// <summary>
        /// PriceConditions holds a DataItems type in a plain list, while PriceDiscounts a few lines
        /// down holds a DataItems type with a model pair.
        /// </summary>
        CacheItemList<PriceCondition> PriceConditions { get; }
        CacheItemList<PriceCountableUnit> PriceCountableUnits { get; }
        ICacheItemList<SelectableItems.PriceDimension, Cyritia.Main.Model.Cache.PriceDimension> PriceDimensions { get; }
        ICacheItemList<PriceDiscount, Cyritia.Main.Model.Cache.PriceDiscount> PriceDiscounts { get; }
        CacheItemList<PriceDistanceSummarising> PriceDistanceSummarisings { get; }
        CacheItemList<PriceExpenseType> PriceExpenseTypes { get; }
        /// <summary>
        /// PriceItemColumnControl comes from DataItems and PriceItemColumnControlSetting from
        /// SelectableItems, the same direction as the package column lists.
        /// </summary>
        ICacheItemList<PriceItemColumnControl, Cyritia.Main.Model.Cache.PriceItemColumnControl> PriceItemColumnControls { get; }
        CacheItemList<PriceItemColumnControlSetting> PriceItemColumnControlSettings { get; }
        ICacheItemList<PriceItemSetting, Cyritia.Main.Model.Cache.PriceItemSetting> PriceItemSettings { get; }
        CacheItemList<PriceItemType> PriceItemTypes { get; }
        /// <summary>
        /// CustomerPriceLists and ResourcePriceLists are both typed over the pair used here.
        /// </summary>
        ICacheItemList<SelectableItems.PriceList, Cyritia.Main.Model.Cache.PriceList> PriceLists { get; }
        /// <summary>
        /// PriceListServiceTypeProducts holds a DataItems type in a plain list, while
        /// PriceListServiceTypes on the next line pairs a DataItems type with its model.
        /// </summary>
        CacheItemList<PriceListServiceTypeProduct> PriceListServiceTypeProducts { get; }
        ICacheItemList<PriceListServiceType, Cyritia.Main.Model.Cache.PriceListServiceType> PriceListServiceTypes { get; }
        CacheItemList<PriceMode> PriceModes { get; }
        CacheItemList<PricePriceType> PricePriceTypes { get; }
        ICacheItemList<PriceRoundingType, Cyritia.Main.Model.Cache.PriceRoundingType> PriceRoundingTypes { get; }
        /// <summary>
        /// These property names read PriceServiceTimes, while their DataItems types read
        /// PriceServiceTime.
        /// </summary>
        CacheItemList<PriceServiceTimeServiceType> PriceServiceTimesServiceType { get; }
        CacheItemList<PriceServiceTimeTimeGroup> PriceServiceTimesTimeGroup { get; }
        ICacheItemList<SelectableItems.PriceServiceTypeDeliveryOption, Cyritia.Main.Model.Cache.PriceServiceTypeDeliveryOption> PriceServiceTypeDeliveryOptions { get; }
        /// <summary>
        /// PriceServiceVehicleTypes holds a DataItems type in a plain list, while PriceVehicleTypes
        /// a few lines down pairs a SelectableItems type.
        /// </summary>
        CacheItemList<PriceServiceVehicleType> PriceServiceVehicleTypes { get; }
        CacheItemList<PriceServiceAddService> PriceServiceAddServices { get; }
        CacheItemList<PriceTimeSummarising> PriceTimeSummarisings { get; }
        CacheItemList<PriceType> PriceTypes { get; }
        ICacheItemList<PriceVehicleType, Cyritia.Main.Model.Cache.PriceVehicleType> PriceVehicleTypes { get; }
        CacheItemList<PriceWeightDimension> PriceWeightDimensions { get; }
        /// <summary>
        /// Three price zone lists are paired; PriceZoneGeoZone among them comes from DataItems.
        /// PriceZoneZipCodes is a plain SelectableItems list.
        /// </summary>
        ICacheItemList<PriceZoneCollection, Cyritia.Main.Model.Cache.PriceZoneCollection> PriceZoneCollections { get; }
        ICacheItemList<PriceZoneGeoZone, Cyritia.Main.Model.Cache.PriceZoneGeoZone> PriceZoneGeoZones { get; }
        ICacheItemList<PriceZone, Cyritia.Main.Model.Cache.PriceZone> PriceZones { get; }
        CacheItemList<PriceZoneZipCode> PriceZoneZipCodes { get; }
        /// <summary>
        /// ProductGroups is a plain list, while Products on the next line carries a model pair.
        /// </summary>
        CacheItemList<ProductGroup> ProductGroups { get; }
        ICacheItemList<Product, Cyritia.Main.Model.Cache.Product> Products { get; }
        ICacheItemList<SelectableItems.ProjectNumber, Cyritia.Main.Model.Cache.ProjectNumber> ProjectNumbers { get; }
        /// <summary>
        /// The Query alias used here is also the element type of the list that
        /// GetQueriesForQuerySet returns.
        /// </summary>
        ICacheItemList<Query, Cyritia.Main.Model.Cache.Query> Queries { get; }
        /// <summary>
        /// QuerySetQuery comes from DataItems and sits in a plain list between two paired lists.
        /// </summary>
        CacheItemList<QuerySetQuery> QuerySetQueries { get; }
        ICacheItemList<SelectableItems.QuerySet, Cyritia.Main.Model.Cache.QuerySet> QuerySets { get; }
        ICacheItemList<Region, Cyritia.Main.Model.Cache.Region> Regions { get; }
        ICacheItemList<SelectableItems.ReportObject, Cyritia.Main.Model.Cache.ReportObject> ReportObjects { get; }
        /// <summary>
        /// SelectableItems.Report has no per-type alias. All six report check methods below take
        /// this same class, written in full.
        /// </summary>
        ICacheItemList<SelectableItems.Report, Cyritia.Main.Model.Cache.Report> Reports { get; }
        CacheItemList<ReportType> ReportTypes { get; }
        CacheItemList<ReportVersion> ReportVersions { get; }
        CacheItemList<ResourceCreditingStatus> ResourceCreditingStatuses { get; }
        CacheItemList<ResourceCreditingUnitType> ResourceCreditingUnitTypes { get; }
        CacheItemList<ResourceLoan> ResourceLoans { get; }
        /// <summary>
        /// The property has the same name as its type, which C# allows. A type position that uses
        /// ResourceLookup inside the interface still finds the type.
        /// </summary>
        ResourceLookup ResourceLookup { get; }
        ICacheItemList<ResourcePriceAccess, Cyritia.Main.Model.Cache.ResourcePriceAccess> ResourcePriceAccesses { get; }
        CacheItemList<ResourcePriceCopyMode> ResourcePriceCopyModes { get; }
        /// <summary>
        /// This has the same type as CustomerPriceLists, so the compiler does not stop a caller
        /// from passing one where the other was meant.
        /// </summary>
        CacheFilter<SelectableItems.PriceList, Cyritia.Main.Model.Cache.PriceList> ResourcePriceLists { get; }
        CacheItemList<ResourcePriceServiceTypeFactor> ResourcePriceServiceTypeFactors { get; }
        CacheItemList<ResourcePricingSetting> ResourcePricingSettings { get; }
        ICacheItemList<RoundingRuleSet, Cyritia.Main.Model.Cache.RoundingRuleSet> RoundingRuleSets { get; }
        /// <summary>
        /// RouteDeliveryOptions pairs a DataItems type with its model, while RouteRouteGroups,
        /// RouteServiceTypes and RouteStatusRules below hold DataItems types in plain lists.
        /// </summary>
        ICacheItemList<RouteDeliveryOption, Cyritia.Main.Model.Cache.RouteDeliveryOption> RouteDeliveryOptions { get; }
        ICacheItemList<RouteGroup, Cyritia.Main.Model.Cache.RouteGroup> RouteGroups { get; }
        ICacheItemList<RouteOptimizerColumnControl, Cyritia.Main.Model.Cache.RouteOptimizerColumnControl> RouteOptimizerColumnControls { get; }
        ICacheItemList<RouteOptimizerColumnControlSetting, Cyritia.Main.Model.Cache.RouteOptimizerColumnControlSetting> RouteOptimizerColumnControlSettings { get; }
        /// <summary>
        /// SelectableItems.RouteOptimizerSetting has no per-type alias and is reached only through
        /// the namespace alias.
        /// </summary>
        ICacheItemList<SelectableItems.RouteOptimizerSetting, Cyritia.Main.Model.Cache.RouteOptimizerSetting> RouteOptimizerSettings { get; }
        CacheItemList<RouteRouteGroup> RouteRouteGroups { get; }
        ICacheItemList<Route, Cyritia.Main.Model.Cache.Route> Routes { get; }
        CacheItemList<RouteServiceType> RouteServiceTypes { get; }
        CacheItemList<RouteStatusRule> RouteStatusRules { get; }
        ICacheItemList<SelectableItems.RouteType, Cyritia.Main.Model.Cache.RouteType> RouteTypes { get; }
        /// <summary>
        /// This is a list of routing attributes, distinct from the RoutingAttributesCache member at
        /// the top of the interface.
        /// </summary>
        ICacheItemList<SelectableItems.RoutingAttribute, Cyritia.Main.Model.Cache.RoutingAttribute> RoutingAttributes { get; }
        /// <summary>
        /// RuralDistricts is paired, while RuralDistrictZipCodes is a plain SelectableItems list.
        /// </summary>
        ICacheItemList<RuralDistrict, Cyritia.Main.Model.Cache.RuralDistrict> RuralDistricts { get; }
        CacheItemList<RuralDistrictZipCode> RuralDistrictZipCodes { get; }
        CacheItemList<SalaryAgreement> SalaryAgreements { get; }
        ICacheItemList<SelectableItems.SalesLedgerExportTransform, Cyritia.Main.Model.Cache.SalesLedgerExportTransform> SalesLedgerExportTransforms { get; }
        /// <summary>
        /// ScheduleColumnControls, ScheduleColumnControlSettings and ScheduleSettings are all plain
        /// lists of SelectableItems types.
        /// </summary>
        CacheItemList<ScheduleColumnControl> ScheduleColumnControls { get; }
        CacheItemList<ScheduleColumnControlSetting> ScheduleColumnControlSettings { get; }
        CacheItemList<ScheduleSetting> ScheduleSettings { get; }
        ICacheItemList<ServiceList, Cyritia.Main.Model.Cache.ServiceList> ServiceLists { get; }
        ICacheItemList<ServiceTimeGroup, Cyritia.Main.Model.Cache.ServiceTimeGroup> ServiceTimeGroups { get; }
        /// <summary>
        /// ServiceTimeServiceType comes from DataItems, while ServiceTimeGroups above holds a
        /// SelectableItems type.
        /// </summary>
        CacheItemList<ServiceTimeServiceType> ServiceTimeServiceTypes { get; }
        /// <summary>
        /// The property is named ServiceTypes, but its types are PriceServiceType on both sides.
        /// </summary>
        ICacheItemList<SelectableItems.PriceServiceType, Cyritia.Main.Model.Cache.PriceServiceType> ServiceTypes { get; }
        CacheItemList<ShipmentChangeElement> ShipmentChangeElements { get; }
        ICacheItemList<SelectableItems.ShipmentSyncStatus, Cyritia.Main.Model.Cache.ShipmentSyncStatus> ShipmentSyncStatuses { get; }
        ICacheItemList<ShipmentType, Cyritia.Main.Model.Cache.ShipmentType> ShipmentTypes { get; }
        ICacheItemList<SelectableItems.StateWindowColumn, Cyritia.Main.Model.Cache.StateWindowColumn> StateWindowColumns { get; }
        ICacheItemList<SelectableItems.StateWindowFilter, Cyritia.Main.Model.Cache.StateWindowFilter> StateWindowFilters { get; }
        ICacheItemList<SelectableItems.StateWindowPane, Cyritia.Main.Model.Cache.StateWindowPane> StateWindowPanes { get; }
        /// <summary>
        /// The property has the same name as its element type.
        /// </summary>
        ICacheItemList<SelectableItems.StateWindowSettings, Cyritia.Main.Model.Cache.StateWindowSettings> StateWindowSettings { get; }
        ICacheItemList<SelectableItems.StateWindowWindow, Cyritia.Main.Model.Cache.StateWindowWindow> StateWindowWindows { get; }
        /// <summary>
        /// Status is used bare, so it resolves through the SelectableItems alias.
        /// </summary>
        ICacheItemList<Status, Cyritia.Main.Model.Cache.Status> Statuses { get; }
        /// <summary>
        /// SubcontractorDeliveryOption comes from DataItems, while Subcontractors on the next line
        /// pairs a SelectableItems type.
        /// </summary>
        CacheItemList<SubcontractorDeliveryOption> SubcontractorDeliveryOptions { get; }
        ICacheItemList<Subcontractor, Cyritia.Main.Model.Cache.Subcontractor> Subcontractors { get; }
        /// <summary>
        /// This has the same type as MainPodTypes; only the property name tells the two apart.
        /// </summary>
        CacheFilter<SelectableItems.PodType, Cyritia.Main.Model.Cache.PodType> SubPodTypes { get; }
        /// <summary>
        /// Every supplier bill list is paired except SupplierBillSummaryExports, which is a plain
        /// list.
        /// </summary>
        ICacheItemList<SelectableItems.SupplierBillExportCollectionSetting, Cyritia.Main.Model.Cache.SupplierBillExportCollectionSetting> SupplierBillExportCollectionSettings { get; }
        ICacheItemList<SelectableItems.SupplierBillExport, Cyritia.Main.Model.Cache.SupplierBillExport> SupplierBillExports { get; }
        ICacheItemList<SelectableItems.SupplierBillExportType, Cyritia.Main.Model.Cache.SupplierBillExportType> SupplierBillExportTypes { get; }
        ICacheItemList<SelectableItems.SupplierBillInterval, Cyritia.Main.Model.Cache.SupplierBillInterval> SupplierBillIntervals { get; }
        ICacheItemList<SelectableItems.SupplierBillPeriod, Cyritia.Main.Model.Cache.SupplierBillPeriod> SupplierBillPeriods { get; }
        ICacheItemList<SelectableItems.SupplierBillPeriodType, Cyritia.Main.Model.Cache.SupplierBillPeriodType> SupplierBillPeriodTypes { get; }
        CacheItemList<SupplierBillSummaryExport> SupplierBillSummaryExports { get; }
        ICacheItemList<Supplier, Cyritia.Main.Model.Cache.Supplier> Suppliers { get; }
        /// <summary>
        /// The item side is the ISelectableSystemData interface, while the model side is the
        /// Model.Cache SystemData class, so the two simple names differ.
        /// </summary>
        ICacheItemList<SelectableItems.ISelectableSystemData, Cyritia.Main.Model.Cache.SystemData> Systems { get; }
        /// <summary>
        /// TariffCollections and TariffZoneCombinations are plain lists around the paired Tariffs.
        /// </summary>
        CacheItemList<TariffCollection> TariffCollections { get; }
        ICacheItemList<Tariff, Cyritia.Main.Model.Cache.Tariff> Tariffs { get; }
        CacheItemList<TariffZoneCombination> TariffZoneCombinations { get; }
        ICacheItemList<SelectableItems.TaxRate, Cyritia.Main.Model.Cache.TaxRate> TaxRates { get; }
        CacheItemList<TerminalPrintingPlace> TerminalPrintingPlaces { get; }
        ICacheItemList<Terminology, Cyritia.Main.Model.Cache.Terminology> Terminologies { get; }
        CacheItemList<TimeFailureReason> TimeFailureReasons { get; }
        ICacheItemList<SelectableItems.TimeType, Cyritia.Main.Model.Cache.TimeType> TimeTypes { get; }
        CacheItemList<TollAndEmissionVehicleType> TollAndEmissionVehicleTypes { get; }
        ICacheItemList<Trail, Cyritia.Main.Model.Cache.Trail> Trails { get; }
        CacheItemList<TripCostGroup> TripCostGroups { get; }
        CacheItemList<TripStatus> TripStatuses { get; }
        /// <summary>
        /// UserOfficeSetting comes from DataItems and is paired with the Model.Cache class of the
        /// same name.
        /// </summary>
        ICacheItemList<UserOfficeSetting, Cyritia.Main.Model.Cache.UserOfficeSetting> UserOfficeSettings { get; }
        /// <summary>
        /// The capacity and delivery option lists, for both vehicles and vehicle types, hold
        /// DataItems types in plain lists. VehicleInsulations and VehicleTempMonitorings hold
        /// SelectableItems types.
        /// </summary>
        CacheItemList<VehicleCapacity> VehicleCapacities { get; }
        CacheItemList<VehicleDeliveryOption> VehicleDeliveryOptions { get; }
        CacheItemList<VehicleInsulation> VehicleInsulations { get; }
        /// <summary>
        /// Vehicles and VehicleTypes are the only paired lists in the vehicle group.
        /// </summary>
        ICacheItemList<Vehicle, Cyritia.Main.Model.Cache.Vehicle> Vehicles { get; }
        CacheItemList<VehicleTempMonitoring> VehicleTempMonitorings { get; }
        CacheItemList<VehicleTypeCapacity> VehicleTypeCapacities { get; }
        CacheItemList<VehicleTypeDeliveryOption> VehicleTypeDeliveryOptions { get; }
        ICacheItemList<VehicleType, Cyritia.Main.Model.Cache.VehicleType> VehicleTypes { get; }
        ICacheItemList<SelectableItems.WebStyleSheet, Cyritia.Main.Model.Cache.WebStyleSheet> WebStyleSheets { get; }
        ICacheItemList<WeightCalculation, Cyritia.Main.Model.Cache.WeightCalculation> WeightCalculations { get; }
        /// <summary>
        /// WeightRoundingRule comes from DataItems, while WeightCalculations above pairs a
        /// SelectableItems type.
        /// </summary>
        CacheItemList<WeightRoundingRule> WeightRoundingRules { get; }
        /// <summary>
        /// WorkingSessionBreaks, WorkingSessions and WorkTypes are plain SelectableItems lists.
        /// </summary>
        CacheItemList<WorkingSessionBreak> WorkingSessionBreaks { get; }
        CacheItemList<WorkingSession> WorkingSessions { get; }
        CacheItemList<WorkType> WorkTypes { get; }
        CacheItemList<ZipCodeSearchOption> ZipCodeSearchOptions { get; }
        CacheItemList<DispatchInputAction> DispatchInputActions { get; }
        /// <summary>
        /// ZoneDirectionCodes and EmissionFactors pair SelectableItems types with their models.
        /// </summary>
        ICacheItemList<ZoneDirectionCode, Cyritia.Main.Model.Cache.ZoneDirectionCode> ZoneDirectionCodes { get; }
        ICacheItemList<EmissionFactor, Cyritia.Main.Model.Cache.EmissionFactor> EmissionFactors { get; }
        /// <summary>
        /// RoadTollGrouping comes from DataItems, unlike the two SelectableItems pairs above it.
        /// </summary>
        ICacheItemList<RoadTollGrouping, Cyritia.Main.Model.Cache.RoadTollGrouping> RoadTollGropings { get; }

        /// <summary>
        /// A bool predicate over one SelectableItems PriceList. The parameter type is written in
        /// full, so it bypasses the lookup through ImplementationV2 that bare names go through.
        /// </summary>
        bool CustomerPriceListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PriceList itm);

        /// <summary>
        /// Takes a list of CacheVerificationData and returns nothing, so any outcome shows only as
        /// an exception or a side effect. The contract states no rule for a null or empty list.
        /// </summary>
        void EnsureLoaded(List<CacheVerificationData> items);

        /// <summary>
        /// Takes only an office id. Parameter names such as OFF_Id are part of the contract for
        /// callers that use named arguments, so renaming one here breaks those call sites.
        /// </summary>
        void ForgetCache(int OFF_Id);
        /// <summary>
        /// Optional parameter defaults are compiled into each call site. A call through ICache
        /// always uses the false defaults declared here, whatever defaults an implementation
        /// declares. workingDaysToAdd is a plain int, so the type itself allows negative and zero
        /// values.
        /// </summary>
        DateTime GetWorkingDay(int OFF_Id, DateTime date, int workingDaysToAdd, bool isSaturdayWorkingDay = false, bool isSundayWorkingDay = false);
        /// <summary>
        /// This is the NodaTime overload and the only use of that import in the file. Its
        /// parameters match the DateTime overload, and the overload is chosen by the static type of
        /// date; both are value types, so a null cannot make the call ambiguous.
        /// </summary>
        LocalDate GetWorkingDay(int OFF_Id, LocalDate date, int workingDaysToAdd, bool isSaturdayWorkingDay = false, bool isSundayWorkingDay = false);
        /// <summary>
        /// ids and parentIds are both List&lt;int&gt;, so passing them in swapped order compiles
        /// without complaint. Named arguments keep the two apart.
        /// </summary>
        void LoadData(List<ResultContainer> results, List<int> ids, List<int> parentIds);
        /// <summary>
        /// OFF_Id and id are both int, so their order is not checked by the compiler. The datatype
        /// parameter uses the bare RefreshDataMessage name, which goes through normal lookup.
        /// </summary>
        void LoadItem(RefreshDataMessage.DataTypes datatype, int OFF_Id, int id);
        /// <summary>
        /// The parameter is the DataItems CompactCustomer written in full, the same item type the
        /// MainCustomers filter is built over.
        /// </summary>
        bool MainCustomerCheck(Cyritia.Main.Common.CacheItems.DataItems.CompactCustomer itm);
        /// <summary>
        /// Unlike its sibling checks, this parameter uses the bare ISelectableHub alias, so it goes
        /// through namespace lookup rather than full qualification.
        /// </summary>
        bool MainHubCheck(ISelectableHub itm);
        /// <summary>
        /// MainPodTypeCheck and SubPodTypeCheck have identical signatures, so a wrong method name
        /// is not caught by the compiler.
        /// </summary>
        bool MainPodTypeCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PodType itm);
        /// <summary>
        /// RefreshAndReloadCacheLocally, WebRefreshAndReloadCacheLocally and SetCacheDataDirty all
        /// take only a RefreshDataMessage and return void. Their signatures do not distinguish
        /// them.
        /// </summary>
        void RefreshAndReloadCacheLocally(RefreshDataMessage fdm);
        /// <summary>
        /// The six report checks share one signature, taking a SelectableItems Report and returning
        /// bool. Only the method name selects the test, and the names are used as they stand.
        /// </summary>
        bool ReportsFreightBillCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm);
        bool ReportsNotificationCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm);
        bool ReportsOderListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm);
        bool ReportsPackageLabellCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm);
        bool ReportTypeNormalCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm);
        bool ReportTypeTextCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm);
        /// <summary>
        /// This has the same signature shape as CustomerPriceListCheck, over the same
        /// SelectableItems PriceList.
        /// </summary>
        bool ResourcePriceListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PriceList itm);
        void SetCacheDataDirty(RefreshDataMessage fdm);
        bool SubPodTypeCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PodType itm);
        /// <summary>
        /// A call with four arguments can only bind to this overload, since the other requires at
        /// least five. An int constant 0 in the third position converts implicitly to the enum, so
        /// (o, x, 0, true) compiles against this one.
        /// </summary>
        void TriggerGlobalCacheRefresh(int OFF_Id, int XXX_Id, RefreshDataMessage.DataTypes dataType, bool delete);
        /// <summary>
        /// Here parentId sits between XXX_Id and dataType, so positional arguments line up
        /// differently from the overload above. shallow defaults to false at each call site that
        /// omits it.
        /// </summary>
        void TriggerGlobalCacheRefresh(int OFF_Id, int XXX_Id, int parentId, RefreshDataMessage.DataTypes dataType, bool delete, bool shallow = false);
        void WebRefreshAndReloadCacheLocally(RefreshDataMessage fdm);
        /// <summary>
        /// Takes nothing and returns nothing, so the implementation alone decides what it
        /// subscribes to. The contract sets no rule on calling it more than once.
        /// </summary>
        void Subscribe();
        /// <summary>
        /// This is the only method that refers by name to the AddressZones member. The contract
        /// does not say whether that member's instance changes as a result.
        /// </summary>
        void ResetAddressZonesCache();
        /// <summary>
        /// Returns a concrete mutable List of the same Query type the Queries list holds, keyed by
        /// an office id and QUS_Id. The signature can only express no matching queries as an empty
        /// list or null, and it does not say which.
        /// </summary>
        List<Query> GetQueriesForQuerySet(int OFF_Id, int QUS_Id);
    }
}
