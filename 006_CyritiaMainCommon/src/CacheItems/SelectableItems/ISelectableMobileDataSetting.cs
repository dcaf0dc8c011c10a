/*
 * Describes one cached mobile data setting as a string name and string value with an id and change
 * time. It also declares the same GetAll, GetSingle and Load trio that IOffice declares.
 */
using System;
using System.Data;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface ISelectableMobileDataSetting : ICacheItemInterface
{
    public DateTime MSE_Changed { get; }
    public int MSE_Id { get; }
    public string MSE_Name { get; }
    public string MSE_Value { get; }

    public DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id);

    public DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id);

    public void Load(DataRow dr);
}
