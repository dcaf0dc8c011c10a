/*
 * Reads JSON into .NET values for Json.NET, on the read side only. It handles DataSets,
 * ResultContainer cache payloads, whole numbers, values declared as object, and NodaTime LocalDate
 * and LocalTime, plain or nullable. ReadJson checks the target type and passes the reader to one
 * helper per kind, each starting on the value's first token. A ResultContainer is loaded as a
 * JObject and its metadata copied. Each entry of Items then becomes the cache item class that a
 * large switch picks from the container's DataType, parsed with the converter's own NodaTime-aware
 * settings rather than the calling serializer. Writing is not handled: CanWrite is false.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NodaTime;
using NodaTime.Serialization.JsonNet;
using System;
using System.Data;

namespace Cyritia.Main.Model.Converters
{
    // Inside the namespace, so the cache item classes win over the same-named classes of
    // Cyritia.Main.Model.
    using Cyritia.Main.Model.Cache;

    /// <summary>
    /// Add an instance to a serializer's converters so Json.NET asks it about each target type. The
    /// instance keeps one settings object that it reuses for every cache item it reads, so a single
    /// converter can handle many reads.
    /// </summary>
    public class CustomJsonConverter : JsonConverter
    {
        /// <summary>
        /// Used only by GetObjectType when an item's JSON text is parsed. It is built once in the
        /// constructor and not changed afterwards. It does not hold this converter, so values
        /// inside a cache item are not routed back through ReadJson from here. They are read with
        /// Json.NET's standard handling plus the NodaTime converters.
        /// </summary>
        private readonly JsonSerializerSettings _jsonSettings;

        /// <summary>
        /// Prepares _jsonSettings once, so that GetObjectType can run for every item without
        /// building new settings each time.
        /// </summary>
        public CustomJsonConverter()
        {
            // A fresh settings object belonging to this instance. Nothing from the caller's
            // serializer settings is copied into it, so options set there do not reach the cache
            // items parsed in GetObjectType.
            _jsonSettings = new JsonSerializerSettings();
            // Registers the NodaTime converters, with the Tzdb time zone provider, on the item
            // settings. Cache item properties of NodaTime types then parse from their JSON text;
            // the default settings have no converter for those types.
            _jsonSettings.ConfigureForNodaTime(DateTimeZoneProviders.Tzdb);
            // Applies when these settings serialize an object graph that refers back to itself:
            // the looping reference is skipped rather than raising an error.
            _jsonSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
        }

        /// <summary>
        /// Marks this converter as read-only. With false here, Json.NET does not call WriteJson and
        /// writes the listed types with its normal handling.
        /// </summary>
        public override bool CanWrite => false;

        /// <summary>
        /// Reachable only through a direct call, since CanWrite is false. Such a call fails at once
        /// with NotSupportedException.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Decides, per declared target type, whether ReadJson is used. The tests compare exact
        /// types, so a class derived from DataSet or ResultContainer is not claimed. int? and long?
        /// are not listed, so nullable integer properties bypass this converter, while nullable
        /// LocalDate and LocalTime are included. Because object is listed, every property or
        /// collection element declared as object comes through ReadJson. That is how plain numbers
        /// in loosely typed data get narrowed by HandleInt64.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DataSet) ||
                   objectType == typeof(ResultContainer) ||
                   objectType == typeof(Int64) ||
                   objectType == typeof(Int32) ||
                   objectType == typeof(long) ||
                   objectType == typeof(int) ||
                   objectType == typeof(Object) ||
                   objectType == typeof(LocalDate) ||
                   objectType == typeof(LocalTime) ||
                   objectType == typeof(LocalDate?) ||
                   objectType == typeof(LocalTime?);
        }

        /// <summary>
        /// Json.NET calls this with the reader on the value's first token, once CanConvert has
        /// returned true for objectType. Each branch must leave the reader on the value's last
        /// token so the caller can go on with the next property. existingValue is passed only to
        /// the NodaTime converters; every other kind builds a new value.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {

            // A JSON null ends the read for every target type before any branch runs. LocalDate?
            // and LocalTime? therefore get null without reaching the NodaTime converters, and a
            // null DataSet or ResultContainer gives null rather than an empty instance.
            if (reader.TokenType == JsonToken.Null) return null;

            // Both the plain and the nullable form go to the same NodaTime pattern converter.
            // objectType is passed on unchanged so that converter sees which form is wanted.
            if (objectType == typeof(LocalDate) || objectType == typeof(LocalDate?))
            {
                return NodaConverters.LocalDateConverter.ReadJson(reader, objectType, existingValue, serializer);
            }

            // Times are read the same way as dates, through NodaTime's LocalTime pattern
            // converter, which takes the string form of a time of day.
            if (objectType == typeof(LocalTime) || objectType == typeof(LocalTime?))
            {
                return NodaConverters.LocalTimeConverter.ReadJson(reader, objectType, existingValue, serializer);
            }
            // The container is read without the caller's serializer. Its metadata comes straight
            // from the JSON tokens and its items are parsed with _jsonSettings.
            if (objectType == typeof(ResultContainer))
            {
                return HandleResultContainer(reader);
            }

            if (objectType == typeof(DataSet))
            {
                // The caller's serializer is forwarded so that each table's contents are read with
                // the caller's own settings and converters.
                return HandleDataset(reader, objectType, serializer);
            }

            // Int64/long and Int32/int are the same types under two names. All of them, and
            // object, are read by HandleInt64.
            if (objectType == typeof(Int64) || objectType == typeof(Int32) ||
                objectType == typeof(long) || objectType == typeof(int) || objectType == typeof(Object))
            {
                // The reader and serializer are both passed on because tokens that are not
                // integers are deserialized by the serializer itself.
                return HandleInt64(reader, objectType, serializer);
            }


            // A target type outside every branch above gets null.
            return null;
        }

        /// <summary>
        /// Returns a boxed Int64 for long targets. For object targets it returns a boxed Int32 when
        /// the value fits, else the reader's value. For int targets a value outside the Int32
        /// range makes Convert.ToInt32 throw OverflowException.
        /// </summary>
        private static object HandleInt64(JsonReader reader, Type objectType, JsonSerializer serializer)
        {
            // A token other than an integer, such as a float, string, boolean, object or array,
            // goes back to the serializer without a target type. An object property holding 2.5 or
            // "abc" therefore gets whatever Json.NET builds for that token by default. For an int
            // or long target, ReadJson returns that value without converting it.
            if (reader.TokenType != JsonToken.Integer) return serializer.Deserialize(reader);
            // Long targets always come back as a boxed Int64. For example, 42 gives a boxed long
            // 42 and 3000000000 gives a boxed long 3000000000.
            if (objectType == typeof(long)) return Convert.ToInt64(reader.Value);
            // Kept as object for the type tests that follow. With JsonTextReader, an integer
            // token's value is a long, or a BigInteger when the number is too large for long.
            var v = reader.Value;
            // For object targets, the value is returned as read unless it is a long inside the
            // Int32 range. Worked cases: 42 is a long within range and falls through to the
            // conversion below, giving a boxed int 42. 2147483648 is above int.MaxValue and stays
            // a boxed long, as does -2147483649 below int.MinValue. A value that is not a long,
            // such as a BigInteger, is returned untouched.
            if (objectType == typeof(Object) && (!(v is long) || (long)v > int.MaxValue || (long)v < int.MinValue)) return v;
            // Reached for int targets with any integer token, and for object targets holding a
            // long already checked to fit, where the conversion cannot overflow. For example, -5
            // gives a boxed int -5.
            return Convert.ToInt32(reader.Value);
        }

        /// <summary>
        /// Reads a JSON object whose property names are table names and whose values are tables,
        /// one table per property in document order, and returns them in one DataSet. It expects
        /// the reader on the object's opening brace and finishes on its closing brace.
        /// </summary>
        private static object HandleDataset(JsonReader reader, Type objectType, JsonSerializer serializer)
        {
            // For DataSet a plain new DataSet is created. Any other DataSet-derived objectType
            // would need a public parameterless constructor for Activator.CreateInstance to build
            // it.
            var ds = objectType == typeof(DataSet) ? new DataSet() : (DataSet)Activator.CreateInstance(objectType);
            // A fresh table converter is created for each DataSet and reused for every table
            // inside it.
            var converter = new DataTableConverter();
            reader.Read(); // first is the starting '{'
            // Loops while the reader is on a property name, that is, on the next table's key. For
            // an empty object {}, the first Read lands on EndObject, so the loop never runs. An
            // empty DataSet is returned with the reader on the closing brace, which is where
            // Json.NET expects it.
            while (reader.TokenType == JsonToken.PropertyName)
            {
                // The property name is the table name. In a newly created DataSet, this lookup
                // finds a table only when the same name appeared earlier in this JSON object. For
                // example, in {"A":[...],"A":[...]}, the table built for the first "A" is handed
                // to the converter again for the second key.
                var dt = ds.Tables[(string)reader.Value];
                var exists = dt != null;
                // Called while the reader is still on the property name. The converter receives
                // the existing table, or null, as existingValue, and its return value is the table
                // that is kept.
                dt = (DataTable)converter.ReadJson(reader, typeof(DataTable), dt, serializer);
                // Only a table not already in the set is added. Adding a second table with the
                // same name would make DataTableCollection.Add throw DuplicateNameException.
                if (!exists)
                    ds.Tables.Add(dt);
                reader.Read(); // move off of EndArray
            }
            return ds;
        }

        /// <summary>
        /// Builds a ResultContainer from a JSON object holding metadata fields and an Items array.
        /// It is an instance method because items are parsed with this converter's _jsonSettings.
        /// It returns an empty container for a token that is not an object, or when Items is
        /// absent.
        /// </summary>
        private object HandleResultContainer(JsonReader reader)
        {
            // Created first so that every path returns a container rather than null. When nothing
            // is read, its fields keep their default values.
            var resultContainer = new ResultContainer();

            // Only an object token is read. For any other token, the empty container from above is
            // returned.
            if (reader.TokenType == JsonToken.StartObject)
            {
                // JObject.Load reads the whole object and moves the reader to its closing brace,
                // where Json.NET expects a converter to stop. Loading it all first lets the
                // metadata be looked up by name, whatever order the JSON lists it in.
                var rcJO = JObject.Load(reader);
                // When Items is absent, the metadata is skipped too, so such an object gives a
                // default container. A JSON null for Items is a JValue rather than a C# null, so
                // the metadata is still read and the loop below finds no entries.
                if (rcJO["Items"] != null)
                {
                    // First, handle meta data.
                    var dataType = rcJO["DataType"].Value<int>();
                    // DataType, LoadType, OFF_Id, SubQuery and UpdateTime must each be present
                    // whenever Items is. A missing one yields a null token and the Value<T> call
                    // throws. Each value must also convert to the requested type: a string "3"
                    // becomes 3 for an int, but "x" fails.
                    var loadType = rcJO["LoadType"].Value<int>();

                    // The int is cast to the enum with no range check, so an undefined number such
                    // as 9999 is accepted here. It fails later in GetObjectType's default case,
                    // and only if Items has at least one entry. DataType must be set before the
                    // loop, because GetObjectType reads resultContainer.DataType for every item.
                    resultContainer.DataType = (RefreshDataMessage.DataTypes)dataType;
                    // LoadType is stored the same unchecked way and plays no part in reading the
                    // items.
                    resultContainer.LoadType = (ResultContainer.CacheLoadTypes)loadType;
                    resultContainer.OFF_Id = rcJO["OFF_Id"].Value<int>();
                    resultContainer.SubQuery = rcJO["SubQuery"].Value<bool>();
                    // Converted through Json.NET's token conversion, so either a date token or a
                    // string that converts to DateTime is accepted.
                    resultContainer.UpdateTime = rcJO["UpdateTime"].Value<DateTime>();

                    //now we handle data
                    foreach (JToken cacheItemObject in rcJO["Items"])
                    {
                        // Every entry in one container is read as the same class, chosen from
                        // DataType. Entries are taken and added in array order, so Items keeps the
                        // JSON order. An unknown DataType throws on the first entry, which aborts
                        // reading the whole container.
                        CacheItemModelBase ob = GetObjectType(resultContainer.DataType, cacheItemObject);
                        resultContainer.Items.Add(ob);

                    }
                }
            }
            return resultContainer;
        }

        /// <summary>
        /// Maps one DataType to one cache item class and parses the token as that class. The token
        /// is written back to JSON text and read again with _jsonSettings, so each item is parsed
        /// twice and the caller's serializer settings and converters play no part. Every case
        /// assigns to a CacheItemModelBase, so each listed class is assignable to it. Each case
        /// ends with break and reaches the single return at the end.
        /// </summary>
        private CacheItemModelBase GetObjectType(
                RefreshDataMessage.DataTypes dataType,
                JToken cacheItemObject)
        {
            // Stays null only if the chosen deserialization returns null; a null is then added to
            // the container's Items. Every matching case assigns it, and an unmatched value throws
            // instead.
            CacheItemModelBase cachedObject = null;
            switch (dataType)
            {
                // Case labels are values of RefreshDataMessage.DataTypes. Most pick a class named
                // as the singular of the label; where the class name differs more, that is noted
                // at the case.
                case RefreshDataMessage.DataTypes.FileStorageTypes:
                    // ToString renders the single item token as JSON text, and DeserializeObject
                    // parses that text into a new FileStorageType. The token object itself is not
                    // reused, so changes to the returned item do not touch the loaded JObject.
                    cachedObject = JsonConvert.DeserializeObject<FileStorageType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.TimeTypes:
                    cachedObject = JsonConvert.DeserializeObject<TimeType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.SystemSettings:
                    // SystemSettings is read into SystemData, a class whose name does not follow
                    // the label.
                    cachedObject = JsonConvert.DeserializeObject<SystemData>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Accounts:
                    cachedObject = JsonConvert.DeserializeObject<Account>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Customers:
                    // Customers are read as full Customer objects. CompactCustomers further down
                    // uses its own, separate class.
                    cachedObject = JsonConvert.DeserializeObject<Customer>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerOpeningHours:
                    cachedObject = JsonConvert.DeserializeObject<CustomerOpeningHours>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerPriceListAccesses:
                    cachedObject = JsonConvert.DeserializeObject<CustomerPriceListAccess>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerProjects:
                    cachedObject = JsonConvert.DeserializeObject<CustomerProject>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerReferences:
                    cachedObject = JsonConvert.DeserializeObject<CustomerReference>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ProjectNumbers:
                    cachedObject = JsonConvert.DeserializeObject<ProjectNumber>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.NotificationPreferences:
                    cachedObject = JsonConvert.DeserializeObject<NotificationPreference>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ObjectSchedules:
                    cachedObject = JsonConvert.DeserializeObject<ObjectSchedule>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ObjectScheduleBreaks:
                    cachedObject = JsonConvert.DeserializeObject<ObjectScheduleBreak>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Routes:
                    cachedObject = JsonConvert.DeserializeObject<Route>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                // Vehicle, Employee and Subcontractor are singular labels, and their classes share
                // those exact names.
                case RefreshDataMessage.DataTypes.Vehicle:
                    cachedObject = JsonConvert.DeserializeObject<Vehicle>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Employee:
                    cachedObject = JsonConvert.DeserializeObject<Employee>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Subcontractor:
                    cachedObject = JsonConvert.DeserializeObject<Subcontractor>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Hubs:
                    cachedObject = JsonConvert.DeserializeObject<Hub>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Containers:
                    // Container is resolved through the cache namespace import above, so this is
                    // the cache item class of that name.
                    cachedObject = JsonConvert.DeserializeObject<Container>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceNumberOrders:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceNumberOrder>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoicingModes:
                    cachedObject = JsonConvert.DeserializeObject<InvoicingMode>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PodTimeLimits:
                    cachedObject = JsonConvert.DeserializeObject<PodTimeLimit>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.MasterResourceTypes:
                    cachedObject = JsonConvert.DeserializeObject<MasterResourceType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.OCRNumberTypes:
                    cachedObject = JsonConvert.DeserializeObject<OCRNumberType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.AddressChainTimeSettings:
                    cachedObject = JsonConvert.DeserializeObject<AddressChainTimeSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CommissionAccountingTypes:
                    cachedObject = JsonConvert.DeserializeObject<CommissionAccountingType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ActiveDevices:
                    cachedObject = JsonConvert.DeserializeObject<ActiveDevice>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.OrderSettings:
                    cachedObject = JsonConvert.DeserializeObject<OrderSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.FormControls:
                    cachedObject = JsonConvert.DeserializeObject<FormControl>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PodSettings:
                    cachedObject = JsonConvert.DeserializeObject<PodSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.BillAdditionImports:
                    cachedObject = JsonConvert.DeserializeObject<BillAdditionImport>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.BillAdditionImportFormats:
                    cachedObject = JsonConvert.DeserializeObject<BillAdditionImportFormat>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PodColumnControls:
                    cachedObject = JsonConvert.DeserializeObject<PodColumnControl>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Reports:
                    cachedObject = JsonConvert.DeserializeObject<Report>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceItemSettings:
                    cachedObject = JsonConvert.DeserializeObject<PriceItemSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceItemColumnControls:
                    cachedObject = JsonConvert.DeserializeObject<PriceItemColumnControl>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PackageSettings:
                    cachedObject = JsonConvert.DeserializeObject<PackageSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DangerousGoodsSettings:
                    cachedObject = JsonConvert.DeserializeObject<DangerousGoodsSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DangerousGoodsColumnControls:
                    cachedObject = JsonConvert.DeserializeObject<DangerousGoodsColumnControl>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Regions:
                    cachedObject = JsonConvert.DeserializeObject<Region>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ServiceTypes:
                    // ServiceTypes is read as PriceServiceType, not as a class named after the
                    // label.
                    cachedObject = JsonConvert.DeserializeObject<PriceServiceType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ApplicationUsers:
                    cachedObject = JsonConvert.DeserializeObject<ApplicationUser>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Trails:
                    cachedObject = JsonConvert.DeserializeObject<Trail>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Payers:
                    cachedObject = JsonConvert.DeserializeObject<Payer>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DeliveryOptions:
                    cachedObject = JsonConvert.DeserializeObject<DeliveryOption>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.QuerySets:
                    cachedObject = JsonConvert.DeserializeObject<QuerySet>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.AccountingProjects:
                    cachedObject = JsonConvert.DeserializeObject<AccountingProject>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DamageReasons:
                    cachedObject = JsonConvert.DeserializeObject<DamageReason>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DamageTypeEvents:
                    cachedObject = JsonConvert.DeserializeObject<DamageTypeEvent>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DamageEvents:
                    cachedObject = JsonConvert.DeserializeObject<DamageEvent>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DamageTypes:
                    cachedObject = JsonConvert.DeserializeObject<DamageType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Holidays:
                    // Holiday is qualified with Cache so that the class from
                    // Cyritia.Main.Model.Cache is used, even where another Holiday would be
                    // visible from this namespace.
                    cachedObject = JsonConvert.DeserializeObject<Cache.Holiday>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.GisProviders:
                    cachedObject = JsonConvert.DeserializeObject<GISProvider>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.RouteGroups:
                    cachedObject = JsonConvert.DeserializeObject<RouteGroup>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceVehicleTypes:
                    cachedObject = JsonConvert.DeserializeObject<PriceVehicleType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Countries:
                    cachedObject = JsonConvert.DeserializeObject<Country>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ServiceLists:
                    cachedObject = JsonConvert.DeserializeObject<ServiceList>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceLists:
                    cachedObject = JsonConvert.DeserializeObject<PriceList>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PodTypes:
                    cachedObject = JsonConvert.DeserializeObject<PodType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceCollectionCalculations:
                    cachedObject = JsonConvert.DeserializeObject<PriceCollectionCalculation>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Currencies:
                    cachedObject = JsonConvert.DeserializeObject<Currency>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceZones:
                    cachedObject = JsonConvert.DeserializeObject<PriceZone>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DeliveryInvoiceStatuses:
                    cachedObject = JsonConvert.DeserializeObject<DeliveryInvoiceStatus>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DeliveryCreateTypes:
                    cachedObject = JsonConvert.DeserializeObject<DeliveryCreateType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CapacityTypes:
                    cachedObject = JsonConvert.DeserializeObject<CapacityType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.LooseItemTypes:
                    cachedObject = JsonConvert.DeserializeObject<LooseItemType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.BankAccounts:
                    cachedObject = JsonConvert.DeserializeObject<BankAccount>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.TaxRates:
                    cachedObject = JsonConvert.DeserializeObject<TaxRate>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CorrectionCommentTypes:
                    cachedObject = JsonConvert.DeserializeObject<CorrectionCommentType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Products:
                    cachedObject = JsonConvert.DeserializeObject<Product>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.GeoZones:
                    cachedObject = JsonConvert.DeserializeObject<GeoZone>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceCollections:
                    cachedObject = JsonConvert.DeserializeObject<PriceCollection>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.OrderConsolidationTypes:
                    cachedObject = JsonConvert.DeserializeObject<OrderConsolidationType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceZoneGeoZones:
                    cachedObject = JsonConvert.DeserializeObject<PriceZoneGeoZone>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceListServiceLists:
                    cachedObject = JsonConvert.DeserializeObject<PriceListServiceList>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceListServiceTypes:
                    cachedObject = JsonConvert.DeserializeObject<PriceListServiceType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.FileStorageFileTypes:
                    cachedObject = JsonConvert.DeserializeObject<FileStorageFileType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerDeliveryOptions:
                    cachedObject = JsonConvert.DeserializeObject<CustomerDeliveryOption>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DriverMessageStatuses:
                    cachedObject = JsonConvert.DeserializeObject<DriverMessageStatus>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceAddServiceTypes:
                    cachedObject = JsonConvert.DeserializeObject<PriceAddServiceType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ShipmentSyncStatuses:
                    cachedObject = JsonConvert.DeserializeObject<ShipmentSyncStatus>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ShipmentTypes:
                    cachedObject = JsonConvert.DeserializeObject<ShipmentType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Statuses:
                    cachedObject = JsonConvert.DeserializeObject<Status>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.VehicleTypes:
                    cachedObject = JsonConvert.DeserializeObject<VehicleType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ZoneDirectionCodes:
                    cachedObject = JsonConvert.DeserializeObject<ZoneDirectionCode>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.GeoZoneCollections:
                    cachedObject = JsonConvert.DeserializeObject<GeoZoneCollection>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceZoneCollections:
                    cachedObject = JsonConvert.DeserializeObject<PriceZoneCollection>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ReportObjects:
                    cachedObject = JsonConvert.DeserializeObject<ReportObject>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.StateWindowSettings:
                    // StateWindowSettings keeps the plural in the class name as well as in the
                    // label.
                    cachedObject = JsonConvert.DeserializeObject<StateWindowSettings>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.StateWindowFilters:
                    cachedObject = JsonConvert.DeserializeObject<StateWindowFilter>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.StateWindowColumns:
                    cachedObject = JsonConvert.DeserializeObject<StateWindowColumn>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.AddressPositionAccuracies:
                    cachedObject = JsonConvert.DeserializeObject<AddressPositionAccuracy>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DeliveryLifeCycles:
                    cachedObject = JsonConvert.DeserializeObject<DeliveryLifeCycle>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.DeliveryStatusInformations:
                    cachedObject = JsonConvert.DeserializeObject<DeliveryStatusInformation>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ExternalDataTransfers:
                    cachedObject = JsonConvert.DeserializeObject<ExternalDataTransfer>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.UserOfficeSettings:
                    cachedObject = JsonConvert.DeserializeObject<UserOfficeSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.EconomicUnit1s:
                    cachedObject = JsonConvert.DeserializeObject<EconomicUnit1>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.EconomicUnit2s:
                    cachedObject = JsonConvert.DeserializeObject<EconomicUnit2>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.EconomicUnit3s:
                    cachedObject = JsonConvert.DeserializeObject<EconomicUnit3>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.EconomicUnit4s:
                    cachedObject = JsonConvert.DeserializeObject<EconomicUnit4>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.EconomicUnit5s:
                    cachedObject = JsonConvert.DeserializeObject<EconomicUnit5>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Forms:
                    cachedObject = JsonConvert.DeserializeObject<Form>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Banks:
                    cachedObject = JsonConvert.DeserializeObject<Bank>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerCategories:
                    cachedObject = JsonConvert.DeserializeObject<CustomerCategory>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InterCompanyCodes:
                    cachedObject = JsonConvert.DeserializeObject<InterCompanyCode>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.MessageGroups:
                    cachedObject = JsonConvert.DeserializeObject<MessageGroup>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerCostPools:
                    cachedObject = JsonConvert.DeserializeObject<CustomerCostPool>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerStatisticalGroups:
                    cachedObject = JsonConvert.DeserializeObject<CustomerStatisticalGroup>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.WeightCalculations:
                    cachedObject = JsonConvert.DeserializeObject<WeightCalculation>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ServiceTimeGroups:
                    cachedObject = JsonConvert.DeserializeObject<ServiceTimeGroup>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PackageIdCalculations:
                    cachedObject = JsonConvert.DeserializeObject<PackageIdCalculation>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PackageIdExtensions:
                    cachedObject = JsonConvert.DeserializeObject<PackageIdExtension>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.FuelExtraGroups:
                    cachedObject = JsonConvert.DeserializeObject<FuelExtraGroup>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CurrencyExtraGroups:
                    cachedObject = JsonConvert.DeserializeObject<CurrencyExtraGroup>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.RouteTypes:
                    cachedObject = JsonConvert.DeserializeObject<RouteType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceAdminFeeGroups:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceAdminFeeGroup>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoicePaymentConditions:
                    cachedObject = JsonConvert.DeserializeObject<InvoicePaymentCondition>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceInterestRates:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceInterestRate>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerInvoiceIntervals:
                    cachedObject = JsonConvert.DeserializeObject<CustomerInvoiceInterval>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceTemplateSchemes:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceTemplateScheme>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceTypes:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceExportCollectionSettings:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceExportCollectionSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Suppliers:
                    cachedObject = JsonConvert.DeserializeObject<Supplier>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CompactCustomers:
                    // CompactCustomers has its own class, separate from the Customer class used
                    // for Customers, so the two kinds of container hold different item types.
                    cachedObject = JsonConvert.DeserializeObject<CompactCustomer>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.AccountsReceivableGroups:
                    cachedObject = JsonConvert.DeserializeObject<AccountsReceivableGroup>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InternetOrderSettings:
                    cachedObject = JsonConvert.DeserializeObject<InternetOrderSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.WebStyleSheets:
                    cachedObject = JsonConvert.DeserializeObject<WebStyleSheet>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Images:
                    cachedObject = JsonConvert.DeserializeObject<Image>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceRoundingTypes:
                    cachedObject = JsonConvert.DeserializeObject<PriceRoundingType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.AddressSettings:
                    cachedObject = JsonConvert.DeserializeObject<AddressSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ResourcePriceAccesses:
                    cachedObject = JsonConvert.DeserializeObject<ResourcePriceAccess>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.SupplierBillExportCollectionSettings:
                    cachedObject = JsonConvert.DeserializeObject<SupplierBillExportCollectionSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.BillAdditionTypes:
                    cachedObject = JsonConvert.DeserializeObject<BillAdditionType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ConsignmentCostSplits:
                    cachedObject = JsonConvert.DeserializeObject<ConsignmentCostSplit>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PaymentImporters:
                    cachedObject = JsonConvert.DeserializeObject<PaymentImporter>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.OrderReceptionRules:
                    cachedObject = JsonConvert.DeserializeObject<OrderReceptionRule>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceNumberSeries:
                    // InvoiceNumberSeries is both the label and the class name.
                    cachedObject = JsonConvert.DeserializeObject<InvoiceNumberSeries>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.MaterialSitePriceCollectionCalculations:
                    cachedObject = JsonConvert.DeserializeObject<MaterialSitePriceCollectionCalculation>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.SalesLedgerExportTransforms:
                    cachedObject = JsonConvert.DeserializeObject<SalesLedgerExportTransform>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PackageColumnControls:
                    cachedObject = JsonConvert.DeserializeObject<PackageColumnControl>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PackageColumnControlSettings:
                    cachedObject = JsonConvert.DeserializeObject<PackageColumnControlSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PaymentImports:
                    cachedObject = JsonConvert.DeserializeObject<PaymentImport>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.SupplierBillExports:
                    cachedObject = JsonConvert.DeserializeObject<SupplierBillExport>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.SupplierBillIntervals:
                    cachedObject = JsonConvert.DeserializeObject<SupplierBillInterval>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.SupplierBillPeriodTypes:
                    cachedObject = JsonConvert.DeserializeObject<SupplierBillPeriodType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceExportMethods:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceExportMethod>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.SupplierBillExportTypes:
                    cachedObject = JsonConvert.DeserializeObject<SupplierBillExportType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.RoundingRuleSets:
                    cachedObject = JsonConvert.DeserializeObject<RoundingRuleSet>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.LengthRuleSets:
                    cachedObject = JsonConvert.DeserializeObject<LengthRuleSet>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceItems:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceItem>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PaymentOccasions:
                    cachedObject = JsonConvert.DeserializeObject<PaymentOccasion>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.SupplierBillPeriods:
                    cachedObject = JsonConvert.DeserializeObject<SupplierBillPeriod>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.InvoiceExports:
                    cachedObject = JsonConvert.DeserializeObject<InvoiceExport>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.NotificationStatuss:
                    // The label NotificationStatuss reads into the class NotificationStatus.
                    cachedObject = JsonConvert.DeserializeObject<NotificationStatus>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.Terminologies:
                    cachedObject = JsonConvert.DeserializeObject<Terminology>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.BinaryDataPrograms:
                    cachedObject = JsonConvert.DeserializeObject<BinaryDataProgram>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PodTypeSpawns:
                    cachedObject = JsonConvert.DeserializeObject<PodTypeSpawn>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PodTypeSpawnPackageCopyModes:
                    cachedObject = JsonConvert.DeserializeObject<PodTypeSpawnPackageCopyMode>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PodTypeSpawnTypes:
                    cachedObject = JsonConvert.DeserializeObject<PodTypeSpawnType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.RoutingAttributes:
                    cachedObject = JsonConvert.DeserializeObject<RoutingAttribute>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerImportSettings:
                    cachedObject = JsonConvert.DeserializeObject<CustomerImportSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.RouteOptimizerColumnControls:
                    cachedObject = JsonConvert.DeserializeObject<RouteOptimizerColumnControl>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.RouteOptimizerSettings:
                    cachedObject = JsonConvert.DeserializeObject<RouteOptimizerSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.PriceDiscount:
                    // PriceDiscount is a singular label mapped to the class of the same name.
                    cachedObject = JsonConvert.DeserializeObject<PriceDiscount>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ColorTypes:
                    cachedObject = JsonConvert.DeserializeObject<ColorType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.TrackAndTraceSettings:
                    // TrackAndTraceSettings is read as HomeDeliverySetting; the label and the
                    // class share no words, so a search by label name will not find this class.
                    cachedObject = JsonConvert.DeserializeObject<HomeDeliverySetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.FerryBookings:
                    cachedObject = JsonConvert.DeserializeObject<FerryBooking>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.FerryDepartures:
                    cachedObject = JsonConvert.DeserializeObject<FerryDeparture>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.FerryBookingResources:
                    cachedObject = JsonConvert.DeserializeObject<FerryBookingResource>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.StateWindowWindows:
                    cachedObject = JsonConvert.DeserializeObject<StateWindowWindow>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.StateWindowPanes:
                    cachedObject = JsonConvert.DeserializeObject<StateWindowPane>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.FerryBookingStatuses:
                    cachedObject = JsonConvert.DeserializeObject<FerryBookingStatus>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.OrderCheckSettingSearches:
                    cachedObject = JsonConvert.DeserializeObject<OrderCheckSettingSearch>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.OrderTabItems:
                    cachedObject = JsonConvert.DeserializeObject<OrderTabItem>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.ResourcePositionSchedules:
                    cachedObject = JsonConvert.DeserializeObject<ResourcePositionSchedule>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.HomeDeliveryStatuss:
                    // The label HomeDeliveryStatuss reads into the class HomeDeliveryStatus.
                    cachedObject = JsonConvert.DeserializeObject<HomeDeliveryStatus>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.NotificationPreferenceSelections:
                    cachedObject = JsonConvert.DeserializeObject<NotificationPreferenceSelection>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.MaterialSites:
                    cachedObject = JsonConvert.DeserializeObject<MaterialSite>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.OrderServiceTypes:
                    cachedObject = JsonConvert.DeserializeObject<OrderServiceType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.CustomerExportSettings:
                    cachedObject = JsonConvert.DeserializeObject<CustomerExportSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.RouteOptimizerColumnControlSettings:
                    cachedObject = JsonConvert.DeserializeObject<RouteOptimizerColumnControlSetting>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.FileStorages:
                    cachedObject = JsonConvert.DeserializeObject<FileStorage>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.NotificationReceivers:
                    cachedObject = JsonConvert.DeserializeObject<NotificationReceiver>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.MessageTypes:
                    cachedObject = JsonConvert.DeserializeObject<MessageType>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                case RefreshDataMessage.DataTypes.NotificationTriggers:
                    cachedObject = JsonConvert.DeserializeObject<NotificationTrigger>(cacheItemObject.ToString(), _jsonSettings);
                    break;
                default:
                    // Any DataTypes value without a case above lands here, including numbers cast
                    // in HandleResultContainer that match no enum member. A member added to
                    // DataTypes without a case here makes containers of that type fail to load
                    // once they carry items. The plain Exception names this method in its message.
                    throw new Exception("Missing type in Json-serializer Cyritia.Main.Model.Converters.CustomJsonConverter.GetObjectType()");
            }
            // Returns the single item parsed by the matching case. HandleResultContainer adds it
            // to the container's Items as is.
            return cachedObject;
        }
    }
}
