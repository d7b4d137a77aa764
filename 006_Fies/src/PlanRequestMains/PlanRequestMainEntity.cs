using System;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using PlanRequests;


namespace PlanRequestMains
{
	/// <summary>
	/// Main variant of a plan request under "CALDANIX.PLAN_REQUEST_MAIN". It inherits the base
	/// numbering and colours, and it gets no next-route command.
	/// </summary>
	[Serializable]

	public class PlanRequestMainEntity : PlanRequestEntity
	{
        public PlanRequestMainEntity(): base("CALDANIX.PLAN_REQUEST_MAIN"){ }

		protected PlanRequestMainEntity(String DataName) : base(DataName) { }

		protected PlanRequestMainEntity(ObjectDefinition od, DataContext apartment, Object pkValue) : base(od, apartment, pkValue) { }

		#region Serialization block
		protected PlanRequestMainEntity (SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion


		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, Object pkValue)
		{
			return new PlanRequestMainEntity(od, apartment, pkValue) ;
		}

		protected override EntityRecord CreateEmpty()
		{
			return new PlanRequestMainEntity(DataName);
		}
	} 

}
