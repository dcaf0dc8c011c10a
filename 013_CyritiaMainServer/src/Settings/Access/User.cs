/*
 * Reads and writes user accounts, their group memberships and their per-object permissions through
 * named stored procedures on the injected IDatabaseAccess, and records a history entry for
 * changes. GetSingle combines three result sets (the user row, member groups and permissions) into
 * one UserModel and fixes its original values. Save reloads that same shape through GetSingle as a
 * baseline, writes the user row, applies each permission and group item by its SaveAction, and
 * then stores a JSON diff through HandleChanges. Single actions such as password, active, barred
 * and check-delete write once and then call LogAction, which stores an action-only history entry
 * and catches its own errors. Every history JSON string is built with the static serializer
 * options set in the constructor.
 */
using System.Data;
using System.Text.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.AccessManager;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.Access;
using Cyritia.Main.Utility;
using Microsoft.Data.SqlClient;
using UserModel = Cyritia.Main.Model.Settings.AccessManager.User;

namespace Cyritia.Main.Server.Settings.Access
{
    /// <summary>
    /// Works only through IDatabaseAccess; it opens no connection itself, and every read returns
    /// whatever the named procedure yields.
    /// </summary>
    public class User : IUser, IDatabaseAccesssProperty
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Static but assigned in the constructor, so each new instance replaces it for all
        /// instances; the static ChangesToJSON reads it and relies on a constructor having run
        /// first.
        /// </summary>
        private static JsonSerializerOptions _options;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public User(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
            // Indented output, with null properties left out, so a UserChanges whose unused lists
            // stay null serializes to little more than its Action.
            _options = new JsonSerializerOptions()
            {
                WriteIndented = true,
                DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
            };

            // Enum values such as UserHistoryAction are written and read as names rather than
            // numbers, so stored history JSON and GetUserHistory's deserialization have to use
            // these same options.
            _options.Converters.Add(new System.Text.Json.Serialization.JsonStringEnumConverter());
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Write)]
        public UserModel GetSingle(int OFF_Id, int USR_Id)
        {
            // First of three reads; the user row, the groups and the permissions come from
            // separate procedure calls with the same OFF_Id and USR_Id pair.
            DataSet dsUser = _databaseAccess.ExecuteDataSet("k2_usr_get_single", new object[]
            {
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id
            });

            UserModel model = new UserModel();
            // When the user row is missing, the model keeps its defaults apart from OFF_Id, and
            // the group and permission lists are still filled below.
            if (Util.DataSetEmpty(dsUser) == false)
            {
                model.Load(dsUser.Tables[0].Rows[0]);
            }
            else
            {
                // Data was just saved as new, so we return the necessary info
                model.OFF_Id = OFF_Id;
            }

            // Only a null DataSet is skipped; a DataSet that is present is expected to have a
            // Tables[0], which may be empty and then adds nothing.
            var dsMemberGroups = GetMemberGroups(OFF_Id, USR_Id);
            if (dsMemberGroups != null)
            {
                foreach (DataRow dr in dsMemberGroups.Tables[0].Rows)
                {
                    Group group = new Group();
                    group.Load(dr);
                    model.MemberOfGroups.Add(group);
                }
            }

            DataSet dsPermissions = GetPermissions(OFF_Id, USR_Id);
            if (dsPermissions != null)
            {
                foreach (DataRow dr in dsPermissions.Tables[0].Rows)
                {
                    Permission p = new Permission();
                    p.Load(dr);
                    // OFF_Id is set from the argument after Load, so each permission carries the
                    // office it was requested for, whatever the row held.
                    p.OFF_Id = OFF_Id;
                    model.Permissions.Add(p);
                }
            }

            // must use SetOriginalValues to place a copy in the OriginalValues
            model.SetOriginalValues<UserModel>(null);

            // Save calls this to get the baseline it compares against, so anything added to the
            // model here also becomes part of that comparison.
            return model;
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Read)]
        public DataSet GetAllByUserId(int OFF_Id, string USR_UserId)
        {
            // Only USR_UserId is sent to the procedure; the OFF_Id argument is not passed on.
            DataSet dsUser = _databaseAccess.ExecuteDataSet("k2_usr_get_all_by_userId", new object[]
            {
                "USR_UserId", USR_UserId
            });

            return dsUser;
        }

        private DataSet GetMemberGroups(int OFF_Id, int USR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_usr_get_member_groups", new object[]
            {
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id
            });

            return ds;
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Read)]
        public List<(int OFF_Id, int EMP_Id, string EMP_Name)> GetAllEmployees(int OFF_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_usr_get_all_employees", new object[]
            {
                "OFF_Id", OFF_Id
            });

            var tuples = new List<(int OFF_Id, int EMP_Id, string EMP_Name)>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Direct casts: a DBNull in any of the three columns throws InvalidCastException,
                // and a missing column throws, so the procedure must return all three as non-null
                // values.
                tuples.Add(((int)dr["OFF_Id"], (int)dr["EMP_Id"], (string)dr["EMP_Name"]));
            }

            return tuples;
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Write)]
        public DataSet GetPermissions(int OFF_Id, int USR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_usr_get_permissions", new object[]
            {
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id
            });

            return ds;
        }

        [MethodAccess(AOB_AccessObject.ServerAPI, ACL_AccessLevel.Read)]
        public DataSet GetServerApiPermissions(int USR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_usr_get_serverapi_permissions", new object[]
            {
                "USR_Id", USR_Id
            });

            return ds;
        }

        [MethodAccess(AOB_AccessObject.ChangePassword, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.SYS_PersonalSettings, ACL_AccessLevel.Read)]
        public bool UpdatePassword(int OFF_Id, int USR_Id, int USR_Id_UpdatedBy, bool USR_RemoteAccess, string newPassword)
        {
            // Strength is checked on the plain text before hashing; the hash and its algorithm,
            // iteration count and salt are stored together so the password can be verified later.
            bool isStrongPassword = PasswordAdvisor.IsStrongPassword(newPassword);
            HashCreationParameters hashParams = new HashCreationParameters();
            string hash = Encryption.HashString(newPassword, hashParams);

	        bool success = false;
    	    // For example, a weak password with USR_RemoteAccess false is still stored with
    	    // USR_RemoteAccessValidated false, while a weak password with USR_RemoteAccess true
    	    // writes nothing and leaves success false.
    	    if (isStrongPassword || !USR_RemoteAccess) 
            {
				success = _databaseAccess.ExecuteNonQuery("k2_usr_update_password", new object[]
                {
                    "USR_RemoteAccessValidated", isStrongPassword,
                    "USR_Id", USR_Id,
                    "NewPassword", hash,
                    "HashAlgorithmName", hashParams.GetAlgorithmOid(),
                    "HashIterations", hashParams.Iterations,
                    "Salt", hashParams.Salt
                });
            }
            // Logged whether or not the update ran, so a rejected weak password still shows up in
            // the history as a failed ChangePassword.
            LogAction(OFF_Id, USR_Id, USR_Id_UpdatedBy, UserHistoryAction.ChangePassword, success);
            return success;
        }

        [MethodAccess(AOB_AccessObject.ServerAPI, ACL_AccessLevel.Read)]
        public bool SaveGroupMemberships(int OFF_Id, int USR_Id, int[] UGR_Ids)
        {
            // Replaces every membership: all of the user's rows are deleted first and then one row
            // is inserted per UGR_Id, so an empty array leaves the user in no groups and returns
            // true.
            try
            {
                bool success = _databaseAccess.ExecuteNonQuery("k2_usr_delete_group_memberships", new object[]
                {
                    "OFF_Id", OFF_Id,
                    "USR_Id", USR_Id
                });

                if (!success)
                {
                    // Thrown only to reach the catch below; the caller never sees an exception
                    // from this method, only false, with the error logged.
                    throw new InvalidOperationException($"SaveGroupMemberships failed to delete group memberships for USR_Id: {USR_Id}.");
                }

                foreach (int UGR_Id in UGR_Ids)
                {
                    success = _databaseAccess.ExecuteNonQuery("k2_usr_save_group_membership", new object[]
                    {
                        "OFF_Id", OFF_Id,
                        "USR_Id", USR_Id,
                        "UGR_Id", UGR_Id
                    });

                    if (!success)
                    {
                        throw new InvalidOperationException($"SaveGroupMemberships failed on UGR_Id: {UGR_Id}.");
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        [MethodAccess(AOB_AccessObject.ServerAPI, ACL_AccessLevel.Read)]
        public bool SavePermissions(int OFF_Id, int USR_Id, List<Permission> permissions)
        {
            // Checked before the try, so this ArgumentException reaches the caller instead of
            // being turned into a false return.
            if (OFF_Id == 0)
                throw new ArgumentException("OFF_Id cannot be 0 - permissions would be saved to a non-existent office.", nameof(OFF_Id));

            try
            {
                // Each permission is written on its own; the first failure stops the loop, so
                // permissions before it stay written and those after it are not attempted.
                foreach (Permission p in permissions)
                {
                    bool success = _databaseAccess.ExecuteNonQuery("k2_usr_save_permission", new object[]
                    {
                        "OFF_Id", OFF_Id,
                        "USR_Id", USR_Id,
                        "AOB_Id", p.AOB_Id,
                        "ACL_Id", p.ACL_Id
                    });

                    if (!success)
                    {
                        throw new InvalidOperationException($"SavePermissions failed on permission '{p}'.");
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Write)]
        public int Save(int USR_Id_ChangedBy, UserModel model)
        {
            // Also outside the try: a zero OFF_Id throws to the caller, while every later failure
            // is logged and returned as 0.
            if (model.OFF_Id == 0)
                throw new ArgumentException("OFF_Id cannot be 0 - permissions would be saved to a non-existent office.", nameof(model));

            try
            {
                // A USR_Id of 0 marks a new user, so for example a model with USR_Id 0 is recorded
                // as Create and needs no baseline, while USR_Id 42 loads user 42 as the baseline.
                UserHistoryAction action = model.USR_Id == 0 ? UserHistoryAction.Create : UserHistoryAction.Update;

                if (action == UserHistoryAction.Update)
                {
                    // The baseline comes from the database, not from the incoming model, so the
                    // later diff is between stored values and submitted values.
                    UserModel originalUser = GetSingle(model.OFF_Id, model.USR_Id);

                    originalUser.IdentityId = model.IdentityId;
                    model.SetOriginalValues(originalUser);

                    // Permissions are matched to the baseline by AOB_Id only; a permission that is
                    // not in the database gets a clone of itself marked Nothing as its original,
                    // so it still has something to be compared with.
                    foreach (var permission in model.Permissions)
                    {
                        var originalPermission = originalUser.Permissions.FirstOrDefault(op => op.AOB_Id == permission.AOB_Id);
                        if (originalPermission != null)
                        {
                            originalPermission.IdentityId = permission.IdentityId;
                            permission.SetOriginalValues(originalPermission);
                        }
                        else
                        {
                            Permission op = permission.Clone();
                            op.SaveAction = ModelBase.SaveActions.Nothing;
                            permission.SetOriginalValues(op);
                        }
                    }

                    // Groups are paired the same way, matched by UGR_Id against the stored
                    // memberships.
                    foreach (var group in model.MemberOfGroups)
                    {
                        var originalGroup = originalUser.MemberOfGroups.FirstOrDefault(og => og.UGR_Id == group.UGR_Id);
                        if (originalGroup != null)
                        {
                            originalGroup.IdentityId = group.IdentityId;
                            group.SetOriginalValues(originalGroup);
                        }
                        else
                        {
                            Group og = group.Clone();
                            og.SaveAction = ModelBase.SaveActions.Nothing;
                            group.SetOriginalValues(og);
                        }
                    }
                }

                // The procedure's scalar result becomes the user's id: the new id for a Create,
                // the same id for an Update, and 0 is treated as failure.
                model.USR_Id = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_usr_save", new object[]
                {
                    "OFF_Id", model.OFF_Id,
                    "USR_Id", model.USR_Id,
                    "USR_EMP_Id", model.USR_EMP_Id,
                    "USR_EMP_OFF_Id", model.USR_EMP_OFF_Id,
                    "USR_UserId", model.USR_UserId,
                    "USR_ExternalAuthentication", model.USR_ExternalAuthentication,
                    "USR_Barred", model.USR_Barred,
                    "USR_RemoteAccess", model.USR_RemoteAccess
                }));

                if (model.USR_Id == 0)
                {
                    throw new InvalidOperationException($"User save failed to save user with USR_EMP_Id: {model.USR_EMP_Id}.");
                }

                // Only Save is acted on for permissions; items with any other SaveAction are
                // passed over in this loop.
                foreach (Permission p in model.Permissions)
                {
                    switch (p.SaveAction)
                    {
                        case ModelBase.SaveActions.Save:
                            bool successInsert = _databaseAccess.ExecuteNonQuery("k2_usr_save_permission", new object[]
                            {
                                "OFF_Id", model.OFF_Id,
                                "USR_Id", model.USR_Id,
                                "AOB_Id", p.AOB_Id,
                                "ACL_Id", p.ACL_Id
                            });

                            if (!successInsert)
                            {
                                throw new InvalidOperationException($"Save user permission failed for USR_Id {model.USR_Id} and permission {p}.");
                            }
                            break;
                    }
                }

                // Groups act on both Save (insert a membership) and Delete (remove one); any other
                // SaveAction is left alone.
                foreach (Group group in model.MemberOfGroups)
                {
                    switch (group.SaveAction)
                    {
                        case ModelBase.SaveActions.Save:
                            bool successInsert = _databaseAccess.ExecuteNonQuery("k2_usr_save_group_membership", new object[]
                            {
                                "OFF_Id", model.OFF_Id,
                                "USR_Id", model.USR_Id,
                                "UGR_Id", group.UGR_Id
                            });

                            if (!successInsert)
                            {
                                throw new InvalidOperationException($"Save user group failed for USR_Id {model.USR_Id} and UGR_Id {group.UGR_Id}.");
                            }
                            break;
                        case ModelBase.SaveActions.Delete:
                            bool successDelete = _databaseAccess.ExecuteNonQuery("k2_usr_delete_group_membership", new object[]
                            {
                                "OFF_Id", model.OFF_Id,
                                "USR_Id", model.USR_Id,
                                "UGR_Id", group.UGR_Id
                            });

                            if (!successDelete)
                            {
                                throw new InvalidOperationException($"Delete user group failed for USR_Id {model.USR_Id} and UGR_Id {group.UGR_Id}.");
                            }
                            break;
                    }
                }

                // Reached only after every write above succeeded, so success is passed as true; a
                // GUID lookup failure there throws into the catch and turns the whole call into a
                // 0 return, even though the database writes are already done.
                HandleChanges(USR_Id_ChangedBy, model, action, true);
                return model.USR_Id;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return 0;
            }
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Write)]
        public bool SetUserActive(int OFF_Id, int USR_Id, bool USR_Active, int USR_Id_ChangedBy)
        {
            // The history entry is written whether the update succeeded or not, with the outcome
            // stored in it.
            bool success = _databaseAccess.ExecuteNonQuery("k2_usr_set_active", new object[]
            {
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id,
                "USR_Active", USR_Active
            });

            // The logged action follows the requested flag, not the row's previous state, so
            // setting an already active user active still logs SetActive.
            UserHistoryAction action = USR_Active ? UserHistoryAction.SetActive : UserHistoryAction.SetInactive;
            LogAction(OFF_Id, USR_Id, USR_Id_ChangedBy, action, success);

            return success;
        }

        [MethodAccess(AOB_AccessObject.ServerAPI, ACL_AccessLevel.Read)]
        public bool SetUserBarred(int OFF_Id, int USR_Id, bool USR_Barred, int USR_Id_ChangedBy)
        {
            bool success = _databaseAccess.ExecuteNonQuery("k2_usr_set_barred", new object[]
            {
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id,
                "USR_Barred", USR_Barred
            });

            // Same pattern as SetUserActive: true logs SetBarred and false logs SetUnbarred, with
            // the write's outcome passed along.
            UserHistoryAction action = USR_Barred ? UserHistoryAction.SetBarred : UserHistoryAction.SetUnbarred;
            LogAction(OFF_Id, USR_Id, USR_Id_ChangedBy, action, success);

            return success;
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Read)]
        public List<UserHistory> GetUserHistory(int OFF_Id, int USR_Id)
        {
            DataSet dsHistory = _databaseAccess.ExecuteDataSet("k2_usr_get_history", new object[]
            {
                "USR_Id", USR_Id
            });

            // No rows gives an empty list rather than null.
            if (Util.DataSetEmpty(dsHistory))
            {
                return new List<UserHistory>();
            }

            var history = new List<UserHistory>();
            foreach (DataRow row in dsHistory.Tables[0].Rows)
            {
                // Per-row try: a row that fails to load or holds JSON that does not parse is
                // logged and skipped, so the list can be shorter than the row count.
                try
                {
                    var model = new UserHistory();
                    model.Load(row);

                    // USH_JSON contains the user changes
                    if (!string.IsNullOrEmpty(model.USH_JSON))
                    {
                        // Must use the same options as the writer so that enum names like
                        // ChangePassword parse back; empty or null JSON leaves Changes unset.
                        UserChanges? changes = JsonSerializer.Deserialize<UserChanges>(model.USH_JSON, _options);
                        if (changes != null)
                        {
                            model.Changes = changes;
                        }
                    }

                    history.Add(model);
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex);
                }
            }

            return history;
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Delete)]
        public bool CheckDeleteUser(int OFF_Id, int USR_Id, int USR_Id_DeletedBy)
        {
            // The procedure's count decides the answer: for example 3 gives true and 0, or a null
            // result, gives false.
            int cnt = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_usr_check_delete", new object[]
            {
                "USR_Id", USR_Id
            }));
            bool result = cnt > 0;

            // The check itself is recorded as a CheckDelete history entry, with its boolean result
            // stored as the success flag.
            LogAction(OFF_Id, USR_Id, USR_Id_DeletedBy, UserHistoryAction.CheckDelete, result);

            return result;
        }

        [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Delete)]
        public bool DeleteUser(int OFF_Id, int USR_Id, int USR_Id_DeletedBy)
        {
            bool success = _databaseAccess.ExecuteNonQuery("k2_usr_delete", new object[]
            {
                "USR_Id", USR_Id
            });

            // Runs after the delete and catches its own errors, so the returned value is only the
            // delete's result.
            HandleDeletionInHistory(OFF_Id, USR_Id, USR_Id_DeletedBy, success);

            return success;
        }

        private void HandleChanges(int USR_Id_ChangedBy, UserModel model, UserHistoryAction action, bool success)
        {
            // Both GUIDs are looked up after the save, so a newly created user already has its row
            // and GUID here.
            Guid USR_Guid = GetUserGuid(model.USR_Id);
            Guid USR_Guid_ChangedBy = GetUserGuid(USR_Id_ChangedBy);

            if (USR_Guid == Guid.Empty)
            {
                // Unlike LogAction, these throw out to Save's catch, so a missing GUID makes Save
                // return 0.
                throw new InvalidOperationException("Could not retrieve user GUID after saving user. (USR_Guid is needed for UserHistory)");
            }
            if (USR_Guid_ChangedBy == Guid.Empty)
            {
                throw new InvalidOperationException("Could not retrieve changing user GUID after saving user. (USR_Guid_ChangedBy is needed for UserHistory)");
            }

            string jsonChanges = ChangesToJSON(model, action);

            SaveUserHistory(model.OFF_Id, model.USR_Id, USR_Id_ChangedBy, USR_Guid, USR_Guid_ChangedBy, success, jsonChanges);
        }

        private static string ChangesToJSON(UserModel model, UserHistoryAction action)
        {
            try
            {
                var userChanges = model.GetChanges<UserModel>();
                // Permissions and MemberOfGroups are dropped from the user-level list because they
                // are recorded separately below with per-item detail.
                userChanges.RemoveAll(c => c.Name == nameof(model.Permissions) || c.Name == nameof(model.MemberOfGroups));

                var permissionChanges = new List<PermissionChange>();
                var groupChanges = new List<GroupMembershipChange>();

                // Only items with a SaveAction other than Nothing that also report at least one
                // changed field make it into the JSON.
                foreach (var permission in model.Permissions
                            .Where(p => p.SaveAction != ModelBase.SaveActions.Nothing))
                {
                    var permissionDataChanges = permission.GetChanges<Permission>();
                    if (permissionDataChanges.Count > 0)
                    {
                        permissionChanges.Add(new PermissionChange(permission, permissionDataChanges));
                    }
                }

                foreach (var group in model.MemberOfGroups
                            .Where(g => g.SaveAction != ModelBase.SaveActions.Nothing))
                {
                    var groupDataChanges = group.GetChanges<Group>();
                    if (groupDataChanges.Count > 0)
                    {
                        groupChanges.Add(new GroupMembershipChange(group, groupDataChanges));
                    }
                }

                var changes = new UserChanges();
                changes.Action = action;

                // Empty lists are left null so that, with WhenWritingNull, they are left out of
                // the JSON; an update with no changes serializes only its Action.
                if (userChanges.Count > 0)
                {
                    changes.User = userChanges;
                }
                if (permissionChanges.Count > 0)
                {
                    changes.Permissions = permissionChanges;
                }
                if (groupChanges.Count > 0)
                {
                    changes.Groups = groupChanges;
                }

                // Any error in building the diff produces an empty string, which is stored as-is,
                // and an empty JSON is later skipped by GetUserHistory.
                return JsonSerializer.Serialize(changes, _options);
            }
            catch (Exception)
            {
                // Swallow exception: failed JSON serialization of user history changes should not block user save completion
                return String.Empty;
            }
        }

        private void HandleDeletionInHistory(int OFF_Id, int USR_Id, int USR_Id_DeletedBy, bool success)
        {
            try
            {
                Guid USR_Guid = GetUserGuid(USR_Id);
                Guid USR_Guid_DeletedBy = GetUserGuid(USR_Id_DeletedBy);

                // Either GUID missing aborts the history entry; the exception is caught below and
                // only logged.
                if (USR_Guid == Guid.Empty || USR_Guid_DeletedBy == Guid.Empty)
                {
                    throw new InvalidOperationException($"Could not retrieve user GUID for deletion.");
                }

                var changes = new UserChanges
                {
                    Action = UserHistoryAction.Delete
                };

                string jsonChanges = JsonSerializer.Serialize(changes, _options);

                // USR_Id is sent as null for a deletion; the entry keeps the user's GUID and the
                // deleting user's id and GUID.
                SaveUserHistory(OFF_Id, null, USR_Id_DeletedBy, USR_Guid, USR_Guid_DeletedBy, success, jsonChanges);
            }
            catch (Exception ex)
            {
                // Swallow exception: failed UserHistory save should not block user deletion completion
                _cyritiaLogger.LogError(ex);
            }
        }

        /// <summary>
        /// Records one action without a field-level diff, and catches everything so a history
        /// failure never changes the caller's result.
        /// </summary>
        private void LogAction(int OFF_Id, int USR_Id, int USR_Id_ChangedBy, UserHistoryAction action, bool success)
        {
            try
            {
                Guid USR_Guid = GetUserGuid(USR_Id);
                Guid USR_Guid_ChangedBy = GetUserGuid(USR_Id_ChangedBy);

                // One missing GUID is enough to skip the entry, for example when USR_Id_ChangedBy
                // refers to no existing user.
                if (USR_Guid == Guid.Empty || USR_Guid_ChangedBy == Guid.Empty)
                {
                    throw new InvalidOperationException($"Could not retrieve user GUID for change history.");
                }

                var changes = new UserChanges
                {
                    Action = action
                };

                string jsonChanges = JsonSerializer.Serialize(changes, _options);

                SaveUserHistory(OFF_Id, USR_Id, USR_Id_ChangedBy, USR_Guid, USR_Guid_ChangedBy, success, jsonChanges);
            }
            catch (Exception ex)
            {
                // Swallow exception: failed UserHistory save should not block the user action
                _cyritiaLogger.LogError(ex);
            }
        }

        private Guid GetUserGuid(int USR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_usr_get_guid", new object[] { "USR_Id", USR_Id });
            // No row gives Guid.Empty, which every caller treats as "not found"; a row whose
            // USR_Guid is DBNull would throw on the cast instead.
            if (!Util.DataSetEmpty(ds, 0))
            {
                DataRow row = ds.Tables[0].Rows[0];
                return (Guid)row["USR_Guid"];
            }
            return Guid.Empty;
        }

        /// <summary>
        /// USR_Id is nullable so that deletions can store no user id; OFF_Id is accepted but not
        /// sent to the procedure.
        /// </summary>
        private bool SaveUserHistory(int OFF_Id, int? USR_Id, int USR_Id_ChangedBy, Guid USR_Guid, Guid USR_Guid_ChangedBy, bool success, string jsonChanges)
        {
            try
            {
                // Errors are logged and returned as false; none of the callers shown act on this
                // return value.
                return _databaseAccess.ExecuteNonQuery("k2_usr_save_history", new object[]
                {
                    "USR_Id", USR_Id,
                    "USH_USR_Guid", USR_Guid,
                    "USR_Id_ChangedBy", USR_Id_ChangedBy,
                    "USH_USR_Guid_ChangedBy", USR_Guid_ChangedBy,
                    "JSON", jsonChanges,
                    "USH_Success", success
                });
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }
    }
}
