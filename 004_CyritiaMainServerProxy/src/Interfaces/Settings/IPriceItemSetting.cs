/*
 * Declares the contract for price item settings, keyed by OFF_Id plus PIS_Id, with per-column rows
 * written through SaveColumn.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.DispatchSettings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
    public interface IPriceItemSetting : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        PriceItemSetting GetNew(int OFF_Id);

        List<PriceItemSetting> SetDefault(int OFF_Id, int PIS_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int PIS_Id, bool PIS_Active);
        bool CheckDelete(int OFF_Id, int PIS_Id);
        bool Delete(int OFF_Id, int PIS_Id);
        bool ChangeOrder(int OFF_Id, int PIS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<PriceItemSetting> Search(int OFF_Id, bool activeOnly);
        PriceItemSetting GetSingle(int OFF_Id, int PIS_Id);

        void Save(PriceItemSetting mod);

        /// <summary>
        /// PIO_PIS_Id links a column row to a PIS_Id. Boolean is the same type as bool. SaveColumn
        /// returns an int, while Save returns void.
        /// </summary>
        int SaveColumn(int OFF_Id, int PIO_Id, int PIO_PIC_Id, int PIO_PIS_Id, int PIO_Order, int PIO_Width, Boolean PIO_DoubleCheck);

        #endregion Other methods
    }
}
