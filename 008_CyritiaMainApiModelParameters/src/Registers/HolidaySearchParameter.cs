/*
 * Holds an OFF_Id, a searchMode string, a nullable dateFrom, a name string and an activeOnly flag;
 * until set, the strings and dateFrom are null and activeOnly is false.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HolidaySearchParameter
    {
        public int OFF_Id { get; set; }
        
        public string searchMode { get; set; }
        
        public DateTime? dateFrom { get; set; }
        
        public string name { get; set; }
        
        public bool activeOnly { get; set; }
    }
}
