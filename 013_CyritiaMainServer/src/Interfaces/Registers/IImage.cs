/*
 * Declares the operations on Image records, addressed by IMG_Id. The members cover new, single,
 * search, save, delete, active flag and ordering; ChangeOrder takes its id as itemId.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IImage
    {
        Image GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int IMG_Id, bool IMG_Active);
        bool CheckDelete(int OFF_Id, int IMG_Id);
        bool Delete(int OFF_Id, int IMG_Id);
        List<Image> Search(int OFF_Id, bool activeOnly);
        Image GetSingle(int OFF_Id, int IMG_Id);
        void Save(Image? mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
