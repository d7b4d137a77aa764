/*
 * Defines a persistent plan item record stored under "FIES.PLAN_ITEM", holding approval flags,
 * status, plan, note and sets of plan values and proposals. Two columns are computed in
 * CalculateParameter rather than stored. MonthValues gets the per-month sums over the month values
 * of every PlanValues entry, and PlanValueSmos collects the SMO entries of each plan value.
 * Validate extends the base rules with validation of the PlanValues children, and MviStatus
 * derives one status from the plan values' statuses. CurrentSubprogramm, IsSelected and
 * EpfoApproved live in ordinary fields outside Data.
 */
using System;
using System.Linq;
using App.Records;
using Contracts;
using DataAccess;
using DataObjects;
using EntityFactories;
using EnumFields;
using Fies.MonthValues;
using Caldanix.Planning2;
using Caldanix.Subprogramms;
using KeyFields;
using PlanNoteModel;
using PlanValues;
using PlanValueSmos;
using Schema;
using TextFields;

namespace FiesPlanItems
{
    [Serializable]
    public partial class PathSegments : PersistentRecord
    {
        /// <summary>
        /// These are plain fields, so none of the Data-based accessors, defaults or calculations
        /// below read or reset them.
        /// </summary>
        public ConfigRow CurrentSubprogramm;
        public bool IsSelected;

        /// <summary>
        /// The public constructor always binds the record to "FIES.PLAN_ITEM".
        /// </summary>
        public PathSegments()
            : base("FIES.PLAN_ITEM")
        {
        }

        protected PathSegments(string DataName)
            :
            base(DataName)
        {
        }

        protected PathSegments(ObjectDefinition od, DataContext apartment, object pkValue)
            :
            base(od, apartment, pkValue)
        {
        }

        protected PathSegments(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :
            base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c)
        {
            return new PathSegments(a, b, c);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new PathSegments(base.GetDataName());
        }

        #region Поля

        /// <summary>
        /// CalculateParameter, Validate and PlanValueSmos index Data with these descriptors, so
        /// their names must match the string keys used by the properties.
        /// </summary>
        public static readonly FieldDescriptor PlanItemIDColumn = new FieldDescriptor("PlanItemID");
        public static readonly FieldDescriptor ApprovedColumn = new FieldDescriptor("Approved");
        public static readonly FieldDescriptor MoColumn = new FieldDescriptor("Mo");
        public static readonly FieldDescriptor StatusColumn = new FieldDescriptor("Status");
        public static readonly FieldDescriptor PlanColumn = new FieldDescriptor("Plan");
        public static readonly FieldDescriptor PlanNoteColumn = new FieldDescriptor("PlanNote");
        public static readonly FieldDescriptor PlanValuesColumn = new FieldDescriptor("PlanValues");
        public static readonly FieldDescriptor PlanValueProposalsColumn = new FieldDescriptor("PlanValueProposals");
        public static readonly FieldDescriptor MonthValuesColumn = new FieldDescriptor("MonthValues");
        public static readonly FieldDescriptor PlanValueSmosColumn = new FieldDescriptor("PlanValueSmos");
        public static readonly FieldDescriptor ActualPlanItemColumn = new FieldDescriptor("ActualPlanItem");
        public static readonly FieldDescriptor PrevPlanItemColumn = new FieldDescriptor("PrevPlanItem");

        #endregion

        #region Параметры
        
        public IdField PlanItemID
        {
            get { return (IdField)Data["PlanItemID"]; }
        }


        public FlagValue Approved
        {
            get { return (FlagValue)Data["Approved"]; }
        }

        public FolderRef Mo
        {
            get { return (FolderRef)Data["Mo"]; }
        }

        public StatusField Status
        {
            get { return (StatusField)Data["Status"]; }
        }
        
        public ItemNames Plan
        {
            get { return (ItemNames)Data["Plan"].Value; }
            set { Data["Plan"].SetValue(value); }
        }
        
        public PlanNoteEntity PlanNote
        {
            get { return (PlanNoteEntity)Data["PlanNote"].Value; }
            set { Data["PlanNote"].SetValue(value); }
        }
        
        /// <summary>
        /// Both plan value sets return the stored set object with no setter, and callers change
        /// them by editing the set.
        /// </summary>
        public PlanValueSmoSet PlanValues
        {
            get { return (PlanValueSmoSet)Data["PlanValues"]; }
        }
        

        public PlanValueSmoSet PlanValueProposals
        {
            get { return (PlanValueSmoSet)Data["PlanValueProposals"]; }
        }

        /// <summary>
        /// Сбрасывает метод в значения "не одобрен", "отсутствует", "не назначен".
        /// </summary>
        protected override void InitializeDefaults()
        {
            // Base defaults run first, then status is set to 0 and both the in-memory EpfoApproved
            // and the stored Approved flag are cleared.
            base.InitializeDefaults();
            Status.SetValue(0);
            EpfoApproved = false;
            Approved.SetValue(false);
        }

        #endregion

        #region Вычислитимые параметры

        /// <summary>
        /// Признак того, что объект был согласован в статусе РП ЭПФО.
        /// </summary>
        private bool epfoApprovedValue;

        /// <summary>
        /// Признак того, что объект был согласован в статусе РП ЭПФО.
        /// </summary>
        public bool EpfoApproved
        {
            get { return epfoApprovedValue; }
            set { epfoApprovedValue = value; }
        }

        protected override void CalculateParameter(FieldValueContext op, FieldDescriptor field)
        {
            // The column name reported by the field's descriptor selects which computed value to
            // build; any name other than the two below falls through to the base calculation.
            var path = ((IMonthValue)op.GetDescriptor()).GetColumnName();
            switch (path)
            {
                case "MonthValues":
                    // A fresh "FIES.MONTH_VALUES" record is created only when nothing is assigned
                    // yet, so the write loop below always has a target.
                    if (!op.IsAssigned()) op.SetValue((MonthValueCollection)EntityRecord.Create("FIES.MONTH_VALUES", true));
                    var planValues = (PlanValueSmoSet)Data[PlanValuesColumn];

                    // The ordered list fixes the indexing, so aggregator slot i always holds the
                    // total for monthValueItems[i].
                    var monthValueItems = MonthValueCollection.OrderedMonthValues.ToList(); 

                    decimal[] monthValuesAgregator = new decimal[monthValueItems.Count];

                    // Plan values without month values are skipped, and a null month counts as
                    // zero; two plan values with January 10 and null give a January total of 10.
                    foreach (PlanValue planValue in planValues)
                    {
                        if (planValue.GetPlanItemMonthValues() != null)
                        {
                            planValue.GetPlanItemMonthValues();
                            for (int i = 0; i < monthValueItems.Count; i++)
                                monthValuesAgregator[i] += ((decimal?)planValue.GetPlanItemMonthValues().GetFields()[monthValueItems[i]].Value).GetValueOrDefault();
                        }
                    }

                    // Every month is overwritten with its total, so recalculating replaces earlier
                    // sums rather than adding to them.
                    for (int i = 0; i < monthValueItems.Count; i++)
                        ((MonthValueCollection)op.Value).GetFields()[monthValueItems[i]].SetValue(monthValuesAgregator[i]);

                    break;
                case "PlanValueSmos":
                    // Entries are appended to the list already held by the field without clearing
                    // it first, one pass over the SMOs of each plan value.
                    var pvsM = ((PlanValueSmoSet)op.Value).GetSmoList();
                    foreach (PlanValue pv in PlanValues)
                    {
                        foreach (PlanValueSmo smo in pv.GetPlanValueSmos())
                            pvsM.Add(smo);
                    }
                    break;
                default:
                    base.CalculateParameter(op, field);
                    break;
            }
        }

        protected override RuleSet Validate(RoleContext root)
        {
            RuleSet bo = base.Validate(root);
            // Child validation of PlanValues adds its results into the same rule set the base
            // produced, so the caller gets both.
            ValidateChildren(root, PlanValuesColumn, bo);

            return bo;
        }

        public PlanValueSmoSet PlanValueSmos
        {
            get { return (PlanValueSmoSet)Data[PlanValueSmosColumn]; }
        }

        /// <summary>
        /// Starts at 1 and returns 3 as soon as any plan value reports 3. Otherwise it gives the
        /// last plan value's status, or 1 when there are none. Statuses 2, 1 give 1, and 2, 3, 1
        /// give 3.
        /// </summary>
        public int MviStatus
        {
            get
            {
                int status = 1;
                foreach (PlanValue mvi in PlanValues)
                {
                    status = mvi.GetTfomsStatus().AsInt();
                    if (status == 3)
                        return status;
                }
                return status;
            }
        }

        #endregion
    }
}
