using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Provides wrapping of <see cref="DamagePackage"/>, <see cref="Damage"/>
    /// and <see cref="Package"/>
    /// </summary>
    public class DamagePackageWrapper
    {
        #region Protected Members

        /// <summary>
        /// Comes from <see cref="IDamagePackageFactory"/>
        /// </summary>
        protected readonly IDamagePackageFactory _damagePackageFactory;

        #endregion

        #region Public Members

        /// <summary>
        /// See <see cref="Package"/>
        /// </summary>
        public Package Package { get; set; }

        /// <summary>
        /// See <see cref="Damage"/>
        /// </summary>
        public Damage Damage { get; set; }

        /// <summary>
        /// See <see cref="Data.DamagePackage"/>
        /// </summary>
        public DamagePackage DamagePackage { get; set; }

        /// <summary>
        /// Toggle that will create/remove <see cref="DamagePackage"/> records
        /// </summary>
        public bool Checked
        {
            get
            {
                // A soft-deleted link counts as unchecked, so toggling off and on again reuses the
                // same record.
                if (DamagePackage == null || DamagePackage.Delete)
                    return false;
                return true;
            }

            set
            {
                if (value == true)
                {
                    if (DamagePackage == null)
                    {
                        // The link is created against the damage's own delivery, so Damage must
                        // already belong to a delivery.
                        DamagePackage = _damagePackageFactory.Create(Damage.Delivery, Damage, Package);
                        // Registering the record on the damage is what lets a later wrapper for
                        // the same package find it and have it saved.
                        Damage.DamagePackages.Add(DamagePackage, false);
                    }
                    else
                    {
                        DamagePackage.Delete = false;
                    }
                }
                else
                {
                    if (DamagePackage != null)
                    {
                        DamagePackage.Delete = true;
                    }
                }

                // The damage is marked changed even when the toggle leaves the state as it was.
                Damage.DataChanged = true;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Create a <see cref="DamagePackageWrapper"/>
        /// </summary>
        /// <param name="damagePackageFactory">See <see cref="_damagePackageFactory"/></param>
        /// <param name="damage">See <see cref="Damage"/></param>
        /// <param name="package">See <see cref="Package"/></param>
        public DamagePackageWrapper(IDamagePackageFactory damagePackageFactory, Damage damage, Package package)
        {
            _damagePackageFactory = damagePackageFactory;
            Damage = damage;

            Package = package;

            // The loop walks a copy of the list, and packages are matched by reference, not by id,
            // so an equal but separate Package instance does not match.
            foreach (DamagePackage damPack in new System.Collections.Generic.List<DamagePackage>(damage.DamagePackages))
            {
                if (damPack.Package == package)
                {
                    DamagePackage = damPack;
                    break;
                }
            }
        }

        #endregion
    }
}
