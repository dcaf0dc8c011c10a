/*
 * Storage provider that takes all of its behavior from FileStorage; its constructor hands the base
 * constructor the logger and null as the second argument.
 */
using Cyritia.Main.Utility;
using Azure.Storage.Blobs.Models;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders
{
    public class AbsoluteFilePathReader: FileStorage
    {        
        public AbsoluteFilePathReader(ICyritiaLogger cyritiaLogger, string settings) : base(cyritiaLogger, null)
        {
           
        }
    }
}
