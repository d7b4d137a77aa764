/*
 * Maps a plan settings row whose TpFinTypeLinks collection lists plan types, and checks how those
 * links are ordered. For a role context, GetRequiredAttributes asks that three things be loaded:
 * the link priority, each linked type's calc type, and the names of the types it links. These are
 * the values Validate then reads. Validate sorts the links by priority and gathers the type ids
 * reached by the other sections. A section with calc type 1 must come last, and every type it
 * links must appear in an earlier section. Problems are added as errors to the returned rule set
 * rather than thrown.
 */
namespace FinancePlan.Settings
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using App.Fies.TpFinType;
    using App.Fies.TpFinTypeLink;
    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using PriteTra.Expression;
    using KeyFields;
    using Schema;
    using TextFields;
    using TpLink;
    using TpTypes;

    
    [global::System.SerializableAttribute()]
    public class TpFinSettingsEntity : PersistentRecord
    {
        
        public TpFinSettingsEntity()
            : base("CALDANIX.TP_FIN_SETTINGS")
        {
        }
        
        protected TpFinSettingsEntity(string DataName)
            : base(DataName)
        {
        }
        
        protected TpFinSettingsEntity(ObjectDefinition od, DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        
        protected TpFinSettingsEntity(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c)
        {
            return new TpFinSettingsEntity(a, b, c);
        }
        
        protected override EntityRecord CreateEmpty()
        {
            return new TpFinSettingsEntity(base.GetDataName());
        }
        
        public static readonly FieldDescriptor TpFinSettingsIDColumn = new FieldDescriptor("TpFinSettingsID");
        
        public static readonly FieldDescriptor NameColumn = new FieldDescriptor("Name");
        
        public static readonly FieldDescriptor TpFinTypeLinksColumn = new FieldDescriptor("TpFinTypeLinks");
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public IdField TpFinSettingsID()
        {
            return ((IdField)(this.ObjectInfo()["TpFinSettingsID"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public FolderRef Name()
        {
            return ((FolderRef)(this.ObjectInfo()["Name"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public PlanValueSmoSet TpFinTypeLinks()
        {
            return ((PlanValueSmoSet)(this.ObjectInfo()["TpFinTypeLinks"]));
        }

        /// <summary>
        /// Extends the base set only for role contexts; other contexts get the base attributes
        /// unchanged.
        /// </summary>
        public override AttributeSet GetRequiredAttributes(AttributeContext a)
        {

            var ret = base.GetRequiredAttributes(a);

            if (a is RoleContext)
            {
                // Each path starts at the links collection and walks through the link to its type,
                // then through that type's links to their type names. This lets the data be
                // fetched ahead of the reads in Validate.
                ret.AddRequired(new Path(new ConfigOption[] { TpFinSettingsEntity.TpFinTypeLinksColumn, TpFinTypeLinkEntity.PriorityKey }));
                ret.AddRequired(new Path(new ConfigOption[] { TpFinSettingsEntity.TpFinTypeLinksColumn, TpFinTypeLinkEntity.TpFinTypeKey, TpFinTypeEntity.CalcTypeKey }));
                ret.AddRequired(new Path(new ConfigOption[] { TpFinSettingsEntity.TpFinTypeLinksColumn, TpFinTypeLinkEntity.TpFinTypeKey, TpFinTypeEntity.TpLinksKey, TpLinkEntity.TpTypeKey, TpTypeEntity.NameKey }));
            }

            return ret;
        }

        protected override RuleSet Validate(RoleContext a)
        {
            var ret = base.Validate(a);

            // Sorts the stored collection in place, so both the position check below and the
            // record's link order afterwards follow priority.
            TpFinTypeLinks().Sort(new ExpressionList(new ConfigOption[] { TpFinTypeLinkEntity.PriorityKey }));

            // Holds the ids of every type linked from sections already passed whose calc type is
            // not 1. The calc type 1 section is checked against this set.
            HashSet<Guid> CapGroups = new HashSet<Guid>();
            for (int i = 0; i < TpFinTypeLinks().Count; i++)
            {
                var typelink = (TpFinTypeLinkEntity)TpFinTypeLinks()[i];
                if (typelink.GetTpFinType().CalcType.AsInt() != 1)
                {
                    foreach (TpLinkEntity tpfinpart in typelink.GetTpFinType().TpLinks)
                    {
                        CapGroups.Add(tpfinpart.GetTpType().TpTypeId().GuidValue());
                    }
                }
                else
                {
                    // A calc type 1 section anywhere but last is an error. For example, with four
                    // links and such a section at index 1, 1 < 3, so the error is added and the
                    // loop stops, and the later links are not checked.
                    if (i < TpFinTypeLinks().Count - 1)
                    {
                        ret.AddError(this, TpFinSettingsEntity.TpFinTypeLinksColumn, "Раздел фин. плана с подушевым принципом расчета добавляется последним");
                        break;
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        // For example, if earlier sections link types X and Y and the last one
                        // links X and Z, only Z is missing, so only its name is listed.
                        foreach (TpLinkEntity tpfinpart in typelink.GetTpFinType().TpLinks)
                        {
                            if (!CapGroups.Contains(tpfinpart.GetTpType().TpTypeId().GuidValue()))
                            {
                                // The newline goes before each name, so once the prefix is
                                // inserted the names start on the line after it, one per line. A
                                // null name gives an empty line.
                                sb.AppendLine();
                                sb.Append(tpfinpart.GetTpType().Name().Value ?? "");
                            }
                        }
                        // If nothing was appended, every linked type was covered and no error is
                        // added.
                        if (sb.Length > 0)
                        {
                            sb.Insert(0, "Для подушевого расчета не найдены следующие разделы фин. плана: ");
                            ret.AddError(this, TpFinSettingsEntity.TpFinTypeLinksColumn, sb.ToString());
                        }
                    }
                }

            }
            // An empty link list skips the loop and returns the base result unchanged.
            return ret;

        }
    }
}
