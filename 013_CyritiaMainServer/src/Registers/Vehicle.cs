/*
 * Reads and writes vehicle records and their child records through named database procedures, and
 * tags each public entry point with the access object and level it requires. Reads go through
 * LoadDataSet, which turns a multi-table result into vehicle models and attaches capacities,
 * delivery options, active devices, routing attributes, attachments and accounting rule groups by
 * vehicle id. Save writes the vehicle row first and takes the returned id. It then puts that id on
 * the child records before it saves or deletes each child according to its SaveAction. Accounting
 * rules are saved last, through the AccountingScheme built in the constructor from the same
 * database access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
  public class Vehicle : IEditorDataAccess, IVehicle, IDatabaseAccesssProperty
  {
    /// <summary>
    /// Built in the constructor around the same database access as this class, and used only by
    /// Save to write the vehicle's accounting rule group after the vehicle row has its id.
    /// </summary>
    protected readonly IAccountingScheme _accountingScheme;
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public Vehicle(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
      // The accounting scheme receives the same logger and the same IDatabaseAccess instance, so
      // rule writes go through the object that also performs the vehicle writes.
      _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
      _databaseAccess = databaseAccess;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.ReadOnly)]
    public Model.Vehicle GetNew(int OFF_Id)
    {
      // Nothing is read from the database; only the office id is filled in on a fresh model, and
      // the other fields keep the model's own defaults.
      return new Model.Vehicle() { OFF_Id = OFF_Id };
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Writable)]
    public bool SetActive(int OFF_Id, int VHC_Id, bool VHC_Active)
    {
      IDatabaseAccess dba = _databaseAccess;
      return dba.ExecuteNonQuery("k2_vhc_set_active", new object[] {
            "OFF_Id", OFF_Id,
            "VHC_Id", VHC_Id,
            "VHC_Active", VHC_Active });
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Full)]
    public bool CheckDelete(int OFF_Id, int VHC_Id)
    {
      IDatabaseAccess dba = _databaseAccess;
      // The scalar from the check procedure is converted with Util.CheckForNullInteger, and
      // deletion is reported as allowed only when that value is exactly 0; any other count, say 3,
      // gives false.
      return Util.CheckForNullInteger(dba.ExecuteScalar("k2_vhc_check_delete", new object[] {
          "OFF_Id", OFF_Id,
          "VHC_Id", VHC_Id }
        )) == 0;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Full)]
    public bool Delete(int OFF_Id, int VHC_Id)
    {
      IDatabaseAccess dba = _databaseAccess;
      // Delete does not call CheckDelete itself, so a caller that wants the check runs it first
      // and then calls this.
      return dba.ExecuteNonQuery("k2_vhc_delete", new object[] {
          "OFF_Id", OFF_Id,
          "VHC_Id", VHC_Id });
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Writable)]
    public bool ChangeOrder(int OFF_Id, int VHC_Id, bool Up)
    {
      return false;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Writable)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
      return false;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.ReadOnly)]
    public List<Model.Vehicle> Search(int OFF_Id, bool activeOnly)
    {
      IDatabaseAccess dba = _databaseAccess;
      // FillModelList reads only the first table and attaches no child records, unlike GetSingle,
      // which loads the full set through LoadDataSet.
      return FillModelList(dba.ExecuteDataSet("k2_vhc_get_all", new object[] {
          "OFF_Id", OFF_Id,
          "ActiveOnly", activeOnly }));
    }

    /// <summary>
    /// Fill a list of Vehicle models to use when searching for vehicles
    /// </summary>
    private static List<Model.Vehicle> FillModelList(DataSet ds)
    {
      List<Model.Vehicle> models = new List<Model.Vehicle>();
      // Only Tables[0] is read; an empty table gives an empty list, not a placeholder vehicle as
      // LoadDataSet produces.
      foreach (DataRow dr in ds.Tables[0].Rows)
      {
        Model.Vehicle mod = new Model.Vehicle();
        mod.LoadAsSearchResult(dr);
        models.Add(mod);
      }
      return models;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.ReadOnly)]
    public Model.Vehicle GetSingle(int OFF_Id, int VHC_Id)
    {
      IDatabaseAccess dba = _databaseAccess;

      // get from db
      DataSet ds = dba.ExecuteDataSet("k2_vhc_get_single", new object[] {
            "OFF_Id", OFF_Id,
            "VHC_Id", VHC_Id }
      );

      // Indexing [0] does not fail for a missing vehicle, because when the first table is empty
      // LoadDataSet returns a single new vehicle for this office instead of an empty list.
      return LoadDataSet(OFF_Id, ds)[0];
    }

    /// <summary>
    /// Expects the tables in a fixed order: 0 vehicles, 1 capacities, 2 delivery options, 3 active
    /// devices, 4 routing attributes, 5 register attachments, and accounting rules starting at
    /// table 6. Child rows are matched to their vehicle through resultDictionary by vehicle id, and
    /// rows whose id matches no loaded vehicle are skipped without an error.
    /// </summary>
    private static List<Model.Vehicle> LoadDataSet(int OFF_Id, DataSet ds)
    {
      // result list 
      var vehicles = new List<Model.Vehicle>();

      // lookup dictionary, for uncomplicated access   
      var resultDictionary = new Dictionary<int, Model.Vehicle>();

      // check if we have a new Vehicle
      if (ds.Tables[0].Rows.Count == 0)
      {
        // The placeholder vehicle is keyed under 0, so child rows carrying vehicle id 0 in the
        // later tables still attach to it.
        vehicles.Add(new Model.Vehicle() { OFF_Id = OFF_Id });
        resultDictionary.Add(0, vehicles[0]);
      }
      else
      {
        // fill the data-objects and add to list
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
          Model.Vehicle vhc = new Model.Vehicle();
          vhc.Load(dr);
          vehicles.Add(vhc);
          // Dictionary.Add throws if the first table holds two rows with the same VHC_Id, so the
          // procedure must return each vehicle only once.
          resultDictionary.Add(vhc.VHC_Id, vhc);
        }
      }

      // capacities
      foreach (DataRow dr in ds.Tables[1].Rows)
      {
        var capacity = new VehicleCapacity();
        capacity.Load(dr);

        if (resultDictionary.TryGetValue(capacity.VCA_VHC_Id, out Model.Vehicle vhc))
        {
          vhc.VehicleCapacities.Add(capacity);
        }
      }

      // delivery options
      foreach (DataRow dataRow in ds.Tables[2].Rows)
      {
        var deliveryOption = new VehicleDeliveryOption();
        deliveryOption.Load(dataRow);

        if (resultDictionary.TryGetValue(deliveryOption.VDO_VHC_Id, out Model.Vehicle vhc))
        {
          vhc.VehicleDeliveryOptions.Add(deliveryOption);
        }
      }

      // active device
      foreach (DataRow dr in ds.Tables[3].Rows)
      {
        var ad = new ActiveDevice();
        ad.Load(dr);

        if (resultDictionary.TryGetValue(ad.ACD_VHC_Id, out Model.Vehicle vhc))
        {
          vhc.ActiveDevices.Add(ad);
        }
      }

      // routing attributes
      foreach (DataRow dr in ds.Tables[4].Rows)
      {
        var routingAttribute = new RoutingAttribute();
        routingAttribute.Load(dr);

        if (resultDictionary.TryGetValue(routingAttribute.RAT_VHC_Id, out Model.Vehicle vhc))
        {
          vhc.RoutingAttributes.Add(routingAttribute);
        }
      }

      // vehicle register attachments
      foreach (DataRow dr in ds.Tables[5].Rows)
      {
        Model.RegisterAttachment attachment = new Model.RegisterAttachment();
        attachment.Load(dr);

        if (resultDictionary.TryGetValue(attachment.REA_VHC_Id, out Model.Vehicle vhc))
        {
          vhc.RegisterAttachments.Add(attachment);
        }
      }

      // load accounting rules
      List<AccountingRuleGroup> allArgs = Economy.AccountingScheme.LoadAccountingRules(OFF_Id, ds, 6);
      // Each group is matched to the vehicle named by its first rule with a nonzero ACR_VHC_Id. If
      // two groups name the same vehicle, the later one replaces the earlier.
      foreach (AccountingRuleGroup aRuleGroup in allArgs)
      {
        // FirstOrDefault gives null when no rule carries a vehicle id, and ?. with ?? 0 turns that
        // into 0, so such a group is skipped instead of throwing.
        int vhcId = aRuleGroup.AllNotNull.FirstOrDefault(rule => rule.ACR_VHC_Id != 0)?.ACR_VHC_Id ?? 0;
        if (vhcId != 0 && resultDictionary.TryGetValue(vhcId, out Model.Vehicle vhc))
        {
          vhc.AccountingRules = aRuleGroup;
        }
      }

      // if a vehicle does not have AccountingRules, create an empty one
      foreach (Model.Vehicle vehicle in vehicles)
      {
        // Filling empty groups here means every returned vehicle has a non-null AccountingRules,
        // which Save dereferences through AccountingRules.AllNotNull without a null check.
        if (vehicle.AccountingRules == null)
        {
          vehicle.AccountingRules = AccountingRuleGroup.GetNewEmpty();
        }
      }
      return vehicles;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Writable)]
    [ReferenceIdValueAttribute]
    public void Save(Model.Vehicle mod)
    {
      IDatabaseAccess dba = _databaseAccess;

      // The vehicle row is saved first because the procedure returns the vehicle's id, and the
      // child saves below need that id; for a new vehicle this is where VHC_Id takes its stored
      // value. The (int) cast throws if the procedure returns null or a non-integer.
      mod.VHC_Id = (int)dba.ExecuteScalar("k2_vhc_save", new object[] {
          "OFF_Id", mod.OFF_Id,
          "VHC_Id", mod.VHC_Id,
          "VHC_EMP_Id", dba.NullIfZeroOrEmpty(mod.VHC_EMP_Id),
          "VHC_VHT_Id", mod.VHC_VHT_Id,
          "VHC_PVT_Id", dba.NullIfZeroOrEmpty(mod.VHC_PVT_Id),
          "VHC_HUB_Id", dba.NullIfZeroOrEmpty(mod.VHC_HUB_Id),
          "VHC_VIN_Id", dba.NullIfZeroOrEmpty(mod.VHC_VIN_Id),
          "VHC_VTM_Id", dba.NullIfZeroOrEmpty(mod.VHC_VTM_Id),
          "VHC_SUP_Id", dba.NullIfZeroOrEmpty(mod.VHC_SUP_Id),
          "VHC_CCP_Id", dba.NullIfZeroOrEmpty(mod.VHC_CCP_Id),
          "VHC_RPS_Id", dba.NullIfZeroOrEmpty(mod.VHC_RPS_Id),
          "VHC_REG_Id", dba.NullIfZeroOrEmpty(mod.VHC_REG_Id),
          "VHC_FEG_Id", dba.NullIfZeroOrEmpty(mod.VHC_FEG_Id),
          "VHC_CEG_Id", dba.NullIfZeroOrEmpty(mod.VHC_CEG_Id),
          "VHC_IOS_Id", mod.VHC_IOS_Id,
          "VHC_FUE_Id", mod.VHC_FUE_Id,
          "VHC_NoFuelExtra", mod.VHC_NoFuelExtra,
          "VHC_NoCurrencyExtra", mod.VHC_NoCurrencyExtra,
          "VHC_AllowToRecalculateETAAutomatically", mod.VHC_AllowToRecalculateETAAutomatically,
          "VHC_AllowToRecalculateRouteAutomatically", mod.VHC_AllowToRecalculateRouteAutomatically,
          "VHC_Number", mod.VHC_Number,
          "VHC_Name", mod.VHC_Name,
          "VHC_Descr", mod.VHC_Descr,
          "VHC_Brand", mod.VHC_Brand,
          "VHC_Model", mod.VHC_Model,
          "VHC_Vintage", mod.VHC_Vintage,
          "VHC_RegNo", mod.VHC_RegNo,
          "VHC_DeliveryDate", mod.VHC_DeliveryDate,
          "VHC_DiscardedDate", mod.VHC_DiscardedDate,
          "VHC_Volume", mod.VHC_Volume,
          "VHC_Area", mod.VHC_Area,
          "VHC_Weight", mod.VHC_Weight,
          "VHC_LoadMeter", mod.VHC_LoadMeter,
          "VHC_ExtraDimension1", mod.VHC_ExtraDimension1,
          "VHC_ExtraDimension2", mod.VHC_ExtraDimension2,
          "VHC_ExtraDimension3", mod.VHC_ExtraDimension3,
          "VHC_ExtraDimension4", mod.VHC_ExtraDimension4,
          "VHC_ExtraDimension5", mod.VHC_ExtraDimension5,
          "VHC_VehicleWeight", mod.VHC_VehicleWeight,
          "VHC_TotalWeight", mod.VHC_TotalWeight,
          "VHC_Length", mod.VHC_Length,
          "VHC_Width", mod.VHC_Width,
          "VHC_Height", mod.VHC_Height,
          "VHC_EmissionGramPerKM", mod.VHC_EmissionGramPerKM,
          "VHC_FuelConsumption", mod.VHC_FuelConsumption,
          "VHC_EmissionPricingWeightCapacity", mod.VHC_EmissionPricingWeightCapacity,
          "VHC_RoutingFallbackLocationLongitude", mod.VHC_RoutingFallbackLocationLongitude,
          "VHC_RoutingFallbackLocationLatitude", mod.VHC_RoutingFallbackLocationLatitude,
          "VHC_RoutingHomeLocationLongitude", mod.VHC_RoutingHomeLocationLongitude,
          "VHC_RoutingHomeLocationLatitude", mod.VHC_RoutingHomeLocationLatitude,
          "VHC_Cost", mod.VHC_Cost,
          "VHC_CostMandatory", mod.VHC_CostMandatory,
          "VHC_CargoHold", mod.VHC_CargoHold,
          "VHC_Username", mod.VHC_Username,
          "VHC_ExternalUpdateLogTime", mod.VHC_ExternalUpdateLogTime,
          "VHC_FinanceCorporation", mod.VHC_FinanceCorporation,
          "VHC_FinanceAgreementNumber", mod.VHC_FinanceAgreementNumber,
          "VHC_FinanceAgreementEnds", mod.VHC_FinanceAgreementEnds,
          "VHC_TransportLicenseNumber", mod.VHC_TransportLicenseNumber,
          "VHC_SkipApproval", mod.VHC_SkipApproval,
          "VHC_EmissionClass", mod.VHC_EmissionClass,
          "VHC_ServiceTimeFactor", mod.VHC_ServiceTimeFactor,
          "VHC_DrivingTimeFactor", mod.VHC_DrivingTimeFactor,
          "VHC_STS_Id_WarnIfOtherResourceOnOutScan", mod.VHC_STS_Id_WarnIfOtherResourceOnOutScan,
          "VHC_STS_Id_WarnIfOtherResourceOnPickupScan", mod.VHC_STS_Id_WarnIfOtherResourceOnPickupScan,
          "VHC_STS_Id_BlockIfOtherResourceOnOutScan", mod.VHC_STS_Id_BlockIfOtherResourceOnOutScan,
          "VHC_STS_Id_BlockIfOtherResourceOnPickupScan", mod.VHC_STS_Id_BlockIfOtherResourceOnPickupScan,
          "VHC_NeverWarnIfOtherResourceOnOutScan", mod.VHC_NeverWarnIfOtherResourceOnOutScan,
          "VHC_NeverWarnIfOtherResourceOnPickupScan", mod.VHC_NeverWarnIfOtherResourceOnPickupScan,
          "VHC_NeverBlockIfOtherResourceOnOutScan", mod.VHC_NeverBlockIfOtherResourceOnOutScan,
          "VHC_NeverBlockIfOtherResourceOnPickupScan", mod.VHC_NeverBlockIfOtherResourceOnPickupScan,
        });

      /// Save VehicleCapacity models
      foreach (VehicleCapacity veca in mod.VehicleCapacities)
      {
        // Each capacity gets the vehicle id before the switch, so new capacities on a vehicle
        // saved for the first time also refer to the row just written.
        veca.VCA_VHC_Id = mod.VHC_Id;
        // Only Save and Delete do anything; any other SaveAction value leaves the capacity
        // untouched and makes no database call.
        switch (veca.SaveAction)
        {
          case ModelBase.SaveActions.Save:
            {
              // The procedure returns the capacity's id, which is written back onto the model so
              // that it carries its stored id after the call.
              veca.VCA_Id = (int)dba.ExecuteScalar("k2_vhc_save_vehicle_capacity", new object[] {
                "OFF_Id", veca.OFF_Id,
                "VCA_Id", veca.VCA_Id,
                "VCA_VHC_Id", veca.VCA_VHC_Id,
                "VCA_CAT_Id",veca.VCA_CAT_Id,
                "VCA_Quantity", veca.VCA_Quantity,
              });

              break;
            }
          case ModelBase.SaveActions.Delete:
            {

              dba.ExecuteNonQuery("k2_vhc_delete_vehicle_capacity", new object[] {
                "OFF_Id", veca.OFF_Id,
                "VCA_Id", veca.VCA_Id,
              });
              // The id is reset to 0 after deletion, so the model no longer refers to the removed
              // row.
              veca.VCA_Id = 0;
              break;
            }
        }
      }


      /// Save VehicleDeliveryOption models
      foreach (VehicleDeliveryOption vedo in mod.VehicleDeliveryOptions)
      {
        // Delivery options follow the same pattern as capacities: the vehicle id is set first,
        // then the option is saved or deleted by SaveAction, and the returned id is written back
        // or cleared.
        vedo.VDO_VHC_Id = mod.VHC_Id;
        switch (vedo.SaveAction)
        {
          case ModelBase.SaveActions.Save:
            {
              vedo.VDO_Id = (int)dba.ExecuteScalar("k2_vhc_save_vehicle_delivery_option", new object[] {
                "OFF_Id", vedo.OFF_Id,
                "VDO_Id", vedo.VDO_Id,
                "VDO_VHC_Id", vedo.VDO_VHC_Id,
                "VDO_DEO_Id", vedo.VDO_DEO_Id,
              });

              break;
            }
          case ModelBase.SaveActions.Delete:
            {
              dba.ExecuteNonQuery("k2_vhc_delete_vehicle_delivery_option", new object[] {
                "OFF_Id", vedo.OFF_Id,
                "VDO_Id", vedo.VDO_Id,
              });
              vedo.VDO_Id = 0;
              break;
            }
        }
      }


      /// Save WorkingSession models
      foreach (Model.WorkingSession wse in mod.WorkingSessions)
      {
        // WSE_VHC_Id is set to the saved vehicle id but still goes through NullIfZeroOrEmpty
        // below, so a zero id would be sent as null.
        wse.WSE_VHC_Id = mod.VHC_Id;
        switch (wse.SaveAction)
        {
          case ModelBase.SaveActions.Save:
            {
              wse.WSE_Id = (int)dba.ExecuteScalar("k2_vhc_save_working_session", new object[] {
                "OFF_Id", wse.OFF_Id,
                "WSE_Id", wse.WSE_Id,
                "WSE_VHC_Id", dba.NullIfZeroOrEmpty(wse.WSE_VHC_Id),
                "WSE_WOT_Id", wse.WSE_WOT_Id,
                "WSE_EMP_OFF_Id", wse.WSE_EMP_OFF_Id,
                "WSE_EMP_Id",dba.NullIfZeroOrEmpty(wse.WSE_EMP_Id),
                "WSE_ADR_OFF_Id", wse.WSE_ADR_OFF_Id,
                "WSE_ADR_Id", dba.NullIfZeroOrEmpty(wse.WSE_ADR_Id),
                "WSE_USR_Id", dba.NullIfZeroOrEmpty(wse.WSE_USR_Id),
                "WSE_StartTime", wse.WSE_StartTime,
                "WSE_EndTime", wse.WSE_EndTime,
                "WSE_StartLunch", wse.WSE_StartLunch,
                "WSE_EndLunch", wse.WSE_EndLunch,
                "WSE_KilometerStart", wse.WSE_KilometerStart,
                "WSE_KilometerStop", wse.WSE_KilometerStop,
                "WSE_Cost", wse.WSE_Cost,
                "WSE_PhoneNumber", wse.WSE_PhoneNumber,
                "WSE_Comment", Util.CheckForNullString(wse.WSE_Comment),
                "WSE_ApplicationSession", wse.WSE_ApplicationSession
              });

              break;
            }
          case ModelBase.SaveActions.Delete:
            {
              // Deletion uses the general working session procedure rather than a vehicle-specific
              // one, and WSE_Id is cleared afterwards.
              dba.ExecuteNonQuery("k2_wse_delete", new object[] {
                "OFF_Id", wse.OFF_Id,
                "WSE_Id", wse.WSE_Id,});
              wse.WSE_Id = 0;
              break;
            }
        }
      }


      /// Save ActiveDevice models
      foreach (ActiveDevice acd in mod.ActiveDevices)
      {
        // Unlike the other children, active devices keep their own ACD_VHC_Id when it is set, and
        // it is not overwritten with mod.VHC_Id. A zero id is filled with this vehicle's id.
        if (acd.ACD_VHC_Id == 0)
        {
          acd.ACD_VHC_Id = mod.VHC_Id;
        }
        // Because ACD_VHC_Id may name a different vehicle, a device can be saved or deleted here
        // under another vehicle's id while being part of this vehicle's save.
        switch (acd.SaveAction)
        {
          case ModelBase.SaveActions.Save:
            {
              acd.ACD_Id = (int)dba.ExecuteScalar("k2_acd_save", new object[] {
                "OFF_Id", acd.OFF_Id,
                "ACD_Id", acd.ACD_Id,
                "ACD_MOT_Id", acd.ACD_MOT_Id,
                "ACD_VHC_Id", dba.NullIfZeroOrEmpty(acd.ACD_VHC_Id),
                "ACD_EMP_Id", dba.NullIfZeroOrEmpty(acd.ACD_EMP_Id),
                "ACD_WSE_Id", dba.NullIfZeroOrEmpty(acd.ACD_WSE_Id),
                "ACD_Address", acd.ACD_Address,
                "ACD_Address2", acd.ACD_Address2,
                "ACD_Active", acd.ACD_Active,
              });
              break;
            }
          case ModelBase.SaveActions.Delete:
            {
              dba.ExecuteNonQuery("k2_acd_delete", new object[] {
                "OFF_Id", acd.OFF_Id,
                "ACD_Id", acd.ACD_Id });
              break;
            }
        }
      }

      /// Save RoutingAttribute models
      var routingAttributesDbAccess = new RoutingAttributes(dba);
      // OFF_Id and RAT_VHC_Id are overwritten on every routing attribute, and the whole list then
      // goes to RoutingAttributes.Save in one call, whatever each item's SaveAction is.
      foreach (RoutingAttribute itemRouting in mod.RoutingAttributes)
      {
        itemRouting.OFF_Id = mod.OFF_Id;
        itemRouting.RAT_VHC_Id = mod.VHC_Id;
      }

      routingAttributesDbAccess.Save(mod.RoutingAttributes);

      // Attachments are handled only when at least one has an action other than Nothing; a list
      // with no pending actions skips both the id assignment and the save call.
      if (mod.RegisterAttachments.Any(x => x.SaveAction != ModelBase.SaveActions.Nothing))
      {
        var registerAttachmentAccess = new RegisterAttachment(dba);
        mod.RegisterAttachments.ForEach(x => x.REA_VHC_Id = mod.VHC_Id);
        registerAttachmentAccess.Save(mod.RegisterAttachments);
      }

      /// Save AccountingRule models
      foreach (Model.AccountingRule acr in mod.AccountingRules.AllNotNull)
      {
        // The rule's own office id is kept when set and is filled from the vehicle only when 0.
        // ACR_OFF_Id_Resource and ACR_VHC_Id are always overwritten so the group is tied to this
        // vehicle.
        if (acr.OFF_Id == 0)
        {
          acr.OFF_Id = mod.OFF_Id;
        }
        acr.ACR_OFF_Id_Resource = mod.OFF_Id;
        acr.ACR_VHC_Id = mod.VHC_Id;
      }
      // The group is saved through the accounting scheme with the Vehicle accounting type. The
      // rules now carry the ACR_VHC_Id that LoadDataSet uses to match the group back to this
      // vehicle.
      _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, Tables.PAE_PriceAccountingType.Vehicle, mod.AccountingRules);
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.ReadOnly)]
    public bool CheckVehicleNumberInUse(int OFF_Id, int VHC_Id, string VHC_Number)
    {
      IDatabaseAccess dba = _databaseAccess;

      // get from db
      object countVer = dba.ExecuteScalar("k2_vhc_count_vehiclenumbers", new object[] {
            "OFF_Id", OFF_Id,
            "VHC_Id", VHC_Id,
            "VHC_Number", VHC_Number
      }
      );

      // A null scalar counts as not in use; otherwise any count above 0, for example 1, reports
      // the number as in use. The vehicle's own VHC_Id is also passed to the procedure.
      if (countVer == null)
        return false;
      else
        return Util.CheckForNullInteger(countVer) > 0;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.ReadOnly)]
    public List<Model.WorkingSession> GetWorkingSessions(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime StopDate)
    {
      IDatabaseAccess dba = _databaseAccess;

      DataSet ds = dba.ExecuteDataSet("k2_vhc_get_vehicle_working_sessions", new object[] {
            "OFF_Id", OFF_Id,
            "VHC_Id", VHC_Id,
            "StartDate", StartDate,
            "StopDate", StopDate
      }
      );

      var workingSessions = new List<Model.WorkingSession>();
      // fill the data-objects and add to list
      foreach (DataRow dr in ds.Tables[0].Rows)
      {
        var wse = new Model.WorkingSession();
        wse.Load(dr);
        workingSessions.Add(wse);
      }

      return workingSessions;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.ReadOnly)]
    public List<Model.Vehicle> GetAllForExcelExport(int OFF_Id)
    {
      // Calls the same procedure as GetSingle with VHC_Id null and loads every returned row
      // through LoadDataSet with its child records. If the first table comes back empty, the list
      // holds one new placeholder vehicle instead of being empty.
      IDatabaseAccess dba = _databaseAccess;

      // get from db
      DataSet ds = dba.ExecuteDataSet("k2_vhc_get_single", new object[] {
            "OFF_Id", OFF_Id,
            "VHC_Id", null}
      );

      return LoadDataSet(OFF_Id, ds);
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.Server, Tables.ACL_AccessLevel.ReadOnly)]
    public DataSet GetVehicleLookUpForImportService(int OFF_Id)
    {
      IDatabaseAccess dba = _databaseAccess;
      // The raw DataSet is returned unchanged for callers to read its tables directly, and the
      // access tag names the Server object rather than the vehicle editor.
      DataSet ds = dba.ExecuteDataSet("k2_vhc_get_all_for_vehicle_import_service",
        new object[] { "OFF_Id", OFF_Id });
      return ds;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.PlanningBoard, Tables.ACL_AccessLevel.ReadOnly)]
    public DataSet GetDimensionSummary(int OFF_Id, int VHC_Id, NodaTime.LocalDate date, int DEL_Id)
    {
      IDatabaseAccess dba = _databaseAccess;
      // Also returns the raw DataSet; the date is passed to the procedure as a NodaTime LocalDate,
      // and access is tagged for the planning board.
      DataSet ds = dba.ExecuteDataSet("k2_vhc_get_dimensions_summary_for_day",
        new object[] { "OFF_Id", OFF_Id,
        "VHC_Id", VHC_Id,
        "Date", date,
        "DEL_Id", DEL_Id });
      return ds;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Writable)]
    public bool MergeWorkingSession(int OFF_Id, int firstWSE_Id, int secondWSE_Id)
    {
      IDatabaseAccess dba = _databaseAccess;
      // Returns the flag from ExecuteNonQuery for the merge procedure, with the two session ids
      // passed in the order given.
      return dba.ExecuteNonQuery("k2_wse_merge", new object[] {
          "OFF_Id", OFF_Id,
          "WSE_Id_First", firstWSE_Id,
          "WSE_Id_Second", secondWSE_Id});
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Writable)]
    public bool UpdatePassword(int OFF_Id, int VHC_Id, string newPassword)
    {
      // No legacy flag is passed, so GetValueOrDefault stores the case-insensitive flag as false.
      return InternalUpdatePassword(OFF_Id, VHC_Id, newPassword);
    }

    private bool InternalUpdatePassword(int OFF_Id, int VHC_Id, string newPassword, bool? setPwdLegacyCaseInsensitive = default)
    {
      // A fresh HashCreationParameters is created on each call and the hash is computed with it.
      // Its algorithm id, iteration count and salt are stored next to the hash so that the same
      // parameters are available later.
      Cyritia.Main.Utility.HashCreationParameters hashInfo = new Utility.HashCreationParameters();
      string newHashedPassword = Cyritia.Main.Utility.Encryption.HashString(newPassword, hashInfo);

      IDatabaseAccess dba = _databaseAccess;
      dba.ExecuteNonQuery("k2_vhc_update_password", new object[] {
            "OFF_Id", OFF_Id,
            "VHC_Id", VHC_Id,
            "NewPassword", newHashedPassword,
            "HashAlgorithmName", hashInfo.GetAlgorithmOid(),
            "HashIterations", hashInfo.Iterations,
            "Salt", hashInfo.Salt,
            "VHC_IsPwdLegacyCaseInsensitive", setPwdLegacyCaseInsensitive.GetValueOrDefault()
      });

      // The result of ExecuteNonQuery is not used, so this returns true whenever the call
      // completes without throwing.
      return true;
    }

    [MethodAccessAttribute(Tables.AOB_AccessObject.VehicleEditor, Tables.ACL_AccessLevel.Full)]
    public bool UpdatePasswordWithLegacyCaseInsensitivity(int OFF_Id, int VHC_Id, string newPassword)
    {
      // The password is lowercased before hashing and the legacy flag is stored as true, so
      // 'Secret1' is hashed as 'secret1'. This entry point requires Full access, while
      // UpdatePassword requires only Writable.
      return InternalUpdatePassword(OFF_Id, VHC_Id, newPassword.ToLower(), true);
    }
  }
}
