using System;
using System.Linq;
using System.Collections.Generic;
using VCLib.Entities;
using VCLib.Common;
using System.Data;
using IxbeVel.ChatObjects;

namespace IxbeVel.ChatProcessing
{
    public sealed class ChatProcessor : ServerComponent
    {
        public override List<ProcessDefinition> GetRequiredProcesses()
        {
            List<ProcessDefinition> result = base.GetRequiredProcesses();

            result.Add(new ProcessDefinition("ChatProcess", null));

            return result;
        }

        public override List<ProcessDefinition> GetRegistrationProcesses()
        {
            List<ProcessDefinition> result = base.GetRegistrationProcesses();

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

        void InitMessagesDictionary()
        {
            DataLoadRequest request = new DataLoadRequest();
            request.SetEntity("IxbeVel.CHAT_MESSAGE");
            ParameterCollection columns = new ParameterCollection();
            columns.Add(ChatMessageEntity.UserFromColumn);
            columns.Add(new CoalesceParameter(new ParameterCollection(new DataParameter[] { ChatMessageEntity.UserToColumn, ChatMessageEntity.GroupColumn })));
            columns.Add(new MaxParameter(ChatMessageEntity.TimeSendColumn));
            request.Columns = columns;
            request.AddGroupBy(ChatMessageEntity.UserFromColumn);
            request.AddGroupBy(new CoalesceParameter(new ParameterCollection(new DataParameter[] { ChatMessageEntity.UserToColumn, ChatMessageEntity.GroupColumn })));

            foreach (object[] row in (List<object[]>)request.Load())
            {
                lastMessages.Add(new ChatKey((Guid)row[0], (Guid)row[1]), (DateTime)row[2]);
            }
        }
        #endregion

        #region  ProcessTypes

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
            if (lastMessages.Count == 0)
                InitMessagesDictionary();
            ParameterConstants ue = (ParameterConstants)CurrentUser.Session.Entity;
            ChatUser user = new ChatObjects.ChatUser
                {
                    Name = ue.UserData.Name.Value,
                    UserID = ue.UserId.Value,
                    IsOnline = true,
                };
            processOutput[process] = user;
        }
        #endregion
        #region Получение пользователей
        private void GetUsersProcess(Process process, ProcessOutput processOutput)
        {
            // последнее сообщение между текущим пользователем и пользователем из внешнего запроса
            ConditionGroup lastMessageCondition = new ConditionGroup(LogicalOperator.Or);
            ConditionGroup receivedCondition = new ConditionGroup();
            receivedCondition.Add(new ConditionParameter(ChatMessageUserEntity.RecipientColumn, new ContextParameter(CurrentUser.UserIdParameter)));
            CompositeParameter senderFrom = new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.UserFromColumn });
            CompositeParameter outerSenderId = new CompositeParameter(ParameterConstants.IdColumn);
            outerSenderId.SetLevel(1);
            receivedCondition.Add(new ConditionParameter(senderFrom, outerSenderId));
            receivedCondition.Add(new ConditionParameter(ChatMessageUserEntity.StatusColumn, new EntityIdentifier(2)));
            lastMessageCondition.Add(receivedCondition);

            ConditionGroup sentCondition = new ConditionGroup();
            CompositeParameter outerRecipientId = new CompositeParameter(ParameterConstants.IdColumn);
            outerRecipientId.SetLevel(1);
            sentCondition.Add(new ConditionParameter(ChatMessageUserEntity.RecipientColumn, outerRecipientId));
            sentCondition.Add(new ConditionParameter(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.UserFromColumn }), new ContextParameter(CurrentUser.UserIdParameter)));
            lastMessageCondition.Add(sentCondition);

            DataLoadRequest lastMessageRequest = new DataLoadRequest("IxbeVel.CHAT_USER_MESSAGE", lastMessageCondition);
            lastMessageRequest.Limit = 1;
            lastMessageRequest.Columns = ChatMessageUserEntity.TimeReceivedColumn;
            lastMessageRequest.AddOrder(ChatMessageUserEntity.TimeReceivedColumn, true);
            lastMessageRequest.AddOrder(ChatMessageUserEntity.IdColumn);

            // закреплён ли пользователь текущим пользователем
            ConditionGroup pinnedCondition = new ConditionGroup();
            pinnedCondition.Add(new ConditionParameter(PinnedUserEntity.OwnerColumn, new ContextParameter(CurrentUser.UserIdParameter)));
            CompositeParameter outerPinnedId = new CompositeParameter(ParameterConstants.IdColumn);
            outerPinnedId.SetLevel(1);
            pinnedCondition.Add(new ConditionParameter(PinnedUserEntity.PinnedUserColumn, outerPinnedId));

            DataLoadRequest pinnedRequest = new DataLoadRequest("IxbeVel.CHAT_PINNED_USER", pinnedCondition);
            pinnedRequest.Limit = 1;
            pinnedRequest.Columns = new EntityIdentifier(true);

            DataLoadRequest usersRequest = new DataLoadRequest("VCLib.BASE_USERS", (DataParameter)null);
            ParameterCollection columns = new ParameterCollection();
            columns.Add(ParameterConstants.IdColumn);
            columns.Add(new CompositeParameter(new DataParameter[] { ParameterConstants.UserDataColumn, ReservedFields.Name }));
            columns.Add(lastMessageRequest);
            columns.Add(pinnedRequest);
            usersRequest.Columns = columns;

            List<ChatUser> usersList = new List<ChatUser>();
            List<Guid> usersIn = ServerCore.Instance.GetUserConnections().Select(c => (Guid)c.User.KeyField.Value).ToList();
            Guid currentUser = ((ParameterConstants)CurrentUser.Session.Entity).UserId.Value;

            using (EntityDataReader dataReader = new EntityDataReader(usersRequest))
            using (IDataReader idr = dataReader.ExecuteReader())
                while (idr.Read())
                {
                    object[] rowValues = new object[idr.FieldCount];
                    idr.GetValues(rowValues);
                    Guid userID = (Guid)rowValues[0];
                    DateTime? lastMessTime = rowValues[2] as DateTime?;
                    if (userID == currentUser) continue;
                    DateTime lm;
                    if (lastMessages.TryGetValue(new ChatKey(currentUser, userID), out lm))
                    {
                        lastMessTime = lm;
                    }
                    if (lastMessages.TryGetValue(new ChatKey(userID, currentUser), out lm))
                    {
                        if (!lastMessTime.HasValue || lastMessTime.Value < lm) lastMessTime = lm;
                    }

                    // закреплённые пользователи идут первыми
                    if ((rowValues[3] as bool?).GetValueOrDefault()) lastMessTime = DateTime.MaxValue;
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
        void GetNewMessagesInfoProcess(Process process, ProcessOutput processOutput)
        {
            EntityLoadRequest table = new EntityLoadRequest();
            table.SetEntity("IxbeVel.CHAT_USER_MESSAGE");
            ColumnSet columns = new ColumnSet(ChatMessageUserEntity.StatusColumn);
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.UserFromColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.UserToColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.GroupColumn, ChatGroupEntity.GroupUserColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.TimeSendColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, new LiteralParameter("IxbeVel.CHAT_TEXT_MESSAGE"), TextMessageSelfEntity.TextColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, new LiteralParameter("IxbeVel.CHAT_DATA_MESSAGE"), DataMessageSelfEntity.FileColumn, FileWithDataEntity.IdColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, new LiteralParameter("IxbeVel.CHAT_DATA_MESSAGE"), DataMessageSelfEntity.FileColumn, FileWithDataEntity.NameColumn }));
            table.SetColumns(columns);
            ConditionGroup condition = new ConditionGroup();
            condition.Add(new ConditionParameter(ChatMessageUserEntity.RecipientColumn, new ContextParameter(CurrentUser.UserIdParameter)));
            condition.Add(new ConditionParameter(ChatMessageUserEntity.StatusColumn, new EntityIdentifier(2), ParameterDataType.NotEqual));
            table.Condition = condition;
            table.AddOrder(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.TimeSendColumn }));
            EntityCollection res = table.LoadEntities();
            Dictionary<Guid, ChatStatus> statuses = new Dictionary<Guid, ChatStatus>();

            foreach (ChatMessageUserEntity ce2 in res)
            {
                // узнаем, от кого сообщение - user или group
                Guid status_key = ce2.Message.Group == null
                                       ? (Guid)ce2.Message.UserFrom.KeyField.Value
                                       : ce2.Message.Group.GroupUserId.Value;

                ChatStatus status;
                // Если в коллекции статусов нет интересующего, создаем

                if (!statuses.TryGetValue(status_key, out status))
                {
                    status = new ChatStatus{NewMessages = new List<ChatMessage>()};
                    if (ce2.Message.Group != null)
                        status.GroupID = status_key;
                    else
                    {
                        status.UserID = status_key;
                    }
                    statuses.Add(status_key, status);
                }
                //Если сообщение только отправлено - помечаем его доставленным
                if (ce2.Status.Value == 0)
                {
                    ce2.Status.Value = 1;
                    ce2.TimeReceived.Value = DateTime.Now;
                    ce2.Update();
                }
                status.NewMessages.Add(GetMessageFromEntity(ce2));

            }

            processOutput[process] = statuses.Values.ToList();
        }

        ChatMessage GetMessageFromEntity(ChatMessageUserEntity chatMessageUser)
        {
            ChatMessageEntity chatMessageEntity = chatMessageUser.Message;
            var message = new ChatObjects.ChatMessage();
            message.MessageID = (Guid)chatMessageEntity.ID;
            message.UserMessageID = (Guid)chatMessageUser.ID;
            if (chatMessageEntity is TextMessageSelfEntity)
            {
                message.Text = ((TextMessageSelfEntity)chatMessageEntity).Text.Value;
            }
            else
            {
                var dataMessageSelfEntity = (DataMessageSelfEntity) chatMessageEntity;
                message.File = new ChatFile
                    {
                        FileID = ((FileWithDataEntity)dataMessageSelfEntity.File).Id.Value,
                        Name = ((FileWithDataEntity)dataMessageSelfEntity.File).Name.Value
                    };
            }
            message.UserFromId = chatMessageEntity.UserFrom.UserId.Value;
            message.UserToId = chatMessageEntity.UserTo.UserId.Value;
            message.MsgTime = chatMessageEntity.TimeSend.Value;
            switch (chatMessageUser.Status.Value)
            {
                case 0:
                    message.Status = MessageStatus.Sended;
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

        private void GetMessagesProcess(Process process, ProcessOutput processOutput)
        {
            MessageQuery messageQuery = (MessageQuery)process.Object;
            EntityLoadRequest request = new EntityLoadRequest();
            request.SetEntity("IxbeVel.CHAT_USER_MESSAGE");
            ColumnSet columns = new ColumnSet(ChatMessageUserEntity.StatusColumn);
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.UserFromColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.UserToColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.GroupColumn, ChatGroupEntity.GroupUserColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.TimeSendColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, new LiteralParameter("IxbeVel.CHAT_TEXT_MESSAGE"), TextMessageSelfEntity.TextColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, new LiteralParameter("IxbeVel.CHAT_DATA_MESSAGE"), DataMessageSelfEntity.FileColumn, FileWithDataEntity.IdColumn }));
            columns.Add(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, new LiteralParameter("IxbeVel.CHAT_DATA_MESSAGE"), DataMessageSelfEntity.FileColumn, FileWithDataEntity.NameColumn }));
            request.SetColumns(columns);

            ConditionGroup condition = new ConditionGroup();
            ConditionGroup directions = new ConditionGroup(LogicalOperator.Or);
            // прочитанные сообщения от собеседника
            ConditionGroup direction = new ConditionGroup();
            direction.Add(new ConditionParameter(ChatMessageUserEntity.RecipientColumn, new ContextParameter(CurrentUser.UserIdParameter)));
            direction.Add(new ConditionParameter(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.UserFromColumn }), new EntityIdentifier(messageQuery.UserID.Value)));
            direction.Add(new ConditionParameter(ChatMessageUserEntity.StatusColumn, new EntityIdentifier(2)));
            directions.Add(direction);
            // сообщения собеседнику
            direction = new ConditionGroup();
            direction.Add(new ConditionParameter(ChatMessageUserEntity.RecipientColumn, new EntityIdentifier(messageQuery.UserID.Value)));
            direction.Add(new ConditionParameter(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.UserFromColumn }), new ContextParameter(CurrentUser.UserIdParameter)));
            directions.Add(direction);
            condition.Add(directions);
            request.Condition = condition;
            request.AddOrder(new CompositeParameter(new DataParameter[] { ChatMessageUserEntity.MessageColumn, ChatMessageEntity.TimeSendColumn }), true);
            request.Limit = messageQuery.Count;
            request.Offset = messageQuery.Page * messageQuery.Count;
            EntityCollection collection = request.LoadEntities();

            List<ChatMessage> output = new List<ChatMessage>();
            foreach (ChatMessageUserEntity message in collection)
            {
                output.Add(GetMessageFromEntity(message));
            }
            processOutput[process] = output;
        }

        void SendMessageProcess(Process process, ProcessOutput processOutput)
        {
            ChatMessage message = (ChatMessage)process.Object;
            ChatMessageEntity chatMessageSelf;
            if (message.File != null)
            {
                //Создаю сообщение с файлом
                chatMessageSelf = (DataMessageSelfEntity)EntityRegistry.GetEntity("IxbeVel.CHAT_DATA_MESSAGE", message.MessageID);
                chatMessageSelf.Create();
                chatMessageSelf.TimeSend.Value = DateTime.Now;
                FileEntity uEntity = EntityRegistry.CreateEntity("IxbeVel.CHAT_FILE", true) as FileEntity;
                //Сохраняю имя файла
                ((FileWithDataEntity)uEntity).Name.Value = message.File.Name;
                //Сохраняю его содержимое.
                ((BlobBinaryField)((FileWithDataEntity)uEntity).Content).Value = message.File.Content;
                //Привязываю сущность файла к сообщению
                ((DataMessageSelfEntity)chatMessageSelf).File = uEntity;
            }
            else
            {
                //Создаю сообщение
                chatMessageSelf = (TextMessageSelfEntity)EntityRegistry.GetEntity("IxbeVel.CHAT_TEXT_MESSAGE", message.MessageID);
                chatMessageSelf.Create();
                chatMessageSelf.TimeSend.Value = DateTime.Now;
                ((TextMessageSelfEntity) chatMessageSelf).Text.Value = message.Text;
            }
            chatMessageSelf.UserFrom = (ParameterConstants)UserCache.Users.Get(message.UserFrom.UserID).Clone();
            if (message.UserTo != null)
            {
                chatMessageSelf.UserTo = (ParameterConstants)UserCache.Users.Get(message.UserTo.UserID).Clone();
                ChatMessageUserEntity gms = (ChatMessageUserEntity)chatMessageSelf.Recipients.AddNew();
                gms.SetRecipient(chatMessageSelf.UserTo);
                gms.TimeReceived.Value = DateTime.Now;
                gms.Status.Value = 0;
                message.UserMessageID = (Guid)gms.ID;
                List<UserConnection> connections = ServerCore.Instance.GetUserConnections().Where(c => (Guid)c.User.KeyField.Value == message.UserTo.UserID).ToList();
                if (connections != null && connections.Count > 0)
                {
                    foreach (UserConnection connection in connections)
                    {
                        Process tempProcess = ChatEvents.CreateEventProcess("MessageReceive", message);
                        connection.AddEvent(tempProcess);
                    }
                }
            }

            chatMessageSelf.Update();
        }

        void MessageStatusChange(Process process, ProcessOutput processOutput)
        {
            ChatMessage message = (ChatMessage)process.Object;
            var chatMessageUser = (ChatMessageUserEntity)EntityRegistry.GetEntity("IxbeVel.CHAT_USER_MESSAGE", message.UserMessageID);

            bool changeMessageStatus = false;
            switch (message.Status)
            {
                case MessageStatus.Received:
                    chatMessageUser.Status.Value = 1;
                    changeMessageStatus = true;
                    break;
                case MessageStatus.Readed:
                    chatMessageUser.Status.Value = 2;
                    changeMessageStatus = true;
                    break;
                case MessageStatus.Sended:
                    break;
            }
            if (changeMessageStatus)
            {
                chatMessageUser.Update();
                var connections = ServerCore.Instance.GetUserConnections().Where(c => (Guid)c.User.KeyField.Value == (message.UserFrom == null ? message.UserFromId : message.UserFrom.UserID)).ToList();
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

        public override void HandleSessionEvent(ServerChangedReason reason, Process process, ProcessOutput processOutput)
        {
            if (reason != ServerChangedReason.ActivityConnected) return;
            switch (process.Name)
            {
                case "REGISTER_USER":
                case "REREGISTER_USER":
                    {
                        IUserConnection conn = (IUserConnection)process.Object;

                        conn.Validate();

                        ParameterConstants ue = null;
                        if (!UserCache.Users.TryGet(new Guid(conn.UserId), ref ue))
                            return;

                        ChatUser user = new ChatObjects.ChatUser
                            {
                                Name = ue.UserData.Name.Value,
                                UserID = ue.UserId.Value,
                                IsOnline = true,
                            };
                        OnServerEventHandler(ChatEvents.CreateEventProcess("UserRegister", user));

                        break;
                    }
                case "UNREGISTER_USER":
                    {
                        if (process.GetParameter("FromCleanupThread") == null)
                        {
                            UserConnection user = process.Object as UserConnection;
                            if (user == null)
                                user = (UserConnection)System.Threading.Thread.CurrentPrincipal;

                            ParameterConstants ue = null;
                            if (UserCache.Users.TryGet((Guid)user.User.KeyField.Value, ref ue))
                            {
                                ChatUser chatUser = new ChatObjects.ChatUser
                                    {
                                        Name = ue.UserData.Name.Value,
                                        UserID = ue.UserId.Value,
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
            foreach (UserConnection connection in ServerCore.Instance.GetUserConnections())
            {
                connection.AddEvent(process);
            }
        }
    }
}
