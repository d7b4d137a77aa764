/*
 * Loads planning metadata (parameter definitions, parameter groups and plan sections) through data
 * queries and keeps it in static fields so that later calls reuse it. Sections are cached per
 * section id by LoadSections, which fills ItemsById, ItemsByIntKey, ItemsByIdAndGuid and
 * pathsByGuid together; GetPlanById, CollectPaths and GetSectionsByName all go through it.
 * FindMatchingParameters evaluates a record against its section paths and keeps the definitions
 * whose section links all match, and FindParameterGroups turns that result into an ordered,
 * de-duplicated list of groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlanParameters;
using ParameterGroups;
using PlanSections;
using PlanSections2;
using Fies.MonthValues;

namespace Fies.Planning {
	public static partial class PeriodCache {

		/// <summary>
		/// Builds the list only while PendingDescriptors is null, so every later call returns the
		/// same list instance and any change a caller makes to it is seen by all other callers.
		/// </summary>
		public static List<ParameterDefinition> GetPlanParameters() {
			if (PendingDescriptors == null) {
				// The field is assigned before the query runs, so if the query fails the field is
				// already non-null and later calls return whatever was added without querying
				// again.
				PendingDescriptors = new List<ParameterDefinition>();
				DataQuery q = new DataQuery("FIES.PLAN_PARAMETER");
				DependencyBuilder _f3 = new DependencyBuilder();
				// Two conditions compare the active field and the published field with true, so
				// only parameters passing them are loaded.
				_f3.Add((ConfigOption)new BinaryExpression((ConfigOption)ParameterDefinition.IsActiveKey, (ConfigOption)new ArrayValue((object)true)));
				_f3.Add((ConfigOption)new BinaryExpression((ConfigOption)ParameterDefinition.IsPublishedField, (ConfigOption)new ArrayValue((object)true)));
				((ExpressionHolder)q).Condition = _f3;
				q.SetAttributes(new AttributeSet((ExpressionType)ExpressionType.All));
				// These extra paths load each parameter's group, kind and section links along with
				// the parameter.
				q.Attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] { ParameterDefinition.ParameterGroupKey, ExpressionType.All }));
				q.Attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] { ParameterDefinition.KindLink, ExpressionType.All }));
				q.Attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] { ParameterDefinition.PlanParametrSectionsKey, ExpressionType.All }));
				((ExpressionHolder)q).SortBy((ConfigOption)ParameterDefinition.ParametrOrderKey);
				foreach (ParameterDefinition p in q.Execute())
					PendingDescriptors.Add(p);
			}
			return PendingDescriptors;
		}

		public static List<ParameterGroupEntity> GetParameterGroups() {
			// Uses the same lazy pattern as GetPlanParameters. Each group is loaded with its
			// parameters and their section links, sorted by the group order column.
			if (ResultRows == null) {
				ResultRows = new List<ParameterGroupEntity>();
				DataQuery _q = new DataQuery("FIES.PARAMETER_GROUP");
				_q.SetAttributes(new AttributeSet((ExpressionType)ExpressionType.All));
				_q.Attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] { ParameterGroupEntity.PlanParametersColumn, ExpressionType.All }));
				_q.Attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] { ParameterGroupEntity.PlanParametersColumn, ParameterDefinition.PlanParametrSectionsKey, ExpressionType.All }));
				((ExpressionHolder)_q).SortBy((ConfigOption)ParameterGroupEntity.ParameterOrderColumn);
				foreach (ParameterGroupEntity p in _q.Execute())
					ResultRows.Add(p);
			}
			return ResultRows;
		}

		public static object[] ResolveValues(object[] values, ObjectArrayConverter mode = ObjectArrayConverter.Default) {
			// Changes the array in place and returns it. A DataField is replaced by its Value
			// first, so a field holding a record is then converted by the record step in the same
			// pass.
			for (int i = 0; i < values.Length; i++) {
				if (values[i] is Fields.DataField)
					values[i] = ((Fields.DataField)values[i]).Value;
				if (values[i] is EntityFactories.EntityRecord) {
					// Default gives the primary key and Alternate gives the display text. Any
					// other mode, such as Extended, leaves the record as it is.
					if (mode == ObjectArrayConverter.Default)
						values[i] = ((EntityFactories.EntityRecord)values[i]).PrimaryKey;
					else if (mode == ObjectArrayConverter.Alternate)
						values[i] = ((EntityFactories.EntityRecord)values[i]).GetDisplayText();
				}
			}
			return values;
		}

		public static  List<ParameterDefinition> FindMatchingParameters(EntityFactories.EntityRecord record, bool selectableOnly = false, bool strict = true) {
			List<ParameterDefinition> _l = new List<ParameterDefinition>();
			// Extended mode keeps records as records, which the cast to EntityRecord below depends
			// on.
			object[] _a = ResolveValues((object[])new ExpressionList(GetParameterPaths(record.GetDataName(), false, ItemFlags.None).ToArray()).Evaluate((object)record, (System.Collections.Hashtable)null), ObjectArrayConverter.Extended);
			List<ParameterDefinition> _c = GetParameterDefinitions();
			List<PlanItem> _s = new List<PlanItem>(GetItemsFiltered(0, false, ItemFlags.None).Values);
			foreach (ParameterDefinition _i in _c)
				if (selectableOnly == false || !((global::ItemFlags)_i.GetKind()).IsHidden() && _i.GetKind().IsSelectable()) {
					HashSet<Guid> _h = new HashSet<Guid>();
					foreach (PlanParametrSectionEntity _j in _i.GetPlanParametrSections()) {
						// The position of the link's section in _s selects which evaluated value
						// in _a it is compared with.
						var __o = _a[_s.IndexOf(_j.GetPlanSection())] as EntityFactories.EntityRecord;
						// A link counts as matched when its object id is empty, or when strict is
						// false and the value is not a record, or when the record's code equals
						// the object name, ignoring case.
						if (_j.GetPlanSectionObjectId().IsEmpty() || (null == __o && strict == false || null != __o && string.Compare(__o.GetCode(), _j.GetPlanSectionObjectName().GetText(), true) == 0))
							_h.Add((Guid)_j.GetPlanSection().PrimaryKey);
					}
					// _h holds section keys, so several links to one section count once. For
					// example, with three sections and matches on only two of them, 2 != 3 and the
					// definition is left out.
					if (_h.Count == _s.Count) _l.Add(_i);
				}
			return _l;
		}

		public static  List<ParameterGroupEntity> FindParameterGroups(EntityFactories.EntityRecord record, bool selectableOnly = false, bool strict = true) {
			List<ParameterDefinition> definitions = FindMatchingParameters(record, selectableOnly, strict);
			List<ParameterGroupEntity> groups = new List<ParameterGroupEntity>();
			foreach (ParameterDefinition definition in definitions)
				if (definition.GetParameterGroup() != null)
					if (!groups.Contains(definition.GetParameterGroup())) groups.Add(definition.GetParameterGroup());
			// Groups are compared by Contains, so each group appears once, and definitions without
			// a group are skipped.
			return groups.OrderBy<ParameterGroupEntity, int>(DelegateCache.Instance.GetSortValue).ToList();
		}

		public static string PickNameByCount(string monthly, string quarterly, string other) {
			// Returns monthly for 12 month values, quarterly for 4, and other for any other count.
			int _i = MonthValueCollection.OrderedMonthValues.Count();
			if(_i == 12) return monthly;
			if(_i == 4) return quarterly;
			return other;
		}

		public static AttributeSet GetPlanByName(string name) {
			return GetPlanById(EntityFactories.EntityRecord.GetSectionByName(name).GetId());
		}

		public static AttributeSet GetPlanById(int id) {
			if (!ItemsById.ContainsKey(id))
				LoadSections(id, false, ItemFlags.None);
			// For id 0, the cached set stays empty because LoadSections adds paths only when id !=
			// 0.
			return new AttributeSet(ItemsById[id]);
		}

		public static  ItemPathList GetParameterPaths(string name, bool topLevelOnly = false, ItemFlags flags = ItemFlags.None) {
			return CollectPaths(EntityFactories.EntityRecord.GetSectionByName(name).GetId(), topLevelOnly, flags);
		}

		static ItemPathList CollectPaths(int id, bool topLevelOnly, ItemFlags flags = ItemFlags.None) {
			if (!pathsByGuid.ContainsKey(id))
				LoadSections(id, false, ItemFlags.None);
			ItemPathList r = new ItemPathList();
			foreach (var p in ItemsByIdAndGuid[id])
				if (topLevelOnly == false || p.Value.SectionDependType().AsInt() == 0)
					if (flags == ItemFlags.None || (p.Value.VisibilityFlags().AsInt() & (int)flags) != 0)
						r.Add(pathsByGuid[id][p.Key]);
			return r;
		}

		public static Dictionary<int, PlanItem> GetSectionsByName(string name, bool topLevelOnly = false, ItemFlags flags = ItemFlags.None) {
			return LoadSections(EntityFactories.EntityRecord.GetSectionByName(name).GetId(), topLevelOnly, flags);
		}

		static Dictionary<int, PlanItem> LoadSections(int id, bool topLevelOnly, ItemFlags flags = ItemFlags.None) {
			if (!ItemsByIntKey.ContainsKey(id)) {
				// The query has no condition involving id; id only chooses the cache slot that the
				// results are stored under.
				DataQuery _q = new DataQuery("FIES.PLAN_SECTION");
				_q.SetAttributes(new AttributeSet((ExpressionType)ExpressionType.All));
				_q.Attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] { PlanItem.PlanParametrSectionsKey, PlanParametrSectionEntity.PlanParameterKey, ExpressionType.All }));
				_q.Attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] { PlanItem.PlanParametrSectionsKey, PlanParametrSectionEntity.PlanSectionObjectNameKey }));
				AttributeSet s = new AttributeSet();
				ItemsById.Add(id, s);
				ItemPathList g = new ItemPathList();
				List<EntityFactories.EntityRecord> _l = _q.Execute();
				// Sections are sorted by level before storing. ItemsByIntKey is keyed by level, so
				// if two sections share a level, the later one replaces the earlier one.
				_l.Sort(new ExpressionList(new ConfigOption[] { PlanItem.SectionLevelKey }));
				ItemsByIntKey[id] = new Dictionary<int, PlanItem>();
				ItemsByIdAndGuid[id] = new Dictionary<Guid, PlanItem>();
				pathsByGuid[id] = new Dictionary<Guid, PriteTra.Expression.Path>();
				foreach (PlanItem _i in _l) {
					if (id != 0) {
						// The section alias becomes a field: the id-field path goes into the
						// attribute set, and the plain path is kept per section key for
						// CollectPaths.
						Schema.FieldDescriptor _j = new Schema.FieldDescriptor(_i.SectionAlias().GetText());
						s.Add(new PriteTra.Expression.Path(new ConfigOption[] { _j, ExpressionType.IdField }));
						PriteTra.Expression.Path _k = new PriteTra.Expression.Path((ExpressionType)_j);
						g.Add(_k);
						pathsByGuid[id][(Guid)_i.PrimaryKey] = _k;
					}
					ItemsByIntKey[id][_i.SectionLevel().AsInt()] = _i;
					ItemsByIdAndGuid[id][(Guid)_i.PrimaryKey] = _i;
				}
			}
			// The filtered branches return new dictionaries, while the unfiltered call returns the
			// cached dictionary itself.
			if (topLevelOnly == true) {
				var d = new Dictionary<int, PlanItem>();
				foreach (var h in ItemsByIntKey[id]) if (h.Value.SectionDependType().AsInt() == 0)
						if (flags == ItemFlags.None || (h.Value.VisibilityFlags().AsInt() & (int)flags) != 0)
							d.Add(h.Key, h.Value);
				return d;
			}
			else if (flags != ItemFlags.None) {
				var d = new Dictionary<int, PlanItem>();
				foreach (var h in ItemsByIntKey[id]) if ((h.Value.VisibilityFlags().AsInt() & (int)flags) != 0) d.Add(h.Key, h.Value);
				return d;
			}
			return ItemsByIntKey[id];
		}

		public static Dictionary<Guid, PlanItem> GetSectionsByGuidName(string name, bool topLevelOnly = false, ItemFlags flags = ItemFlags.None) {
			return GetItemsFiltered(EntityFactories.EntityRecord.GetSectionByName(name).GetId(), topLevelOnly, flags);
		}
	}
}
