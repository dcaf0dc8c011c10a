/*
 * Holds OFF_Id and a DateTime INH_CreateDate, which defaults to DateTime.MinValue.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Update
{
    public class MainServiceSaveLastInvoiceLogSentParameter
    {
        public int OFF_Id { get; set; }
        public DateTime INH_CreateDate { get; set; }

    }
}
