/*
 * Gathers a candidate's or an estimate set's bonus, per-column budget amounts and
 * medical-insurance flags into one editable object, and writes them back with Save. Both source
 * constructors fill the budget keyed by each catalog column's budget field name, then copy
 * insurance and status values. Total and Save walk the same column catalog. Save needs a source
 * object, so a wrapper made by the parameterless constructor cannot be saved.
 */
using System.Collections.Generic;

namespace Estimation
{
    internal class EstimateWrapper
    {
        /// <summary>
        /// Source object that Save writes back to; it is a CandidateRecord or an EstimateSet, and
        /// Save branches on which.
        /// </summary>
        private PlanEntity param;

        /// <summary>
        /// Only creates the empty budget; param stays null and MedicaInsuranceValue keeps its
        /// default of -1.
        /// </summary>
        public EstimateWrapper()
        {
            this.budget = new Dictionary<string, decimal>();
        }

        public EstimateWrapper(CandidateRecord pv)
            : this()
        {
            this.param = pv;
            // A null bonus becomes 0, so Save later writes 0 to the Value field.
            this.BonusSum = pv.Bonus.IsNull ? decimal.Zero : pv.Bonus.Value;
            // Without a plan, the budget stays empty and the section and staff dictionaries keep
            // their empty defaults.
            if (pv.Plan != null)
            {
                foreach (AttributeName q in ColumnCatalog.GetColumns())
                    this.budget[q.BudgetFieldName()] = (decimal)pv.Plan.GetFieldValue(q);
                this.SectionValues = pv.Plan.SectionValues;
                this.InsurancePerson = pv.Plan.InsurancePerson;
                this.StaffInfo = pv.Plan.StaffInfo;
            }
            this.MedicaInsuranceInclude = pv.SalaryDetermination.Included;
            this.DecreaseStatus = pv.SalaryDetermination.Status;
            this.MedicaInsuranceValue = pv.MedicaInsuranceValue;
            this.FreeMedicaInsurance = pv.FreeMedicaInsurance;
            this.NoMedicaInsurance = pv.NoMedicaInsurance;
            this.Status = pv.Status;
        }

        /// <summary>
        /// Same steps as the candidate constructor, except that salary determination and status
        /// come from the set's Candidate.
        /// </summary>
        public EstimateWrapper(EstimateSet pvs)
            : this()
        {
            this.param = pvs;
            this.BonusSum = pvs.Bonus.IsNull ? decimal.Zero : pvs.Bonus.Value;
            if (pvs.Plan != null)
            {
                foreach (AttributeName q in ColumnCatalog.GetColumns())
                    this.budget[q.BudgetFieldName()] = (decimal)pvs.Plan.GetFieldValue(q);
                this.SectionValues = pvs.Plan.SectionValues;
                this.InsurancePerson = pvs.Plan.InsurancePerson;
                this.StaffInfo = pvs.Plan.StaffInfo;
            }
            this.MedicaInsuranceInclude = pvs.Candidate.SalaryDetermination.Included;
            this.DecreaseStatus = pvs.Candidate.SalaryDetermination.Status;
            this.MedicaInsuranceValue = pvs.MedicaInsuranceValue;
            this.FreeMedicaInsurance = pvs.FreeMedicaInsurance;
            this.NoMedicaInsurance = pvs.NoMedicaInsurance;
            this.Status = pvs.Candidate.Status;
        }

        public Dictionary<string, decimal> budget { get; private set; }
        public decimal BonusSum { get; set; }
        public EstimateStatus Status { get; set; }
        public bool DecreaseStatus { get; set; }

        /// <summary>
        /// Sums one budget entry per catalog column. An empty budget, as from a source without a
        /// plan, makes the indexer throw KeyNotFoundException unless the catalog has no columns.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal sum = default(decimal);
                foreach (AttributeName column in ColumnCatalog.GetColumns())
                    sum += budget[column.BudgetFieldName()];
                return sum;
            }
        }

        public bool MedicaInsuranceInclude;
        public bool FreeMedicaInsurance;
        public bool NoMedicaInsurance;
        public bool InsurancePerson;
        public decimal MedicaInsuranceValue = decimal.MinusOne;
        public Dictionary<ColumnRef, decimal> SectionValues = new Dictionary<ColumnRef, decimal>();
        public Dictionary<string, bool> StaffInfo = new Dictionary<string, bool>();

        public void Save()
        {
            AttributeName valueName = new AttributeName("Value");
            param.SetFieldValue(valueName, BonusSum);
            bool isCandidate = param is CandidateRecord;
            foreach (AttributeName c in ColumnCatalog.GetColumns())
            {
                decimal v;
                // Columns missing from the budget are skipped, so a plan-less source gets no
                // column writes. Each path is the concrete type's plan path followed by the
                // column.
                if (budget.TryGetValue(c.BudgetFieldName(), out v))
                    param.SetPathValue(new PriteTra.Expression.Path(new PathSegment[] { isCandidate ? CandidateRecord.PlanPath : EstimateSet.PlanPath, c }), v);
            }
            // Only the four insurance values are written back; Status, DecreaseStatus,
            // SectionValues, StaffInfo and InsurancePerson are not. For a set, the Included flag
            // goes to its Candidate's salary determination.
            if (!isCandidate)
            {
                EstimateSet p = (EstimateSet)param;
                p.Candidate.SalaryDetermination.Included = MedicaInsuranceInclude;
                p.FreeMedicaInsurance = FreeMedicaInsurance;
                p.NoMedicaInsurance = NoMedicaInsurance;
                p.MedicaInsuranceValue = MedicaInsuranceValue;
                return;
            }
            CandidateRecord r = (CandidateRecord)param;
            r.SalaryDetermination.Included = MedicaInsuranceInclude;
            r.FreeMedicaInsurance = FreeMedicaInsurance;
            r.NoMedicaInsurance = NoMedicaInsurance;
            r.MedicaInsuranceValue = MedicaInsuranceValue;
        }
    }
}
