/*
 * Holds an OFF_Id and a List of BinaryProgramInstallation models; the list stays null unless
 * assigned.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class BinaryProgramInstallationSaveBinaryProgramInstallationsParameter
	{
		public int OFF_Id { get; set; }
		public List<BinaryProgramInstallation> models { get; set; }
	}
}
