using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;

/// <summary>
/// A user of the platform (VCLib.BASE_USERS): the account a person signs in with; its editor is
/// App.Settings.SecuritySettingsForm (the keys of its settings, its password).
/// </summary>
[Serializable]
public class User : NodeInterop.AccountState
{
    public static readonly Schema.FieldDescriptor UserIdField = new Schema.FieldDescriptor("UserID");
    public static readonly Schema.FieldDescriptor LoginField = new Schema.FieldDescriptor("Login");
    public static readonly Schema.FieldDescriptor NameField = new Schema.FieldDescriptor("Name");
    public static readonly Schema.FieldDescriptor PasswordField = new Schema.FieldDescriptor("Password");

    /// <summary>The keys of the user's settings that the user editor shows.</summary>
    public static NodeKinds.BindingMode KeyField { get; } = new NodeKinds.BindingMode("Key");
    public static NodeKinds.BindingMode PortField { get; } = new NodeKinds.BindingMode("Port");
    public static NodeKinds.BindingMode ChoiceField { get; } = new NodeKinds.BindingMode("Choice");
    public static NodeKinds.BindingMode OptionField { get; } = new NodeKinds.BindingMode("Option");
    /// <summary>The records (states) the user is given, one row each.</summary>
    public static NodeKinds.BindingMode OptionsField { get; } = new NodeKinds.BindingMode("Options");
    public static NodeKinds.BindingMode PathField { get; } = new NodeKinds.BindingMode("Path");
    public static NodeKinds.BindingMode NotesField { get; } = new NodeKinds.BindingMode("Notes");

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

    /// <summary>The user's number: 0 while the user is not saved yet; else its key when that is a number, -1 when it is not (a Guid).</summary>
    public int ID
    {
        get
        {
            if (IsNew || PrimaryKey == null)
                return 0;
            if (PrimaryKey is int || PrimaryKey is long || PrimaryKey is short || PrimaryKey is decimal)
                return Convert.ToInt32(PrimaryKey);
            return -1;
        }
    }

    /// <summary>The stored user this record stands for (the record itself; ID 0 while it is new).</summary>
    public User UserDefinition
    {
        get { return this; }
    }

    /// <summary>What the user signs in with (the record itself: SetPassword).</summary>
    public User Credentials
    {
        get { return this; }
    }

    /// <summary>Sets the password the user signs in with (saved with the user).</summary>
    public void SetPassword(string password)
    {
        GetFields()[PasswordField].Value = password;
    }
}
