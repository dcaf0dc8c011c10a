/*
 * Groups integer-backed search mode enums for customers, deliveries, employees, service companies
 * and trips. Every member has an explicit number, so reordering members keeps their values, while
 * renumbering changes the integer seen by any cast to or from them.
 */
namespace Cyritia.Main.Model.Orders {
    public class Search {
        /// <summary>
        /// This is a separate type from DailyConfirmation.CustomerSearchModes, where 3 is All
        /// rather than Address.
        /// </summary>
        public enum CustomerSearchModes : int {
            CustomerCode = 1,
            Name = 2,
            Address = 3,
            ZipCode = 4,
            City = 5,
            Reference = 6,
            Phone = 7
        }
        /// <summary>
        /// CustomerType.Reference is 2 while CustomerSearchModes.Reference is 6, so casting one
        /// enum's value into the other changes its meaning.
        /// </summary>
        public enum CustomerType : int { 
            Payer = 1,
            Reference = 2
        }

        /// <summary>
        /// Numbered 1 to 71 with 60 unused, so (DeliverySearchModes)60 is not a defined member and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        public enum DeliverySearchModes : int {
            CustomerId = 1,
            DeliveryId = 2,
            FreightBill = 3,
            ServiceCompanyId = 4,
            ReceivedByEmployeeId = 5,
            DispatchedByEmployeeId = 6,
            ScheduledDeliveriesByCustomerId = 7,
            ScheduledDeliveriesAll = 8,
            ProjectNumber = 9,
            ToBeInvoicedByCustomerId = 10,
            InvoiceNumber = 11,
            CorrectionSuggestions = 12,
            ZeroPriceToBeInvoiced = 13,
            KilometerPriceToBeInvoiced = 14,
            NotToBeInvoiced = 15,
            FromAddressByCustomerId = 16,
            ToAddressByCustomerId = 17,
            FromAddress = 18,
            ToAddress = 19,
            AllDeliveries = 20,
            NoPriceToBeInvoiced = 21,
            SendersReferenceNumber = 22,
            ReceiversReferenceNumber = 23,
            CollectionFreight = 24,
            NoPOD = 25,
            ToBeInvoicedAll = 26,
            CollectionFreightChildren = 27,
            FromAddressZipCode = 28,
            FromAddressCity = 29,
            ToAddressZipCode = 30,
            ToAddressCity = 31,
            DriverNumber = 32,
            ShipmentId = 33,
            PackageId = 34,
            WithoutResource = 35,
            ContainerId = 36,
            VehicleNumber = 37,
            CustomerProject = 38,
            Consignments = 39,
            ConsignmentChildren = 40,
            MissedPackages = 41,
            MissedPackagesCustomerId = 42,
            MissedPackagesPackageId = 43,
            MissedPackagesFreightBill = 44,
            PriceItemsCode = 45,
            PriceItemsExtraId1 = 46,
            PriceItemsExtraId2 = 47,
            PriceItemsExtraId3 = 48,
            PriceItemsExtraId4 = 49,
            PriceItemsExtraId5 = 50,
            PriceItemsExtraId6 = 51,
            PriceItemsExtraId7 = 52,
            PriceItemsExtraId8 = 53,
            ExternalId = 54,
            Trail = 55,
            ServiceType = 56,
            Option = 57,
            ExtrasExists = 58,
            ScheduledDeliveriesChildren = 59,
            DirectExpensesExists = 61,
            CustomerStatisticalGroupId = 62,
            CompletedCorrections = 63,
            ExtraId1 = 64,
            ExtraId2 = 65,
            ExtraId3 = 66,
            ExtraId4 = 67,
            ExtraId5 = 68,
            Auto = 69,
            DriverId = 70,
            VehicleId = 71

        }

        /// <summary>
        /// Each enum here starts at 1, so a default-initialised field of any of them holds 0, which
        /// names no member.
        /// </summary>
        public enum EmployeeSearchModes : int {
            Name = 1,
            FirstName = 2,
            LastName = 3
        }

        public enum ServiceCompanySearchModes : int {
            Name = 1
        }

        public enum TripSearchModes : int {
            Code = 1,
            Name = 2
        }
    }
}
