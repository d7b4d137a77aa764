using System;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;
using Staffing.Dictionaries;

namespace CALDANIX.Entities
{
	/// <summary>
	/// Entity type CALDANIX.KOSGU_GROUP.
	/// </summary>
	[Serializable]
	public class KosguGroupEntity : DictionaryBaseEntity
	{
		/// <summary>
		/// Creates new <see cref="KosguGroupEntity" /> instance. This constructor is public.
		/// </summary>
		public KosguGroupEntity() : base(@"CALDANIX.KOSGU_GROUP") 
		{
		}

		/// <summary>
		/// Creates new <see cref="KosguGroupEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected KosguGroupEntity(string DataName) : base(DataName) {}

		/// <summary>
		/// Creates new <see cref="KosguGroupEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected KosguGroupEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Creates new <see cref="KosguGroupEntity" /> instance. This constructor is used for the purpose of deserialization.
		/// </summary>
		protected KosguGroupEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {}

		/// <summary>Creates <see cref="KosguGroupEntity" /> instance for specified IdObject.</summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{
			// Base factory hook. It must return this concrete type so that lookups by key yield
			// KosguGroupEntity.
			return new KosguGroupEntity(od, apartment, pkValue);
		}

		/// <summary>Returns new empty instance of the same data type.</summary>
		protected override EntityRecord CreateEmpty()
		{
			// The empty copy keeps this record's object name instead of the fixed one.
			return new KosguGroupEntity(this.GetDataName());
		}

		/// <summary>Column <c>KosguArticles</c> for attribute <see cref="KosguArticles" />. </summary>
		public static readonly FieldDescriptor KosguArticlesColumn = new FieldDescriptor(@"KosguArticles");

		/// <summary>Column <c>KosguSubArticles</c> for attribute <see cref="KosguSubArticles" />. </summary>
		public static readonly FieldDescriptor KosguSubArticlesColumn = new FieldDescriptor(@"KosguSubArticles");

		/// <summary>Column <c>Kosgus</c> for attribute <see cref="Kosgus" />. </summary>
		public static readonly FieldDescriptor KosgusColumn = new FieldDescriptor(@"Kosgus");

		/// <summary>
		/// Collection of articles of this group.
		/// </summary>
		public PlanValueSmoSet KosguArticles
		{
			// This returns the field itself cast to a set, not its Value. There is no setter, so
			// members change only through the returned set.
			get { return (PlanValueSmoSet)base.ObjectData[@"KosguArticles"]; }
		}

		/// <summary>
		/// Collection of sub-articles of this group.
		/// </summary>
		public PlanValueSmoSet KosguSubArticles
		{
			// The group lists sub-articles directly as well as through its articles.
			get { return (PlanValueSmoSet)base.ObjectData[@"KosguSubArticles"]; }
		}

		/// <summary>
		/// Collection of codes of this group.
		/// </summary>
		public PlanValueSmoSet Kosgus
		{
			// The group lists codes directly, in the same way as KosguArticleEntity.Kosgus does
			// for an article.
			get { return (PlanValueSmoSet)base.ObjectData[@"Kosgus"]; }
		}
	}
}
