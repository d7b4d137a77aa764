/*
 * Chat user status values, with the two members Onlile and Offline.
 */
namespace FIES.Client.Chat
{
    public enum UserStatus { Onlile, Offline }
}
