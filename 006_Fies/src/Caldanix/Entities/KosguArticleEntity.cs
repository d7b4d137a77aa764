using System;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;
using Staffing.Dictionaries;

namespace CALDANIX.Entities
{
	/// <summary>
	/// Entity type CALDANIX.KOSGU_ARTICLE.
	/// </summary>
	[Serializable]
	public class KosguArticleEntity : DictionaryBaseEntity
	{
		/// <summary>
		/// Creates new <see cref="KosguArticleEntity" /> instance. This constructor is public.
		/// </summary>
		public KosguArticleEntity() : base(@"CALDANIX.KOSGU_ARTICLE") 
		{
		}

		/// <summary>
		/// Creates new <see cref="KosguArticleEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected KosguArticleEntity(string DataName) : base(DataName) {}

		/// <summary>
		/// Creates new <see cref="KosguArticleEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected KosguArticleEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Creates new <see cref="KosguArticleEntity" /> instance. This constructor is used for the purpose of deserialization.
		/// </summary>
		protected KosguArticleEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {}

		/// <summary>Creates <see cref="KosguArticleEntity" /> instance for specified IdObject.</summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{
			// Base factory hook. It must return this concrete type so that lookups by key yield
			// KosguArticleEntity.
			return new KosguArticleEntity(od, apartment, pkValue);
		}

		/// <summary>Returns new empty instance of the same data type.</summary>
		protected override EntityRecord CreateEmpty()
		{
			// The empty copy keeps this record's object name instead of the fixed one.
			return new KosguArticleEntity(this.GetDataName());
		}

		/// <summary>Column <c>KosguGroup</c> for attribute <see cref="KosguGroup" />. </summary>
		public static readonly FieldDescriptor KosguGroupColumn = new FieldDescriptor(@"KosguGroup");

		/// <summary>Column <c>KosguSubArticles</c> for attribute <see cref="KosguSubArticles" />. </summary>
		public static readonly FieldDescriptor KosguSubArticlesColumn = new FieldDescriptor(@"KosguSubArticles");

		/// <summary>Column <c>Kosgus</c> for attribute <see cref="Kosgus" />. </summary>
		public static readonly FieldDescriptor KosgusColumn = new FieldDescriptor(@"Kosgus");

		/// <summary>
		/// Column <c>KosguGroup</c>.
		/// </summary>
		public KosguGroupEntity KosguGroup
		{
			// This is the parent group reference. A null stored value comes back as null, and any
			// other type throws on the cast.
			get { return (KosguGroupEntity)base.ObjectData[@"KosguGroup"].Value; }
			set { base.ObjectData[@"KosguGroup"].SetValue((object)value); }
		}

		/// <summary>
		/// Collection of sub-articles of this article.
		/// </summary>
		public PlanValueSmoSet KosguSubArticles
		{
			// Unlike the reference properties, this returns the field itself cast to a set, not
			// its Value. There is no setter, so members change only through the returned set.
			get { return (PlanValueSmoSet)base.ObjectData[@"KosguSubArticles"]; }
		}

		/// <summary>
		/// Collection of codes of this article.
		/// </summary>
		public PlanValueSmoSet Kosgus
		{
			// These are the codes under this article. Like the sub-articles, the set object is
			// returned directly.
			get { return (PlanValueSmoSet)base.ObjectData[@"Kosgus"]; }
		}
	}
}
