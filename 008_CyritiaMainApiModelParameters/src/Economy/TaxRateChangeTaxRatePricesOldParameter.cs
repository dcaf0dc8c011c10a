/*
 * Same four members as TaxRateChangeTaxRateParameter: OFF_Id, OldTAX_Id, NewTAX_ID and a DateTime
 * DateFrom defaulting to DateTime.MinValue.
 */
using System;
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateChangeTaxRatePricesOldParameter
    {
        public int OFF_Id { get; set; }
        public int OldTAX_Id { get; set; }
        public int NewTAX_ID { get; set; }
        public DateTime DateFrom { get; set; }
    }
}
