/*
 * Creates binary data messages through the main service for program installations and update
 * satellites, keeps them in memory and later polls their status. Each Send method reads rows from
 * the service, creates one message record per row and appends a BinaryDataMessage to the shared
 * _messages list. The status, missing-response and count methods read that same list, so sending
 * must happen before polling, and Clear must run before a new round. GetCommandsGroupedByOrder
 * turns installation rows into batches that are handed one at a time to SendCommand. When statuses
 * are checked, failures of UpdateFramework and UpdateTool programs count only as warnings.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Update;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Update.UpdateService
{
    public class BinaryDataMessageHandler
    {
        private readonly Utility.ILog _log;
        /// <summary>
        /// Shared state of the handler: every Send method except the two update-server keep-alive
        /// ones appends here, and the list only grows until Clear is called.
        /// </summary>
        private readonly List<BinaryDataMessage> _messages = new List<BinaryDataMessage>();

        public BinaryDataMessageHandler(Utility.ILog log)
        {
            _log = log;
        }

        public bool SendKeepAlive(int OFF_Id, IMainService access)
        {
            // Rows come from the installations registered for the KeepAlive type, each carrying
            // source, destination, computer and program columns.
            DataSet ds = access.GetProgramInstallations(BMT_BinaryDataMessageType.KeepAlive);
            if (Utility.Util.DataSetNothing(ds))
                return false;


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int BPI_Id_Source = (int)dr["BPI_Id"];
                int BPI_Id_Destination = (int)dr["BPI_Id_Destination"];
                string BPI_ComputerName = (string)dr["BPI_ComputerName"];
                string BDP_Name = (string)dr["BDP_Name"];
                int BDP_Id = (int)dr["BDP_Id"];

                int BDM_Id = access.CreateBinaryDataMessage(BPI_Id_Source, BPI_Id_Destination, BMT_BinaryDataMessageType.KeepAlive);

                // A zero id means the message record was not created; the method stops at once,
                // and messages already added for earlier rows stay in the list.
                if (BDM_Id == 0)
                    return false;

                BinaryDataMessage message = new BinaryDataMessage(BDM_Id, BPI_Id_Source, BPI_Id_Destination, BMT_BinaryDataMessageType.KeepAlive, BPI_ComputerName, BDP_Name, BDP_Id);
                _messages.Add(message);
            }
            return true;
        }

        public bool SendUpdateFramework(int OFF_Id, IMainService access)
        {
            DataSet ds = access.GetUpdateSatellites();
            if (Utility.Util.DataSetNothing(ds))
                return false;


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The satellite's own installation id is used as the source of the message, the
                // first argument of CreateBinaryDataMessage.
                int BPI_Id_Destination = (int)dr["BPI_Id"];
                string BPI_ComputerName = (string)dr["BPI_ComputerName"];

                // Framework update and ping have no destination installation, so 0 is passed (stored
                // as null) and the message carries an empty program name and program id 0.
                int BDM_Id = access.CreateBinaryDataMessage(BPI_Id_Destination, 0, BMT_BinaryDataMessageType.UPDATE_FRAMEWORK);

                if (BDM_Id == 0)
                    return false;

                BinaryDataMessage message = new BinaryDataMessage(BDM_Id, BPI_Id_Destination, null, BMT_BinaryDataMessageType.UPDATE_FRAMEWORK, BPI_ComputerName, "", 0);
                _messages.Add(message);
            }
            return true;
        }

        public bool SendPing(int OFF_Id, IMainService access)
        {
            // Ping targets the same update satellites as the framework update, one message per
            // satellite row.
            DataSet ds = access.GetUpdateSatellites();
            if (Utility.Util.DataSetNothing(ds))
                return false;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int BPI_Id_Destination = (int)dr["BPI_Id"];
                string BPI_ComputerName = (string)dr["BPI_ComputerName"];

                int BDM_Id = access.CreateBinaryDataMessage(BPI_Id_Destination, 0, BMT_BinaryDataMessageType.Ping);

                if (BDM_Id == 0)
                    return false;

                BinaryDataMessage message = new BinaryDataMessage(BDM_Id, BPI_Id_Destination, null, BMT_BinaryDataMessageType.Ping, BPI_ComputerName, "", 0);
                _log?.AddLog("Sent PING to " + BPI_ComputerName, false, null);
                _messages.Add(message);
            }

            return true;
        }

        public bool SendKeepUpdateServerAlive(int OFF_Id, IMainService access)
        {
            // Delegates to the service; nothing is added to _messages, so this keep-alive is not
            // tracked by the status or count methods.
            return access.AddUpdateServerKeepAlive();
        }

        public bool SetSendKeepUpdateServerAliveHandled(int OFF_Id, IMainService access)
        {
            return access.SetUpdateServerKeepAliveHandled();
        }

        /// <summary>
        /// Returns null when the service gives no usable data set, otherwise a list of batches of
        /// installations for the given message type.
        /// </summary>
        public List<List<BinaryProgramInstallation>> GetCommandsGroupedByOrder(int OFF_Id, IMainService access, BMT_BinaryDataMessageType BMT_Id)
        {
            List<List<BinaryProgramInstallation>> groups = new List<List<BinaryProgramInstallation>>();
            List<BinaryProgramInstallation> currentGroup = new List<BinaryProgramInstallation>();
            #region initialize order to null and set it to the correct value for start and stop
            // Holds the BDP_Order of the previous row, so each Start or Stop row can be compared
            // with it; null means no row has been seen yet.
            int? groupOrder = null;
            #endregion

            DataSet ds = access.GetProgramInstallations(BMT_Id);
            if (Utility.Util.DataSetNothing(ds))
                return null;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                BinaryProgramInstallation bpi = new BinaryProgramInstallation(dr);

                if (BMT_Id == BMT_BinaryDataMessageType.Start || BMT_Id == BMT_BinaryDataMessageType.Stop)
                {
                    #region if order grouping (only for start and stop)
                    // Only consecutive rows are grouped, so the result depends on the row order
                    // the service returns: orders 1, 1, 2, 1 give three groups, [1, 1], [2] and
                    // [1].
                    if (groupOrder != null && bpi.BDP_Order != groupOrder.Value)
                    {
                        groups.Add(currentGroup);
                        currentGroup = new List<BinaryProgramInstallation>
                        {
                            bpi
                        };
                    }
                    else
                    {
                        currentGroup.Add(bpi);
                    }

                    #endregion
                    groupOrder = bpi.BDP_Order;
                }
                else
                {
                    // Message types other than Start and Stop put every row in one single group.
                    currentGroup.Add(bpi);
                }

            }

            // Adds the last open group; a table that passes the data set check but has no rows
            // gives an empty list rather than null.
            if (currentGroup.Count > 0)
                groups.Add(currentGroup);

            return groups;
        }


        public bool SendCommand(int OFF_Id, IMainService access, BMT_BinaryDataMessageType BMT_Id, List<BinaryProgramInstallation> data)
        {
            foreach (BinaryProgramInstallation bpi in data)
            {
                // One message per installation, using the installation's own source and
                // destination ids.
                int BDM_Id = access.CreateBinaryDataMessage(bpi.BPI_Id, bpi.BPI_Id_Destination, BMT_Id);

                if (BDM_Id == 0)
                    return false;

                BinaryDataMessage message = new BinaryDataMessage(BDM_Id, bpi.BPI_Id, bpi.BPI_Id_Destination, BMT_Id, bpi.BPI_ComputerName, bpi.BDP_Name, bpi.BDP_Id);


                // Only Ping, Start, Stop and Update are logged; messages of any other type are
                // still recorded, just without a log line.
                switch (BMT_Id)
                {
                    case BMT_BinaryDataMessageType.Ping: _log?.AddLog("Sent PING to " + bpi.BPI_ComputerName + " for service " + bpi.BDP_Name, false, null); break;
                    case BMT_BinaryDataMessageType.Start: _log?.AddLog("Sent START to " + bpi.BPI_ComputerName + " for service " + bpi.BDP_Name, false, null); break;
                    case BMT_BinaryDataMessageType.Stop: _log?.AddLog("Sent STOP to " + bpi.BPI_ComputerName + " for service " + bpi.BDP_Name, false, null); break;
                    case BMT_BinaryDataMessageType.Update: _log?.AddLog("Sent UPDATE to " + bpi.BPI_ComputerName + " for service " + bpi.BDP_Name, false, null); break;
                }


                _messages.Add(message);
            }

            return true;
        }

        /// <summary>
        /// Returns, as its keys, the computers whose update installations are all UpdateTool or
        /// UpdateFramework programs; every value left in the dictionary is true.
        /// </summary>
        private Dictionary<string/*computer*/, bool/*ok to fail*/> GetComputersWithOnlyUpdateSatelliteAndClientThatAreAllowedToFail(int OFF_Id, IMainService access)
        {
            try
            {
                Dictionary<string, bool> result = new Dictionary<string, bool>();

                DataSet ds = access.GetProgramInstallations(BMT_BinaryDataMessageType.Update);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BDP_BinaryDataProgram? bdp;
                    bdp = null;
                    string BPI_ComputerName;

                    // Rows without a BDP_Id column, or with a null BDP_Id, are skipped and do not
                    // affect any computer.
                    if (ds.Tables[0].Columns.Contains("BDP_Id"))
                    {
                        int? temp = Utility.Util.CheckForNullableInteger(dr["BDP_Id"]);
                        bdp = temp == null ? null : (BDP_BinaryDataProgram?)temp.GetValueOrDefault();
                    }

                    if (bdp != null)
                    {
                        BPI_ComputerName = (string)dr["BPI_ComputerName"];

                        // Any other program marks the computer false for good, whatever the row
                        // order: for PC1 with UpdateTool and ServiceX the entry ends false, while
                        // PC2 with only UpdateFramework stays true.
                        if (bdp.Value != BDP_BinaryDataProgram.UpdateTool && bdp.Value != BDP_BinaryDataProgram.UpdateFramework)
                        {
                            result[BPI_ComputerName] = false;
                        }
                        else if (!result.ContainsKey(BPI_ComputerName))
                        {
                            result[BPI_ComputerName] = true;
                        }
                    }
                }

                // Keys are copied first because removing entries while enumerating the
                // dictionary's own Keys collection throws.
                foreach (string computerName in new List<string>(result.Keys))
                {
                    if (!result[computerName])
                    {
                        result.Remove(computerName);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // On any error the empty result means no computer is excused from responding.
                Utility.Util.LogError(ex);
                return new Dictionary<string, bool>();
            }
        }

        /// <summary>
        /// Returns false right away if a status query comes back empty; otherwise returns true only
        /// when no tracked message outside UpdateFramework and UpdateTool has BDM_Success false.
        /// </summary>
        public bool CheckStatusForMessages(int OFF_Id, IMainService access, bool logFailedOnly)
        {
            foreach (BinaryDataMessage message in _messages)
            {
                // Only messages without a handled time are queried again, so each answer is loaded
                // and logged once.
                if (message.BDM_Handled == null)
                {
                    DataSet ds = access.GetBinaryDataMessageStatus(message.BDM_Id);
                    if (Utility.Util.DataSetEmpty(ds))
                        return false;


                    // Fills the handled time, success flag and error message from the first status
                    // row.
                    message.LoadStatusData(ds.Tables[0].Rows[0]);

                    if (message.BDM_Handled != null)
                    {
                        if (message.BDM_Success)
                        {
                            // With logFailedOnly set, successful answers are not logged and only
                            // failures are written.
                            if (!logFailedOnly) _log?.AddLog("Received response from: " + message.BPI_ComputerName + " for service " + message.BDP_Name + " OK", false, null);
                        }
                        else
                        {
                            if (message.BDP_Id == BDP_BinaryDataProgram.UpdateFramework || message.BDP_Id == BDP_BinaryDataProgram.UpdateTool)
                            {
                                // if update framework or update tool fails, it is just a warning since nothing is running
                                _log?.AddLog("Received response from: " + message.BPI_ComputerName + " for service " + message.BDP_Name + " FAILED (but handle satellite or client failure as warning)", false, null);
                            }
                            else
                            {
                                // Only this branch passes true and the error text to the log,
                                // marking it as an error rather than a warning.
                                _log?.AddLog("Received response from: " + message.BPI_ComputerName + " for service " + message.BDP_Name + " FAILED", true, message.BDM_ErrorMessage);
                            }
                        }
                    }
                }
            }

            // we check again, in case a satellite failed and in this case it is only a warning
            bool hasFailedMessages = false;
            // The second pass covers every message, including ones answered in earlier calls, so
            // an earlier failure keeps the result false.
            foreach (BinaryDataMessage message in _messages)
            {
                if (!message.BDM_Success && message.BDP_Id != BDP_BinaryDataProgram.UpdateFramework && message.BDP_Id != BDP_BinaryDataProgram.UpdateTool)
                {
                    hasFailedMessages = true;
                }
            }

            return !hasFailedMessages;
        }

        /// <summary>
        /// Lists each computer that still has an unanswered message once, joined with commas; the
        /// result is an empty string when all have answered.
        /// </summary>
        public string GetMissingResponseComputers()
        {
            List<string> result = new List<string>();
            foreach (BinaryDataMessage message in _messages)
            {
                if (message.BDM_Handled == null && !result.Contains(message.BPI_ComputerName))
                {
                    result.Add(message.BPI_ComputerName);
                }
            }
            return string.Join(",", result);
        }

        /// <summary>
        /// Gets the unhandled message count. If is used to check if all messages have been received or not, and can be used to allow
        /// satellites and client to fail without stopping the process.
        /// </summary>
        /// <param name="OFF_Id">The OFF identifier.</param>
        /// <param name="access">The access.</param>
        /// <param name="allowComputersWithOnlyUpdateSatelliteAndClient">if set to <c>true</c> [allow computers with only update satellite and client].</param>
        /// <returns></returns>
        public int GetUnhandledMessageCount(int OFF_Id, IMainService access, bool allowComputersWithOnlyUpdateSatelliteAndClient)
        {
            int result = 0;
            // Computers that run only update programs are left out of the count: with three
            // unanswered messages, one of them from such a computer, the result is 2.
            if (allowComputersWithOnlyUpdateSatelliteAndClient)
            {
                var allowed = GetComputersWithOnlyUpdateSatelliteAndClientThatAreAllowedToFail(OFF_Id, access);
                foreach (BinaryDataMessage message in _messages)
                {
                    if (message.BDM_Handled == null && !allowed.ContainsKey(message.BPI_ComputerName))
                    {
                        result++;
                    }
                }
            }
            else
            {
                foreach (BinaryDataMessage message in _messages)
                {
                    if (message.BDM_Handled == null)
                    {
                        result++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Empties the tracked messages so the next round of sends and checks starts fresh.
        /// </summary>
        public void Clear()
        {
            _messages.Clear();
        }
    }

    /// <summary>
    /// Reads one installation row; each column must exist and be non-null, or the cast throws.
    /// </summary>
    public class BinaryProgramInstallation
    {
        public int BPI_Id { get; set; }
        public int BPI_Id_Destination { get; set; }
        public string BPI_ComputerName { get; set; }
        public string BDP_Name { get; set; }
        public int BDP_Order { get; set; }
        public int BDP_Id { get; set; }

        public BinaryProgramInstallation(DataRow dr)
        {
            BPI_Id = (int)dr["BPI_Id"];
            BPI_Id_Destination = (int)dr["BPI_Id_Destination"];
            BPI_ComputerName = (string)dr["BPI_ComputerName"];
            BDP_Name = (string)dr["BDP_Name"];
            BDP_Order = (int)dr["BDP_Order"];
            BDP_Id = (int)dr["BDP_Id"];

        }
    }

}
