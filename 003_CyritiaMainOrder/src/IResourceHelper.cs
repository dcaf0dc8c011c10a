/*
 * Describes a helper that manages three resource slots for one owner: a primary resource, a
 * secondary resource and a trailer. Each slot exposes its selected item, a code, a name, info
 * text, an editable code with a status image, and a menu of items. The ids EMP_Id, VHC_Id, SCO_Id,
 * WSE_Id and OFF_Id_Resource can also be set directly.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using System.ComponentModel;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System.Windows.Input;

namespace Cyritia.Main.Order
{
    public interface IResourceHelper
    {
        AutoCompleteProviderBase AutoCompleteResource { get; }
        AutoCompleteProviderBase AutoCompleteSecondaryResource { get; }
        AutoCompleteProviderBase AutoCompleteTrailer { get; }
        int OFF_Id_Resource { get; set; }
        int EMP_Id { get; set; }
        int SCO_Id { get; set; }
        int VHC_Id { get; set; }
        int VHC_Id_Trailer { get; set; }
        int WSE_Id { get; set; }
        Employee Employee { get; }
        /// <summary>
        /// Resource, SecondaryResource and Trailer are nullable, so any slot may read as null.
        /// </summary>
        ICacheItemInterface? Resource { get; }
        string ResourceCode { get; }
        string ResourceCodeAndName { get; }
        /// <summary>
        /// Each slot has its own settable editor code, paired with a matching status image getter.
        /// </summary>
        string ResourceEditorCode { get; set; }
        ImagePositions ResourceEditorCodeStatusImage { get; }
        string ResourceInfo { get; }
        List<ResourceHelperMenuItem> ResourceMenu { get; }
        string ResourceName { get; }
        Supplier ResourceSupplier { get; }
        string ResourceSupplierName { get; }
        ImagePositions ResourceTypeImage { get; }
        ICacheItemInterface? SecondaryResource { get; }
        string SecondaryResourceCode { get; }
        string SecondaryResourceEditorCode { get; set; }
        ImagePositions SecondaryResourceEditorCodeStatusImage { get; }
        string SecondaryResourceInfo { get; }
        List<ResourceHelperMenuItem> SecondaryResourceMenu { get; }
        string SecondaryResourceName { get; }
        Supplier SecondaryResourceSupplier { get; }
        ICommand SetResourceCommand { get; }
        Subcontractor Subcontractor { get; }
        ICacheItemInterface? Trailer { get; }
        string TrailerCode { get; }
        string TrailerEditorCode { get; set; }
        ImagePositions TrailerEditorCodeStatusImage { get; }
        string TrailerInfo { get; }
        List<ResourceHelperMenuItem> TrailerMenu { get; }
        string TrailerName { get; }
        Vehicle Vehicle { get; }
        WorkingSession? WorkingSession { get; }
        /// <summary>
        /// Two change events are exposed: the standard PropertyChanged and a separate
        /// WeakPropertyChanged with the generic EventHandler shape.
        /// </summary>
        event PropertyChangedEventHandler? PropertyChanged;
        event EventHandler<PropertyChangedEventArgs>? WeakPropertyChanged;
        void SetDriver(int OFF_Id, int EMP_Id);
        /// <summary>
        /// A resource can be set in two ways: from a cache item together with a trailer flag, or
        /// from a ResourceHelperMenuItem, such as one from ResourceMenu, SecondaryResourceMenu or
        /// TrailerMenu.
        /// </summary>
        void SetResource(ICacheItemInterface? r, bool trailer);
        void SetResource(ResourceHelperMenuItem itm);
        /// <summary>
        /// Sets four ids in one call; IsManualEdit defaults to true when omitted.
        /// </summary>
        void SetResourceWithoutTriggeringEvents(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id, bool IsManualEdit = true);
        void SetSubcontractor(int OFF_Id, int SCO_Id);
        void SetTrailer(int OFF_Id, int VHC_Id_Trailer);
        void SetVehicle(int OFF_Id, int VHC_Id);
    }
}
