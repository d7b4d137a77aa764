using System;
using App.Kosgu;
using AppConfiguration;
using DataAccess;
using DataObjects;
using EntityFactories;
using EnumFields;
using Schema;
using Staffing.Dictionaries;

namespace CALDANIX.Entities
{
	/// <summary>
	/// Entity type CALDANIX.KOSGU.
	/// </summary>
	[Serializable]
	public class KosguEntity : DictionaryBaseEntity
	{
		/// <summary>
		/// Creates new <see cref="KosguEntity" /> instance. This constructor is public.
		/// </summary>
		public KosguEntity() : base(@"CALDANIX.KOSGU") 
		{
		}

		/// <summary>
		/// Creates new <see cref="KosguEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected KosguEntity(string DataName) : base(DataName) {}

		/// <summary>
		/// Creates new <see cref="KosguEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected KosguEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Creates new <see cref="KosguEntity" /> instance. This constructor is used for the purpose of deserialization.
		/// </summary>
		protected KosguEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {}

		/// <summary>Creates <see cref="KosguEntity" /> instance for specified IdObject.</summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{
			// Base factory hook. It must return this concrete type so that lookups by key yield
			// KosguEntity.
			return new KosguEntity(od, apartment, pkValue);
		}

		/// <summary>Returns new empty instance of the same data type.</summary>
		protected override EntityRecord CreateEmpty()
		{
			// The empty copy takes this record's object name, not the fixed name from the public
			// constructor.
			return new KosguEntity(this.GetDataName());
		}

		/// <summary>Column <c>KosguCode</c>. </summary>
		public static readonly FieldDescriptor KosguCodeColumn = new FieldDescriptor(@"KosguCode");

		/// <summary>Column <c>FullName</c>. </summary>
		public static readonly FieldDescriptor FullNameColumn = new FieldDescriptor(@"FullName");

		/// <summary>Column <c>RequirePayList</c> for attribute <see cref="RequirePayList" />. </summary>
		public static readonly FieldDescriptor RequirePayListColumn = new FieldDescriptor(@"RequirePayList");

		/// <summary>Column <c>KosguGroup</c> for attribute <see cref="KosguGroup" />. </summary>
		public static readonly FieldDescriptor KosguGroupColumn = new FieldDescriptor(@"KosguGroup");

		/// <summary>Column <c>KosguArticle</c> for attribute <see cref="KosguArticle" />. </summary>
		public static readonly FieldDescriptor KosguArticleColumn = new FieldDescriptor(@"KosguArticle");

		/// <summary>Column <c>KosguSubArticle</c> for attribute <see cref="KosguSubArticle" />. </summary>
		public static readonly FieldDescriptor KosguSubArticleColumn = new FieldDescriptor(@"KosguSubArticle");

		/// <summary>
		/// Active version of <see cref="KosguEntity" /> entity type.
		/// </summary>
		public static KosguEntity GetInstance(bool XtraData = true, DataContext apartment = null)
		{
			// With no context, the active version is read through the static EntityRecord lookup.
			// With a context, it is read through that context. XtraData is passed through
			// unchanged in both cases.
			return apartment == null ? (KosguEntity)EntityRecord.Create(@"CALDANIX.KOSGU", XtraData) : (KosguEntity)apartment.Create(@"CALDANIX.KOSGU", XtraData);
		}

		/// <summary>
		/// Actual version of entity <see cref="KosguEntity" />.
		/// </summary>
		public static KosguEntity GetInstanceFrom(object PKValue, DataContext apartment = null)
		{
			// This loads the actual version by primary key, with the same choice between the
			// static lookup and the given context.
			return apartment == null ? (KosguEntity)EntityRecord.Find(@"CALDANIX.KOSGU", PKValue) : (KosguEntity)apartment.Find(@"CALDANIX.KOSGU", PKValue);
		}

		/// <summary>
		/// Column <c>RequirePayList</c>.
		/// </summary>
		public StatusField RequirePayList
		{
			// This returns the field object, not its value.
			get { return (StatusField)(base.ObjectData[@"RequirePayList"]); }
		}

		/// <summary>
		/// Referenced entity <see cref="KosguGroupEntity" />.
		/// </summary>
		public KosguGroupEntity KosguGroup
		{
			// The stored value is cast, so a null reference comes back as null. A value of any
			// other type throws InvalidCastException.
			get { return (KosguGroupEntity)base.ObjectData[@"KosguGroup"].Value; }
			// Group, article and sub-article are stored as separate references, and each is
			// assigned only through its own setter.
			set { base.ObjectData[@"KosguGroup"].SetValue((object)value); }
		}

		/// <summary>
		/// Referenced entity <see cref="KosguArticleEntity" />.
		/// </summary>
		public KosguArticleEntity KosguArticle
		{
			get { return (KosguArticleEntity)base.ObjectData[@"KosguArticle"].Value; }
			set { base.ObjectData[@"KosguArticle"].SetValue((object)value); }
		}

		/// <summary>
		/// Referenced entity <see cref="KosguSubArticleEntity" />.
		/// </summary>
		public KosguSubArticleEntity KosguSubArticle
		{
			get { return (KosguSubArticleEntity)base.ObjectData[@"KosguSubArticle"].Value; }
			set { base.ObjectData[@"KosguSubArticle"].SetValue((object)value); }
		}

		/// <summary>
		/// Sets the edit date to the synchronized current time.
		/// </summary>
		protected override void InitializeDefaults()
		{
			// The base defaults run first, so the edit date set on the next line is the one that
			// remains.
			base.InitializeDefaults();
			// The time comes from ConfigDefaults.GetSyncedTime, not DateTime.Now.
			EditDate.SetValue(ConfigDefaults.GetSyncedTime());
		}
	}
}
