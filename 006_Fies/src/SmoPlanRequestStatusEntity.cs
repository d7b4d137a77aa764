/*
 * Represents one row of FIES.SMO_PLAN_REQUEST_STATUS: a status and a send time tied to a plan
 * request and an InsuranceOrgRef, plus a PlanItemSmos set. Values live in the inherited Fields
 * collection. The id, time, status and set properties return the field objects, while PlanRequest
 * and Smo read and write referenced objects through Value and SetValue. A new record gets Status 0
 * from InitializeDefaults, and GetRequiredAttributes adds the status column when the context is a
 * DetailAttribute.
 */
using System;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using App.Records;
using KeyFields;
using TimeFields;
using EnumFields;
using PlanRequests;
using InsurerRegistry;

	#region FIES.SMO_PLAN_REQUEST_STATUS

	#region Класс FIES.SMO_PLAN_REQUEST_STATUS
	
	///<summary>
	///Класс статусов запроса плана (строки таблицы FIES.SMO_PLAN_REQUEST_STATUS)
	///</summary>
    [Serializable]
    public class SmoPlanRequestStatusEntity : PersistentRecord
    {

        #region Конструкторы
		
        /// <summary>
        /// Fixes the table name for records created directly, while CreateEmpty reuses
        /// base.DataName instead.
        /// </summary>
        public SmoPlanRequestStatusEntity() : base("FIES.SMO_PLAN_REQUEST_STATUS") {}

        protected SmoPlanRequestStatusEntity(
            string DataName)
            : base(DataName) { }
		
        protected SmoPlanRequestStatusEntity(
            ObjectDefinition od,
            DataContext apartment,    
            object pkValue) : base(od, apartment, pkValue) { }

        protected SmoPlanRequestStatusEntity(
            SerializationInfo info,
            StreamingContext context) : 
				base(info, context) { }

        protected override EntityRecord CreateInstance(
                ObjectDefinition a, 
                DataContext b, 
                object c)
        {
            return new SmoPlanRequestStatusEntity(a, b, c);
        }
		
        protected override EntityRecord CreateEmpty()
        {
            return new SmoPlanRequestStatusEntity(base.DataName);
        }
		#endregion


        #region Свойства
		#region SmoPlanRequestStatusID(SMO_PLAN_REQUEST_STATUS_ID)
			
        public static readonly FieldDescriptor SmoPlanRequestStatusIDColumn = new FieldDescriptor("SmoPlanRequestStatusID");
		
        /// <summary>
        /// SMO_PLAN_REQUEST_STATUS_ID
        /// </summary>
        public IdField SmoPlanRequestStatusID
        {
            get {
				return (IdField)Fields["SmoPlanRequestStatusID"];
            }
        }

		#endregion
		#region SendDateTime(SEND_DATETIME)
			
        public static readonly FieldDescriptor SendDateTimeColumn = new FieldDescriptor("SendDateTime");
		
        /// <summary>
        /// SEND_DATETIME
        /// </summary>
        public DateTimeField SendDateTime
        {
            get {
				return (DateTimeField)Fields["SendDateTime"];
            }
        }

		#endregion
		#region Status(STATUS)
			
        public static readonly FieldDescriptor StatusColumn = new FieldDescriptor("Status");
		
        /// <summary>
        /// STATUS
        /// </summary>
        public StatusField Status
        {
            get {
				return (StatusField)Fields["Status"];
            }
        }

		#endregion
		#region PlanRequest(SMO_PLAN_REQUEST)
			
        public static readonly FieldDescriptor PlanRequestColumn = new FieldDescriptor("PlanRequest");
		
		#region Ref
        /// <summary>
        /// SMO_PLAN_REQUEST (поле SMO_PLAN_REQUEST_ID)
        /// </summary>
        public PlanRequestEntity PlanRequest
        {
            get {
				return (PlanRequestEntity)Fields["PlanRequest"].Value;
            }
            set {
                Fields["PlanRequest"].SetValue(value);
			}
        }
		#endregion

		#endregion
		#region Smo(SMO)
			
        public static readonly FieldDescriptor SmoColumn = new FieldDescriptor("Smo");
		
		#region Ref
        /// <summary>
        /// SMO (поле SMO_ID)
        /// </summary>
        public InsuranceOrgRef Smo
        {
            get {
				return (InsuranceOrgRef)Fields["Smo"].Value;
            }
            set {
                Fields["Smo"].SetValue(value);
			}
        }
		#endregion

		#endregion
		#region PlanItemSmos(SMO_PLAN_ITEM_SMO)
			
        public static readonly FieldDescriptor PlanItemSmosColumn = new FieldDescriptor("PlanItemSmos");
		
		#region Ref
		/// <summary>
		///PlanItemSmos
		/// </summary>
		public PlanValueSmoSet PlanItemSmos
		{
			get {
				// Unlike the other references, this returns the field object itself rather than
				// its Value and has no setter, so the set is changed through the returned
				// PlanValueSmoSet.
				return (PlanValueSmoSet)Fields["PlanItemSmos"];
			}
		}
		#endregion

		#endregion

		#endregion

		#region Переопределённые методы

        protected override void InitializeDefaults()
        {
            // The base defaults run first, so setting Status afterwards leaves 0 in place whatever
            // the base assigned.
            base.InitializeDefaults();
            Status.SetValue(0);
        }

        public override AttributeSet GetRequiredAttributes(AttributeContext a)
        {
            AttributeSet fat = base.GetRequiredAttributes(a);

            // Only a DetailAttribute context gets the extra column; for any other context the base
            // set is returned unchanged.
            if (a is DetailAttribute)
            {
                // StatusColumn is cast to ExpressionType so it can be passed to Add. The
                // descriptor names the same "Status" key that the Status property reads.
                fat.Add((ExpressionType)StatusColumn);
            }

            return fat;
        }

		#endregion
    }

	#endregion
	
	#endregion
