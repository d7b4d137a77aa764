namespace Fies.PlanPeriodMoLinks
{
    using System;
    using System.Runtime.Serialization; // Para implementar la interfície ISerializable    
    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using Fies.Organizations;
    using Fies.PlanPeriods;
    using KeyFields;
    using Schema;

	/// <summary>
	/// <para><b>Data-Table: </b>FIES.PLAN_PERIOD_MO_LINK</para>
	/// <para><b>Propietats del camps:</b></para>
	/// <para><list type="multiple">
	///    <item><term><see cref="PlanPeriodMoLinkId"/>:</term><description>Codi</description></item>
	///    <item><term><see cref="ParentPlanPeriod"/>:</term><description>Codi Clau foranea de: Plans periodics</description></item>
	///    <item><term><see cref="Mo"/>:</term><description>Codi Clau foranea de: Manuals d'opertor</description></item>
	/// </list></para>
	/// </summary>
	[Serializable]
	public class PlanPeriodMoLinkEntity : PersistentRecord
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public PlanPeriodMoLinkEntity()
			: base("FIES.PLAN_PERIOD_MO_LINK")
		{}

		protected PlanPeriodMoLinkEntity(string DataName)
			: base(DataName)
		{}

		protected PlanPeriodMoLinkEntity (ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{}

		/// <summary>
		/// Constructor per a deserialitzar
		/// </summary>
		protected PlanPeriodMoLinkEntity(SerializationInfo info, StreamingContext context)
			: base(info,context)
		{}

		/// <summary>
		/// Constructs new dataobject
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext a, object pk)
		{
			// Creates this type so records built from the definition come back as
			// PlanPeriodMoLinkEntity.
			return new PlanPeriodMoLinkEntity(od, a, pk);
		}

		protected override EntityRecord CreateEmpty ()
		{
			// Keeps the current data name so an empty copy targets the same table as this
			// instance.
			return new PlanPeriodMoLinkEntity(base.GetDataName());
		}

		// -- PROPIETATS --------------------------

		/// <summary>
		/// Codi
		/// </summary>
		public IdField  PlanPeriodMoLinkId
		{
		    // The key spells ID in capitals and must match PlanPeriodMoLinkIdField.
		    get { return (IdField )base.GetFields()["PlanPeriodMoLinkID"]; }
		}
		
		/// <summary>
		/// Codi Clau foranea de: Plans periodics
		/// </summary>
		public PlanContext ParentPlanPeriod
		{
		    // The stored field is named PlanPeriod, as in ParentPlanPeriodField, not after the
		    // property; its value is cast to PlanContext, so a value of another type throws here.
		    get { return (PlanContext)base.GetFields()["PlanPeriod"].Value; }
			set { base.GetFields()["PlanPeriod"].SetValue(value); }
		}
		
		/// <summary>
		/// Codi Clau foranea de: Manuals d'opertor
		/// </summary>
		public AccountInfo Mo
		{
		    // The Mo field value is cast to AccountInfo; a value of another type throws here.
		    get { return (AccountInfo)base.GetFields()["Mo"].Value; }
			set { base.GetFields()["Mo"].SetValue(value); }
		}
		

		/// <summary>Constant per fer referència a la propietat PlanPeriodMoLinkID</summary>
		public static readonly FieldDescriptor PlanPeriodMoLinkIdField = new FieldDescriptor("PlanPeriodMoLinkID");
		/// <summary>Constant per fer referència a la propietat PlanPeriod</summary>
		public static readonly FieldDescriptor ParentPlanPeriodField = new FieldDescriptor("PlanPeriod");
		/// <summary>Constant per fer referència a la propietat Mo</summary>
		public static readonly FieldDescriptor MoField = new FieldDescriptor("Mo");

	}

}
