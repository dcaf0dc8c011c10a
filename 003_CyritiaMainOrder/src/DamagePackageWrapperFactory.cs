using Cyritia.Main.Order.Data;
using System;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// This Class Can Create a <see cref="DamagePackageWrapper "/>.
    /// </summary>
    public class DamagePackageWrapperFactory : IDamagePackageWrapperFactory
    {
        #region Private Members
        /// <summary>
        /// See <see cref="IDamagePackageFactory"/>.
        /// </summary>
        private readonly Lazy<IDamagePackageFactory> _damagePackageFactory;

        #endregion

        #region Constructor

        /// <summary>
        /// Provide needed parameters for <see cref="IDamagePackageFactory"/>.
        /// </summary>
        /// <param name="damagePackageFactory"><see cref="IDamagePackageFactory"/>.</param>
        public DamagePackageWrapperFactory(Lazy<IDamagePackageFactory> damagePackageFactory)
        {
            // The damage package factory is only resolved when the first wrapper is created.
            _damagePackageFactory = damagePackageFactory;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Create a <see cref="DamagePackageWrapper"/>.
        /// </summary>
        /// <param name="damage">See <see cref="Damage"/></param>
        /// <param name="package">See <see cref="Package"/>.</param>
        /// <returns>See <see cref="DamagePackageWrapper"/>.</returns>
        public DamagePackageWrapper Create(Damage damage, Package package)
        {
            // The wrapper looks for an existing link between this damage and package when it is
            // built, so call this after the damage's packages are loaded.
            return new DamagePackageWrapper(_damagePackageFactory.Value, damage, package);
        }
        #endregion
    }
}
