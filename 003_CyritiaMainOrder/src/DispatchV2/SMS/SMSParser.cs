/*
 * Builds SMS text for a shipment from a per-office layout setting, and sends free-text SMS through
 * a per-office sender. CreateSMSText reads the "SMS.Design" setting through GetSetting and splits
 * it on ';' into field specs. SplitParts cuts each spec into key, maximum length and trailing
 * separator. A quoted key is copied as literal text, and any other key is resolved by the shipment
 * overload of GetStringValueFromKey. That overload hands prefixed keys to the address overload and
 * builds package and article lists with the package and price-item overloads. The injected cache
 * serves both the settings lookup and the price-item unit names.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Cyritia.Main.Order.DispatchV2.SMS;

public class SMSParser
{
    /// <summary>
    /// Splits on ':' only outside single quotes, and the quotes stay in the parts. For example
    /// "'Tel: ':20: " gives ["'Tel: '", "20", " "], because the colon inside the quotes is kept as
    /// text. n unquoted colons always give n+1 parts, and an empty string gives one empty part.
    /// </summary>
    public static string[] SplitParts(string str)
    {
        StringBuilder stringBuilder = new StringBuilder();
        var list = new List<string>();
        // Every quote character toggles this flag, so a quote cannot be escaped. An unmatched
        // quote makes the rest of the string one part.
        bool insideQoute = false;
        for (int i = 0; i < str.Length; i++)
        {
            if (str[i] == '\'')
                insideQoute = !insideQoute;

            if (str[i] == ':' && !insideQoute)
            {
                list.Add(stringBuilder.ToString());
                stringBuilder = new StringBuilder();
            }
            else
            {
                stringBuilder.Append(str[i]);
            }
        }
        // The final part is added even when it is empty, so a trailing ':' yields an empty last
        // part. CreateSMSText relies on this for an empty separator.
        list.Add(stringBuilder.ToString());
        return list.ToArray();
    }

    /// <summary>
    /// Scans the office's mobile data settings in order and returns the value of the first one
    /// whose name matches the key, ignoring case under the current culture. It returns string.Empty
    /// when nothing matches, so callers never receive null from a missing setting.
    /// </summary>
    public string GetSetting(int OFF_Id, string key)
    {
        var settingList = _cache.MobileDataSettings.GetAll(OFF_Id,false);

        foreach (var setting in settingList)
        {
            if (setting.MSE_Name.Equals(key, StringComparison.CurrentCultureIgnoreCase))
            {
                return setting.MSE_Value;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Renders the office's design string into message text. Example design "'Ref:
    /// '::;SHI_ShortId:4:\n" (with a stored backslash-n) and short id 123456: the first spec gives
    /// the literal "Ref: " with no limit and an empty separator. The second gives "1234" and then a
    /// newline, so the result is "Ref: 1234" followed by a newline. A missing design setting yields
    /// an empty string.
    /// </summary>
    public string CreateSMSText(ShipmentViewModel shipment, ShipmentAssignmentViewModel shipmentAssignment)
    {
        var result = new StringBuilder();

        string ArticleSeperatorString = GetSetting(shipment.OFF_Id, "SMS.Design");
        // The stored setting holds the two characters backslash and n. They become a real newline
        // here, before splitting, so literals and separators can carry line breaks.
        ArticleSeperatorString = ArticleSeperatorString.Replace("\\n", "\n");

        // This split does not look at quotes, so a ';' inside a quoted literal still ends the spec
        // at that point.
        var ArticleSeperator = ArticleSeperatorString.Split(';');
        foreach (var fields in ArticleSeperator)
        {
            var infos = SplitParts(fields);
            // Specs that do not have exactly three parts are skipped silently. This includes the
            // empty spec left by a trailing ';' and specs that lack a separator part.
            if (infos.Length != 3)
                continue;

            var fieldKey = infos[0];
            int? fieldLength;
            // A length part that is not numeric, including an empty one, means no truncation.
            if (Util.IsNumeric(infos[1]))
                fieldLength = Convert.ToInt32(infos[1]);
            else
                fieldLength = null;

            var fieldSeperator = infos[2];

            string value;
            // A key wrapped in single quotes is literal text. The quotes are stripped, so "'Tel:
            // '" contributes "Tel: ".
            if (fieldKey.StartsWith('\'') && fieldKey.EndsWith('\''))
                value = fieldKey.Substring(1, fieldKey.Length - 2);    
            else
                value = GetStringValueFromKey(shipment, shipmentAssignment, fieldKey);

            // An empty or null value skips the whole spec, separator included. Absent fields
            // therefore leave no dangling separators in the message.
            if (string.IsNullOrEmpty(value))
                continue;

            if (fieldLength.HasValue)
            {
                // Only values longer than the limit are cut. With limit 5, "Stockholm" becomes
                // "Stock" and "Lund" stays whole. A limit of 0 appends nothing from the value but
                // still appends the separator.
                if (fieldLength.Value < value.Length)
                    result.Append(value.AsSpan(0, fieldLength.Value));
                else
                    result.Append(value);
            }
            else
                result.Append(value);

            result.Append(fieldSeperator);
        }
        var resultString = result.ToString();

        return resultString;
    }

    /// <summary>
    /// Maps SPA_-prefixed keys to the package's PAC_ properties. Numeric fields are formatted
    /// through Util's two-decimal or integer helpers, text fields are returned as stored, and
    /// unknown keys return "".
    /// </summary>
    public static string GetStringValueFromKey(PackageViewModel pac, string key)
    {
        switch (key)
        {
            case "SPA_Quantity": return Util.CheckForNullIntegerStr(pac.PAC_Quantity);
            case "SPA_Weight": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_Weight);
            case "SPA_Volume": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_Volume);
            case "SPA_LoadMeter": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_LoadMeter);
            case "SPA_Area": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_Area);
            case "SPA_Width": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_Width);
            case "SPA_Height": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_Height);
            case "SPA_Depth": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_Depth);
            case "SPA_ExtraDimension1": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_ExtraDimension1);
            case "SPA_ExtraDimension2": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_ExtraDimension2);
            case "SPA_ExtraDimension3": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_ExtraDimension3);
            case "SPA_ExtraDimension4": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_ExtraDimension4);
            case "SPA_ExtraDimension5": return Util.CheckForNullDecimalTwoDecimalsStr(pac.PAC_ExtraDimension5);
            case "SPA_Text": return pac.PAC_Text;
            case "SPA_PackageType": return pac.PAC_PackageType;
            case "SPA_GoodsType": return pac.PAC_GoodsType;
            case "SPA_PackageId": return pac.PAC_PackageId;
            case "SPA_AlertMessage": return pac.PAC_AlertMessage;
            default: return "";
        }
    }

    /// <summary>
    /// Resolves SPI_-prefixed keys for one price item. This overload is an instance method because
    /// the unit-name keys need the cache. Unknown keys return "".
    /// </summary>
    public string GetStringValueFromKey(PriceItemViewModel pit, string key)
    {
        switch (key)
        {
            case "SPI_Id": return pit.PIT_Id.ToString();
            case "SPI_Code": return pit.PCC_Code;
            case "SPI_Name": return pit.PCC_Name;
            case "SPI_Descr": return pit.PIT_Descr;

            // The unit name takes two cache lookups: first the price collection calculation for
            // the item's PIT_PCC_Id, then the name of its unit id, all within the item's office.
            case "SPI_Unit1Name": return _cache.PriceCountableUnits.GetName(pit.OFF_Id, _cache.PriceCollectionCalculations.GetSingle(pit.OFF_Id, pit.PIT_PCC_Id, true).PCU_Id_Unit1);
            case "SPI_Unit2Name": return _cache.PriceCountableUnits.GetName(pit.OFF_Id, _cache.PriceCollectionCalculations.GetSingle(pit.OFF_Id, pit.PIT_PCC_Id, true).PCU_Id_Unit2); 
            case "SPI_Quantity": return Util.CheckForNullDecimalTwoDecimalsStr(pit.PIT_Quantity);
            case "SPI_Unit1Quantity": return Util.CheckForNullDecimalTwoDecimalsStr(pit.PIT_Unit1Quantity);
            case "SPI_Unit2Quantity": return Util.CheckForNullDecimalTwoDecimalsStr(pit.PIT_Unit2Quantity);
            case "SPI_ExtraId1": return pit.PIT_ExtraId1;
            case "SPI_ExtraId2": return pit.PIT_ExtraId2;
            case "SPI_ExtraId3": return pit.PIT_ExtraId3;
            case "SPI_ExtraId4": return pit.PIT_ExtraId4;
            case "SPI_ExtraId5": return pit.PIT_ExtraId5;
            case "SPI_ExtraId6": return pit.PIT_ExtraId6;
            case "SPI_ExtraId7": return pit.PIT_ExtraId7;
            case "SPI_ExtraId8": return pit.PIT_ExtraId8;
            default: return "";
        }
    }

    /// <summary>
    /// Resolves ADR_ keys on one address. Zone and driver message go through nullable navigation
    /// objects and come back null when those are missing, and CreateSMSText skips them like empty
    /// values.
    /// </summary>
    public static string GetStringValueFromKey(AddressViewModel adr, string key)
    {
        switch (key)
        {
            case "ADR_AddrLine1": return adr.ADR_AddrLine1;
            case "ADR_AddrLine2": return adr.ADR_AddrLine2;
            case "ADR_AddrLine3": return adr.ADR_AddrLine3;
            case "ADR_Company": return adr.ADR_Company;
            case "ADR_Street": return adr.ADR_Street;
            case "ADR_StreetNo": return adr.ADR_StreetNo;
            case "ADR_ZipCode": return adr.ADR_ZipCode;
            case "ADR_City": return adr.ADR_City;
            case "ADR_State": return adr.ADR_State;
            case "ADR_EntreCode": return adr.ADR_EntreCode;
            case "ADR_Phone": return adr.ADR_Phone;
            case "ADR_Fax": return adr.ADR_Fax;
            case "ADR_Zone": return adr.GeoZone?.GZO_Name;
            case "ADR_EmailAddress": return adr.ADR_EmailAddress;
            case "ADR_DriverMessage": return adr.Customer?.CUS_DriverInfo;
            case "ADR_Info": return adr.ADR_Info;
            default: return "";
        }
    }

    /// <summary>
    /// Resolves a design key against a shipment and its optional assignment. It checks in order:
    /// the list keys "Packages" and "Articles", then the four address prefixes, then the flat
    /// switch. Anything unmatched returns "".
    /// </summary>
    public string GetStringValueFromKey(ShipmentViewModel shipment, ShipmentAssignmentViewModel shipmentAssignment, string key)
    {
        if (key == "Packages")
        {
            var result = new StringBuilder();
            // Writes one line per delivery package with fixed short labels in front of each value.
            // AppendLine ends every row with a newline, including the last, and no packages give
            // "".
            foreach (var item in shipment.Delivery.Packages)
            {
                result.AppendLine("Id:" + GetStringValueFromKey(item, "SPA_PackageId") + 
                                  " T:" + GetStringValueFromKey(item, "SPA_GoodsType") + 
                                  " V:" + GetStringValueFromKey(item, "SPA_Weight") + 
                                  " Vol:" + GetStringValueFromKey(item, "SPA_Volume") + 
                                  " Flm:" + GetStringValueFromKey(item, "SPA_LoadMeter") + 
                                  " Ppl:" + GetStringValueFromKey(item, "SPA_Area") + 
                                  " L:" + GetStringValueFromKey(item, "SPA_Depth") + 
                                  " B:" + GetStringValueFromKey(item, "SPA_Width") + 
                                  " H:" + GetStringValueFromKey(item, "SPA_Height"));
            }
            return result.ToString();
        }

        if (key == "Articles")
        {
            var result = new StringBuilder();
            // One line per price item in the form "description: unit1 quantity unit1 name". Every
            // row performs the two cache lookups behind SPI_Unit1Name.
            foreach (var item in shipment.Delivery.PriceItems)
            {
                result.AppendLine(GetStringValueFromKey(item, "SPI_Descr") + ": " +
                                  GetStringValueFromKey(item, "SPI_Unit1Quantity") + " " +
                                  GetStringValueFromKey(item, "SPI_Unit1Name"));
            }
            return result.ToString();
        }

        // For example "AddressFrom.ADR_City" becomes "ADR_City" and is resolved on the shipment's
        // from-address. Replace removes every occurrence of the prefix text, not only the leading
        // one. A missing address yields "", so the spec is skipped.
        if (key.StartsWith("AddressFrom."))
        {
            if (shipment.AddressFrom != null)
                return GetStringValueFromKey(shipment.AddressFrom, key.Replace("AddressFrom.", ""));
            else
                return "";
        }
        if (key.StartsWith("AddressTo."))
        {
            if (shipment.AddressTo != null)
                return GetStringValueFromKey(shipment.AddressTo, key.Replace("AddressTo.", ""));
            else
                return "";
        }

        // These prefixes read the delivery's start and end addresses, which are separate from the
        // shipment's AddressFrom and AddressTo. They otherwise resolve exactly like the shipment
        // prefixes.
        if (key.StartsWith("DeliveryAddressFrom."))
        {
            if (shipment.Delivery.StartAddress != null)
                return GetStringValueFromKey(shipment.Delivery.StartAddress, key.Replace("DeliveryAddressFrom.", ""));
            else
                return "";
        }
        if (key.StartsWith("DeliveryAddressTo."))
        {
            if (shipment.Delivery.EndAddress != null)
                return GetStringValueFromKey(shipment.Delivery.EndAddress, key.Replace("DeliveryAddressTo.", ""));
            else
                return "";
        }

        // Flat keys. Here a null result is possible wherever a null-conditional is used, and the
        // caller treats it the same as "".
        switch (key)
        {
            // Three keys resolve to the assignment's short id. Without an assignment they give
            // null and the spec is dropped.
            case "SHI_ShortId": return shipmentAssignment?.SAS_ShortId.ToString();
            case "SAS_ShortId": return shipmentAssignment?.SAS_ShortId.ToString();
            case "SHI_IdentityId": return shipmentAssignment?.SAS_ShortId.ToString(); 

            case "SHI_InternalMessage": return shipment.Delivery.DEL_Text;
            case "SHI_InternalMessageExtra": return shipment.Delivery.DEL_ExtraText;

            // Dates and times use the current culture's short formats. The combined keys join date
            // and time with one space.
            case "SHI_OrderDate": return shipment.Delivery.DEL_OrderDate.ToShortDateString();
            case "SHI_ShipmentDate": return shipment.SHI_ShipmentDate?.ToShortDateString();
            case "SHI_EarliestPickupDate": return shipment.SHI_EarliestPickupDateTime.ToShortDateString();
            case "SHI_EarliestPickupTime": return shipment.SHI_EarliestPickupDateTime.ToShortTimeString();
            case "SHI_EarliestPickupDateTime": return shipment.SHI_EarliestPickupDateTime.ToShortDateString() + " " + shipment.SHI_EarliestPickupDateTime.ToShortTimeString();
            case "SHI_LatestPickupDate": return shipment.SHI_LatestPickupDateTime.ToShortDateString();
            case "SHI_LatestPickupTime": return shipment.SHI_LatestPickupDateTime.ToShortTimeString();
            case "SHI_LatestPickupDateTime": return shipment.SHI_LatestPickupDateTime.ToShortDateString() + " " + shipment.SHI_LatestPickupDateTime.ToShortTimeString();
            // The plain pickup keys are aliases for the latest pickup date and time, and the plain
            // delivery keys below are aliases for the latest delivery date and time.
            case "SHI_PickupDate": return shipment.SHI_LatestPickupDateTime.ToShortDateString();
            case "SHI_PickupTime": return shipment.SHI_LatestPickupDateTime.ToShortTimeString();
            case "SHI_PickupDateTime": return shipment.SHI_LatestPickupDateTime.ToShortDateString() + " " + shipment.SHI_LatestPickupDateTime.ToShortTimeString();
            case "SHI_EarliestDeliveryDate": return shipment.SHI_EarliestDeliveryDateTime.ToShortDateString();
            case "SHI_EarliestDeliveryTime": return shipment.SHI_EarliestDeliveryDateTime.ToShortTimeString();
            case "SHI_EarliestDeliveryDateTime": return shipment.SHI_EarliestDeliveryDateTime.ToShortDateString() + " " + shipment.SHI_EarliestDeliveryDateTime.ToShortTimeString();
            case "SHI_LatestDeliveryDate": return shipment.SHI_LatestDeliveryDateTime.ToShortDateString();
            case "SHI_LatestDeliveryTime": return shipment.SHI_LatestDeliveryDateTime.ToShortTimeString();
            case "SHI_LatestDeliveryDateTime": return shipment.SHI_LatestDeliveryDateTime.ToShortDateString() + " " + shipment.SHI_LatestDeliveryDateTime.ToShortTimeString();
            case "SHI_DeliveryDate": return shipment.SHI_LatestDeliveryDateTime.ToShortDateString();
            case "SHI_DeliveryTime": return shipment.SHI_LatestDeliveryDateTime.ToShortTimeString();
            case "SHI_DeliveryDateTime": return shipment.SHI_LatestDeliveryDateTime.ToShortDateString() + " " + shipment.SHI_LatestDeliveryDateTime.ToShortTimeString();

            case "SHI_Customer": return shipment.Delivery.Customer.CUS_Name;
            case "SHI_CustomerId": return shipment.Delivery.DEL_CUS_Id.ToString();
            case "SHI_CustomerCode": return shipment.Delivery.Customer.CUS_CustomerCode;
            case "SHI_CustomerReference": return shipment.Delivery.CRE_Name;
            case "SHI_ServiceType": return shipment.Delivery.PriceServiceType?.Name;
            case "SHI_ServiceTypeCode": return shipment.Delivery.PriceServiceType?.Code;
            case "SHI_VehicleType": return shipment.Delivery.PriceVehicleType?.Name;
            case "SHI_VehicleTypeCode": return shipment.Delivery.PriceVehicleType?.Code;
            case "SHI_ProjectCode": return shipment.Delivery.DEL_ProjectNumber;
            case "SHI_FreightBill": return shipment.Delivery.DEL_FreightBill;
            case "SHI_ProjectNumber": return shipment.Delivery.DEL_ProjectNumber;
            case "SHI_CustomerProject": return shipment.Delivery.CPR_Name;
            case "SHI_GoodsType": return shipment.Delivery.DEL_GoodsType;
            case "SHI_SenderReference": return shipment.Delivery.DEL_SenderReference;
            case "SHI_ReceiverReference": return shipment.Delivery.DEL_ReceiverReference;
            // Util.MinutesToString formats the calculated minutes, and calculated measures use the
            // same two-decimal helper as the package fields.
            case "SHI_TimeMinutes": return Util.MinutesToString(shipment.Delivery.DEL_CalculatedTimeMinutes);
            case "SHI_DistanceKM": return shipment.SHI_DistanceKM?.ToString();
            case "SHI_Volume": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedVolume);
            case "SHI_Area": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedArea);
            case "SHI_LoadMeter": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedLoadMeter);
            case "SHI_Weight": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedWeight);
            case "SHI_ExtraDimension1": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedExtraDimension1);
            case "SHI_ExtraDimension2": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedExtraDimension2);
            case "SHI_ExtraDimension3": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedExtraDimension3);
            case "SHI_ExtraDimension4": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedExtraDimension4);
            case "SHI_ExtraDimension5": return Util.CheckForNullDecimalTwoDecimalsStr(shipment.Delivery.DEL_CalculatedExtraDimension5);
            case "SHI_Packages": return shipment.Delivery.DEL_CalculatedPackages.ToString();
            case "SHI_Order": return shipment.SHI_Order.ToString();
            case "SHI_ExternalMessage": return shipment.Delivery.DEL_ExternalMessage;
            case "SHI_ExtraId1": return shipment.Delivery.DEL_ExtraId1;
            case "SHI_ExtraId2": return shipment.Delivery.DEL_ExtraId2;
            case "SHI_ExtraId3": return shipment.Delivery.DEL_ExtraId3;
            case "SHI_ExtraId4": return shipment.Delivery.DEL_ExtraId4;
            case "SHI_ExtraId5": return shipment.Delivery.DEL_ExtraId5;
            case "SHI_Message": return shipment.Delivery.DEL_Text;
            case "SHI_MessageExtra": return shipment.Delivery.DEL_ExtraText;
            case "SHI_SenderInstruction": return shipment.Delivery.DEL_SenderInstruction;
            case "SHI_DriverMessage": return shipment.Delivery.Customer.CUS_DriverInfo;
            case "SHI_ShipmentId": return shipment.SHI_Id.ToString();
            case "SHI_OrderId": return shipment.Delivery.DEL_Id.ToString();
            case "SHI_OrderPrice": return shipment.Delivery.TotalIncome.ToString();
            case "SHI_OrderReceiver": return shipment.Delivery.UserCreated?.Name;
            case "SHI_DeliveryOptions": return shipment.Delivery.DeliveryOptionSummary;

            // Flat ADR_*From keys mirror the "AddressFrom." prefix form field for field, and each
            // returns "" when the shipment has no from-address.
            case "ADR_AddrLine1From": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_AddrLine1; else return "";
            case "ADR_AddrLine2From": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_AddrLine2; else return "";
            case "ADR_AddrLine3From": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_AddrLine3; else return "";
            case "ADR_CompanyFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_Company; else return "";
            case "ADR_StreetFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_Street; else return "";
            case "ADR_StreetNoFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_StreetNo; else return "";
            case "ADR_ZipCodeFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_ZipCode; else return "";
            case "ADR_CityFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_City; else return "";
            case "ADR_StateFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_State; else return "";
            case "ADR_EntreCodeFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_EntreCode; else return "";
            case "ADR_PhoneFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_Phone; else return "";
            case "ADR_FaxFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_Fax; else return "";
            case "ADR_ZoneFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.GeoZone?.GZO_Name; else return "";
            case "ADR_EmailAddressFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_EmailAddress; else return "";
            case "ADR_DriverMessageFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.Customer?.CUS_DriverInfo; else return "";
            case "ADR_InfoFrom": if (shipment.AddressFrom != null) return shipment.AddressFrom.ADR_Info; else return "";

            // Flat ADR_*To keys mirror the "AddressTo." prefix form and return "" when the
            // shipment has no to-address.
            case "ADR_AddrLine1To": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_AddrLine1; else return "";
            case "ADR_AddrLine2To": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_AddrLine2; else return "";
            case "ADR_AddrLine3To": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_AddrLine3; else return "";
            case "ADR_CompanyTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_Company; else return "";
            case "ADR_StreetTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_Street; else return "";
            case "ADR_StreetNoTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_StreetNo; else return "";
            case "ADR_ZipCodeTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_ZipCode; else return "";
            case "ADR_CityTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_City; else return "";
            case "ADR_StateTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_State; else return "";
            case "ADR_EntreCodeTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_EntreCode; else return "";
            case "ADR_PhoneTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_Phone; else return "";
            case "ADR_FaxTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_Fax; else return "";
            case "ADR_ZoneTo": if (shipment.AddressTo != null) return shipment.AddressTo.GeoZone?.GZO_Name; else return "";
            case "ADR_EmailAddressTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_EmailAddress; else return "";
            case "ADR_DriverMessageTo": if (shipment.AddressTo != null) return shipment.AddressTo.Customer?.CUS_DriverInfo; else return "";
            case "ADR_InfoTo": if (shipment.AddressTo != null) return shipment.AddressTo.ADR_Info; else return "";
            // The count is the number of price items on the delivery, which is the same collection
            // that the "Articles" key lists.
            case "PriceItemCount": return shipment.Delivery.PriceItems.Count.ToString();

            case "StatusPickupUpdateLink": return shipment.StatusPickupUpdateLink;
            case "StatusDeliveryUpdateLink": return shipment.StatusDeliveryUpdateLink;
            default:
                break;
        }
        // An unknown key returns "", so the spec that contains it produces no output.
        return "";
    }

    /// <summary>
    /// The sender factory is used only by SendFreeTextMessage. The cache serves GetSetting and the
    /// price-item unit names. Both are set once in the constructor and never replaced.
    /// </summary>
    protected readonly ISMSSenderFactory _sMSSenderFactory;
    protected readonly ICache _cache;

    /// <summary>
    /// Both dependencies must be supplied here before any instance method runs, because settings
    /// and unit-name lookups go through _cache.
    /// </summary>
    public SMSParser(ISMSSenderFactory sMSSenderFactory, ICache cache)
    {
        _sMSSenderFactory = sMSSenderFactory;
        _cache = cache;
    }

    /// <summary>
    /// Sends text as-is, with no design processing. Empty or null text or receiver returns false
    /// before any sender is created. Otherwise a sender is created for the office on each call, and
    /// its SendSMS result is returned unchanged.
    /// </summary>
    public bool SendFreeTextMessage(int OFF_Id, string receiver, string text)
    {
        if (string.IsNullOrEmpty(text))
            return false;
        if (string.IsNullOrEmpty(receiver))
            return false;

        var sender = _sMSSenderFactory.Create(OFF_Id);
        return sender.SendSMS(receiver, text);
    }

}
