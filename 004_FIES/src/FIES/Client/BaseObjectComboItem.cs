/*
 * Holds one entity record with its display text and object definition.
 */
using ObjectTypeInfo = DataObjects.ObjectDefinition;

namespace FIES.Client
{
	public class BaseObjectComboItem
	{
		private EntityFactories.EntityRecord _object;
		private string _text;
		private ObjectTypeInfo _typeInfo;
	}
}
