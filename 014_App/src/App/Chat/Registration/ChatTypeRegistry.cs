/*
 * Registers chat types in two places. Eight chat object types go into the static TypeRegistry
 * under their plain class names, and eight persisted record types go into the AppContext passed to
 * RegisterChatTypes. The method keeps no state of its own and returns nothing.
 */
using ChatMessaging;
using ChatGroups;
using ChatGroupUsers;
using ChatMessages;
using ChatTextMessages;
using UserChatMessages;
using ChatPinnedUsers;
namespace App.Chat.Registration {
    
    
    /// <summary>
    /// The registry argument is used only for the record types; the object types go to the static
    /// TypeRegistry whichever AppContext is passed.
    /// </summary>
    public static class ChatTypeRegistry {
        
        /// <summary><para>
        ///   Hooks all prototypes in IxbeVel.Entities with entity VM.
        /// </para></summary>
        /// 
        /// <param name="registry">
        ///   The instance of internal data structure of entity VM.
        /// </param>
        public static void RegisterChatTypes(AppContext registry) {
            // Every call passes a null RegistrationCallback, and the cast gives that null a type
            // so the call resolves to the overload taking a callback.
            TypeRegistry.Register<IxbeVel.ChatObjects.ChatUser>("ChatUser", ((RegistrationCallback)(null)));
            TypeRegistry.Register<IxbeVel.ChatObjects.ChatFile>("ChatFile", ((RegistrationCallback)(null)));
            TypeRegistry.Register<IxbeVel.ChatObjects.ChatUsersList>("ChatUsersList", ((RegistrationCallback)(null)));
            TypeRegistry.Register<IxbeVel.ChatObjects.ChatMessage>("ChatMessage", ((RegistrationCallback)(null)));
            TypeRegistry.Register<IxbeVel.ChatObjects.ChatMessagesList>("ChatMessagesList", ((RegistrationCallback)(null)));
            TypeRegistry.Register<IxbeVel.ChatObjects.ChatStatus>("ChatStatus", ((RegistrationCallback)(null)));
            TypeRegistry.Register<IxbeVel.ChatObjects.ChatStatuses>("ChatStatuses", ((RegistrationCallback)(null)));
            TypeRegistry.Register<IxbeVel.ChatObjects.MessageQuery>("MessageQuery", ((RegistrationCallback)(null)));
            // The persisted records go into the passed registry, not the static TypeRegistry, each
            // keyed by a "IxbeVel." prefixed upper-case name.
            registry.RegisterType("IxbeVel.CHAT_DATA_MESSAGE", typeof(ChatDataMessage));
            // Some record class names differ from their keys, such as CHAT_FILE mapping to
            // ChatFileRecord, so take the class from this table rather than deriving it from the
            // key.
            registry.RegisterType("IxbeVel.CHAT_FILE", typeof(ChatFileRecord));
            registry.RegisterType("IxbeVel.CHAT_GROUP", typeof(ChatGroupRecord));
            registry.RegisterType("IxbeVel.CHAT_GROUP_USER", typeof(ChatGroupUserRecord));
            registry.RegisterType("IxbeVel.CHAT_MESSAGE", typeof(ChatMessageRecord));
            registry.RegisterType("IxbeVel.CHAT_TEXT_MESSAGE", typeof(ChatTextMessage));
            registry.RegisterType("IxbeVel.CHAT_USER_MESSAGE", typeof(ChatUserMessage));
            registry.RegisterType("IxbeVel.CHAT_PINNED_USER", typeof(ChatPinnedUser));
        }
    }
}
