namespace Fies.PlanPeriods
{
    using System;
    using System.Runtime.Serialization; // Para implementar la interfície ISerializable    
    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using Fields;
    using KeyFields;
    using Schema;
    using Staffing.Dictionaries;

	/// <summary>
	/// <para><b>Descripció: </b>Plans periodics</para>
	/// <para><b>Data-Table: </b>FIES.PLAN_PERIOD</para>
	/// <para><b>Propietats del camps:</b></para>
	/// <para><list type="multiple">
	///    <item><term><see cref="PlanPeriodId"/>:</term><description>Codi: ExtendedInfo.Description</description></item>
	///    <item><term><see cref="Year"/>:</term><description>Any del PlnaPeriodic</description></item>
	///    <item><term><see cref="PlanPeriodMoLinks"/>:</term><description>Períodes vàlids per MO</description></item>
	/// </list></para>
	/// </summary>
	[Serializable]
	public partial class PlanContext : PersistentRecord
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public PlanContext()
			: base("FIES.PLAN_PERIOD")
		{}

		protected PlanContext(string DataName)
			: base(DataName)
		{}

		protected PlanContext (ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{}

		/// <summary>
		/// Constructor per a deserialitzar
		/// </summary>
		protected PlanContext(SerializationInfo info, StreamingContext context)
			: base(info,context)
		{}

		/// <summary>
		/// Constructs new dataobject
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext a, object pk)
		{
			return new PlanContext(od, a, pk);
		}

		protected override EntityRecord CreateEmpty ()
		{
			// Passes on the current data name, so an empty copy keeps the table given to the
			// protected constructor.
			return new PlanContext(base.GetDataName());
		}

		// -- PROPIETATS --------------------------

		/// <summary>
		/// Codi: ExtendedInfo.Description
		/// </summary>
		public IdField  PlanPeriodId
		{
		    // Keys are the stored field names with ID in capitals and must match the
		    // FieldDescriptor constants below.
		    get { return (IdField )base.GetFields()["PlanPeriodID"]; }
		}
		
		/// <summary>
		/// Any del PlnaPeriodic
		/// </summary>
		public IntegerField  Year
		{
		    get { return (IntegerField )base.GetFields()["Year"]; }
		}
		
		/// <summary>
		/// Períodes vàlids per MO
		/// </summary>
		public PlanValueSmoSet  PlanPeriodMoLinks
		{
		    get { return (PlanValueSmoSet )base.GetFields()["PlanPeriodMoLinks"]; }
		}
		
		/// <summary>
		/// For each path, requires the item's begin year to be no later than Year and its end date
		/// to be empty or its end year no earlier. With Year 2020, an item beginning in 2021 or
		/// ending in 2019 is left out.
		/// </summary>
		public DependencyBuilder BuildMoLinkFilters (ItemPathList paths)
		{
			// Read once so every path is compared against the same year.
			int year = Year.AsInt();
			DependencyBuilder r = new DependencyBuilder();
			// Each element of paths must be a ConfigOption or the foreach cast throws; an empty
			// list returns a builder with no conditions.
			foreach (ConfigOption a in paths)
            {
                r.Add(new BinaryExpression(a, new ArrayValue((ArrayValue)null), true));
                ExpressionList l = new ExpressionList();
                // The "Year" entry paired with the date path makes the comparison use only the
                // year part of the begin date.
                l.Add(new ArrayValue((object)"Year"));
                l.Add(new PriteTra.Expression.Path(new ConfigOption[] { a, DictionaryBaseEntity.DateBeginKey }));
                r.Add(new BinaryExpression(new ListValue(l), new ArrayValue((object)year), OperatorKind.LessOrEqual));
                // The end-date tests go into their own Or group, so an empty end date alone is
                // enough to satisfy it.
                DependencyBuilder o = new DependencyBuilder(QueryOperator.Or);
                o.Add(new BinaryExpression(new PriteTra.Expression.Path(new ConfigOption[] { a, DictionaryBaseEntity.DateEndKey }), new ArrayValue((ArrayValue)null)));
                l = new ExpressionList();
                l.Add(new ArrayValue((object)"Year"));
                l.Add(new PriteTra.Expression.Path(new ConfigOption[] { a, DictionaryBaseEntity.DateEndKey }));
                o.Add(new BinaryExpression(new ListValue(l), new ArrayValue((object)year), OperatorKind.GreaterOrEqual));
                r.Add(o);
            }
			return r;
		}

		/// <summary>Constant per fer referència a la propietat PlanPeriodID</summary>
		public static readonly FieldDescriptor PlanPeriodIdField = new FieldDescriptor("PlanPeriodID");
		/// <summary>Constant per fer referència a la propietat Year</summary>
		public static readonly FieldDescriptor YearField = new FieldDescriptor("Year");
		/// <summary>Constant per fer referència a la propietat PlanPeriodMoLinks</summary>
		public static readonly FieldDescriptor PlanPeriodMoLinksField = new FieldDescriptor("PlanPeriodMoLinks");

	}

}
