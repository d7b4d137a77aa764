/*
 * Defines a persistent record for the CALDANIX.PLAN_REQUEST_ATTACHMENT_FILE data, with four
 * columns: an id, a creation time, a plan request and a creator. Each property looks up its column
 * by name in the base class's field collection, so values live there rather than in fields of this
 * class. The base class calls CreateInstance and CreateEmpty to build further records of this same
 * type.
 */
namespace PlanRequestAttachments {
using System;
using System.Data.Common;
using System.Linq.Expressions;
using PlanRequests;
[System.SerializableAttribute()]
public class PlanRequestAttachmentFile : App.Records.PersistentRecord {
    /// <summary>
    /// Each descriptor holds the same column name that the matching property below looks up as a
    /// string, so renaming a column means changing both.
    /// </summary>
    public static readonly Schema.FieldDescriptor PlanRequestAttachmentFileIdKey = new Schema.FieldDescriptor("PlanRequestAttachmentFileID");
    public static readonly Schema.FieldDescriptor CreationDateTimeKey = new Schema.FieldDescriptor("CreationDateTime");
    public static readonly Schema.FieldDescriptor PlanRequestKey = new Schema.FieldDescriptor("PlanRequest");
    public static readonly Schema.FieldDescriptor CreatorKey = new Schema.FieldDescriptor("Creator");
    public PlanRequestAttachmentFile() : 
            base(@"CALDANIX.PLAN_REQUEST_ATTACHMENT_FILE") {
    }
    /// <summary>
    /// Lets a caller bind the record to another data name, as CreateEmpty does with this record's
    /// current name.
    /// </summary>
    protected PlanRequestAttachmentFile(string DataName) : 
            base(DataName) {
    }
    protected PlanRequestAttachmentFile(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
            base(od, apartment, pkValue) {
    }
    protected PlanRequestAttachmentFile(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
            base(info, context) {
    }
    protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c) {
        return new PlanRequestAttachmentFile(a, b, c);
    }
    protected override EntityFactories.EntityRecord CreateEmpty() {
        // The copy is built anew under this record's data name, so a clone does not share column
        // storage with this record.
        return new PlanRequestAttachmentFile(base.GetDataName());
    }
    public KeyFields.IdField PlanRequestAttachmentFileId {
        get {
            // The cast through object fails with an InvalidCastException at run time if the column
            // does not hold an id field.
            return (KeyFields.IdField)(object)(base.GetFields()["PlanRequestAttachmentFileID"]);
        }
    }
    public TimeFields.DateTimeField CreationDateTime {
        get {
            return (TimeFields.DateTimeField)(object)(base.GetFields()["CreationDateTime"]);
        }
    }
    public PlanRequestEntity PlanRequest {
        get {
            // Unlike the two properties above, this returns the stored value rather than the field
            // object, and a null value comes back as null.
            return ((PlanRequestEntity)(base.GetFields()["PlanRequest"].Value));
        }
        set {
            base.GetFields()["PlanRequest"].SetValue(value);
        }
    }
    public RecordBase Creator {
        get {
            // Typed only as RecordBase, so callers must cast further themselves.
            return ((RecordBase)(base.GetFields()["Creator"].Value));
        }
        set {
            base.GetFields()["Creator"].SetValue(value);
        }
    }
}
}
