/*
 * Holds the injected logger and database access, and makes detached copies of deliveries and
 * delivery corrections by writing each to JSON with NodaTime-aware Newtonsoft.Json settings and
 * reading it back with _converters. After reading, each copy's shared object links are restored,
 * so the returned graph can be changed without touching the source.
 */
using Microsoft.Extensions.DependencyInjection;
using NodaTime.Serialization.JsonNet;
using NodaTime;
using Newtonsoft.Json;
using Cyritia.Main.Model.NewtosoftJson.Converters;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Cyritia.Main.Server.Orders
{
    public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
    {
        protected readonly ICyritiaLogger _cyritiaLogger;

        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public OrderDataStructure(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        static DeliveryCorrection CopyDeliveryCorrectionForSave(DeliveryCorrection dco)
        {
            var settings = new Newtonsoft.Json.JsonSerializerSettings().ConfigureForNodaTime(DateTimeZoneProviders.Tzdb);
            // With Ignore, a reference that would close a loop is left out of the JSON instead of
            // making serialization throw.
            settings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore;

            string dcoJson = JsonConvert.SerializeObject(dco, settings);
            var returnCopy = JsonConvert.DeserializeObject<DeliveryCorrection>(dcoJson, _converters);

            // Ignoring loops during serialization leaves each price with its own copy of its
            // crediting unit, so ResourcePrel prices are pointed back at the unit instance held in
            // CorrectionCreditingUnits.
            returnCopy.Prices.ForEach(x => {
                if(x.PRI_PTY_Id == (int)Tables.PTY_PriceType.ResourcePrel)
                {
                    // If no entry in CorrectionCreditingUnits has a matching IdentityId,
                    // FirstOrDefault returns null and this line throws.
                    x.ResourceCreditingUnit = returnCopy.CorrectionCreditingUnits.FirstOrDefault(c => c.ResourceCreditingUnit.IdentityId == x.ResourceCreditingUnit.IdentityId).ResourceCreditingUnit;
                }
            });

            return returnCopy;
        }

        static Delivery CopyDeliveryForSave(Delivery del)
        {
            var settings = new Newtonsoft.Json.JsonSerializerSettings().ConfigureForNodaTime(DateTimeZoneProviders.Tzdb);
            settings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize;
            // Serializing loops with PreserveReferencesHandling.All writes $id and $ref markers,
            // so objects reached by more than one path, and cycles, are written once and referred
            // to afterwards.
            settings.PreserveReferencesHandling = PreserveReferencesHandling.All;
            settings.MaxDepth = 128;

            string dcoJson = JsonConvert.SerializeObject(del, settings);
            // The copy is read with _converters, not with the settings used to write it.
            var returnDel = JsonConvert.DeserializeObject<Delivery>(dcoJson, _converters);
            returnDel.RecreateReferences();
            return returnDel;
        }
    }
}
