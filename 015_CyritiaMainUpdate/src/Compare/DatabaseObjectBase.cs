/*
 * Shared base for comparison results: an Action marker and a helper taking the last part of a
 * DacFx identifier.
 */
using Microsoft.SqlServer.Dac.Model;
using System;

namespace Cyritia.Main.Update.Compare
{
    public class DatabaseObjectBase
    {
        public enum Actions
        {
            None,
            Add,
            Change,
            Remove
        }

        public Actions Action { get; set; }

        protected string GetNameString(ObjectIdentifier name)
        {
            // For [dbo].[Orders] this returns "Orders", dropping the schema.
            return name.Parts[name.Parts.Count - 1];
        }



    }
    
}
