/*
 * Plan request record built on ItemNames: typed accessors cast named entries of Attributes, and
 * static descriptors name the same fields for paths and lookups. InitializeDefaults gives a new
 * record year and period status 0 and a generated number. For apply and detail contexts,
 * GetRequiredAttributes asks for the status fields and the protocol link. GetDisplayColor then
 * reads those fields to choose a colour name. CreateInstance and CreateEmpty rebuild records of
 * this type, and DefineCommands adds next-route-point only for the plain plan-request data name.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Expression;
using DataObjects;
using DataAccess;
using EntityFactories;
using Commands;
using Contexts;
using Schema;
using TextFields;
using Fields;
using TimeFields;
using EnumFields;
using PlanNoteModel;
using PlanValues;
using NumberGeneration;
using Fies.RequestsInProtocol;
using MeetingProtocols;
using Caldanix.Planning2;


namespace PlanRequests
{
	/// <summary>
	/// Entity for a yearly plan request, bound to the data name "CALDANIX.PLAN_REQUEST". Subclasses
	/// pass their own data name through the protected constructor, and that name decides which
	/// commands the base adds.
	/// </summary>
	[Serializable]

	public class PlanRequestEntity : ItemNames
	{
        public PlanRequestEntity(): base("CALDANIX.PLAN_REQUEST"){ }

		protected PlanRequestEntity(String DataName) : base(DataName) { }

		protected PlanRequestEntity(ObjectDefinition od, DataContext apartment, Object pkValue) : base(od, apartment, pkValue) { }

		#region Serialization block
		protected PlanRequestEntity (SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion


		/// <summary>
		/// Each subclass overrides this and CreateEmpty so that loaded or cloned records keep the
		/// subclass type.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, Object pkValue)
		{
			return new PlanRequestEntity(od, apartment, pkValue) ;
		}

		protected override EntityRecord CreateEmpty()
		{
			return new PlanRequestEntity(DataName);
		}


        /// <summary>
        /// Each descriptor string equals the Attributes key that its accessor casts. Changing one
        /// without the other makes descriptor-based paths and the accessor address different
        /// attributes.
        /// </summary>
        public static readonly FieldDescriptor RequestDescriptionField = new FieldDescriptor("RequestDescription");
        public FolderRef RequestDescription()
        {
            return ((FolderRef)(Attributes["RequestDescription"]));
        }

        public static readonly FieldDescriptor NumberField = new FieldDescriptor("Number");
        public IntegerField Number()
        {
            return ((IntegerField)(Attributes["Number"]));
        }

        public static readonly FieldDescriptor RequestDateField = new FieldDescriptor("RequestDate");
        public DateTimeField RequestDate()
        {
            return ((DateTimeField)(Attributes["RequestDate"]));
        }

        public static readonly FieldDescriptor RequestTimeField = new FieldDescriptor("RequestTime");
        public DateTimeField RequestTime()
        {
            return ((DateTimeField)(Attributes["RequestTime"]));
        }

        public static readonly FieldDescriptor ApproveDateField = new FieldDescriptor("ApproveDate");
        public DateTimeField ApproveDate()
        {
            return ((DateTimeField)(Attributes["ApproveDate"]));
        }

        public static readonly FieldDescriptor CommentField = new FieldDescriptor("Comment");
        public FolderRef Comment()
        {
            return ((FolderRef)(Attributes["Comment"]));
        }

        public static readonly FieldDescriptor YearStatusField = new FieldDescriptor("YearStatus");
        public StatusField YearStatus()
        {
            return ((StatusField)(Attributes["YearStatus"]));
        }

        public static readonly FieldDescriptor PeriodStatusField = new FieldDescriptor("PeriodStatus");
        public StatusField PeriodStatus()
        {
            return ((StatusField)(Attributes["PeriodStatus"]));
        }

        public static readonly FieldDescriptor RequestTypeField = new FieldDescriptor("RequestType");
        public StatusField RequestType()
        {
            return ((StatusField)(Attributes["RequestType"]));
        }

        /// <summary>
        /// PlanStatus and RequestInProtocol have descriptors but no typed accessor.
        /// RequestInProtocol is read through GetFieldValue in GetDisplayColor and appears in the
        /// required paths.
        /// </summary>
        public static readonly FieldDescriptor PlanStatusField = new FieldDescriptor("PlanStatus");

        public static readonly FieldDescriptor RequestInProtocolField = new FieldDescriptor("RequestInProtocol");

        public static readonly FieldDescriptor PlanNoteField = new FieldDescriptor("PlanNote");
        /// <summary>
        /// Unlike the other accessors, this returns the referenced entity from the attribute's
        /// Value rather than the field object. SetPlanNote writes through the same attribute.
        /// </summary>
        public PlanNoteEntity PlanNote()
        {
            return ((PlanNoteEntity)(Attributes["PlanNote"].Value));
        }

        public void SetPlanNote(PlanNoteEntity value)
        {
            Attributes["PlanNote"].SetValue(value);
        }

        public static readonly FieldDescriptor SmoPlanRequestStatusesField = new FieldDescriptor("SmoPlanRequestStatuses");
        public PlanValueSmoSet SmoPlanRequestStatuses()
        {
            return ((PlanValueSmoSet)(Attributes["SmoPlanRequestStatuses"]));
        }

        public static readonly FieldDescriptor PlanRequestAttachmentFilesField = new FieldDescriptor("PlanRequestAttachmentFiles");
        public PlanValueSmoSet PlanRequestAttachmentFiles()
        {
            return ((PlanValueSmoSet)(Attributes["PlanRequestAttachmentFiles"]));
        }

        public static readonly FieldDescriptor RequestInProtocolsField = new FieldDescriptor("RequestInProtocols");
        public PlanValueSmoSet RequestInProtocols()
        {
            return ((PlanValueSmoSet)(Attributes["RequestInProtocols"]));
        }

        /// <summary>
        /// The key here and in SplitSettings is the same "SplitSettingss" string, and both must
        /// stay equal to refer to one attribute.
        /// </summary>
        public static readonly FieldDescriptor SplitSettingsField = new FieldDescriptor("SplitSettingss");
        public PlanValueSmoSet SplitSettings()
        {
            return ((PlanValueSmoSet)(Attributes["SplitSettingss"]));
        }

		/// <summary>
		/// A new request starts with year and period status 0. Its number comes from the
		/// "CALDANIX.PLAN_REQUEST" generator, which subclasses also use because they do not
		/// override this method.
		/// </summary>
		protected override void InitializeDefaults()
		{
			// Base defaults run first, so the assignments below override any value the base sets
			// for these fields.
			base.InitializeDefaults();
			// Period status 0 is the value that GetDisplayColor maps to BLUE. Year status 0
			// matches no colour case and yields null.
			this.PeriodStatus().SetValue(0);
			this.YearStatus().SetValue(0);
			this.Number().SetValue(NumberGenerator.GenerateNumberByName("CALDANIX.PLAN_REQUEST", "Number"));
		}
        /// <summary>
        /// Apply and detail views load the fields that GetDisplayColor reads, so the colour can be
        /// worked out without further lookups. These paths are rooted at "CALDANIX.PLAN_REQUEST"
        /// for every variant.
        /// </summary>
        public override AttributeSet GetRequiredAttributes(AttributeContext context)
        {
            // The code only adds to the base set, so contexts other than apply and detail get
            // exactly the base requirements.
            var requirements = base.GetRequiredAttributes(context);

            if (context is ApplyContext  || context is DetailAttribute  )
            {
                // Path from the plan request through ItemNames.MoColumn to its name expression.
                requirements.Add(new Path(new ConfigOption[] { new EntityName("CALDANIX.PLAN_REQUEST"), ItemNames.MoColumn, ExpressionType.Name }));
                requirements.Add(new Path(new ConfigOption[] { new EntityName("CALDANIX.PLAN_REQUEST"), PlanRequestEntity.PeriodStatusField }));
                requirements.Add(new Path(new ConfigOption[] { new EntityName("CALDANIX.PLAN_REQUEST"), PlanRequestEntity.YearStatusField }));
                // Walks from the request-in-protocol link to its meeting protocol and on to
                // IsApply, the flag tested for SKY. The next path loads IsCoincide for the same
                // test.
                requirements.Add(new Path(new ConfigOption[] { new EntityName("CALDANIX.PLAN_REQUEST"), PlanRequestEntity.RequestInProtocolField, RequestInProtocolEntity.MeetingProtocolOnRequestField, MeetingProtocolEntity.IsApplyField }));
                requirements.Add(new Path(new ConfigOption[] { new EntityName("CALDANIX.PLAN_REQUEST"), PlanRequestEntity.RequestInProtocolField, RequestInProtocolEntity.IsCoincideField }));
            }

            return requirements;


        }
        public override string  GetDisplayColor(string fieldName, string format)
        {
            switch(fieldName)
            {
                case "COLOR_TYPE":
                    // The year status selects the first branch. The period status is read only
                    // when the year status is 5.
                    int type = YearStatus().ValueNN;
                    switch (type)
                    {
                        // Year statuses 1, 3 and 4 map directly to GRAY, PURPLE and RED. Any other
                        // value except 5, such as the default 0, returns null.
                        case 1 : return "GRAY" ;
                        case 3 : return "PURPLE" ;
                        case 4 : return "RED";
                        case 5:
                            // A missing link gives null and skips the SKY test.
                            var requestInProtocol = (RequestInProtocolEntity)GetFieldValue(PlanRequestEntity.RequestInProtocolField);
                            // The conditions are checked left to right: a present link, a set
                            // IsApply, IsApply true, then IsCoincide false. Example: year status 5
                            // with an applied protocol and IsCoincide false gives SKY whatever the
                            // period status.
                            if (requestInProtocol != null && !requestInProtocol.MeetingProtocolOnRequest.IsApply.IsNull()
                                && requestInProtocol.MeetingProtocolOnRequest.IsApply.IsTrue() && !(bool)requestInProtocol.GetFieldValue(RequestInProtocolEntity.IsCoincideField))
                            {
                                return "SKY";
                            }
                            // Otherwise the period status decides: 0 BLUE, 1 GRAY, 3 PURPLE, 4
                            // RED, 5 GREEN. So year status 5 with the default period status 0
                            // shows BLUE.
                            switch (PeriodStatus().ValueNN)
                            {
                                case 0: return "BLUE";
                                case 1: return "GRAY";
                                case 3: return "PURPLE";
                                case 4: return "RED";
                                case 5: return "GREEN";
                            }
                            // Period status 2, or any unlisted value, gives no colour.
                            return null;
                    }
                    return null ;
            }
            // Field names other than COLOR_TYPE are handled by the base class.
            return  base.GetDisplayColor(fieldName, format);
        }

		// Standard commands management
		// Use/Re-Define only the commands which are suitable for entity
		public override void DefineCommands(CommandBuilder comList, EntityRecord mode, String kind, CommandContext permissionContext)
		{
			base.DefineCommands(comList, mode, kind, permissionContext);			
			// DataName is compared with the normalized name, so subclasses with their own data
			// name do not get the command here.
			if (DataName == DataSources.DataSourceProvider.NormalizeName("CALDANIX.PLAN_REQUEST"))
			{
                comList.Add(EntityRecord.NextRoutePointCommand);
			}
		}
	} 

}
