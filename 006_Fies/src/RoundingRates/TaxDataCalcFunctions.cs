/*
 * Computes a commission from a base amount. Rules multiply the value and may round it.
 * Percent-carrying rules also split part of an exemption percentage into separately rounded
 * portions. CalculateCommission first applies the plain rules in sequence through
 * ApplyRoundingRules, then weights the result by the exemption. FindRateValue picks a coefficient
 * from the item or from its tariff balance, defaulting to one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using System.Data.Common;
using VCLib.Common;
using RoundingRates;
using PercentRoundingRates;
using FinancePlan.Items;
using FinancePlan.ItemTariffs;

namespace RoundingRates
{
	public class RoundingRule
	{
		public readonly decimal Value;
		public readonly int? Rounding;

		public RoundingRule( decimal value, int? rounding )
		{
			Value = value;
			Rounding = rounding;
		}
	}
}

namespace PercentRoundingRates
{
	public class PercentRoundingRule : RoundingRule
	{
		public readonly decimal Percent;

		public PercentRoundingRule( decimal value, int? rounding, decimal percent )
			: base(value, rounding )
		{
			Percent = percent;
		}
	}
}

namespace CommissionCalculation
{
	public static class CommissionCalculator
	{
		public static decimal? FindRateValue( CommissionItem Item, CommissionAmount Balance )
		{
            	// An item with tariff rows takes its coefficient from the balance (its tariff row), so a
            	// null balance yields null rather than a default.
            	if ( Item.TpFinItemTarifs().Count > 0 )
            	{
				return Balance != null ? ( ((ItemFlags)Balance.Coeff()).IsNull() ? decimal.One : Balance.Coeff().Value ) : (decimal?)null;
            	}
            	else
            	{
				return ((ItemFlags)Item.CoefValue()).IsNull() ? decimal.One : Item.CoefValue().Value;
            	}
		}

		/// <summary>
		/// Order matters: each rule multiplies the running value and then rounds it, so 10.005 with
		/// a rule of value 1 and rounding 2 becomes 10.01.
		/// </summary>
		public static decimal ApplyRoundingRules( decimal value, IEnumerable<RoundingRule> pool )
		{
			foreach ( var func in pool )
			{
				value *= func.Value;

				if ( func.Rounding.HasValue )
					value = Math.Round( value, func.Rounding.Value, MidpointRounding.AwayFromZero );
			}

			return value;
		}

		/// <summary>
		/// Умножает результат на кэфиценты и с учетом кэфицентов в результате
		/// округляет по указанному правилу до двух знаков
		/// </summary>
		public static decimal CalculateCommission( decimal value, object Exemption, List<RoundingRule> pool )
		{
			// Percent rules are excluded here; they are applied only in the exemption loop below.
			value = CommissionCalculator.ApplyRoundingRules( value, pool.Where( a => !( a is PercentRoundingRule ) ) );
			// Any Exemption that is not a boxed decimal, including null or a boxed int, yields
			// zero.
			if ( Exemption is decimal )
			{
				var taxExemptionPercent = (decimal) Exemption;
				decimal oZnach;
				oZnach = 0;
				decimal value2 = 0;
				// Округляем кэффициенты
				foreach ( PercentRoundingRule func in pool.OfType<PercentRoundingRule>() )
				{
					var funcValue = value * func.Value;
					if ( func.Rounding.HasValue )
                    	{
						funcValue = Math.Round( funcValue, func.Rounding.Value, MidpointRounding.AwayFromZero );
                    	}
					var tmpValue = Math.Round( taxExemptionPercent / 100m * func.Percent, 0, MidpointRounding.AwayFromZero );
					value2 += tmpValue;
					oZnach += tmpValue * funcValue;
				}
				// Example: value 100, exemption 50, one percent rule with Value 2 and Percent 40
				// and no rounding gives a share of 20, a rule amount of 200, and a result of
				// 30×100+20×200 = 7000.
				var result =  Math.Round( (taxExemptionPercent - value2)  * value + oZnach, 2, MidpointRounding.AwayFromZero );
				return result;
			}
			return decimal.Zero;
		}
	}
}
