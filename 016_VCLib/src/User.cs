using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;

/// <summary>
/// A user of the platform (VCLib.BASE_USERS): the account a person signs in with.
/// </summary>
[Serializable]
public class User : RecordBase
{
    public static readonly Schema.FieldDescriptor UserIdField = new Schema.FieldDescriptor("UserID");
    public static readonly Schema.FieldDescriptor LoginField = new Schema.FieldDescriptor("Login");
    public static readonly Schema.FieldDescriptor NameField = new Schema.FieldDescriptor("Name");

    public User() : base("VCLib.BASE_USERS")
    {
    }

    protected User(string dataName) : base(dataName)
    {
    }

    protected User(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected User(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public KeyFields.IdField UserId
    {
        get { return (KeyFields.IdField)GetFields()[UserIdField]; }
    }

    public TextFields.FolderRef Login
    {
        get { return (TextFields.FolderRef)GetFields()[LoginField]; }
    }

    /// <summary>The user's name as people see it.</summary>
    public TextFields.FolderRef Name
    {
        get { return (TextFields.FolderRef)GetFields()[NameField]; }
    }
}
