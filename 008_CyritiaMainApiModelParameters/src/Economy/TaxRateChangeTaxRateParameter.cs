/*
 * Holds OFF_Id, OldTAX_Id, NewTAX_ID and a DateTime DateFrom; NewTAX_ID ends in upper-case ID,
 * unlike OldTAX_Id, which matters wherever members are matched by exact name.
 */
using System;
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateChangeTaxRateParameter
    {
        public int OFF_Id { get; set; }
        public int OldTAX_Id { get; set; }
        public int NewTAX_ID { get; set; }
        public DateTime DateFrom { get; set; }
    }
}
