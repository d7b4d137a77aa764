/*
 * Runs the server side of a chat: it answers client packets and pushes events to the connected
 * users. ExecuteProcess reads the PacketType parameter and hands the request to one handler, which
 * builds entity queries against the chat message, per-recipient message and pinned-user tables and
 * writes its result into the process output. Per-recipient rows carry a status of 0, 1 or 2,
 * mapped to posted, received and read. Sending, receiving and reading a message each queue an
 * event on the connections of the other party. A one-time cache of the latest message time per
 * sender and target is shared between InitChatProcess, which fills it, and GetUsersProcess, which
 * reads it. HandleStage reacts to user register and unregister processes by broadcasting to every
 * connection.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using VCLib.Server;
using VCLib.Common;
using System.Data;
using IxbeVel.ChatObjects;

namespace IxbeVel.ChatProcessing
{
    using EntityFactories;
    using DataLoadRequest = DataRequest;
    using EntityLoadRequest = DataQuery;
    using ParameterCollection = ExpressionList;
    using DataParameter = ConfigOption;
    using CompositeParameter = PriteTra.Expression.Path;
    using ConditionGroup = DependencyBuilder;
    using LogicalOperator = QueryOperator;
    using ConditionParameter = BinaryExpression;
    using EntityIdentifier = ArrayValue;
    using ColumnSet = AttributeSet;
    using LiteralParameter = EntityName;
    using ProcessDefinition = ProcessDescriptor;
    using ChatMessageEntity = ChatMessages.ChatMessageRecord;
    using ChatMessageUserEntity = UserChatMessages.ChatUserMessage;
    using TextMessageSelfEntity = ChatTextMessages.ChatTextMessage;
    using DataMessageSelfEntity = ChatMessaging.ChatDataMessage;
    using FileWithDataEntity = ChatMessaging.ChatFileRecord;
    using FileEntity = ChatMessaging.ChatFileRecord;
    using ChatGroupEntity = ChatGroups.ChatGroupRecord;
    using PinnedUserEntity = ChatPinnedUsers.ChatPinnedUser;

    public sealed class ChatProcessor : ProcessBase
    {
        /// <summary>
        /// Keeps whatever the base class declares and adds the single "ChatProcess" entry, so all
        /// chat packets arrive under that one process name.
        /// </summary>
        public override List<ProcessDefinition> GetProcesses()
        {
            List<ProcessDefinition> result = base.GetProcesses();

            result.Add(new ProcessDefinition("ChatProcess", null));

            return result;
        }

        /// <summary>
        /// The three user lifecycle processes added here are the ones HandleStage reacts to; a name
        /// not in this list never reaches HandleStage's switch.
        /// </summary>
        public override List<ProcessDefinition> GetSubscriptions()
        {
            List<ProcessDefinition> result = base.GetSubscriptions();

            result.Add(new ProcessDefinition("REGISTER_USER", null));
            result.Add(new ProcessDefinition("UNREGISTER_USER", null));
            result.Add(new ProcessDefinition("REREGISTER_USER", null));

            return result;
        }
        #region cache
        /// <summary>
        /// таблица: отправитель, получатель, дата+время последнего сообщения, отправленного ему от него
        /// </summary>
        private readonly Dictionary<ChatKey, DateTime> lastMessages = new Dictionary<ChatKey, DateTime>();

        /// <summary>
        /// Builds one grouped query over the message table, giving for each sender and target pair
        /// the greatest message time. The target is the recipient user, or the chat group when
        /// there is no recipient, through the coalesce of the two columns.
        /// </summary>
        void InitMessagesDictionary()
        {
            DataLoadRequest request = new DataLoadRequest();
            request.SetEntityName("IxbeVel.CHAT_MESSAGE");
            ParameterCollection columns = new ParameterCollection();
            columns.Add(ChatMessageEntity.UserFromName);
            columns.Add(new CoalesceParameter(new ParameterCollection(new DataParameter[] { ChatMessageEntity.UserToName, ChatMessageEntity.ChatGroupName })));
            columns.Add(new MaxParameter(ChatMessageEntity.MessageTimeName));
            request.Fields = columns;
            request.GroupBy.Add(ChatMessageEntity.UserFromName);
            // The group-by uses the same coalesce expression as the selected column, so each
            // sender and target pair comes back once; Dictionary.Add would throw on a repeated
            // key.
            request.GroupBy.Add(new CoalesceParameter(new ParameterCollection(new DataParameter[] { ChatMessageEntity.UserToName, ChatMessageEntity.ChatGroupName })));

            // Row layout follows the field order above: index 0 is the sender, 1 is the coalesced
            // target and 2 is the maximum message time.
            foreach (object[] row in (List<object[]>)request.Execute())
            {
                lastMessages.Add(new ChatKey((Guid)row[0], (Guid)row[1]), (DateTime)row[2]);
            }
        }
        #endregion

        #region  ProcessTypes

        /// <summary>
        /// Packet types not listed fall through the switch, so the process output is left unset for
        /// them. Received and read notifications share one handler, which uses the status carried
        /// in the message.
        /// </summary>
        public override void ExecuteProcess(Process process, ProcessOutput processOutput)
        {
            switch ((string)process.GetParameterValue("PacketType"))
            {
                case "InitChatProcess":
                    InitChatProcess(process, processOutput);
                    break;
                case "GetUsersProcess":
                    GetUsersProcess(process, processOutput);
                    break;
                case "GetNewMessagesInfoProcess":
                    GetNewMessagesInfoProcess(process, processOutput);
                    break;
                case "SendMessageProcess":
                    SendMessageProcess(process, processOutput);
                    break;
                case "MessageReceiveProcess":
                case "MessageReadProcess":
                    MessageStatusChange(process, processOutput);
                    break;
                case "GetMessagesProcess":
                    GetMessagesProcess(process, processOutput);
                    break;
            }
        }

        #region initialization
        private void InitChatProcess(Process process, ProcessOutput processOutput)
        {
            // The cache is filled lazily on the first init call. If the table holds no messages
            // the count stays 0, so the grouped query runs again on the next init.
            if (lastMessages.Count == 0)
                InitMessagesDictionary();
            // The current session user is always reported as online, since this packet arrives
            // over that user's own connection.
            User ue = (User)SessionProvider.Instance.CurrentUser;
            ChatUser user = new ChatObjects.ChatUser
                {
                    Name = ue.Name.Value,
                    UserID = ue.UserId.GuidValue(),
                    IsOnline = true,
                };
            processOutput[process] = user;
        }
        #endregion
        #region Получение пользователей
        /// <summary>
        /// Lists every user except the caller, with online state, pinned flag and last message
        /// time, in one query over the base users table. Two correlated subqueries become extra
        /// columns: the last message time between the caller and the row's user, and whether the
        /// caller has pinned that user.
        /// </summary>
        private void GetUsersProcess(Process process, ProcessOutput processOutput)
        {
            // последнее сообщение между текущим пользователем и пользователем из внешнего запроса
            ConditionGroup lastMessageCondition = new ConditionGroup(LogicalOperator.Or);
            // Incoming side: rows addressed to the caller, sent by the user of the outer row, and
            // only with status 2, so unread incoming messages do not count here.
            ConditionGroup receivedCondition = new ConditionGroup();
            receivedCondition.Add(new ConditionParameter(ChatMessageUserEntity.UsersName, new ItemReference(SessionProvider.Instance.CurrentUser, null)));
            CompositeParameter senderFrom = new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.UserFromName });
            // OwnerQueryLevel 1 makes this id refer to the enclosing users query rather than to
            // the subquery's own table; that is what ties each subquery to the current user row.
            CompositeParameter outerSenderId = new CompositeParameter(ExpressionType.IdField);
            outerSenderId.OwnerQueryLevel = 1;
            receivedCondition.Add(new ConditionParameter(senderFrom, outerSenderId));
            receivedCondition.Add(new ConditionParameter(ChatMessageUserEntity.StatusName, new EntityIdentifier(2)));
            lastMessageCondition.Add(receivedCondition);

            // Outgoing side: rows addressed to the outer user and sent by the caller, with no
            // status filter, so any sent message counts.
            ConditionGroup sentCondition = new ConditionGroup();
            CompositeParameter outerRecipientId = new CompositeParameter(ExpressionType.IdField);
            outerRecipientId.OwnerQueryLevel = 1;
            sentCondition.Add(new ConditionParameter(ChatMessageUserEntity.UsersName, outerRecipientId));
            sentCondition.Add(new ConditionParameter(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.UserFromName }), new ItemReference(SessionProvider.Instance.CurrentUser, null)));
            lastMessageCondition.Add(sentCondition);

            DataLoadRequest lastMessageRequest = new DataLoadRequest("IxbeVel.CHAT_USER_MESSAGE", lastMessageCondition);
            // Only one row is wanted. Sorting on the message row id after the update time breaks
            // ties between rows with equal update times, so the same row is picked each time.
            lastMessageRequest.Top = 1;
            lastMessageRequest.Fields.Add(ChatMessageUserEntity.UpdateTimeName);
            lastMessageRequest.SortBy(ChatMessageUserEntity.UpdateTimeName, true);
            lastMessageRequest.SortBy(ChatMessageUserEntity.ChatUserMessageIdName);

            // закреплён ли пользователь текущим пользователем
            ConditionGroup pinnedCondition = new ConditionGroup();
            // Pinned rows are those owned by the caller whose pinned user is the outer row's user.
            pinnedCondition.Add(new ConditionParameter(PinnedUserEntity.UsersName, new ItemReference(SessionProvider.Instance.CurrentUser, null)));
            CompositeParameter outerPinnedId = new CompositeParameter(ExpressionType.IdField);
            outerPinnedId.OwnerQueryLevel = 1;
            pinnedCondition.Add(new ConditionParameter(PinnedUserEntity.PinnedUserName, outerPinnedId));

            DataLoadRequest pinnedRequest = new DataLoadRequest("IxbeVel.CHAT_PINNED_USER", pinnedCondition);
            pinnedRequest.Top = 1;
            // The subquery selects the constant true, so the column is true when a pin row exists
            // and empty otherwise; the reader below turns empty into false.
            pinnedRequest.Fields.Add(new EntityIdentifier(true));

            // No condition is passed, so every base user is loaded. The added fields fix the
            // column order: 0 id, 1 name, 2 last message time, 3 pinned flag.
            DataLoadRequest usersRequest = new DataLoadRequest("VCLib.BASE_USERS", (PriteTra.Expression.Lexem)null);
            ParameterCollection columns = new ParameterCollection();
            columns.Add(ExpressionType.IdField);
            columns.Add(new CompositeParameter(new DataParameter[] { ExpressionType.Name }));
            columns.Add(lastMessageRequest);
            columns.Add(pinnedRequest);
            usersRequest.Fields = columns;

            List<ChatUser> usersList = new List<ChatUser>();
            // Online state is taken from the live connection list, not from the database; a user
            // with several connections appears more than once here, which does not change
            // Contains.
            List<Guid> usersIn = ServerCore.Instance.GetUserConnections().Select(c => (Guid)c.User.PrimaryKey).ToList();
            Guid currentUser = ((User)SessionProvider.Instance.CurrentUser).UserId.GuidValue();

            // A raw reader is used instead of entity loading because the subquery columns are
            // plain values, not entity fields.
            using (QueryExecutor dataReader = new QueryExecutor(usersRequest, null))
            using (IDataReader idr = dataReader.ExecuteReader(null))
                while (idr.Read())
                {
                    object[] rowValues = new object[idr.FieldCount];
                    idr.GetValues(rowValues);
                    Guid userID = (Guid)rowValues[0];
                    // The subquery column holds no value when the two users never exchanged a
                    // qualifying message, so the time stays null unless the cache supplies one.
                    DateTime? lastMessTime = rowValues[2] as DateTime?;
                    if (userID == currentUser) continue;
                    DateTime lm;
                    // The cache key is sender then target, so this looks up what the caller sent
                    // to this user and the next lookup what this user sent to the caller; the
                    // later of the database and cache times wins.
                    if (lastMessages.TryGetValue(new ChatKey(currentUser, userID), out lm))
                    {
                        // The cache is filled once, so the time read above may be the newer one.
                        if (!lastMessTime.HasValue || lastMessTime.Value < lm) lastMessTime = lm;
                    }
                    if (lastMessages.TryGetValue(new ChatKey(userID, currentUser), out lm))
                    {
                        if (!lastMessTime.HasValue || lastMessTime.Value < lm) lastMessTime = lm;
                    }

                    // закреплённые пользователи идут первыми
                    if ((rowValues[3] as bool?).GetValueOrDefault()) lastMessTime = DateTime.MaxValue;
                    // For example, a pinned user whose last message is an hour old is still
                    // reported with DateTime.MaxValue, so any sort by this time places pinned
                    // users above all others.
                    ChatUser newChatUser = new ChatObjects.ChatUser
                        {
                            Name = (string)rowValues[1],
                            UserID = userID,
                            IsOnline = usersIn.Contains(userID),
                            LastMessageTime = lastMessTime
                        };
                    usersList.Add(newChatUser);
                }

            processOutput[process] = usersList;
        }
        #endregion

        #region Сообщения
        /// <summary>
        /// Collects every message addressed to the caller that is not yet read (status other than
        /// 2), oldest first by message time, and groups them into one ChatStatus per sending user
        /// or per chat group.
        /// </summary>
        void GetNewMessagesInfoProcess(Process process, ProcessOutput processOutput)
        {
            EntityLoadRequest table = new EntityLoadRequest();
            table.SetEntityName("IxbeVel.CHAT_USER_MESSAGE");
            // Besides status, the column set pulls the message's sender, recipient, group id,
            // time, and then the text or file fields through the text and data message subtypes,
            // which GetMessageFromEntity needs without extra loads.
            ColumnSet columns = new ColumnSet(ChatMessageUserEntity.StatusName);
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.UserFromName }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.UserToName }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.ChatGroupName, ChatGroupEntity.ChatGroupIDColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.MessageTimeName }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, new LiteralParameter("IxbeVel.CHAT_TEXT_MESSAGE"), TextMessageSelfEntity.MessageTextName }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, new LiteralParameter("IxbeVel.CHAT_DATA_MESSAGE"), DataMessageSelfEntity.ChatFileColumn, FileWithDataEntity.ChatFileIDColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, new LiteralParameter("IxbeVel.CHAT_DATA_MESSAGE"), DataMessageSelfEntity.ChatFileColumn, FileWithDataEntity.NameColumn }));
            table.SetAttributes(columns);
            ConditionGroup condition = new ConditionGroup();
            condition.Add(new ConditionParameter(ChatMessageUserEntity.UsersName, new ItemReference(SessionProvider.Instance.CurrentUser, null)));
            condition.Add(new ConditionParameter(ChatMessageUserEntity.StatusName, new EntityIdentifier(2), OperatorKind.NotEqual));
            table.Condition = condition;
            // Sorting by message time keeps each group's NewMessages list in send order, because
            // rows are appended in the order they arrive.
            table.SortBy(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.MessageTimeName }));
            List<EntityRecord> res = table.Execute();
            // Keyed by sender id for direct messages or by group id for group messages; a group id
            // and a user id can share no entry as long as they never collide.
            Dictionary<Guid, ChatStatus> statuses = new Dictionary<Guid, ChatStatus>();

            foreach (ChatMessageUserEntity ce2 in res)
            {
                // узнаем, от кого сообщение - user или group
                Guid status_key = ce2.ChatMessage.ChatGroup == null
                                       ? (Guid)ce2.ChatMessage.UserFrom.PrimaryKey
                                       : ce2.ChatMessage.ChatGroup.ChatGroupID.GuidValue();

                ChatStatus status;
                // Если в коллекции статусов нет интересующего, создаем

                if (!statuses.TryGetValue(status_key, out status))
                {
                    // Only one of GroupID and UserID is set, so the client can tell a group
                    // conversation from a direct one by which is filled.
                    status = new ChatStatus{NewMessages = new List<ChatMessage>()};
                    if (ce2.ChatMessage.ChatGroup != null)
                        status.GroupID = status_key;
                    else
                    {
                        status.UserID = status_key;
                    }
                    statuses.Add(status_key, status);
                }
                //Если сообщение только отправлено - помечаем его доставленным
                if (ce2.Status == 0)
                {
                    // Fetching new messages counts as delivery: a posted row (0) becomes received
                    // (1), its update time is refreshed and it is saved at once, one save per row.
                    ce2.SetFieldValue(ChatMessageUserEntity.StatusName, 1);
                    ce2.UpdateTime.Value = DateTime.Now;
                    new Process("Save", ce2).Run();
                }
                // The message is mapped after the status change, so a row moved to received here
                // is mapped with that new status.
                status.NewMessages.Add(GetMessageFromEntity(ce2));

            }

            // Order of the returned list follows dictionary enumeration, not message time; only
            // the messages inside each status are time-ordered.
            processOutput[process] = statuses.Values.ToList();
        }

        /// <summary>
        /// Maps a per-recipient row and its parent message into the transport object. Text messages
        /// fill Text; any other message type is cast as a data message and fills File with the
        /// file's id and name.
        /// </summary>
        ChatMessage GetMessageFromEntity(ChatMessageUserEntity chatMessageUser)
        {
            ChatMessageEntity chatMessageEntity = chatMessageUser.ChatMessage;
            var message = new ChatObjects.ChatMessage();
            message.MessageID = (Guid)chatMessageEntity.PrimaryKey;
            message.UserMessageID = (Guid)chatMessageUser.PrimaryKey;
            if (chatMessageEntity is TextMessageSelfEntity)
            {
                message.Text = ((TextMessageSelfEntity)chatMessageEntity).MessageText.Value;
            }
            else
            {
                var dataMessageSelfEntity = (DataMessageSelfEntity) chatMessageEntity;
                message.File = new ChatFile
                    {
                        FileID = ((FileWithDataEntity)dataMessageSelfEntity.ChatFile).ChatFileID.GuidValue(),
                        Name = ((FileWithDataEntity)dataMessageSelfEntity.ChatFile).Name.Value
                    };
            }
            // Both sender and recipient are read through the user entity, so this expects a
            // message with a recipient user.
            message.UserFromId = chatMessageEntity.UserFrom.UserId.GuidValue();
            message.UserToId = chatMessageEntity.UserTo.UserId.GuidValue();
            message.MsgTime = chatMessageEntity.MessageTime.Value;
            // Status values outside 0 to 2 leave the message's status at its default.
            switch ((int)chatMessageUser.Status)
            {
                case 0:
                    message.Status = MessageStatus.Posted;
                    break;
                case 1:
                    message.Status = MessageStatus.Received;
                    break;
                case 2:
                    message.Status = MessageStatus.Readed;
                    break;
            }
            return message;
        }

        /// <summary>
        /// Loads one page of the conversation between the caller and the user named in the query,
        /// newest page first when Page is 0.
        /// </summary>
        private void GetMessagesProcess(Process process, ProcessOutput processOutput)
        {
            // UserID is read with .Value, so a query without a user id throws
            // InvalidOperationException before any database work.
            MessageQuery messageQuery = (MessageQuery)process.Object;
            EntityLoadRequest request = new EntityLoadRequest();
            request.SetEntityName("IxbeVel.CHAT_USER_MESSAGE");
            ColumnSet columns = new ColumnSet(ChatMessageUserEntity.StatusName);
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.UserFromName }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.UserToName }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.ChatGroupName, ChatGroupEntity.ChatGroupIDColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.MessageTimeName }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, new LiteralParameter("IxbeVel.CHAT_TEXT_MESSAGE"), TextMessageSelfEntity.MessageTextName }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, new LiteralParameter("IxbeVel.CHAT_DATA_MESSAGE"), DataMessageSelfEntity.ChatFileColumn, FileWithDataEntity.ChatFileIDColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, new LiteralParameter("IxbeVel.CHAT_DATA_MESSAGE"), DataMessageSelfEntity.ChatFileColumn, FileWithDataEntity.NameColumn }));
            request.SetAttributes(columns);

            ConditionGroup condition = new ConditionGroup();
            ConditionGroup directions = new ConditionGroup(LogicalOperator.Or);
            // прочитанные сообщения от собеседника
            ConditionGroup direction = new ConditionGroup();
            // Incoming messages are included only once read (status 2); unread ones are delivered
            // through GetNewMessagesInfoProcess instead, which returns exactly the rows with
            // status other than 2.
            direction.Add(new ConditionParameter(ChatMessageUserEntity.UsersName, new ItemReference(SessionProvider.Instance.CurrentUser, null)));
            direction.Add(new ConditionParameter(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.UserFromName }), new EntityIdentifier(messageQuery.UserID.Value)));
            direction.Add(new ConditionParameter(ChatMessageUserEntity.StatusName, new EntityIdentifier(2)));
            directions.Add(direction);
            // сообщения собеседнику
            direction = new ConditionGroup();
            // Outgoing messages to the other user are included in any status, so the sender also
            // sees undelivered ones.
            direction.Add(new ConditionParameter(ChatMessageUserEntity.UsersName, new EntityIdentifier(messageQuery.UserID.Value)));
            direction.Add(new ConditionParameter(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.UserFromName }), new ItemReference(SessionProvider.Instance.CurrentUser, null)));
            directions.Add(direction);
            condition.Add(directions);
            request.Condition = condition;
            request.SortBy(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.ChatMessageName, ChatMessageEntity.MessageTimeName }), true);
            request.Top = messageQuery.Count;
            // Paging by whole pages: with Count 20 and Page 2 the query skips 40 rows and returns
            // the next 20.
            request.Offset = messageQuery.Page * messageQuery.Count;
            List<EntityRecord> collection = request.Execute();

            List<ChatMessage> output = new List<ChatMessage>();
            foreach (ChatMessageUserEntity message in collection)
            {
                output.Add(GetMessageFromEntity(message));
            }
            processOutput[process] = output;
        }

        /// <summary>
        /// Stores a new text or file message and, for a direct message, creates the recipient's
        /// delivery row and notifies the recipient's open connections.
        /// </summary>
        void SendMessageProcess(Process process, ProcessOutput processOutput)
        {
            ChatMessage message = (ChatMessage)process.Object;
            // The sender named in the packet must be the session user; anything else is rejected
            // before any entity is created.
            if (message.UserFrom.UserID != ((User)SessionProvider.Instance.CurrentUser).UserId.GuidValue())
                throw new UnauthorizedAccessException("Сообщение можно отправить только от своего имени.");
            ChatMessageEntity chatMessageSelf;
            // A file makes it a data message with a new file entity holding name and content;
            // otherwise it is a text message. Both take the client-supplied MessageID as their
            // primary key and the server's current time.
            if (message.File != null)
            {
                //Создаю сообщение с файлом
                chatMessageSelf = (DataMessageSelfEntity)EntityRecord.Create("IxbeVel.CHAT_DATA_MESSAGE", true);
                chatMessageSelf.SetFieldValue(ExpressionType.IdField, message.MessageID);
                chatMessageSelf.MessageTime.Value = DateTime.Now;
                FileEntity uEntity = EntityRecord.Create("IxbeVel.CHAT_FILE", true) as FileEntity;
                //Сохраняю имя файла
                ((FileWithDataEntity)uEntity).Name.Value = message.File.Name;
                //Сохраняю его содержимое.
                ((FileWithDataEntity)uEntity).Content = message.File.Content;
                //Привязываю сущность файла к сообщению
                ((DataMessageSelfEntity)chatMessageSelf).ChatFile = uEntity;
            }
            else
            {
                //Создаю сообщение
                chatMessageSelf = (TextMessageSelfEntity)EntityRecord.Create("IxbeVel.CHAT_TEXT_MESSAGE", true);
                chatMessageSelf.SetFieldValue(ExpressionType.IdField, message.MessageID);
                chatMessageSelf.MessageTime.Value = DateTime.Now;
                ((TextMessageSelfEntity) chatMessageSelf).MessageText.Value = message.Text;
            }
            // The sender and recipient are taken from the user cache and cloned with SimpleClone
            // before being attached to the message entity.
            chatMessageSelf.UserFrom = (User)UserCache.Users.Get(message.UserFrom.UserID).SimpleClone();
            // With no recipient user, no per-recipient row is created and no one is notified; only
            // the message itself is saved.
            if (message.UserTo != null)
            {
                chatMessageSelf.UserTo = (User)UserCache.Users.Get(message.UserTo.UserID).SimpleClone();
                // The delivery row starts at status 0 (posted) and becomes 1 when the recipient
                // fetches new messages or reports receipt.
                ChatMessageUserEntity gms = (ChatMessageUserEntity)chatMessageSelf.ChatUserMessages.AddNew();
                gms.Users = chatMessageSelf.UserTo;
                gms.UpdateTime.Value = DateTime.Now;
                gms.SetFieldValue(ChatMessageUserEntity.StatusName, 0);
                // The row's key is copied into the outgoing message before the event is built, so
                // recipients get the id they must send back in MessageStatusChange.
                message.UserMessageID = (Guid)gms.PrimaryKey;
                // One event is queued per connection of the recipient, so a user logged in more
                // than once gets it on each connection.
                List<UserConnection> connections = ServerCore.Instance.GetUserConnections().Where(c => (Guid)c.User.PrimaryKey == message.UserTo.UserID).ToList();
                if (connections != null && connections.Count > 0)
                {
                    foreach (UserConnection connection in connections)
                    {
                        Process tempProcess = ChatEvents.CreateEventProcess("MessageReceive", message);
                        connection.AddEvent(tempProcess);
                    }
                }
            }

            // The save covers the message together with the file entity and delivery row attached
            // above; the events were queued before this save runs.
            new Process("Save", chatMessageSelf).Run();
        }

        /// <summary>
        /// Applies a receipt or read report to the delivery row named by UserMessageID and tells
        /// the original sender.
        /// </summary>
        void MessageStatusChange(Process process, ProcessOutput processOutput)
        {
            ChatMessage message = (ChatMessage)process.Object;
            var chatMessageUser = (ChatMessageUserEntity)EntityRecord.Find("IxbeVel.CHAT_USER_MESSAGE", message.UserMessageID);

            bool changeMessageStatus = false;
            // Received sets status 1 and read sets status 2; posted changes nothing, so nothing is
            // saved and no event is sent.
            switch (message.Status)
            {
                case MessageStatus.Received:
                    chatMessageUser.SetFieldValue(ChatMessageUserEntity.StatusName, 1);
                    changeMessageStatus = true;
                    break;
                case MessageStatus.Readed:
                    chatMessageUser.SetFieldValue(ChatMessageUserEntity.StatusName, 2);
                    changeMessageStatus = true;
                    break;
                case MessageStatus.Posted:
                    break;
            }
            if (changeMessageStatus)
            {
                new Process("Save", chatMessageUser).Run();
                // The sender is taken from UserFrom when present, otherwise from UserFromId, which
                // is the field GetMessageFromEntity fills.
                var connections = ServerCore.Instance.GetUserConnections().Where(c => (Guid)c.User.PrimaryKey == (message.UserFrom == null ? message.UserFromId : message.UserFrom.UserID)).ToList();
                if (connections != null && connections.Count > 0)
                {
                    foreach (UserConnection connection in connections)
                    {
                        Process tempProcess = ChatEvents.CreateEventProcess("MessageStatusChange" ,message);
                        connection.AddEvent(tempProcess);
                    }
                }

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Only the Runned stage is handled; every other stage of the subscribed processes returns
        /// at once.
        /// </summary>
        public override void HandleStage(ActionMode reason, Process process, ProcessOutput processOutput)
        {
            if (reason != ActionMode.Runned) return;
            switch (process.Name)
            {
                case "REGISTER_USER":
                case "REREGISTER_USER":
                    {
                        IUserConnection conn = (IUserConnection)process.Object;

                        // Validate runs before the user lookup, so the connection is checked
                        // before its UserId string is parsed into a Guid.
                        conn.Validate();

                        User ue = null;
                        // A user id not found in the user cache ends the handler silently, without
                        // any broadcast.
                        if (!UserCache.Users.TryGet(new Guid(conn.UserId), ref ue))
                            return;

                        ChatUser user = new ChatObjects.ChatUser
                            {
                                Name = ue.Name.Value,
                                UserID = ue.UserId.GuidValue(),
                                IsOnline = true,
                            };
                        // The registration is announced to every connection returned by the server
                        // at this point.
                        OnServerEventHandler(ChatEvents.CreateEventProcess("UserRegister", user));

                        break;
                    }
                case "UNREGISTER_USER":
                    {
                        // Unregistrations carrying the FromCleanupThread parameter are skipped, so
                        // no departure event is broadcast for them.
                        if (process.GetParameterValue("FromCleanupThread") == null)
                        {
                            UserConnection user = process.Object as UserConnection;
                            // When the process does not carry the connection, the current thread
                            // principal is cast to UserConnection instead.
                            if (user == null)
                                user = (UserConnection)System.Threading.Thread.CurrentPrincipal;

                            User ue = null;
                            if (UserCache.Users.TryGet((Guid)user.User.PrimaryKey, ref ue))
                            {
                                ChatUser chatUser = new ChatObjects.ChatUser
                                    {
                                        Name = ue.Name.Value,
                                        UserID = ue.UserId.GuidValue(),
                                        IsOnline = true,
                                    };
                                OnServerEventHandler(ChatEvents.CreateEventProcess("UserUnRegister", chatUser));
                            }
                        }
                        break;
                    }
            }

        }

        /// <summary>
        /// Рассылает событие всем подключённым пользователям
        /// </summary>
        /// <param name="process"></param>
        void OnServerEventHandler(Process process)
        {
            // Queues the same process object on every connection the server reports, one AddEvent
            // call each.
            foreach (UserConnection connection in ServerCore.Instance.GetUserConnections())
            {
                connection.AddEvent(process);
            }
        }
    }
}
