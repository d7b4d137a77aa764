using System;

using System.Runtime.Serialization;

using App.Records;
using App.Conversion;
using AppConfiguration;
using Schema;
using KeyFields;
using TimeFields;
using PlanValues;
namespace Caldanix.Planning2
{
	//<summary>
	/// Object for PLAN
	/// </summary>
	[Serializable]
	
 public  class ItemNames : PersistentRecord
   {
        #region Initialization

        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        public ItemNames()
            : base("CALDANIX.PLAN")
        {
        }

        /// <summary>
        /// Constructor of data class.
        /// </summary>
        /// <param name="DataName">data name.</param>
        protected ItemNames(string DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Initialize a new instance by ObjectDefinition object.
        /// </summary>
        /// <param name="od"> ObjectDefinition </param>
        /// <param name="apartment">Data context</param>
        /// <param name="pkValue">Primary key value</param>
        protected ItemNames(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Initialize from serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ItemNames(SerializationInfo info,
           StreamingContext context)
            : base(info, context) { }
		
		#endregion

		#region Methods

		/// <summary>
		/// Make a object.
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		/// <returns></returns>
		protected override  EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od,DataAccess.DataContext apartment,object pkValue)
		{
			// Returns this concrete class so plans built by the factory keep the typed getters and
			// the insert and default handling below.
			return new  ItemNames(od,apartment, pkValue);
		}
		
		/// <summary>
		/// Make a copy.
		/// </summary>
		/// <returns></returns>
		protected override  EntityFactories.EntityRecord CreateEmpty()
		{
            // Builds the copy through the protected data-name constructor, so the copy is typed as
            // this class rather than as the base record.
            return new  ItemNames(base.GetDataName());
		}

		#endregion


		#region Properties

        /// <summary>
        /// Descriptor for the plan's key column; its name must match the string that GetPlanId
        /// looks up.
        /// </summary>
        public static readonly FieldDescriptor PlanIdColumn = new FieldDescriptor("PlanID");


        public IdField GetPlanId()
		{
			// Returns the key field object, not its value; the cast throws if the column maps to
			// another field type.
			return (IdField) GetFields()["PlanID"];
		} // End property PlanID


        /// <summary>
		/// Field definition for CreateDate
		/// </summary>
        public static readonly FieldDescriptor CreateDateColumn = new FieldDescriptor("CreateDate");
		
		/// <summary>
		/// Get value for CreateDate
		/// </summary>
		/// <returns>DateTimeField object</returns>
 		public  DateTimeField GetCreateDate()
		{
			return (DateTimeField) GetFields()["CreateDate"];
		} // End property CreateDate


		/// <summary>
		/// Field definition for DocumentDate
		/// </summary>
        public static readonly FieldDescriptor DocumentDateColumn = new FieldDescriptor("DocumentDate");
		
		/// <summary>
		/// Get value for DocumentDate
		/// </summary>
		/// <returns>DateTimeField object</returns>
 		public  DateTimeField GetDocumentDate()
		{
			return (DateTimeField) GetFields()["DocumentDate"];
		} // End property DocumentDate


		/// <summary>
		/// Field definition for Mo
		/// </summary>
        public static readonly FieldDescriptor MoColumn = new FieldDescriptor("Mo");
		
		/// <summary>
		/// Get value for Mo
		/// </summary>
		/// <returns>Mo object</returns>
 		public  Fies.Organizations.AccountInfo GetMo()
		{
			// Returns the referenced organization account object itself, not the field wrapper; a
			// null value yields null.
			return (Fies.Organizations.AccountInfo) GetFields()["Mo"].Value;
		} // End property Mo

		/// <summary>
		/// Set value for Mo
		/// </summary>
		/// <param name="value">Mo object</param>
		public void SetMo(Fies.Organizations.AccountInfo value)
		{
			GetFields()["Mo"].SetValue(value);
		} // End property Mo


		/// <summary>
		/// Field definition for PlanPeriod
		/// </summary>
        public static readonly FieldDescriptor PlanPeriodColumn = new FieldDescriptor("PlanPeriod");
		
		/// <summary>
		/// Get value for PlanPeriod
		/// </summary>
		/// <returns>PlanPeriod object</returns>
 		public  Fies.PlanPeriods.PlanContext GetPlanPeriod()
		{
			return (Fies.PlanPeriods.PlanContext) GetFields()["PlanPeriod"].Value;
		} // End property PlanPeriod

		/// <summary>
		/// Set value for PlanPeriod
		/// </summary>
		/// <param name="value">PlanPeriod object</param>
		public void SetPlanPeriod(Fies.PlanPeriods.PlanContext value)
		{
			GetFields()["PlanPeriod"].SetValue(value);
		} // End property PlanPeriod


		/// <summary>
		/// Field definition for CreatorUser
		/// </summary>
        public static readonly FieldDescriptor CreatorUserColumn = new FieldDescriptor("CreatorUser");
		
		/// <summary>
		/// Get value for CreatorUser
		/// </summary>
		/// <returns>User object</returns>
 		public  App.Users.Users2 GetCreatorUser()
		{
			return (App.Users.Users2) GetFields()["CreatorUser"].Value;
		} // End property CreatorUser

		/// <summary>
		/// Set value for CreatorUser
		/// </summary>
		/// <param name="value">User object</param>
		public void SetCreatorUser(App.Users.Users2 value)
		{
			GetFields()["CreatorUser"].SetValue(value);
		} // End property CreatorUser


		/// <summary>
		/// Field definition for PlanItems
		/// </summary>
        public static readonly FieldDescriptor PlanItemsColumn = new FieldDescriptor("PlanItems");
		
		/// <summary>
		/// Get value for PlanItems
		/// </summary>
		/// <returns>PlanItem entity group</returns>
 		public  PlanValueSmoSet GetPlanItems()
		{
			// Plan items come back as the whole item set field, not a Value, so callers change
			// items through this set.
			return (PlanValueSmoSet) GetFields()["PlanItems"];
		} 

		#endregion
        #region system_code
        protected override RuleSet Validate(RoleContext a)
        {
            // Base insert rules are built first because the item rules below are added into this
            // same set.
            RuleSet c = base.Validate(a);
            // Adds the rules for the PlanItems collection to the plan's insert, so the items are
            // covered along with the plan record.
            base.ValidateChildren(a, (ExpressionType)PlanItemsColumn, c);
            return c;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Initialize new object
        /// </summary>
        protected override void InitializeDefaults()
        {
            // Base defaults run first, so the organization, creator and dates set below replace
            // any value the base gave them.
            base.InitializeDefaults();
            // Set default organization from current logon user account
            SetMo(ConfigDefaults.CurrentUserAccount);
            // Set default creator user from current logon user
            App.Users.Users2 createUser = ConfigDefaults.CurrentUser;
            // A missing current user leaves the creator null instead of passing null to ConvertTo.
            SetCreatorUser(createUser == null ? null : ConversionExtensions.ConvertTo<App.Users.Users2>(createUser));

            // Date drops the time of day: a synced time of 14:35 is stored as midnight of that
            // day.
            GetCreateDate().SetValue(ConfigDefaults.GetSyncedTime().Date);
            GetDocumentDate().SetValue(ConfigDefaults.GetSyncedTime().Date);
        }
        #endregion
    } // End Class

} // End Namespace
