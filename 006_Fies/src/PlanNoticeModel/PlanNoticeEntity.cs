using System;
using System.Runtime.Serialization;

/***********************************************************
  WARNING: This is an auto-generated file. DO NOT MODIFY or your 
  changes may be overwritten.
 ***********************************************************/

namespace PlanNoticeModel {
	/// <summary>
	/// Maps FIES.PLAN_NOTICE. It derives from Caldanix.Planning2.ItemNames, unlike the other entities
	/// here, and declares no fields of its own.
	/// </summary>
	[Serializable]
	public class PlanNoticeEntity : Caldanix.Planning2.ItemNames {

		

		public PlanNoticeEntity() : 
				base("FIES.PLAN_NOTICE") {
		}			
		
		protected PlanNoticeEntity(string DataName) : 
				base(DataName) {
		}		
		
		protected PlanNoticeEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
				base(od, apartment, pkValue) {		
		}
		
		protected PlanNoticeEntity(SerializationInfo info, StreamingContext context) : 
			base(info, context) {
		}

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            // Records loaded by key come back as this concrete type.
            return new PlanNoticeEntity(od, apartment, pkValue);
        }

        protected override EntityFactories.EntityRecord CreateEmpty() {
            return new PlanNoticeEntity(base.GetDataName());
        }
	}
}
