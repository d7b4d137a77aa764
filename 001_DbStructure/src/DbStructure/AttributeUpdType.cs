/*
 * Declares six named enum values, numbered 0 to 5 in declaration order.
 */
namespace DBStructure {
	public enum AttributeUpdType {
		/// <summary>
		/// Reordering or inserting members shifts the integer values of later ones.
		/// </summary>
		CreateTable, AddAttribute, ConvertToRefTable, AlterAttribute, DropAttribute, CreateUniqueIndex
	}
}
