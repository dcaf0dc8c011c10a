/*
 * Wraps a SignalR hub connection as a publish/subscribe message service. Callers register handlers
 * per office, message type and optional region list, send model lists, and exchange chat messages
 * and presence status. No outgoing hub call is made directly: each is wrapped in a Func<Task> and
 * queued, and one drain loop sends the queue in order while connected. Subscriptions are also kept
 * locally by owner object, so each successful start or reconnect can repeat them on the hub and
 * resend the last messenger status. Incoming "ReceiveData2" payloads become either chat events or
 * ModelBase lists dispatched to matching subscriptions.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;

namespace Cyritia.Main.Message.Server.Library
{
    public class SignalRMessageService : IMessageServiceV2
    {
        #region Events
        public event EventHandler? Disconnected;
        public event EventHandler? Connected;
        /// <summary>
        /// Raised from OnReceiveData when a payload arrives with the message type name ChatMessage.
        /// </summary>
        public event EventHandler<ChatMessageEventArgs>? ChatMessageReceived;
        /// <summary>
        /// Raised both for ChatUserUpdate payloads and for the hub's "RefreshCurrentUserList" call.
        /// </summary>
        public event EventHandler<ChatUserEventArgs>? ChatUserUpdateReceived;
        /// <summary>
        /// Every diagnostic text in this class is built only when this is true, so turning it off
        /// also skips the string formatting.
        /// </summary>
        public bool LogMessageServer { get; set; } = false;
        public delegate void MessageServerLog(MessageServerInformation information);
        /// <summary>
        /// Handlers receive one MessageServerInformation per logged step; exceptions they throw are
        /// swallowed by AddMessageServerLog.
        /// </summary>
        public event MessageServerLog? MessageServerLogEvent;

        /// <summary>
        /// Raises the log event inside a catch-all, so a failing log handler cannot interrupt
        /// sending, receiving or reconnect handling.
        /// </summary>
        internal void AddMessageServerLog(MessageServerInformation information)
        {
            try
            {
                if (MessageServerLogEvent != null)
                {

                    MessageServerLogEvent(information);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a one-line summary of a data message by counting the models per runtime type
        /// name. Example: models of types A, A and B with regions 1 and 2 give "MessageType=...
        /// Regions=1,2 Office=... Messages=A=2,B=1".
        /// </summary>
        protected void AddMessageServerLog(string OFF_Guid, MessageType messageType, List<int> REG_Ids, List<ModelBase> models, int? size)
        {
            string regions = RegionsText(REG_Ids);
            var dict = new Dictionary<string, int>();
            foreach (ModelBase model in models)
            {
                string type = model.GetType().Name;
                // On the first model of a type the entry is stored as 0, so the increment below
                // makes it 1.
                if (!dict.TryGetValue(type, out int count))
                {
                    count = 0;
                    dict[type] = count;
                }
                dict[type] = ++count;
            }
            string messageList = "";
            foreach (string type in dict.Keys)
            {
                messageList += $"{type}={dict[type]},";
            }
            // Removes the separator after the last entry; an empty model list leaves an empty
            // Messages value.
            messageList = messageList.TrimEnd(',');
            AddMessageServerLog(new MessageServerInformation
            {
                Text = $"MessageType={messageType} Regions={regions} Office={OFF_Guid} Messages={messageList}",
                Size = size,
            });
        }

        /// <summary>
        /// A null or empty region list is shown as "All", which matches how ContainsRegion treats a
        /// null list as no filter.
        /// </summary>
        private static string RegionsText(List<int>? REG_Ids)
        {
            if (REG_Ids == null || REG_Ids.Count == 0)
            {
                return "All";
            }
            return string.Join(",", REG_Ids);
        }
        #endregion
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// FIFO of pending hub calls. An entry is removed only after its call completed, or failed
        /// while the connection was still up, so a call cut off by a disconnect stays at the head
        /// for the next drain.
        /// </summary>
        readonly ConcurrentQueue<Func<Task>> _messageQueue = new();
        private string _server;
        /// <summary>
        /// Stays null until Initialize builds the connection; SendToQueue drops work while it is
        /// null.
        /// </summary>
        private HubConnection? _connection;
        /// <summary>
        /// Keyed by the owner object passed to Subscribe (the service itself for messenger
        /// subscriptions), so Unsubscribe(owner) removes all of that owner's subscriptions at once.
        /// The lists are copied before every iteration here.
        /// </summary>
        private readonly ConcurrentDictionary<object, List<Subscription>> _subscriptions = new();

        /// <summary>
        /// True while one SendQueue loop is draining; read and written only under _sendLock.
        /// </summary>
        private bool _sending;
        /// <summary>
        /// Writes type names for objects, the same settings the hub protocol gets in Initialize. It
        /// is used to snapshot outgoing model lists and to decode chat payloads.
        /// </summary>
        private readonly Newtonsoft.Json.JsonSerializer _serializer = new Newtonsoft.Json.JsonSerializer
        {
            TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Objects,
            TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
            SerializationBinder = new NetCoreBinderSerializationBinder()
        };
        /// <summary>
        /// Guards the check-and-set of _sending so only one drain loop runs at a time.
        /// </summary>
        readonly Lock _sendLock = new();

        public SignalRMessageService(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Must run before any hub traffic. It hooks unobserved task exceptions, normalizes the
        /// URL, builds the connection, wires the hub callbacks and lifecycle events, then starts
        /// Connect in the background. It returns before the connection is up. Each call adds
        /// another process-wide exception handler and replaces the connection.
        /// </summary>
        public void Initialize(string url, Func<Task<string>> tokenProvider)
        {

            // Process-wide hook: marks every unobserved task exception as observed and logs each
            // inner exception. This covers the fire-and-forget Task.Run calls used throughout this
            // class.
            TaskScheduler.UnobservedTaskException += (sender, e) => {
                e.SetObserved();
                e.Exception.Handle((ex) => {
                    _cyritiaLogger.LogError(ex, "");
                    return true;
                });
            };
            _server = url;
            // Adds a trailing slash, so a url ending in "hub" becomes one ending in "hub/".
            if (!_server.EndsWith('/'))
            {
                _server += "/";
            }
            var builder = new HubConnectionBuilder()
                .WithUrl(_server, options =>
                {
                    // The SignalR client calls this provider to get the access token when it
                    // connects.
                    options.AccessTokenProvider = tokenProvider;
                })
                .WithAutomaticReconnect(new RetryPolicy(this))
                .AddNewtonsoftJsonProtocol(options => {
                    options.PayloadSerializerSettings.TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple;
                    options.PayloadSerializerSettings.TypeNameHandling = TypeNameHandling.Objects;
                    options.PayloadSerializerSettings.SerializationBinder = new NetCoreBinderSerializationBinder();
                });
            builder.Services.AddSignalR(options =>
            {
                // Null here removes the message size limit from these hub options.
                options.MaximumReceiveMessageSize = null;
                options.EnableDetailedErrors = true; // https://learn.microsoft.com/en-us/aspnet/core/signalr/diagnostics?view=aspnetcore-8.0
            });
            _connection = builder.Build();
            // This is the server's own "Connected" callback, separate from StartAsync completing
            // in Connect.
            _connection.On("Connected", () => OnConnected());
            _connection.On<User[]>("RefreshCurrentUserList", async (users) => await OnRefreshCurrentUserList(users));
            // Arguments are office guid, message type name, region list and payload. With the
            // Newtonsoft protocol an object parameter arrives as a JSON token, which OnReceiveData
            // relies on.
            _connection.On<string, string, List<int>, object?>("ReceiveData2", (OFF_Guid, messageType, REG_Ids, data) => OnReceiveData(OFF_Guid, messageType, REG_Ids, data));

            _connection.Reconnected += (arg) =>
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation() { Text = $"Connection.Reconnected" });
                }
                // Replays every stored subscription and the last status. The replayed calls are
                // queued, and the queue is drained because SendToQueue starts a drain.
                Resubscribe();
                return Task.CompletedTask;
            };
            _connection.Reconnecting += (arg) =>
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation() { Text = $"Connection.Reconnecting" });
                }
                // Both an outage starting and a final close raise Disconnected, so listeners see
                // one signal for either case.
                OnDisconnected();
                return Task.CompletedTask;
            };
            _connection.Closed += (arg) =>
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation() { Text = $"Connection.Close" });
                }
                OnDisconnected();
                return Task.CompletedTask;
            };

            // Fire-and-forget start; failures inside Connect are caught and logged there.
            Task.Run(async () => await Connect().ConfigureAwait(false)).ConfigureAwait(false);
        }
        /// <summary>
        /// Retries StartAsync while the connection is Disconnected. After a successful start it
        /// replays subscriptions and drains the queue. Only the first five failures are logged,
        /// because errorCount++ &lt; 5 holds for 0 through 4. Between attempts it waits Next(0, 5)
        /// * 1200 ms, i.e. 0, 1200, 2400, 3600 or 4800 ms; the upper bound 5 is exclusive.
        /// </summary>
        private async Task Connect()
        {
            var errorCount = 0;
            while (_connection.State == HubConnectionState.Disconnected)
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation() { Text = "Connecting Message server SignalR " + _server });
                }
                try
                {
                    if (!string.IsNullOrEmpty(_server))
                    {
                        await _connection.StartAsync().ConfigureAwait(false);
                        // Resubscribe enqueues its subscribe calls behind anything already queued,
                        // so earlier queued sends go out first.
                        Resubscribe();
                        // If Resubscribe's SendToQueue has already started a drain, the _sending
                        // flag makes this call return at once.
                        await SendQueue().ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    if (errorCount++ < 5)
                    {
                        _cyritiaLogger.LogError(ex, "");
                    }
                }
                await Task.Delay(new Random().Next(0, 5) * 1200);
            }
        }

        /// <summary>
        /// Queues a SubscribeAsync2 call for every stored subscription, then resends the last
        /// messenger status unless it is Logoff. Both the dictionary and each list are copied
        /// first, so handlers that change subscriptions during the replay do not disturb the
        /// iteration.
        /// </summary>
        private void Resubscribe()
        {
            var origSubscriptions = new Dictionary<object, List<Subscription>>(_subscriptions);
            if (LogMessageServer)
            {
                int subscriptionCount = 0;
                foreach (List<Subscription> subList in origSubscriptions.Values)
                {
                    subscriptionCount += subList.Count;
                }
                AddMessageServerLog(new MessageServerInformation() { Text = $"Resubscribe {subscriptionCount} subscriptions" });
            }

            foreach (List<Subscription> subscriptionList in origSubscriptions.Values)
            {
                var deepCopyList = new List<Subscription>(subscriptionList);
                foreach (Subscription item in deepCopyList)
                {
                    // Passing true skips the "already exists" check, so a hub call is queued even
                    // though the subscription is already stored locally.
                    InnerSubscribe(item, true);
                }
            }

            // Null until MessengerLogin or MessengerSetStatus has run. After MessengerLogoff the
            // status is Logoff and is not announced again on reconnect.
            if (CurrentMessengerStatus != null && CurrentMessengerStatus.Status != StatusTypes.Logoff)
            {
                MessengerSetStatus(CurrentMessengerStatus.USR_Guid, CurrentMessengerStatus.EMP_Name, CurrentMessengerStatus.Status);
            }
        }


        /// <summary>
        /// Picks one of three paths by message type name. ChatUserUpdate expects a JSON array of
        /// users and ChatMessage a JSON object; both raise chat events. Any other name must parse
        /// as a MessageType (Enum.Parse throws otherwise) with a JSON list of ModelBase, which goes
        /// to ReceiveData. Any exception is logged and the message is dropped.
        /// </summary>
        public void OnReceiveData(string OFF_Guid, string messageType, List<int>? REG_Ids, object? data)
        {
            try
            {
                if (messageType == nameof(MessageType.ChatUserUpdate))
                {
                    // If the payload is not an array, the cast yields null and the ToObject call
                    // throws, which the catch below logs.
                    var jArray = data as Newtonsoft.Json.Linq.JArray;
                    List<User> users = jArray.ToObject<List<User>>(_serializer);
                    OnChatUserUpdateReceived(users.ToArray());
                }
                else if (messageType == nameof(MessageType.ChatMessage))
                {
                    var jObject = data as Newtonsoft.Json.Linq.JObject;
                    ChatMessage message = jObject.ToObject<ChatMessage>(_serializer);
                    OnChatMessageReceived(message);
                }
                else
                {
                    JsonSerializerSettings settings = new JsonSerializerSettings
                    {
                        TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
                        TypeNameHandling = TypeNameHandling.Objects,
                        SerializationBinder = new NetCoreBinderSerializationBinder()
                    };
                    // The size passed on is the character length of the token's JSON text as
                    // rendered by ToString, not a byte count.
                    string json = data.ToString();
                    var models = JsonConvert.DeserializeObject<List<ModelBase>>(json, settings);
                    // Enum.Parse is case-sensitive here, so the name must match a MessageType
                    // member exactly.
                    ReceiveData(OFF_Guid, (MessageType)Enum.Parse(typeof(MessageType), messageType), REG_Ids, models, json.Length);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }

        }

        /// <summary>
        /// Handles the hub pushing a whole user list. Handlers run on a thread-pool task and any
        /// exception is logged instead of reaching the hub client.
        /// </summary>
        public async Task OnRefreshCurrentUserList(User[] users)
        {
            if (LogMessageServer)
            {
                AddMessageServerLog(new MessageServerInformation() { Text = $"OnRefreshCurrentUserList Users={users.Length}" });
            }
            await Task.Run(() =>
            {
                try
                {
                    OnChatUserUpdateReceived(users);
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                }
            }).ConfigureAwait(false);
        }

        #region Message Queue

        /// <summary>
        /// Queues a hub call and starts a background drain. Many calls can start many drains, but
        /// only one gets past the _sending check; the others return at once. Before Initialize the
        /// action is dropped.
        /// </summary>
        private void SendToQueue(Func<Task> action)
        {
            if (_connection == null)
            {
                return;
            }

            _messageQueue.Enqueue(action);

            _ = Task.Run(async () => await SendQueue().ConfigureAwait(false));
        }

        /// <summary>
        /// Includes the call currently being sent, because an entry is dequeued only after its
        /// invocation.
        /// </summary>
        public int OutputQueueCount
        {
            get { return _messageQueue.Count; }
        }

        /// <summary>
        /// Returns at once unless connected and no other drain is running. Otherwise it invokes
        /// queued calls head first until the queue is empty or the connection leaves the Connected
        /// state. The flag is cleared in finally so a later SendToQueue can start a new drain.
        /// </summary>
        private async Task SendQueue()
        {
            if (_connection == null)
            {
                return;
            }
            if (_connection.State != HubConnectionState.Connected)
            {
                return;
            }
            // The check and the set happen under one lock, so two concurrent callers cannot both
            // start draining.
            using (_sendLock.EnterScope())
            {
                if (_sending)
                {
                    // Send task already running, will continue send as long as there are data in queue.
                    return;
                }
                _sending = true;
            }

            try
            {
                // Peeks instead of dequeuing, so a call is still queued if the connection drops
                // while it runs.
                while (_messageQueue.TryPeek(out var action))
                {
                    if (_connection.State != HubConnectionState.Connected)
                    {
                        return;
                    }
                    try
                    {
                        await action.Invoke().ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        _cyritiaLogger.LogError(ex, "");
                        // A call that failed while still connected is dequeued below and not
                        // retried. A call that failed because of the disconnect is kept for the
                        // next drain.
                        if (_connection.State != HubConnectionState.Connected)
                        {
                            return;
                        }
                    }
                    _messageQueue.TryDequeue(out _);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
            finally
            {
                using (_sendLock.EnterScope())
                    _sending = false;
            }
        }
        #endregion

        /// <summary>
        /// Region filter: a null list on either side matches everything; otherwise at least one
        /// shared id is needed. Example: message 3,5 against subscription 5,7 matches on 5; message
        /// 3 against 5,7 does not. An empty message list against a non-null subscription list never
        /// matches.
        /// </summary>
        private static bool ContainsRegion(List<int>? REG_Ids_Message, List<int>? REG_Ids_Subscription)
        {
            if (REG_Ids_Subscription == null || REG_Ids_Message == null)
            {
                return true;
            }
            foreach (int REG_Id in REG_Ids_Message)
            {
                if (REG_Ids_Subscription.Contains(REG_Id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Delivers a model list to every subscription whose office guid and message type equal the
        /// message's and whose regions match. Each handler gets the same list instance. It serves
        /// both hub deliveries and Send's local delivery. An exception from any handler is logged
        /// and ends dispatch of this message to the remaining subscriptions.
        /// </summary>
        private void ReceiveData(string OFF_Guid, MessageType messageType, List<int>? REG_Ids, List<ModelBase> models, int? size)
        {
            try
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(OFF_Guid, messageType, REG_Ids, models, size);
                }
                foreach (List<Subscription> subscriptionList in _subscriptions.Values)
                {
                    var deepCopyList = new List<Subscription>(subscriptionList);
                    foreach (Subscription item in deepCopyList)
                    {
                        if (item.OfficeGuid == OFF_Guid && item.SubscriptionType == messageType && ContainsRegion(REG_Ids, item.REG_Ids))
                        {
                            item.NewMessageDelegate(models);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        /// <summary>
        /// Builds the Subscription record and stores and queues it as a new, not replayed,
        /// subscription.
        /// </summary>
        private bool InnerSubscribe(string OFF_Guid, string USR_Guid, MessageType messageType, NewMessage newMessageDelegate, object referenceObject, List<int>? REG_Ids)
        {
            var subscription = new Subscription
            {
                OfficeGuid = OFF_Guid,
                UserId = USR_Guid,
                SubscriptionType = messageType,
                NewMessageDelegate = newMessageDelegate,
                ReferenceObject = referenceObject,
                REG_Ids = REG_Ids
            };
            return InnerSubscribe(subscription, false);
        }
        /// <summary>
        /// Stores a subscription under its owner and queues its SubscribeAsync2 hub call. When not
        /// replaying and the owner already holds an equal subscription (by Subscription's own
        /// equality), it only logs and queues nothing. It always returns true.
        /// </summary>
        private bool InnerSubscribe(Subscription s, bool resubscribe)
        {
            string OFF_Guid = s.OfficeGuid;
            string USR_Guid = s.UserId;
            string messageType = s.SubscriptionType.ToString();
            List<int>? REG_Ids = s.REG_Ids;
            if (!resubscribe && _subscriptions.TryGetValue(s.ReferenceObject, out var list) && list.Contains(s))
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation
                    {
                        Text = $"Subscripton exists subscriptionType={messageType} regions={RegionsText(REG_Ids)} officeGuid={OFF_Guid}",
                    });
                }
            }
            else
            {
                // First subscription for an owner creates its list. Later ones append to the same
                // list instance.
                if (!_subscriptions.TryGetValue(s.ReferenceObject, out var subscriptions))
                {
                    subscriptions = [];
                    _subscriptions[s.ReferenceObject] = subscriptions;
                }

                // During a replay the subscription is already in its list, so this keeps the list
                // free of duplicates.
                if (!subscriptions.Contains(s))
                {
                    subscriptions.Add(s);
                }

                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation
                    {
                        Text = $"SendToQueue.SubscribeAsync2 subscriptionType={messageType} regions={RegionsText(REG_Ids)} officeGuid={OFF_Guid}"
                    });
                }
                // The lambda captures local copies of the subscription's values, so the hub call
                // sends what was current when it was queued. Duration is the elapsed milliseconds
                // of the hub call.
                SendToQueue(async () =>
                {
                    var sw1 = Environment.TickCount;
                    await _connection.InvokeAsync("SubscribeAsync2", OFF_Guid, USR_Guid, messageType, REG_Ids).ConfigureAwait(false);
                    if (LogMessageServer)
                    {
                        var sw2 = Environment.TickCount;
                        AddMessageServerLog(new MessageServerInformation
                        {
                            Text = $"SubscribeAsync2 subscriptionType={messageType} regions={RegionsText(REG_Ids)} officeGuid={OFF_Guid}",
                            Duration = Math.Abs(sw2 - sw1),
                        });
                    }
                });
            }
            return true;
        }

        /// <summary>
        /// Raises ChatUserUpdateReceived for both hub pushes and ChatUserUpdate payloads.
        /// Exceptions from handlers are swallowed silently.
        /// </summary>
        protected void OnChatUserUpdateReceived(User[] users)
        {
            try
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation() { Text = $"OnChatUserUpdateReceived users={users.Length}" });
                }
                ChatUserUpdateReceived?.Invoke(this, new ChatUserEventArgs(users));
            }
            catch {}
        }

        /// <summary>
        /// If the logging line or a handler throws, the exception is swallowed, so a bad message
        /// never reaches the hub callback.
        /// </summary>
        protected void OnChatMessageReceived(ChatMessage message)
        {
            try
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation() { Text = $"OnChatMessageReceived from " + message.Sender.Name });
                }
                ChatMessageReceived?.Invoke(this, new ChatMessageEventArgs(message));
            }
            catch {}
        }

        /// <summary>
        /// Called for Reconnecting, Closed and DisconnectAsync; handler exceptions are swallowed.
        /// </summary>
        protected void OnDisconnected()
        {
            try
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation() { Text = $"OnDisconnected" });
                }
                Disconnected?.Invoke(this, new EventArgs());
            }
            catch {}
        }

        /// <summary>
        /// Runs for the server's "Connected" callback, not for Reconnected.
        /// </summary>
        protected void OnConnected()
        {
            try
            {
                if (LogMessageServer)
                {
                    AddMessageServerLog(new MessageServerInformation() { Text = $"OnConnected (callback from server after connected)" });
                }
                Connected?.Invoke(this, new EventArgs());
            }
            catch {}
        }


        public bool IsConnected
        {
            get
            {
                // False before Initialize and in every state other than Connected, including
                // Reconnecting.
                return _connection != null && _connection.State == HubConnectionState.Connected;
            }
        }

        public int CurrentRunningLocalCacheUpdateTasks { get; private set; }

        /// <summary>
        /// Passes a null user id, so only office, type and regions identify the subscription on the
        /// hub. Repeating the same subscription for the same owner queues no second hub call.
        /// </summary>
        public bool Subscribe(string office_guid, MessageType subscriptionId, NewMessage messageDelegate, object referenceObject, List<int>? REG_Ids = null)
        {
            return InnerSubscribe(office_guid, null, subscriptionId, messageDelegate, referenceObject, REG_Ids);
        }

        /// <summary>
        /// Removes the owner's entries locally before queuing the hub calls, so local dispatch to
        /// it stops at once. Each queued UnsubscribeAsync2 checks the connection again when it runs
        /// and is skipped if not connected. Returns true even for an unknown owner.
        /// </summary>
        public bool Unsubscribe(object obj)
        {
            if (_subscriptions.TryGetValue(obj, out var subscriptions))
            {
                var deepCopyList = new List<Subscription>(subscriptions);
                _subscriptions.TryRemove(obj, out _);
                foreach (Subscription s in deepCopyList)
                {
                    string OFF_Guid = s.OfficeGuid;
                    string USR_Guid = s.UserId;
                    string messageType = s.SubscriptionType.ToString();
                    List<int>? REG_Ids = s.REG_Ids;

                    if (LogMessageServer)
                    {
                        AddMessageServerLog(new MessageServerInformation
                        {
                            Text = $"SendToQueue.UnsubscribeAsync2 subscriptionType={messageType} regions={RegionsText(REG_Ids)} officeGuid={OFF_Guid}",
                        });
                    }
                    SendToQueue(async () =>
                    {
                        var sw1 = Environment.TickCount;
                        if (_connection != null && _connection.State == HubConnectionState.Connected)
                        {
                            await _connection.InvokeAsync("UnsubscribeAsync2", OFF_Guid, USR_Guid, messageType, REG_Ids);
                        }
                        if (LogMessageServer)
                        {
                            var sw2 = Environment.TickCount;
                            AddMessageServerLog(new MessageServerInformation
                            {
                                Text = $"UnsubscribeAsync2 subscriptionType={messageType} regions={RegionsText(REG_Ids)} officeGuid={OFF_Guid}",
                                Duration = Math.Abs(sw2 - sw1)
                            });
                        }
                    });
                }
            }
            return true;
        }

        /// <summary>
        /// Wraps one model in a list and sends it like a batch.
        /// </summary>
        public bool Send(string OFF_Guid, MessageType messageType, ModelBase model, List<int>? REG_Ids = null)
        {
            List<ModelBase> models = new List<ModelBase>
            {
                model
            };
            return Send(OFF_Guid, messageType, models, REG_Ids);
        }

        /// <summary>
        /// When true, Send runs local subscription handlers on the caller's thread before
        /// returning; otherwise they run on a thread-pool task.
        /// </summary>
        public bool DirectReceiveData { get; set; }
        /// <summary>
        /// Sends a model list to the hub and also delivers it to this service's own matching
        /// subscriptions. The JSON snapshot is taken at call time, so later changes to the models
        /// do not alter what the queued call sends. Local handlers receive the original objects
        /// with no size. Always returns true.
        /// </summary>
        public bool Send(string OFF_Guid, MessageType messageType, List<ModelBase> models, List<int>? REG_Ids = null)
        {

            var snapshot = Newtonsoft.Json.Linq.JToken.FromObject(models, _serializer);
            if (DirectReceiveData)
            {
                ReceiveData(OFF_Guid, messageType, REG_Ids, models, null);
            }
            else
            {
                Task.Run(() =>
                {
                    ReceiveData(OFF_Guid, messageType, REG_Ids, models, null);
                }).ConfigureAwait(false);
            }
            if (LogMessageServer)
            {
                AddMessageServerLog(new MessageServerInformation()
                {
                    Text = $"SendToQueue.SendData2 messageType={messageType.ToString()} regions={RegionsText(REG_Ids)} officeGuid={OFF_Guid}",
                });
            }
            SendToQueue(async () =>
            {
                var sw1 = Environment.TickCount;

                await _connection.InvokeAsync("SendData2", OFF_Guid, messageType.ToString(), snapshot, REG_Ids);
                if (LogMessageServer)
                {
                    var sw2 = Environment.TickCount;
                    AddMessageServerLog(new MessageServerInformation()
                    {
                        Text = $"SendData2 messageType={messageType.ToString()} regions={RegionsText(REG_Ids)} officeGuid={OFF_Guid}",
                        Duration = Math.Abs(sw2 - sw1)
                    });
                }
            });
            return true;
        }

        /// <summary>
        /// Uses the user guid stored by MessengerLogin and a null name. The stored Logoff status
        /// keeps Resubscribe from announcing the user again.
        /// </summary>
        public void MessengerLogoff()
        {
            MessengerSetStatus(_USR_Guid, null, StatusTypes.Logoff);
        }

        /// <summary>
        /// Blocks until StopAsync completes and leaves queued calls in place, unlike
        /// DisconnectAsync, which first tries to drain them.
        /// </summary>
        public void ForceDisconnect()
        {
            _connection.StopAsync().Wait();
        }

        /// <summary>
        /// Identity from MessengerLogin. _OFF_Guid is the office used when sending chat messages
        /// and status.
        /// </summary>
        string _USR_Guid;
        string _EMP_Name;
        string _OFF_Guid;
        string _OFF_Name;
        /// <summary>
        /// Stores the identity and registers three subscriptions owned by this service with no
        /// delegate: chat for this user, chat for the office, and user updates for the office. Chat
        /// payloads reach callers through the chat events, not delegates. It then announces Normal
        /// status. Order matters: the status needs _OFF_Guid and _OFF_Name, which are set first.
        /// </summary>
        public bool MessengerLogin(string OFF_Guid, string OFF_Name, string USR_Guid, string EMP_Name)
        {
            _USR_Guid = USR_Guid;
            _EMP_Name = EMP_Name;
            _OFF_Guid = OFF_Guid;
            _OFF_Name = OFF_Name;
            InnerSubscribe(OFF_Guid, USR_Guid, MessageType.ChatMessage, null, this, null);
            InnerSubscribe(OFF_Guid, null, MessageType.ChatMessage, null, this, null);
            InnerSubscribe(OFF_Guid, null, MessageType.ChatUserUpdate, null, this, null);
            MessengerSetStatus(USR_Guid, EMP_Name, StatusTypes.Normal);
            return true;
        }

        /// <summary>
        /// Builds an office-addressed chat message and queues it. It routes under the logged-in
        /// office, falling back to the receiver office when no login happened. Unlike Send it is
        /// not delivered locally. msg is serialized only when the queued call runs.
        /// </summary>
        public bool MessengerOfficeMessage(string USR_Guid, string EMP_Name, string OFF_Guid_Receiver, string OFF_Name_Receiver, string message)
        {
            var msg = new ChatMessage
            {
                Message = message,
                ReceiverOffice = new Office
                {
                    Id = OFF_Guid_Receiver,
                    Name = OFF_Name_Receiver
                },
                Sender = new User
                {
                    Id = USR_Guid,
                    Name = EMP_Name
                }
            };
            if (LogMessageServer)
            {
                AddMessageServerLog(new MessageServerInformation { Text = $"SendToQueue.SendData2 (MessengerOfficeMessage) sender=" + EMP_Name });
            }
            SendToQueue(async () =>
            {
                var sw1 = Environment.TickCount;
                await _connection.InvokeAsync("SendData2", _OFF_Guid ?? OFF_Guid_Receiver, nameof(MessageType.ChatMessage), msg, null).ConfigureAwait(false);
                if (LogMessageServer)
                {
                    var sw2 = Environment.TickCount;
                    AddMessageServerLog(new MessageServerInformation
                    {
                        Text = $"SendData2 (MessengerOfficeMessage) sender=" + EMP_Name,
                        Duration = Math.Abs(sw2 - sw1),
                    });
                }
            });
            return true;
        }

        /// <summary>
        /// Like the office message but also names a receiver group. It always routes under the
        /// logged-in office guid, with no fallback.
        /// </summary>
        public bool MessengerGroupMessage(string USR_Guid, string EMP_Name, string OFF_Guid_Receiver, string OFF_Name_Receiver, string CHG_Id, string CHG_Name, string message)
        {
            var msg = new ChatMessage
            {
                Message = message,
                ReceiverOffice = new Office
                {
                    Id = OFF_Guid_Receiver,
                    Name = OFF_Name_Receiver
                },
                ReceiverGroup = new Group
                {
                    Id = CHG_Id,
                    Name = CHG_Name
                },
                Sender = new User
                {
                    Id = USR_Guid,
                    Name = EMP_Name
                },
            };
            if (LogMessageServer)
            {
                AddMessageServerLog(new MessageServerInformation { Text = $"SendToQueue.SendData2 (MessengerGroupMessage) sender=" + EMP_Name + " receiverGroup=" + CHG_Name });
            }
            SendToQueue(async () =>
            {
                var sw1 = Environment.TickCount;
                await _connection.InvokeAsync("SendData2", _OFF_Guid, nameof(MessageType.ChatMessage), msg, null).ConfigureAwait(false);
                if (LogMessageServer)
                {
                    var sw2 = Environment.TickCount;
                    AddMessageServerLog(new MessageServerInformation
                    {
                        Text = $"SendData2 (MessengerGroupMessage) sender=" + EMP_Name + " receiverGroup=" + CHG_Name,
                        Duration = Math.Abs(sw2 - sw1),
                    });
                }
            });
            return true;
        }

        /// <summary>
        /// Addresses a single user instead of an office; it routes under the logged-in office guid
        /// and is not delivered locally.
        /// </summary>
        public bool MessengerUserMessage(string USR_Guid, string EMP_Name, string USR_Guid_Receiver, string EMP_Name_Receiver, string message)
        {
            var msg = new ChatMessage
            {
                Message = message,
                ReceiverUser = new User
                {
                    Id = USR_Guid_Receiver,
                    Name = EMP_Name_Receiver
                },
                Sender = new User
                {
                    Id = USR_Guid,
                    Name = EMP_Name
                },
            };
            if (LogMessageServer)
            {
                AddMessageServerLog(new MessageServerInformation { Text = $"SendToQueue.SendData2 (MessengerUserMessage) sender=" + EMP_Name + " receiver=" + EMP_Name_Receiver });
            }
            SendToQueue(async () =>
            {
                var sw1 = Environment.TickCount;
                await _connection.InvokeAsync("SendData2", _OFF_Guid, nameof(MessageType.ChatMessage), msg, null).ConfigureAwait(false);
                if (LogMessageServer)
                {
                    var sw2 = Environment.TickCount;
                    AddMessageServerLog(new MessageServerInformation
                    {
                        Text = $"SendData2 (MessengerUserMessage) sender=" + EMP_Name + " receiver=" + EMP_Name_Receiver,
                        Duration = Math.Abs(sw2 - sw1),
                    });
                }
            });
            return true;
        }

        /// <summary>
        /// Last announced status, kept so Resubscribe can repeat it after a reconnect.
        /// </summary>
        private class CurrentMessengerStatusData
        {
            public string USR_Guid { get; set; } = null!;
            public string EMP_Name { get; set; } = null!;
            public StatusTypes Status { get; set; }
        }

        private CurrentMessengerStatusData CurrentMessengerStatus { get; set; }
        /// <summary>
        /// Records the status, then queues a ChatUserUpdate carrying one user whose office comes
        /// from the login fields. Before MessengerLogin those fields are null. Resubscribe calls
        /// this with the stored values to announce the status again.
        /// </summary>
        public bool MessengerSetStatus(string USR_Guid, string EMP_Name, StatusTypes status)
        {
            CurrentMessengerStatus = new CurrentMessengerStatusData
            {
                USR_Guid = USR_Guid,
                EMP_Name = EMP_Name,
                Status = status,
            };

            User[] users = new User[]
            {
                new User
                {
                    Id = USR_Guid,
                    Name = EMP_Name,
                    Status = status,
                    Offices = [
                        new Office{
                            Id = _OFF_Guid,
                            Name = _OFF_Name
                        }
                    ]
                }
            };
            if (LogMessageServer)
            {
                AddMessageServerLog(new MessageServerInformation { Text = $"SendToQueue.SendData2 (MessengerSetStatus) sender={EMP_Name} status={status}" });
            }
            SendToQueue(async () =>
            {
                var sw1 = Environment.TickCount;
                await _connection.InvokeAsync("SendData2", _OFF_Guid, nameof(MessageType.ChatUserUpdate), users, null).ConfigureAwait(false);
                if (LogMessageServer)
                {
                    var sw2 = Environment.TickCount;
                    AddMessageServerLog(new MessageServerInformation { Text = $"SendData2 (MessengerSetStatus) sender={EMP_Name} status={status}", Duration = Math.Abs(sw2 - sw1) });
                }
            });
            return true;
        }

        /// <summary>
        /// Drops all handlers of the four connection and chat events; MessageServerLogEvent keeps
        /// its handlers.
        /// </summary>
        public void ClearEvents()
        {
            ChatMessageReceived = null;
            ChatUserUpdateReceived = null;
            Disconnected = null;
            Connected = null;
        }

        /// <summary>
        /// Tries to flush queued calls for about 5000 ms, then stops the connection and raises
        /// Disconnected. While another drain runs or the connection is not Connected, SendQueue
        /// returns at once, so the loop keeps retrying until the queue is empty or the time is up.
        /// Does nothing if there is no connection or it is already Disconnected.
        /// </summary>
        public async Task DisconnectAsync(bool disconnect)
        {
            try
            {
                if (_connection == null || _connection.State == HubConnectionState.Disconnected)
                {
                    return;
                }
                var t1 = Environment.TickCount;
                while (!_messageQueue.IsEmpty)
                {
                    await SendQueue().ConfigureAwait(false);
                    if (Math.Abs(Environment.TickCount - t1) > 5000)
                    {
                        break;
                    }
                }
                await _connection.StopAsync();
                OnDisconnected();
            }
            catch(Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        /// <summary>
        /// Sends a RefreshDataMessage of type RefreshData to every region (null list), so it
        /// reaches both this service's own matching subscriptions and the hub. Always returns true.
        /// </summary>
        public bool RefreshData(string office_guid, int OFF_Id, int XXX_Id, int parentId, RefreshDataMessage.DataTypes dataType, bool delete)
        {
            Send(office_guid, MessageType.RefreshData, new RefreshDataMessage(OFF_Id, XXX_Id, parentId, dataType, delete, false), null);
            return true;
        }
    }
}
