using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the PriceItemSetting operations keyed by OFF_Id and PIS_Id: create new, search, fetch
/// one, save, toggle active, check and perform deletion, reorder, and choose a default.
/// </summary>
public interface IPriceItemSetting
{
    PriceItemSetting GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns a PriceItemSetting list rather than a flag.
    /// </summary>
    List<PriceItemSetting> SetDefault(int OFF_Id, int PIS_Id);
    bool SetActive(int OFF_Id, int PIS_Id, bool PIS_Active);

    bool CheckDelete(int OFF_Id, int PIS_Id);
    bool Delete(int OFF_Id, int PIS_Id);
    bool ChangeOrder(int OFF_Id, int PIS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<PriceItemSetting> Search(int OFF_Id, bool activeOnly);
    PriceItemSetting GetSingle(int OFF_Id, int PIS_Id);

    void Save(PriceItemSetting mod);

    /// <summary>
    /// Column data goes in as loose ids, order, width and a PIO_DoubleCheck flag, and an int comes
    /// back.
    /// </summary>
    int SaveColumn(int OFF_Id, int PIO_Id, int PIO_PIC_Id, int PIO_PIS_Id, int PIO_Order, int PIO_Width,bool PIO_DoubleCheck);
}
