/*
 * Correction variant of the plan request record. It shares every base field, default and colour
 * rule, adds a correction-type status field, and offers the next-route-point command through its
 * own DefineCommands.
 */
using System;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using Commands;
using Contexts;
using Schema;
using EnumFields;
using PlanRequests;


namespace PlanRequestCorrections
{
	/// <summary>
	/// Correction variant of a plan request, stored under "CALDANIX.PLAN_REQUEST_CORRECT" and
	/// adding a correction type.
	/// </summary>
	[Serializable]

	public class PlanRequestCorrectEntity : PlanRequestEntity
	{
        public PlanRequestCorrectEntity(): base("CALDANIX.PLAN_REQUEST_CORRECT"){ }

		protected PlanRequestCorrectEntity(String DataName) : base(DataName) { }

		protected PlanRequestCorrectEntity(ObjectDefinition od, DataContext apartment, Object pkValue) : base(od, apartment, pkValue) { }

		#region Serialization block
		protected PlanRequestCorrectEntity (SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion


		/// <summary>
		/// Both factory overrides return this subclass, so records that the framework loads or
		/// creates keep the correction type and its command set.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, Object pkValue)
		{
			return new PlanRequestCorrectEntity(od, apartment, pkValue) ;
		}

		protected override EntityRecord CreateEmpty()
		{
			return new PlanRequestCorrectEntity(DataName);
		}


        /// <summary>
        /// The descriptor name and the key that CorrectionType casts are the same string, so both
        /// address one attribute.
        /// </summary>
        public static readonly FieldDescriptor CorrectionTypeField = new FieldDescriptor("CorrectionType");
        public StatusField CorrectionType()
        {
            return ((StatusField)(Attributes["CorrectionType"]));
        }

		public override void DefineCommands(CommandBuilder comList, EntityRecord mode, String kind, CommandContext permissionContext)
		{
			base.DefineCommands(comList, mode, kind, permissionContext);			
			// The base adds this command only when DataName matches the normalized plain
			// plan-request name, so this variant adds it itself.
			comList.Add(EntityRecord.NextRoutePointCommand);
		}
	} 

}
