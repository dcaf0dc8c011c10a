/*
 * Turns a Delivery into indented JSON by first copying it into flat DTOs. BuildDeliveryDto copies
 * the delivery's own fields and passes each address and package through its own builder.
 * SerializeDelivery writes that DTO with one shared options object. Ids of zero or less become
 * null, a missing address stays null, and a missing package list becomes an empty list.
 */
using Cyritia.Main.Order.Data;
using System.Text.Json;

namespace Cyritia.Main.Order.EmailOrderAi
{
    public static class EmailOrderAiSerializer
    {
        /// <summary>
        /// Created once and reused by every SerializeDelivery call, so all output shares the same
        /// indented layout.
        /// </summary>
        private static readonly JsonSerializerOptions _options = new()
        {
            WriteIndented = true
        };

        public static string SerializeDelivery(Delivery delivery)
        {
            var payload = BuildDeliveryDto(delivery);

            return JsonSerializer.Serialize(payload, _options);
        }

        /// <summary>
        /// Public so callers can take the DTO without turning it into JSON. The three ids go
        /// through NullIfZero, so an unset id of 0 appears as null rather than 0. Packages keeps
        /// its source order, and a null collection becomes an empty list instead of null.
        /// </summary>
        public static EmailOrderAiDeliveryDto BuildDeliveryDto(Delivery delivery)
        {
            return new EmailOrderAiDeliveryDto
            {
                DEL_CUS_Id = NullIfZero(delivery.DEL_CUS_Id),
                DEL_CRE_Id = NullIfZero(delivery.DEL_CRE_Id),
                DEL_CPR_Id = NullIfZero(delivery.DEL_CPR_Id),

                DEL_GoodsType = delivery.DEL_GoodsType,
                DEL_Text = delivery.DEL_Text,
                DEL_SenderReference = delivery.DEL_SenderReference,
                DEL_ReceiverReference = delivery.DEL_ReceiverReference,
                DEL_Weight = delivery.DEL_Weight,
                DEL_Packages = delivery.DEL_Packages,
                DEL_Volume = delivery.DEL_Volume,
                DEL_LoadMeter = delivery.DEL_LoadMeter,
                DEL_SenderInstruction = delivery.DEL_SenderInstruction,
                DEL_FreightBill = delivery.DEL_FreightBill,
                DEL_ManualPrice = delivery.DEL_ManualPrice,

                EarliestPickupDateTime = delivery.EarliestPickupDateTime,
                LatestPickupDateTime = delivery.LatestPickupDateTime,
                EarliestDeliveryDateTime = delivery.EarliestDeliveryDateTime,
                LatestDeliveryDateTime = delivery.LatestDeliveryDateTime,

                StartAddress = BuildAddressDto(delivery.StartAddress),
                EndAddress = BuildAddressDto(delivery.EndAddress),

                Packages = delivery.Packages?
                    .Select(BuildPackageDto)
                    .ToList()
                    ?? new List<EmailOrderAiPackageDto>()
            };
        }

        /// <summary>
        /// Returns null for a missing address, so StartAddress or EndAddress is written as null
        /// rather than as an object of empty fields.
        /// </summary>
        private static EmailOrderAiAddressDto? BuildAddressDto(Address? address)
        {
            if (address == null)
            {
                return null;
            }

            // The country is flattened to its COU_Code, which is null when the address has no
            // Country.
            return new EmailOrderAiAddressDto
            {
                ADR_Company = address.ADR_Company,
                ADR_AddrLine1 = address.ADR_AddrLine1,
                ADR_Street = address.ADR_Street,
                ADR_StreetNo = address.ADR_StreetNo,
                ADR_ZipCode = address.ADR_ZipCode,
                ADR_City = address.ADR_City,
                ADR_CountryCode = address.Country?.COU_Code,
                ADR_Phone = address.ADR_Phone,
                ADR_EmailAddress = address.ADR_EmailAddress,
                ADR_Info = address.ADR_Info
            };
        }

        private static EmailOrderAiPackageDto BuildPackageDto(Package package)
        {
            return new EmailOrderAiPackageDto
            {
                PAC_Quantity = package.PAC_Quantity,
                PAC_Weight = package.PAC_Weight,
                PAC_Volume = package.PAC_Volume,
                PAC_LoadMeter = package.PAC_LoadMeter,
                PAC_Width = package.PAC_Width,
                PAC_Height = package.PAC_Height,
                PAC_Depth = package.PAC_Depth,
                PAC_Text = package.PAC_Text,
                PAC_PackageType = package.PAC_PackageType,
                PAC_GoodsType = package.PAC_GoodsType,
                PAC_PackageId = package.PAC_PackageId
            };
        }

        /// <summary>
        /// Keeps only positive values: 42 stays 42, while 0 or -1 become null.
        /// </summary>
        private static int? NullIfZero(int value)
        {
            return value > 0 ? value : null;
        }
    }
}
