/*
 * Declares transaction control and one search returning MessageProxyLog entries in a from-to
 * range. The search filters by MPL_Sender, MPL_Receiver, contained text and an errorsOnly flag.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IMailSearch
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		List<MessageProxyLog> Search(int OFF_Id, DateTime from, DateTime to, string MPL_Sender, string MPL_Receiver, string contains, bool errorsOnly);
	}
}
