/*
 * Partial Delivery class with the UI commands and actions of a delivery order. It moves, adds and
 * deletes addresses, shipments and terminals, starts auto-dispatch, recalculates resource prices,
 * creates packages, calculates the distance, looks up the payer, and splits a shipment around a
 * leg between two hubs. Each ICommand property builds its RelayCommand once and caches it in a
 * field. It pairs an action method with a Can... property that the UI polls to enable the command.
 * Several editing actions set _noAutomaticAutoDispatch to true, and AutoDispatch clears it.
 * Address moves report failures as non-blank strings, which are shown in the shared message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server.Web;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
{
    /// <summary>
    /// Moves the address given as the command parameter one step towards the start; a parameter
    /// that is not an Address is ignored. Unlike the parameterless overload, it does not look at
    /// ferry connections.
    /// </summary>
    public void MoveAddressUp(object param)
    {
        var address = param as Address;

        if (address == null)
        {
            return;
        }

        var result = MoveShipmentAddress(address, Directions.Before);

        if (!string.IsNullOrWhiteSpace(result))
        {
            _globalData.MessageBox?.Show(result, TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
            return;
        }
    }

    /// <summary>
    /// Removes the selected address after switching off automatic auto-dispatch. CanDeleteAddress
    /// guards the preconditions.
    /// </summary>
    public void DeleteAddress()
    {
        _noAutomaticAutoDispatch = true;
        DeleteShipmentAddress(SelectedAddress);
    }

    /// <summary>
    /// Needs a selection, more than two active addresses and no connections on the selected
    /// address. Example: with exactly two active addresses the command stays disabled.
    /// </summary>
    public bool CanDeleteAddress => SelectedAddress != null && Addresses.ActiveItems.Count > 2 && SelectedAddress.Connections.Count == 0;

    /// <summary>
    /// Moves the selected address one step up while keeping ferry-connected legs together.
    /// ShipmentFrom is the shipment leaving an address and ShipmentTo the one arriving at it, as
    /// AddShipment links them. So the three flags test the leaving leg, the arriving leg, and the
    /// leg arriving at the previous address.
    /// </summary>
    public void MoveAddressUp()
    {
        var moveFerryFrom = SelectedAddress.ShipmentFrom?.ConnectedToFerry == true;
        var moveFerryTo = SelectedAddress.ShipmentTo?.ConnectedToFerry == true;
        var moveFerryAfter = SelectedAddress.ShipmentTo?.AddressFrom?.ShipmentTo?.ConnectedToFerry == true;

        var moveDoubleTransport = false;

        if (moveFerryFrom || moveFerryTo || moveFerryAfter)
        {
            Address firstAddressToMove;
            Address secondAddressToMove;

            // The leaving leg is ferry-connected: the selected address moves first, then the
            // address at the far end of that leg, so both ends shift together.
            if (moveFerryFrom)
            {
                firstAddressToMove = SelectedAddress;
                secondAddressToMove = SelectedAddress.ShipmentFrom.AddressTo;

                // If the leg arriving at the previous address is also ferry-connected, the pair
                // move is repeated.
                if (SelectedAddress.ShipmentTo?.AddressFrom?.ShipmentTo?.ConnectedToFerry == true)
                {
                    moveDoubleTransport = true;
                }
            }
            else if (moveFerryTo)
            {
                // The arriving leg is ferry-connected: its start address, which is the previous
                // address, moves first, then the selected address.
                firstAddressToMove = SelectedAddress.ShipmentTo.AddressFrom;
                secondAddressToMove = SelectedAddress;

                // Looks two addresses back; a ferry-connected leg arriving there triggers the
                // repeated pair move.
                if (SelectedAddress.ShipmentTo?.AddressFrom?.ShipmentTo?.AddressFrom?.ShipmentTo?.ConnectedToFerry == true)
                {
                    moveDoubleTransport = true;
                }
            }
            else
            {
                // Only the leg arriving at the previous address is ferry-connected, so the
                // selected address is passed to MoveShipmentAddress twice in a row.
                firstAddressToMove = SelectedAddress;
                secondAddressToMove = SelectedAddress;
            }

            if (moveDoubleTransport)
            {
                {
                    // Both pair moves run before either result is checked, and the first non-blank
                    // message is the one shown.
                    var result = MoveShipmentAddressTwice(firstAddressToMove, secondAddressToMove, Directions.Before);
                    var secondMoveResult = MoveShipmentAddressTwice(firstAddressToMove, secondAddressToMove, Directions.Before);

                    if (!string.IsNullOrWhiteSpace(result) || !string.IsNullOrWhiteSpace(secondMoveResult))
                    {
                        _globalData.MessageBox?.Show(string.IsNullOrWhiteSpace(result) ? secondMoveResult : result, TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
                        return;
                    }
                }
            }
            else
            {
                // MoveShipmentAddressTwice stops at the first failing single move and returns its
                // message.
                var result = MoveShipmentAddressTwice(firstAddressToMove, secondAddressToMove, Directions.Before);

                if (!string.IsNullOrWhiteSpace(result))
                {
                    _globalData.MessageBox?.Show(result, TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
                    return;
                }
            }
        }
        else
        {
            // No ferry leg nearby, so a plain single move is made.
            var result = MoveShipmentAddress(SelectedAddress, Directions.Before);

            if (!string.IsNullOrWhiteSpace(result))
            {
                _globalData.MessageBox?.Show(result, TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
            }
        }
    }

    public bool CanMoveAddressUp
    {
        get
        {
            // Moving up needs an index above 0. At index 1 with a ferry-connected arriving leg,
            // the leg's start is already at index 0 and cannot move before it. Example: addresses
            // [A, B, C] with a ferry leg A→B and B selected gives false.
            if (SelectedAddress != null && Addresses.ActiveItems.IndexOf(SelectedAddress) > 0)
            {
                return SelectedAddress.ShipmentTo?.ConnectedToFerry != true || Addresses.ActiveItems.IndexOf(SelectedAddress) != 1;
            }

            return false;
        }
    }

    /// <summary>
    /// Mirror of MoveAddressUp for Directions.After. The leaving leg, the arriving leg and the leg
    /// leaving the next address decide whether a pair move or a repeated move is needed.
    /// </summary>
    public void MoveAddressDown()
    {
        var moveFerryFrom = SelectedAddress.ShipmentFrom?.ConnectedToFerry == true;
        var moveFerryTo = SelectedAddress.ShipmentTo?.ConnectedToFerry == true;
        // Tests the leg leaving the next address.
        var moveFerryAfter = SelectedAddress.ShipmentFrom?.AddressTo?.ShipmentFrom?.ConnectedToFerry == true;

        var moveDoubleTransport = false;

        if (moveFerryFrom || moveFerryTo || moveFerryAfter)
        {
            Address firstAddressToMove;
            Address secondAddressToMove;

            if (moveFerryFrom)
            {
                // The leaving leg is ferry-connected: the next address moves first, then the
                // selected one.
                firstAddressToMove = SelectedAddress.ShipmentFrom.AddressTo;
                secondAddressToMove = SelectedAddress;

                // Looks two addresses ahead; a ferry-connected leg leaving there triggers the
                // repeated pair move.
                if (SelectedAddress.ShipmentFrom?.AddressTo?.ShipmentFrom?.AddressTo?.ShipmentFrom?.ConnectedToFerry == true)
                {
                    moveDoubleTransport = true;
                }
            }
            else if (moveFerryTo)
            {
                // The arriving leg is ferry-connected: the selected address moves first, then that
                // leg's start address.
                firstAddressToMove = SelectedAddress;
                secondAddressToMove = SelectedAddress.ShipmentTo.AddressFrom;

                // A ferry-connected leg leaving the next address triggers the repeated pair move.
                if (SelectedAddress.ShipmentFrom?.AddressTo?.ShipmentFrom?.ConnectedToFerry == true)
                {
                    moveDoubleTransport = true;
                }
            }
            else
            {
                // Only the leg leaving the next address is ferry-connected, so the selected
                // address is moved twice in a row.
                firstAddressToMove = SelectedAddress;
                secondAddressToMove = SelectedAddress;
            }

            if (moveDoubleTransport)
            {
                {
                    var result = MoveShipmentAddressTwice(firstAddressToMove, secondAddressToMove, Directions.After);
                    var secondMoveResult = MoveShipmentAddressTwice(firstAddressToMove, secondAddressToMove, Directions.After);

                    if (!string.IsNullOrWhiteSpace(result) || !string.IsNullOrWhiteSpace(secondMoveResult))
                    {
                        _globalData.MessageBox?.Show(string.IsNullOrWhiteSpace(result) ? secondMoveResult : result, TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
                        return;
                    }
                }
            }
            else
            {
                var result = MoveShipmentAddressTwice(firstAddressToMove, secondAddressToMove, Directions.After);

                if (!string.IsNullOrWhiteSpace(result))
                {
                    _globalData.MessageBox?.Show(result, TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
                    return;
                }
            }
        }
        else
        {
            var result = MoveShipmentAddress(SelectedAddress, Directions.After);

            if (!string.IsNullOrWhiteSpace(result))
            {
                _globalData.MessageBox?.Show(result, TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
            }
        }
    }

    public bool CanMoveAddressDown
    {
        get
        {
            // Symmetric to CanMoveAddressUp. The address must not be last, and must not be second
            // to last when its leaving leg is ferry-connected, because that leg's end is already
            // last.
            if (SelectedAddress != null && Addresses.ActiveItems.IndexOf(SelectedAddress) < Addresses.ActiveItems.Count - 1)
            {
                return SelectedAddress.ShipmentFrom?.ConnectedToFerry != true || Addresses.ActiveItems.IndexOf(SelectedAddress) != Addresses.ActiveItems.Count - 2;
            }

            return false;
        }
    }

    /// <summary>
    /// Moves two addresses one after the other in the same direction and returns a blank result on
    /// success. The second move runs only if the first returns blank; otherwise the first error is
    /// returned and the second address is left in place. Passing the same address twice moves it
    /// twice.
    /// </summary>
    public string MoveShipmentAddressTwice(Address firstAddressToMove, Address secondAddressToMove, Directions direction)
    {
        var result = MoveShipmentAddress(firstAddressToMove, direction);

        if (string.IsNullOrWhiteSpace(result))
        {
            result = MoveShipmentAddress(secondAddressToMove, direction);
        }

        return result;
    }

    /// <summary>
    /// Cached access level for this office on the delivery-type access object.
    /// </summary>
    private ACL_AccessLevel AccessLevel => _cache.AccessRights.GetAccess(OFF_Id, AOB_AccessObject.DET_DeliveryTypes);

    /// <summary>
    /// Saving needs an access level above Read, compared by enum value, plus unsaved changes.
    /// </summary>
    private bool CanSave => AccessLevel > ACL_AccessLevel.Read && DataChanged;

    /// <summary>
    /// Shipments can only be saved for a delivery with a nonzero DEL_Id.
    /// </summary>
    public bool CanSaveShipments => DEL_Id != 0 && DataChanged && CanSave;

    public static bool CanCreateSingleShipment => true;

    /// <summary>
    /// Manual auto-dispatch clears the suppression flag, DEL_NoAutoDispatch and LockRoutePlan
    /// before calling the overload with (true, false, null).
    /// </summary>
    public void AutoDispatch()
    {
        _noAutomaticAutoDispatch = false;
        DEL_NoAutoDispatch = false;
        LockRoutePlan = false;
        AutoDispatch(true, false, null);
    }

    public static bool CanAutoDispatch => true;

    /// <summary>
    /// Recalculates each resource crediting unit that allows automatic recalculation, then creates
    /// or removes its automatic cost price item. Units with NoAutomaticPriceRecalculation are
    /// skipped entirely, including the deactivation check. Income and cost are recalculated at the
    /// end unless skipCalculateIncomeAndCost is set.
    /// </summary>
    public void CalculateResourcePrices(int USR_Id, bool skipCalculateIncomeAndCost = false)
    {
        foreach (var resourceCreditingUnit in ResourceCreditingUnits)
        {
            if (!resourceCreditingUnit.NoAutomaticPriceRecalculation)
            {
                resourceCreditingUnit.CalculateResourcePrice();

                CreateOrRemoveAutomaticCostPriceItem(resourceCreditingUnit, USR_Id);

                // A unit is switched off only if all of these hold: it is active, and its
                // automatic cost price item is missing or marked Delete. Also, none of its
                // Address, Shipment, PriceItem or AddService is active, and a null reference
                // counts as inactive. Example: a unit whose address is inactive, with no other
                // active link and no kept cost item, becomes inactive.
                if (resourceCreditingUnit.IsActive && (resourceCreditingUnit.GetAutomaticCostPriceItem()?.Delete ?? true) && !(resourceCreditingUnit.Address?.IsActive ?? false) && !(resourceCreditingUnit.Shipment?.IsActive ?? false) && !(resourceCreditingUnit.PriceItem?.IsActive ?? false) && !(resourceCreditingUnit.AddService?.IsActive ?? false))
                {
                    resourceCreditingUnit.RCU_Active = false;
                }
            }
        }

        if (!skipCalculateIncomeAndCost)
        {
            CalculateIncomeAndCost();
        }
    }

    public static bool CanCalculateResourcePrices => true;

    /// <summary>
    /// Does nothing without a selected shipment, so the flag stays unchanged in that case.
    /// </summary>
    public void DeleteShipment()
    {
        if (SelectedShipment == null)
        {
            return;
        }

        _noAutomaticAutoDispatch = true;
        DeleteShipment(SelectedShipment);
    }

    /// <summary>
    /// The shipment itself decides through DeletePossible whether it may be deleted.
    /// </summary>
    public bool CanDeleteShipment => SelectedShipment != null && SelectedShipment.DeletePossible;

    /// <summary>
    /// Adds a pickup→delivery shipment between two new addresses typed Pickup and Delivery. They
    /// are linked both ways, so the pickup's ShipmentFrom and the delivery's ShipmentTo point at
    /// the new shipment. UpdateAddressAndShipmentDataAfterChanges runs only after all links and
    /// list entries are in place.
    /// </summary>
    public Shipment AddShipment()
    {
        _noAutomaticAutoDispatch = true;

        var newPreAddress = CreateNewAddress();

        var newAfterAddress = CreateNewAddress();

        var newShipment = CreateNewShipment(newPreAddress, newAfterAddress);

        newPreAddress.ADR_ADT_Id = ADT_AddressType.Pickup;
        newAfterAddress.ADR_ADT_Id = ADT_AddressType.Delivery;

        newShipment.AddressFrom = newPreAddress;
        newShipment.AddressTo = newAfterAddress;

        newShipment.AddressFrom.ShipmentFrom = newShipment;
        newShipment.AddressTo.ShipmentTo = newShipment;

        _shipments.Add(newShipment);
        _addresses.Add(newPreAddress);
        _addresses.Add(newAfterAddress);

        UpdateAddressAndShipmentDataAfterChanges(newShipment);

        return newShipment;
    }

    public static bool CanAddShipment => true;

    /// <summary>
    /// Deletes the selected terminal through the same path as an ordinary address.
    /// </summary>
    public void DeleteTerminal()
    {
        _noAutomaticAutoDispatch = true;

        if (SelectedTerminal != null)
        {
            DeleteShipmentAddress(SelectedTerminal);
        }
    }

    public bool CanDeleteTerminal => SelectedTerminal != null;

    public static bool CanGenerateFreightBillNumber => true;

    /// <summary>
    /// Packages are created first, so the ID and split step also covers the packages just created.
    /// </summary>
    public void CreatePackagesAndUpdatePackageIds()
    {
        CreatePackages();

        UpdatePackageIdsAndSplit();
    }

    /// <summary>
    /// Enabled when the active package count is below DEL_Packages, or else when any active package
    /// has a null or empty PAC_PackageId. Example: DEL_Packages = 5 with 3 active packages gives
    /// true; 5 active packages that all have IDs gives false.
    /// </summary>
    public bool CanCreatePackagesAndUpdatePackageIds
    {
        get
        {
            if (!ThereAreLessPackagesThanWhatThePackagesFieldSays())
            {
                return Packages.ActiveItems.Any(p => string.IsNullOrEmpty(p.PAC_PackageId));
            }

            return true;
        }
    }

    private bool ThereAreLessPackagesThanWhatThePackagesFieldSays()
    {
        // A null DEL_Packages counts as 0, so in that case this never reports too few packages.
        return Packages.ActiveItems.Count < DEL_Packages.GetValueOrDefault();
    }

    /// <summary>
    /// DEL_DistanceKM is cleared so the calculation runs with no manual distance set. The
    /// calculated value is then copied into the manual field.
    /// </summary>
    public void CalculateDistanceAndSetItToManualValue()
    {
        var priceUtil = _priceUtilFactory.Create();

        DEL_DistanceKM = null;

        priceUtil.CalculateAndSetDistances(this, true);

        DEL_DistanceKM = DEL_CalculatedDistanceKM;
    }

    public static bool CanCalculateDistanceAndSetItToManualValue => true;

    /// <summary>
    /// Looks up a payer from CustomerCode only while none is set (DEL_CUS_Id is 0) and a code is
    /// present. Only customers already loaded for this office are searched; if none matches,
    /// DEL_CUS_Id stays 0.
    /// </summary>
    public void LoadPayerByPendingCustomerCode()
    {
        if (DEL_CUS_Id != 0 || string.IsNullOrEmpty(CustomerCode)) return;

        var customer = _cache.Customers.GetSingleFromLoaded(OFF_Id,
            item => item.CUS_CustomerCode == CustomerCode);

        if (customer != null) DEL_CUS_Id = customer.CUS_Id;
    }

    public static bool CanLoadPayerByPendingCustomerCode => true;

    /// <summary>
    /// Expression-bodied cache lookups keyed by OFF_Id and the delivery's foreign key fields, run
    /// again on every read.
    /// </summary>
    public Office Office => _cache.Offices.GetSingle(OFF_Id);

    public Customer Customer => _cache.Customers.GetSingle(OFF_Id, DEL_CUS_Id, true);

    private CompactCustomer CompactCustomer => _cache.CompactCustomers.GetSingle(OFF_Id, DEL_CUS_Id, true);

    /// <summary>
    /// Null when the customer lookup returns null.
    /// </summary>
    public CustomerCostPool CustomerCostPool => Customer?.CustomerCostPool;

    public PriceList PriceList => _cache.PriceLists.GetSingle(OFF_Id, DEL_PLI_Id, true);

    public PriceServiceType PriceServiceType => _cache.ServiceTypes.GetSingle(OFF_Id, DEL_PST_Id, true);

    /// <summary>
    /// Null when the service type lookup returns null.
    /// </summary>
    public HomeDeliverySetting HomeDeliverySetting => PriceServiceType?.HomeDeliverySetting;

    public PriceVehicleType PriceVehicleType => _cache.PriceVehicleTypes.GetSingle(OFF_Id, DEL_PVT_Id, true);

    public CustomerReference CustomerReference => _cache.CustomerReferences.GetSingle(OFF_Id, DEL_CRE_Id, true);

    public Customer ReferenceCustomer => _cache.Customers.GetSingle(OFF_Id, DEL_CUS_Id_Reference, true);

    public Customer EdiImportCustomer => _cache.Customers.GetSingle(OFF_Id, DEL_CUS_Id_EdiImport, true);

    public CustomerProject CustomerProject => _cache.CustomerProjects.GetSingle(OFF_Id, DEL_CPR_Id, true);

    /// <summary>
    /// Each command is created on first access through ??= and the same instance is returned
    /// afterwards. The second lambda is its CanExecute check.
    /// </summary>
    public System.Windows.Input.ICommand SwitchAddressesCommand
    {
        get
        {
            _switchAddressesCommand ??= new RelayCommand(param =>
            {
                SwitchAddresses();
            }, param => CanSwitchAddresses);
            return _switchAddressesCommand;
        }
    }

    public System.Windows.Input.ICommand InsertCARAddressBeforeCommand
    {
        get
        {
            _insertCARAddressBeforeCommand ??= new RelayCommand(param =>
            {
                InsertCARAddressBefore(param);
            }, param => CanInsertCARAddressBefore);
            return _insertCARAddressBeforeCommand;
        }
    }

    public System.Windows.Input.ICommand InsertCARAddressAfterCommand
    {
        get
        {
            _InsertCARAddressAfterCommand ??= new RelayCommand(param =>
            {
                InsertCARAddressAfter(param);
            }, param => CanInsertCARAddressAfter);
            return _InsertCARAddressAfterCommand;
        }
    }

    public System.Windows.Input.ICommand MoveAddressUpCommand
    {
        get
        {
            _moveAddressUpCommand ??= new RelayCommand(_ =>
            {
                MoveAddressUp();
            }, _ => CanMoveAddressUp);
            return _moveAddressUpCommand;
        }
    }

    public System.Windows.Input.ICommand MoveAddressDownCommand
    {
        get
        {
            _moveAddressDownCommand ??= new RelayCommand(_ =>
            {
                MoveAddressDown();
            }, _ => CanMoveAddressDown);
            return _moveAddressDownCommand;
        }
    }

    /// <summary>
    /// The parameter variants are always enabled and take the target address from the command
    /// parameter.
    /// </summary>
    public System.Windows.Input.ICommand MoveAddressDownParamaterCommand
    {
        get
        {
            _moveAddressDownParamaterCommand ??= new RelayCommand(param =>
            {
                MoveAddressDown(param);
            }, _ => true);
            return _moveAddressDownParamaterCommand;
        }
    }

    public System.Windows.Input.ICommand MoveAddressUpParamaterCommand
    {
        get
        {
            _moveAddressUpParamaterCommand ??= new RelayCommand(param =>
            {
                MoveAddressUp(param);
            }, _ => true);
            return _moveAddressUpParamaterCommand;
        }
    }

    public System.Windows.Input.ICommand SaveShipmentsCommand
    {
        get
        {
            _saveShipmentsCommand ??= new RelayCommand(_ =>
            {
                SaveShipments(false);
            }, _ => CanSaveShipments);
            return _saveShipmentsCommand;
        }
    }

    public System.Windows.Input.ICommand CreateSingleShipmentCommand
    {
        get
        {
            _createSingleShipmentCommand ??= new RelayCommand(_ =>
            {
                // Runs DeleteAndCreateSingleShipment, gated by the always-true
                // CanCreateSingleShipment.
                DeleteAndCreateSingleShipment();
            }, _ => CanCreateSingleShipment);
            return _createSingleShipmentCommand;
        }
    }

    public System.Windows.Input.ICommand AutoDispatchCommand
    {
        get
        {
            _autoDispatchCommand ??= new RelayCommand(_ =>
            {
                AutoDispatch();
            }, _ => CanAutoDispatch);
            return _autoDispatchCommand;
        }
    }

    public System.Windows.Input.ICommand CalculateResourcePricesCommand
    {
        get
        {
            _calculateResourcePricesCommand ??= new RelayCommand(_ =>
            {
                // Uses the USR_Id from _globalData and also recalculates income and cost.
                CalculateResourcePrices(_globalData.USR_Id);
            }, _ => CanCalculateResourcePrices);
            return _calculateResourcePricesCommand;
        }
    }

    public System.Windows.Input.ICommand DeleteShipmentCommand
    {
        get
        {
            _deleteShipmentCommand ??= new RelayCommand(_ =>
            {
                DeleteShipment();
            }, _ => CanDeleteShipment);
            return _deleteShipmentCommand;
        }
    }

    public System.Windows.Input.ICommand AddShipmentCommand
    {
        get
        {
            _addShipmentCommand ??= new RelayCommand(_ =>
            {
                AddShipment();
            }, _ => CanAddShipment);
            return _addShipmentCommand;
        }
    }


    /// <summary>
    /// Makes sure the shipment has a separate leg from hub HUB_Id_From to hub HUB_Id_To, inserting
    /// hub addresses and splitting shipments as needed. It then fills unset times and dates from
    /// departure and arrival and copies the trailer to the new legs. It returns the hub-to-hub leg,
    /// or the original shipment when that already runs between the two hubs. A null shipment or an
    /// exception, which is logged, returns null.
    /// </summary>
    public Shipment DoubleSplitShipment(Shipment shipment, int HUB_Id_From, int HUB_Id_To, DateTime departure, DateTime arrival)
    {
        // An address counts as a terminal when its hub is either of the two given hubs.
        bool IsNotFerryTerminal(Address adr) => adr.ADR_HUB_Id != HUB_Id_From && adr.ADR_HUB_Id != HUB_Id_To;

        try
        {
            if (shipment == null)
            {
                return null;
            }

            _noAutomaticAutoDispatch = true;

            var autoDispatch = _autoDispatchFactory.Create();
            var preAddress = shipment.AddressFrom;
            var afterAddress = shipment.AddressTo;

            Shipment newPreShipment = null;

            Shipment newAfterShipment = null;

            // Neither end is at a given hub, or a hub end is already ferry-connected: both hub
            // addresses are created, geocoded and inserted by two splits.
            if ((IsNotFerryTerminal(preAddress) && IsNotFerryTerminal(afterAddress)) ||
                ((preAddress.ADR_HUB_Id == HUB_Id_From || preAddress.ADR_HUB_Id == HUB_Id_To) && preAddress.ConnectedToFerry ||
                 (afterAddress.ADR_HUB_Id == HUB_Id_From || afterAddress.ADR_HUB_Id == HUB_Id_To) && afterAddress.ConnectedToFerry))
            {
                var adrStart = autoDispatch.CreateAddress(del: this, shi: null, OFF_Id: OFF_Id, HUB_Id_From);
                var adrEnd = autoDispatch.CreateAddress(del: this, shi: null, OFF_Id: OFF_Id, HUB_Id_To);

                UpdateAddressPositionWithGeoService(adrStart);

                UpdateAddressPositionWithGeoService(adrEnd);

                // Each split uses a factor of 0.5. The leg leaving the first inserted address is
                // split again at the second hub, and the leg between the two hubs becomes
                // newPreShipment.
                SplitShipment(shipment, adrStart, new decimal(0.5));
                var newShipment = shipment.AddressTo.ShipmentFrom;

                SplitShipment(newShipment, adrEnd, new decimal(0.5));
                newPreShipment = shipment.AddressTo.ShipmentFrom;
                newAfterShipment = newPreShipment.AddressTo.ShipmentFrom;
            }
            else if (IsNotFerryTerminal(preAddress) &&
                     afterAddress.ADR_HUB_Id == HUB_Id_From)
            {
                // The shipment already ends at HUB_Id_From. A new leg from there to a new
                // HUB_Id_To address is built by hand instead of by splitting.
                var afterAdrStart = autoDispatch.CreateAddress(del: this, shi: null, OFF_Id: OFF_Id, HUB_Id_To);

                UpdateAddressPositionWithGeoService(afterAdrStart);

                var newShipment = CreateNewShipment(addressFrom: afterAddress, addressTo: afterAdrStart);

                // Links the existing end address forward to the new leg; the next two lines set
                // the new leg's own references at both ends.
                afterAddress.ShipmentFrom = newShipment;

                newShipment.AddressFrom.ShipmentFrom = newShipment;

                newShipment.AddressTo.ShipmentTo = newShipment;

                // The new leg and its address are inserted directly after the original shipment
                // and its end address, keeping both lists in route order.
                int shipmentPos = Shipments.IndexOf(shipment) + 1;

                Shipments.Insert(shipmentPos, newShipment);

                int addressPos = Addresses.IndexOf(afterAddress) + 1;

                Addresses.Insert(addressPos, afterAdrStart);

                UpdateAddressAndShipmentDataAfterChanges(newShipment);

                newPreShipment = afterAddress.ShipmentFrom;
            }
            else if (IsNotFerryTerminal(preAddress) &&
                     afterAddress.ADR_HUB_Id == HUB_Id_To)
            {
                // The shipment ends at HUB_Id_To, so only a HUB_Id_From address is inserted; the
                // leg leaving it runs on to the original end.
                var preAdrEnd = autoDispatch.CreateAddress(del: this, shi: null, OFF_Id: OFF_Id, HUB_Id_From);

                UpdateAddressPositionWithGeoService(preAdrEnd);

                SplitShipment(shipment, preAdrEnd, new decimal(0.5));
                newPreShipment = shipment.AddressTo.ShipmentFrom;
            }
            else if (preAddress.ADR_HUB_Id == HUB_Id_From &&
                     IsNotFerryTerminal(afterAddress))
            {
                // The shipment starts at HUB_Id_From, so a HUB_Id_To address is inserted. The leg
                // leaving the original start is the hub leg, and the one after it continues to the
                // original end.
                var afterAdrStart = autoDispatch.CreateAddress(del: this, shi: null, OFF_Id: OFF_Id, HUB_Id_To);

                UpdateAddressPositionWithGeoService(afterAdrStart);

                SplitShipment(shipment, afterAdrStart, new decimal(0.5));

                newPreShipment = shipment.AddressFrom.ShipmentFrom;
                newAfterShipment = newPreShipment.AddressTo.ShipmentFrom;
            }

            // Already a hub-to-hub shipment: it is returned without changing times, dates, trailer
            // or price sharing.
            if (preAddress.ADR_HUB_Id == HUB_Id_From &&
                afterAddress.ADR_HUB_Id == HUB_Id_To)
            {
                return shipment;
            }

            // When an original end is not at a hub, the hub leg gets a zero sharing factor, marked
            // as manually edited, and a zero manual price. The other legs are then rebalanced by
            // AdjustShipmentSharingFactors.
            if (IsNotFerryTerminal(preAddress) ||
                IsNotFerryTerminal(afterAddress))
            {
                newPreShipment.SHI_SharingFactor = 0.0m;
                newPreShipment.SHI_SharingFactorManualEdit = true;
                newPreShipment.SHI_ManualPrice = 0;

                AdjustShipmentSharingFactors();
            }

            // Only empty values are filled, and existing ones are kept. Departure becomes the
            // original shipment's latest delivery time and the hub leg's latest pickup time.
            // Arrival becomes the hub leg's earliest delivery time.
            if (!shipment.LatestDeliveryTime.HasValue)
            {
                shipment.LatestDeliveryTime = departure.ToNodaLocalTime();
            }

            if (!newPreShipment.LatestPickupTime.HasValue)
            {
                newPreShipment.LatestPickupTime = departure.ToNodaLocalTime();
            }

            if (!newPreShipment.EarliestDeliveryTime.HasValue)
            {
                newPreShipment.EarliestDeliveryTime = arrival.ToNodaLocalTime();
            }

            // newAfterShipment stays null in the two branches that add only one hub address.
            if (newAfterShipment != null)
            {
                if (!newAfterShipment.EarliestPickupTime.HasValue)
                {
                    // The leg after the hub leg may be picked up no earlier than the arrival time.
                    newAfterShipment.EarliestPickupTime = arrival.ToNodaLocalTime();
                }
            }

            // All legs that lack a shipment date get the departure date.
            if (!newPreShipment.SHI_ShipmentDate.HasValue)
            {
                newPreShipment.SHI_ShipmentDate = departure.ToNodaLocalDate();
            }

            if (!shipment.SHI_ShipmentDate.HasValue)
            {
                shipment.SHI_ShipmentDate = departure.ToNodaLocalDate();
            }

            if (newAfterShipment != null)
            {
                if (!newAfterShipment.SHI_ShipmentDate.HasValue)
                {
                    newAfterShipment.SHI_ShipmentDate = departure.ToNodaLocalDate();
                }
            }

            // Both new legs take the original shipment's trailer through SetTrailer.
            if (newAfterShipment != null)
            {
                newAfterShipment.SetTrailer(OFF_Id, shipment.SHI_VHC_Id_Trailer);
            }

            newPreShipment.SetTrailer(OFF_Id, shipment.SHI_VHC_Id_Trailer);

            return newPreShipment;
        }
        catch (Exception ex)
        {
            // Any failure is logged and returns null, the same result as a null shipment.
            _cyritiaLogger.LogError(ex, "");

            return null;
        }
    }

    public System.Windows.Input.ICommand DeleteTerminalCommand
    {
        get
        {
            _deleteTerminalCommand ??= new RelayCommand(_ =>
            {
                DeleteTerminal();
            }, _ => CanDeleteTerminal);
            return _deleteTerminalCommand;
        }
    }

    public System.Windows.Input.ICommand GenerateFreightBillNumberCommand
    {
        get
        {
            _generateFreightBillNumberCommand ??= new RelayCommand(_ =>
            {
                AssignFreightBillNumber();
            }, _ => CanGenerateFreightBillNumber);
            return _generateFreightBillNumberCommand;
        }
    }

    public System.Windows.Input.ICommand CreatePackagesAndUpdatePackageIdsCommand
    {
        get
        {
            _createPackagesAndUpdatePackageIdsCommand ??= new RelayCommand(_ =>
            {
                CreatePackagesAndUpdatePackageIds();
            }, _ => CanCreatePackagesAndUpdatePackageIds);
            return _createPackagesAndUpdatePackageIdsCommand;
        }
    }

    public System.Windows.Input.ICommand CalculateDistanceAndSetItToManualValueCommand
    {
        get
        {
            _calculateDistanceAndSetItToManualValueCommand ??= new RelayCommand(_ =>
            {
                CalculateDistanceAndSetItToManualValue();
            }, _ => CanCalculateDistanceAndSetItToManualValue);
            return _calculateDistanceAndSetItToManualValueCommand;
        }
    }

    public System.Windows.Input.ICommand LoadPayerByPendingCustomerCodeCommand
    {
        get
        {
            _loadPayerByPendingCustomerCodeCommand ??= new RelayCommand(_ =>
            {
                LoadPayerByPendingCustomerCode();
            }, _ => CanLoadPayerByPendingCustomerCode);
            return _loadPayerByPendingCustomerCodeCommand;
        }
    }

    public System.Windows.Input.ICommand RemoveAddressCommand
    {
        get
        {
            // Uses method groups; CanRemoveAddress checks the command parameter itself.
            _removeAddressCommand ??= new RelayCommand(RemoveAddressExecute, CanRemoveAddress);
            return _removeAddressCommand;
        }
    }

    /// <summary>
    /// Deletes the address given as the parameter and raises PropertyChanged for Addresses so bound
    /// views refresh.
    /// </summary>
    private void RemoveAddressExecute(object param)
    {
        var address = param as Address;
        this.DeleteShipmentAddress(address);
        OnPropertyChanged(nameof(Addresses));
    }

    /// <summary>
    /// Only an Address without connections can be removed; any other parameter disables the
    /// command.
    /// </summary>
    private static bool CanRemoveAddress(object param)
    {
        var address = param as Address;
        return address != null && address.Connections.Count == 0;
    }
}
