/*
 * Turns a list of entity references into one UTF-8, indented XML document and stores its bytes in
 * the process output. The definitions named by the references are reduced to a single root
 * definition, and the readable, stored, non-computed columns of all those definitions are
 * gathered. One query filters the root's primary key by the reference keys and selects the entity
 * type first, then each gathered column. Each row becomes an element named after its own
 * definition, with one attribute per non-null column that applies to that definition. Any other
 * process name is passed to the base class.
 */
namespace EntityDataExport
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Xml;
	using VCLib.Common;
	using EntityReference = ItemReference;
	using EntityRegistry = EntityFactories.EntityRecord;
	using EntityDefinition = DataObjects.ObjectDefinition;
	using EntityColumn = DataObjects.FieldDefinition;
	using NamedField = DataObjects.FieldDefinition;
	using FieldReference = DataObjects.FieldDefinition;
	using TypedField = DataObjects.FieldDefinition;
	using DataParameter = ConfigOption;
	using EntityIdentifier = ArrayValue;
	using ParameterCollection = ExpressionList;
	using DataLoadRequest = DataRequest;
	using ConditionParameter = BinaryExpression;
	using ColumnParameter = Schema.FieldDescriptor;
	using CompositeParameter = PriteTra.Expression.Path;
	using LiteralParameter = EntityName;

	public sealed class EntityDataExportProcess : ProcessBase
	{
		/// <summary>
		/// Adds this export's process name to the processes the base class lists.
		/// </summary>
		public override List<ProcessDescriptor> GetProcesses()
		{
			List<ProcessDescriptor> definitions = base.GetProcesses();
			definitions.Add(new ProcessDescriptor("EntityDataExportProcess", null));
			return definitions;
		}

		public override void ExecuteProcess(Process process, ProcessOutput output)
		{
			switch (process.Name)
			{
			case "EntityDataExportProcess":
				// The process object must be a list of entity references; an empty list returns
				// without writing any output entry.
				List<EntityReference> references = (List<EntityReference>)process.Object;
				if (references.Count > 0)
				{
					// Distinct drops repeated definitions, so references that share a name don't
					// add their columns twice.
					List<EntityDefinition> definitions = references.Select(reference => EntityRegistry.GetSectionByName(reference.Name)).Distinct().ToList();
					// Keeps the running result only while IsAncestorOf(first, second, true) holds
					// and otherwise moves on to the later definition. For example, with
					// definitions A and B where A is an ancestor of B, A is kept.
					EntityDefinition rootDefinition = definitions.Aggregate((first, second) => {
						if (!EntityRegistry.IsAncestorOf(first, second, true))
						{
							return second;
						}

						return first;
					});
					// The order of this list fixes the reader's column positions, each shifted by
					// one because the entity type field is selected first.
					List<EntityColumn> columns = definitions.SelectMany(definition => definition.GetColumns()).Where(column => !column.IsComputed() && column.IsStored && column.GetAccess().CanRead()).ToList();
					DataParameter[] identifiers = references.Select(reference => new EntityIdentifier(reference.Key)).ToArray();
					ParameterCollection identifierList = new ParameterCollection(identifiers);
					DataLoadRequest request = new DataLoadRequest(rootDefinition.Name, new ConditionParameter(new ColumnParameter(((NamedField)rootDefinition.GetPrimaryKey()).GetColumnName()), new EntityIdentifier(identifierList), OperatorKind.In));
					ParameterCollection selectedColumns = new ParameterCollection();
					selectedColumns.Add(EntityRegistry.EntityTypeField);
					foreach (EntityColumn column in columns)
					{
						DataParameter parameter;
						// Columns of the root are selected by bare column name, and columns of
						// other definitions go through a path that starts with the owner's name.
						if ((object)column.Owner == (object)rootDefinition)
						{
							parameter = new ColumnParameter(((NamedField)column).GetColumnName());
						}
						else
						{
							parameter = new CompositeParameter(new DataParameter[] {
								new LiteralParameter(column.Owner.Name),
								new ColumnParameter(((NamedField)column).GetColumnName())
							});
						}
						FieldReference fieldReference = column as FieldReference;
						// A column that references the users table is written as the login of the
						// user it links to.
						if (fieldReference != null && string.Equals("VCLib.BASE_USERS", fieldReference.Target))
						{
							parameter = new CompositeParameter(new DataParameter[] {
								parameter,
								new EntityName("VCLib.BASE_USERS"),
								User.LoginField
							});
						}
						selectedColumns.Add(parameter);
					}
					request.Fields = selectedColumns;
					// The query executor and the reader are disposed once every row has been read.
					using (QueryExecutor dataReader = new QueryExecutor(request, null))
					{
						using (MemoryStream stream = new MemoryStream())
						{
							XmlWriterSettings settings = new XmlWriterSettings();
							settings.Encoding = Encoding.UTF8;
							settings.Indent = true;
							using (XmlWriter writer = XmlWriter.Create(stream, settings))
							{
								writer.WriteStartElement("EntityDataLoad");
								using (IDataReader reader = dataReader.ExecuteReader(null))
								{
									while (reader.Read())
									{
										// Slot 0 holds the entity type id, and slot i+1 holds
										// columns[i].
										object[] values = new object[columns.Count + 1];
										reader.GetValues(values);
										EntityDefinition rowDefinition = EntityRegistry.GetDefinition((int)values[0]);
										writer.WriteStartElement(rowDefinition.Name);
										for (int index = 0; index < columns.Count; index++)
										{
											EntityColumn column = columns[index];
											// Null values are skipped, as are columns whose owner
											// is not an ancestor of this row's definition, so a
											// sibling type's columns leave no attribute.
											if (!(values[index + 1] is DBNull) && EntityRegistry.IsAncestorOf(column.Owner, rowDefinition, false))
											{
												object value = values[index + 1];
												FieldReference referenceField = column as FieldReference;
												// References to the entities table hold an integer
												// type id, which is written as that definition's
												// name.
												if (referenceField != null && referenceField.Target == "VCLib.ENTITIES")
												{
													value = EntityRegistry.GetDefinition((int)value).Name;
												}
												else
												{
													TypedField typedField = column as TypedField;
													if (typedField != null && ((EntityColumn)typedField).Kind == DataObjects.FieldKind.DateTime)
													{
														// Date-time values keep only year, month and day as
														// eight digits, and the time of day is dropped.
														value = ((DateTime)value).ToString("yyyyMMdd");
													}
												}
												// string.Format without a format provider renders
												// numbers in the current culture.
												writer.WriteAttributeString(((NamedField)column).GetColumnName(), string.Format("{0}", value));
											}
										}
										writer.WriteEndElement();
									}
								}
								writer.WriteEndElement();
							}
							// The bytes are read only after the writer's using block has ended,
							// because disposing the writer flushes its buffered output into the
							// stream.
							output[process] = stream.ToArray();
							return;
						}
					}
				}
				return;
			}
			// Names this class doesn't handle fall through to the base implementation.
			base.ExecuteProcess(process, output);
		}
	}
}
