/*
 * Observable list of damage attachments bound to one delivery; it adds no behaviour and hands the
 * delivery and services straight to ListBase.
 */
using System.Net.NetworkInformation;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class DamageAttachmentList : ListBase<DamageAttachment>
{
    public DamageAttachmentList(ICyritiaLogger cyritiaLogger, IObservableCollectionExFactory observableCollectionExFactory, IGlobalData globalData,
        Delivery delivery) : base(globalData, observableCollectionExFactory, cyritiaLogger, delivery)
    {
    }
}
