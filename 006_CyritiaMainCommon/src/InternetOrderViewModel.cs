using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// One incoming web order as the dispatch view shows it, over its InternetOrder model.
    /// </summary>
    public class InternetOrderViewModel
    {
        public InternetOrderViewModel(InternetOrder model)
        {
            Model = model;
        }

        public InternetOrder Model { get; }

        public int OFF_Id => Model.OFF_Id;

        public int DEL_Id => Model.IOR_DEL_Id;

        public int DEL_REG_Id => Model.DEL_REG_Id;
    }

    public class InternetOrderViewModelFactory : IInternetOrderViewModelFactory
    {
        public InternetOrderViewModel Create(InternetOrder model) => new InternetOrderViewModel(model);
    }
}
