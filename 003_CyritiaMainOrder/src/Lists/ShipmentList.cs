using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using Shipment = Cyritia.Main.Order.Data.Shipment;

namespace Cyritia.Main.Order.Lists
{
  /// <summary>
  /// Shipments of a delivery.
  /// </summary>
  public class ShipmentList
  : ListBase<Shipment>
  {
    public ShipmentList(
      ICyritiaLogger cyritiaLogger,
      IObservableCollectionExFactory observableCollectionExFactory,
      IGlobalData globalData,
      Delivery del)
      : base(globalData, observableCollectionExFactory, cyritiaLogger, del)
    {
    }

    /// <summary>
    /// True as soon as one active shipment is credited.
    /// </summary>
    public bool Credited => ActiveItems.Any(s => s.Credited);
  }
}
