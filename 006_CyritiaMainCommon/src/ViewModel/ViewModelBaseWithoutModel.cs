/*
 * Abstract view model base that adds an OFF_Id and a settable parent link.
 */
namespace Cyritia.Main.Common.ViewModel
{
    public abstract class ViewModelBaseWithoutModel : ViewModelBase
    {
        public abstract int OFF_Id { get; set; }

        public virtual ViewModelBaseWithoutModel Parent { get; set; }
    }
}
