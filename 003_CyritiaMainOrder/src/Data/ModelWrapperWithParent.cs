using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Base for all entities that wrap around a model and are hierarchically in another object tree.
    /// All order data entities need to derive from this class.
    /// </summary>
    /// <typeparam name="M">Model this entity encapsulates, derives from model base</typeparam>
    public abstract class ModelWrapperWithParent<M> where M : ModelBase
    {
        /// <summary>
        /// Model this entity encapsulates
        /// </summary>
        protected M _model;


        /// <summary>
        /// Parent entity, if any.
        /// </summary>
        public IOrderDataItem Parent { get; set; }


        /// <summary>
        /// Model getter only
        /// </summary>
        public M Model { get => _model; }


        /// <summary>
        /// Constructor
        /// </summary>
        public ModelWrapperWithParent(IOrderDataItem parent)
        {
            // The parent is the only link to the owning entity; lookups that go through the parent
            // fail when it is null.
            Parent = parent;
            // Every wrapper starts with a default model, so _model is never null before Load; this
            // needs M to have a public parameterless constructor.
            _model = Activator.CreateInstance<M>();
        }


        /// <summary>
        /// Used to load a model from other sources like the DB. The resulting state
        /// of the entity is to be regarded as a clean state (i.e. neither new nor changed)
        /// </summary>
        /// <param name="model">Model</param>
        internal abstract void Load(M model);
    }
}
