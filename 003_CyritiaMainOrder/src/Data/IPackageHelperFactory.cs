/*
 * Declares one parameterless Create returning a PackageHelper, a type imported from
 * Cyritia.Main.Utility.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public interface IPackageHelperFactory
{
	PackageHelper Create();
}
