/*
 * Maps the FIES.KOSGU_SUB_ARTICLE data object onto a typed dictionary entity. The base record
 * calls the two factory overrides to make new instances of this subclass. The typed accessors read
 * and write fields held by RawAtomOuter() under string keys, and the static descriptors repeat
 * those keys for lookups elsewhere.
 */
namespace App.Kosgu
{
	/// <summary>
	/// There are no comments for FIES.KOSGU_SUB_ARTICLE.
	/// </summary>
	[System.Serializable]
	public class KosguSubArticleEntity : Staffing.Dictionaries.DictionaryBaseEntity
	{
		public KosguSubArticleEntity() : base("FIES.KOSGU_SUB_ARTICLE") {;}
		protected KosguSubArticleEntity(string DataName) : base(DataName) {;}
		protected KosguSubArticleEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) {;}
		protected KosguSubArticleEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {;}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c)
		{
			return new KosguSubArticleEntity(a, b, c);
		}

		/// <summary>
		/// Uses this record's own data name rather than the default, so an empty copy of a record
		/// built under another name keeps that name.
		/// </summary>
		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new KosguSubArticleEntity(base.GetDataName());
		}

		public CALDANIX.Entities.KosguArticleEntity Article() { return (CALDANIX.Entities.KosguArticleEntity)this.RawAtomOuter()["KosguArticle"].Value; }
		public void Article(CALDANIX.Entities.KosguArticleEntity value) { this.RawAtomOuter()["KosguArticle"].SetValue(value); }
		public CALDANIX.Entities.KosguGroupEntity Group() { return (CALDANIX.Entities.KosguGroupEntity)this.RawAtomOuter()["KosguGroup"].Value; }
		public void Group(CALDANIX.Entities.KosguGroupEntity value) { this.RawAtomOuter()["KosguGroup"].SetValue(value); }
		/// <summary>
		/// Returns the field object itself, not its Value. The cast through object moves the type
		/// check to run time, where a mismatch throws InvalidCastException.
		/// </summary>
		public PlanValueSmoSet Kosgus() { return (PlanValueSmoSet)(object)this.RawAtomOuter()["Kosgus"]; }

		/// <summary>
		/// Each key string must match the one its accessor uses, or the two will address different
		/// fields.
		/// </summary>
		public static readonly Schema.FieldDescriptor KosguArticleKey = new Schema.FieldDescriptor("KosguArticle");
		public static readonly Schema.FieldDescriptor KosguGroupKey = new Schema.FieldDescriptor("KosguGroup");
		public static readonly Schema.FieldDescriptor KosguKey = new Schema.FieldDescriptor("Kosgus");
	}
}
