/*
 * Holds one address suggestion for the order address autocomplete: it is filled from a database
 * row, then turned into a key, an icon choice and accuracy display values. LoadFromDb copies only
 * the columns whose address element types are in the given set, so callers must pass the set that
 * matches the row's columns, or null to read them all. GetKey then joins the fields of the visible
 * address format elements into one dash-separated string, so suggestions with the same visible
 * content get the same key. Image and the two accuracy properties are worked out on each read from
 * Type, the customer flags and ADR_APA_Id.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Cyritia.Main.Order.Data.AutoComplete
{
  public class AutoCompleteItemAddress : AutoCompleteItemBase
  {
    /// <summary>
    /// Kinds of suggestion source. The numbers match the integer in the row's Type column, which
    /// LoadFromDb casts straight to this enum; an unset Type is 0, which no member has.
    /// </summary>
    public enum Types
    {
      PreviousOrderAddress = 1,
      Customer = 2,
      Hub = 3,
      AddressStreet = 4,
      AddressZipCode = 5,
      AddressCity = 6
    }

    public Types Type { get; set; }

    public string HUB_Name { get; set; } = "";
    public int CUS_Id { get; set; }
    public int HUB_Id { get; set; }
    public string COU_Name { get; set; } = "";
    public int? COU_Id { get; set; }

    public string CUS_CustomerCode { get; set; } = "";
    public string CUS_CustomerNumber { get; set; } = "";
    public bool CUS_RealCustomer { get; set; }
    public bool CUS_OrderAllowed { get; set; }

    public string ADR_AddrLine1 { get; set; } = "";
    public string ADR_AddrLine2 { get; set; } = "";
    public string ADR_AddrLine3 { get; set; } = "";
    public string ADR_Company { get; set; } = "";
    public string ADR_Street { get; set; } = "";
    public string ADR_StreetNo { get; set; } = "";
    public string ADR_ZipCode { get; set; } = "";
    public string ADR_State { get; set; } = "";
    public string ADR_City { get; set; } = "";
    public string ADR_EntreCode { get; set; } = "";
    public string ADR_Phone { get; set; } = "";
    public string ADR_EmailAddress { get; set; } = "";
    public string ADR_Info { get; set; } = "";
    public APA_AddressPositionAccuracy? ADR_APA_Id { get; set; }
    public decimal? ADR_Longitude { get; set; }
    public decimal? ADR_Latitude { get; set; }

    public string CRE_Name { get; set; } = "";

    /// <summary>
    /// Joins street and number with one space, so an empty number still leaves a trailing space,
    /// e.g. "Main" and "" give "Main ".
    /// </summary>
    public string ADR_StreetAndStreetNo
    {
      get
      {
        return ADR_Street + " " + ADR_StreetNo;
      }
    }

    public string[] SearchKeywords { get; set; }

    public bool SortFirst { get; set; }

    public AutoCompleteItemAddress()
    {
    }

    /// <summary>
    /// Fields for element types not in the set keep their earlier values (empty strings for a new
    /// item), except COU_Id, which is set to null.
    /// </summary>
    public void LoadFromDb(DataRow dr, HashSet<AET_AddressElementType> includedElements)
    {
      // Null means no filter: the set is filled with every AET_AddressElementType value, so each
      // optional block below runs.
      if (includedElements == null)
      {
        includedElements = new HashSet<AET_AddressElementType>();
        AET_AddressElementType[] values = (AET_AddressElementType[]) Enum.GetValues(typeof(AET_AddressElementType));
        foreach (var item in values)
        {
          includedElements.Add(item);
        }
      }

      if (dr["Type"] != null)
        Type = (Types) (int) dr["Type"];
      // Customer and Account share one block, which also reads the hub columns; Hub has no branch
      // of its own here, so HUB_Id is only loaded together with a customer or account. The direct
      // int cast expects a non-null integer CUS_Id column.
      if (includedElements.Contains(AET_AddressElementType.Customer) || includedElements.Contains(AET_AddressElementType.Account))
      {
        CUS_Id = (int) dr["CUS_Id"];
        CUS_CustomerCode = dr["CUS_CustomerCode"].ToString();
        CUS_CustomerNumber = dr["CUS_CustomerNumber"].ToString();
        CUS_RealCustomer = Convert.ToBoolean(dr["CUS_RealCustomer"]);
        CUS_OrderAllowed = Convert.ToBoolean(dr["CUS_OrderAllowed"]);

        HUB_Id = Util.CheckForNullInteger(dr["HUB_Id"]);
        HUB_Name = dr["HUB_Name"].ToString();
      }

      if (includedElements.Contains(AET_AddressElementType.Country))
      {
        COU_Id = (int) dr["COU_Id"];
        COU_Name = dr["COU_Name"].ToString();
      }
      else
      {
        COU_Id = null;
      }
      if (includedElements.Contains(AET_AddressElementType.AddressLine1))
        ADR_AddrLine1 = dr["ADR_AddrLine1"].ToString();
      if (includedElements.Contains(AET_AddressElementType.AddressLine2))
        ADR_AddrLine2 = dr["ADR_AddrLine2"].ToString();
      if (includedElements.Contains(AET_AddressElementType.AddressLine3))
        ADR_AddrLine3 = dr["ADR_AddrLine3"].ToString();
      if (includedElements.Contains(AET_AddressElementType.Company))
        ADR_Company = dr["ADR_Company"].ToString();
      if (includedElements.Contains(AET_AddressElementType.Street))
        ADR_Street = dr["ADR_Street"].ToString();
      if (includedElements.Contains(AET_AddressElementType.StreetNo))
        ADR_StreetNo = dr["ADR_StreetNo"].ToString();
      if (includedElements.Contains(AET_AddressElementType.ZipCode))
        ADR_ZipCode = dr["ADR_ZipCode"].ToString();
      if (includedElements.Contains(AET_AddressElementType.City))
        ADR_City = dr["ADR_City"].ToString();
      if (includedElements.Contains(AET_AddressElementType.State))
        ADR_State = dr["ADR_State"].ToString();
      if (includedElements.Contains(AET_AddressElementType.EntreCode))
        ADR_EntreCode = dr["ADR_EntreCode"].ToString();
      if (includedElements.Contains(AET_AddressElementType.Phone))
        ADR_Phone = dr["ADR_Phone"].ToString();
      if (includedElements.Contains(AET_AddressElementType.EmailAddress))
        ADR_EmailAddress = dr["ADR_EmailAddress"].ToString();
      if (includedElements.Contains(AET_AddressElementType.Info))
        ADR_Info = dr["ADR_Info"].ToString();

      // The accuracy, the coordinates and CRE_Name are read whatever the set holds, so the row
      // must always carry these columns.
      ADR_APA_Id = (APA_AddressPositionAccuracy?) dr["ADR_APA_Id"].CheckForNullableInteger();
      ADR_Longitude = dr["ADR_Longitude"].CheckForNullableDecimal();
      ADR_Latitude = dr["ADR_Latitude"].CheckForNullableDecimal();
      
      CRE_Name = dr["CRE_Name"].ToString();
    }

    /// <summary>
    /// Appends, for each visible element in list order, the matching field and then a dash, e.g.
    /// Street "Main" and StreetNo "5" give "Main-5-". An element with no case here, or a null
    /// COU_Id, still adds its dash, so the key keeps one slot per element.
    /// </summary>
    public string GetKey(List<AddressFormatElement> visibleElements)
    {
      StringBuilder str = new StringBuilder();
      foreach (AddressFormatElement afe in visibleElements)
      {

        switch (afe.AFE_AET_Id)
        {
          case AET_AddressElementType.Customer:
          case AET_AddressElementType.Account:
            // Customer and Account both map to the customer id.
            str.Append(CUS_Id);
            break;
          case AET_AddressElementType.Hub:
            str.Append(HUB_Id);
            break;
          case AET_AddressElementType.AddressLine1:
            str.Append(ADR_AddrLine1);
            break;
          case AET_AddressElementType.AddressLine2:
            str.Append(ADR_AddrLine2);
            break;
          case AET_AddressElementType.AddressLine3:
            str.Append(ADR_AddrLine3);
            break;
          case AET_AddressElementType.Company:
            str.Append(ADR_Company);
            break;
          case AET_AddressElementType.Street:
            str.Append(ADR_Street);
            break;
          case AET_AddressElementType.StreetNo:
            str.Append(ADR_StreetNo);
            break;
          case AET_AddressElementType.ZipCode:
            str.Append(ADR_ZipCode);
            break;
          case AET_AddressElementType.City:
            str.Append(ADR_City);
            break;
          case AET_AddressElementType.State:
            str.Append(ADR_State);
            break;
          case AET_AddressElementType.Country:
            str.Append(COU_Id.ToString());
            break;
          case AET_AddressElementType.EntreCode:
            str.Append(ADR_EntreCode);
            break;
          case AET_AddressElementType.Phone:
            str.Append(ADR_Phone);
            break;
          case AET_AddressElementType.EmailAddress:
            str.Append(ADR_EmailAddress);
            break;
          case AET_AddressElementType.Info:
            str.Append(ADR_Info);
            break;
        }
        // Outside the switch, so the dash is added even for element types the switch does not
        // handle.
        str.Append('-');
      }
      return str.ToString();

    }

    /// <summary>
    /// Picks the list icon from the suggestion kind. For customers the flags decide: real and
    /// orderable, real but not orderable, or not real, which shows as a consignee.
    /// </summary>
    public ImagePositions GetImagePosition()
    {
      switch (Type)
      {
        case Types.PreviousOrderAddress:
          return ImagePositions.Order_AddressHistoryOrders;
        case Types.Customer:
          if (CUS_RealCustomer && CUS_OrderAllowed)
            return ImagePositions.MasterAccountRealCustomer;
          else if (CUS_RealCustomer)
            return ImagePositions.MasterAccountRealCustomerNotOrderable;
          else
            return ImagePositions.MasterAccountConsignee;
        case Types.Hub:
          return ImagePositions.MasterHub;
        case Types.AddressStreet:
        case Types.AddressZipCode:
        case Types.AddressCity:
          return ImagePositions.Order_DeliveryMode;

        // Reached for an unset Type of 0, which gives the enum's default value.
        default:
          return default(ImagePositions);
      }
    }

    /// <summary>
    /// Recomputed on each read, so changing Type or the customer flags changes the icon without any
    /// further call.
    /// </summary>
    public ImagePositions Image { get { return GetImagePosition(); } }

    public ImagePositions AddressPositionAccuracyImage
    {
      get
      {
        // The icon and the tooltip both come from ADR_APA_Id, so they change together when
        // LoadFromDb sets it.
        return Address.AddressPositionAccuracyImagePosition(ADR_APA_Id, true);
      }
    }
    public string AddressPositionAccuracyToolTip
    {
      get
      {
        return Address.AddressPositionAccuracyToolTipString(ADR_APA_Id, true);
      }
    }
  }
}
