/*
 * Builds an equality key from a close setting: the Kosgu record's Guid primary key plus five
 * optional values. Two of those values also become a row filter for pay list item queries.
 */
using System;
using MonitoringPeriod = MonitoringPeriodClose.MonitoringPeriodCloseSettingEntity;
using PayListSource = Fies.Payments.PayListItemEntity;
using PlanEntity = EntityFactories.EntityRecord;

namespace PeriodKeys
{
	internal struct PeriodKey
	{
		private readonly Guid _PeriodGUID;
		private readonly int? _WorkerJobID;
		private readonly int? _TFOMSOrgID;
		private readonly int? _IntegratedHospitalID;
		private readonly int? _MHIFilter;
		private readonly int? _HospitalID;

		public PeriodKey(MonitoringPeriod period)
		{
			// Requires the Kosgu record's primary key to be a Guid, otherwise the unboxing cast
			// throws.
			_PeriodGUID = (Guid)((PlanEntity)period.Kosgu()).PrimaryKey;
			_WorkerJobID = ((PlanEntity)period).GetFieldValue(MonitoringPeriod.ItemTypeFilterKey) as int?;
			_TFOMSOrgID = ((PlanEntity)period).GetFieldValue(MonitoringPeriod.PaymentSourceFilterKey) as int?;
			_MHIFilter = ((PlanEntity)period).GetFieldValue(MonitoringPeriod.ItemTypeKey) as int?;
			_IntegratedHospitalID = ((PlanEntity)period).GetFieldValue(MonitoringPeriod.PaymentSourceKey) as int?;
			_HospitalID = period.MedicalTerms()?.IDUMP.Value;
		}

		/// <summary>
		/// An empty nullable hashes to 0, so the two unguarded fields hash the same way as the
		/// guarded ones. Keys that are equal under Equals always get the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return _PeriodGUID.GetHashCode() ^ _TFOMSOrgID.GetHashCode() ^ _MHIFilter.GetHashCode() ^ (_WorkerJobID?.GetHashCode() ?? 0)
				^  (_IntegratedHospitalID?.GetHashCode() ?? 0) ^ (_HospitalID?.GetHashCode() ?? 0);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is PeriodKey))
				return false;

			return Equals(_PeriodGUID, ((PeriodKey)obj)._PeriodGUID) && Equals(_TFOMSOrgID, ((PeriodKey)obj)._TFOMSOrgID) 
				&& Equals(_MHIFilter, ((PeriodKey)obj)._MHIFilter) && Equals(_WorkerJobID, ((PeriodKey)obj)._WorkerJobID) 
				&& Equals(_IntegratedHospitalID, ((PeriodKey)obj)._IntegratedHospitalID) && Equals(_HospitalID, ((PeriodKey)obj)._HospitalID);
		}

		/// <summary>
		/// Only _WorkerJobID and _TFOMSOrgID become conditions, on the item type and payment source
		/// columns, and each only when non-null. The other fields tell keys apart but add nothing
		/// to the filter.
		/// </summary>
		public DependencyBuilder ToExpression()
		{
			var settings = new DependencyBuilder();
			if (_WorkerJobID != null)
				settings.Add(new BinaryExpression(PayListSource.ItemTypeColumn, new ArrayValue(_WorkerJobID.Value)));
			if (_TFOMSOrgID != null)
				settings.Add(new BinaryExpression(PayListSource.PaymentSourceColumn, new ArrayValue(_TFOMSOrgID.Value)));
			return settings;
		}
	}
}
