/*
 * Base contract for models: OFF_Id, an identity id, active and default flags, and a save action.
 * It also supports change tracking against stored original values through SetOriginalValues,
 * GetChanges and AddChanges.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Model
{

    public interface IModelBase
    {
        int OFF_Id { get; }

        int IdentityId { get; }

        bool IsActive { get; }

        bool IsDefault { get; }

        ModelBase.SaveActions SaveAction { get; }

        void AddChanges<T>(List<ModelDataChange> changes);
        T Clone<T>() where T : new();
        List<ModelDataChange> GetChanges<T>();
        object GetOriginal();
        void SetOriginalValues<T>(T? original = null) where T : ModelBase, new();
    }
}
