/*
 * Represents one row of FIES.SMO_COEF_MONTH_VALUES as a MonthValueCollection with two added
 * references, CoefGroup and SmoValue. Both overrides use the parameter paths that PeriodCache
 * returns for this table. GetRequiredAttributes adds those paths to the attribute set only for an
 * ApplyContext. GetDisplayColor checks the values at those paths to choose the colour for the
 * COLOR_TYPE attribute. Construction and the factory overrides follow the same pattern as the
 * other record types.
 */
using System;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using Fies.MonthValues;
using SmoCoefficients;
using InsurerRegistry;
using Fies.Planning;

namespace Fies.Smo.CoefMonthValues {
	#region FIES.SMO_COEF_MONTH_VALUES

	#region Класс FIES.SMO_COEF_MONTH_VALUES
	
	///<summary>
	///Класс коэффициентов распределения планов (строки таблицы FIES.SMO_COEF_MONTH_VALUES)
	///</summary>
    [Serializable]
    public class PeriodFields : MonthValueCollection
    {

        #region Конструкторы
		
        public PeriodFields() : base("FIES.SMO_COEF_MONTH_VALUES") {}

        protected PeriodFields(
            string DataName)
            : base(DataName) { }
		
        protected PeriodFields(
            ObjectDefinition od,
            DataContext apartment,    
            object pkValue) : base(od, apartment, pkValue) { }

        protected PeriodFields(
            SerializationInfo info,
            StreamingContext context) : 
				base(info, context) { }

        protected override EntityRecord CreateInstance(
                ObjectDefinition a, 
                DataContext b, 
                object c)
        {
            return new PeriodFields(a, b, c);
        }
		
        protected override EntityRecord CreateEmpty()
        {
            return new PeriodFields(base.DataName);
        }
		#endregion


        #region Свойства
		#region CoefGroup(SMO_COEF_GROUP)
			
        public static readonly FieldDescriptor CoefGroupColumn = new FieldDescriptor("SmoCoefGroup");
		
		#region Ref
        /// <summary>
        /// SMO_COEF_GROUP (поле SMO_COEF_GROUP_ID)
        /// </summary>
        public PathNames CoefGroup
        {
            get {
				return (PathNames)Fields["SmoCoefGroup"].Value;
            }
            set {
                Fields["SmoCoefGroup"].SetValue(value);
			}
        }
		#endregion

		#endregion
		#region SmoValue(SMO)
			
        public static readonly FieldDescriptor SmoColumn = new FieldDescriptor("Smo");
		
		#region Ref
        /// <summary>
        /// SMO (поле SMO_ID)
        /// </summary>
        public InsuranceOrgRef SmoValue
        {
            get {
				return (InsuranceOrgRef)Fields["Smo"].Value;
            }
            set {
                Fields["Smo"].SetValue(value);
			}
        }
		#endregion

		#endregion

		#endregion
		
		#region Переопределённые методы
		#region GetRequiredAttributes
        
		/// <summary>
		///     Возвращает список атрибутов, которые необходимы для отображения сектора в разделе.
		/// </summary>
        public override AttributeSet GetRequiredAttributes(AttributeContext a)
        {
            // Starts from the base set so the inherited attributes are kept. The paths are added
            // to that same object, which is then returned.
            AttributeSet fat = base.GetRequiredAttributes(a);

            if (a is ApplyContext)
            {
                // The arguments match those used in GetDisplayColor, so the paths requested for an
                // ApplyContext are the same ones whose values the colour check reads.
                fat.AddPaths(PeriodCache.GetParameterPaths("FIES.SMO_COEF_MONTH_VALUES", false, PeriodCache.ItemFlags.None));
            }

            return fat;
        }

		#endregion
		#region ResolveColor

		/// <summary>
		///     Можно переопределить вычисление значений атрибутов для конкретной сущности. Очень полезно для обычных гридов
		/// </summary>
		public override string GetDisplayColor(string attributeName, string customProperties)
		{
			// фильтр для тех коэф., которые не привязаны к СМО = пустое
			if (attributeName == "COLOR_TYPE")
            {
                // The result is cast to ItemPathList and enumerated. The first path with a
                // non-null value ends the loop and hands the colour decision back to the base.
                foreach (PriteTra.Expression.Path p in (ItemPathList)PeriodCache.GetParameterPaths("FIES.SMO_COEF_MONTH_VALUES", false, PeriodCache.ItemFlags.None))
                {
                    if (this.GetFieldValue(p) != null)
                    {
                        return base.GetDisplayColor(attributeName, customProperties);
                    }
                }
                // Reached when every path value is null or the path list is empty. For example, a
                // row whose period values are all unset is shown as BGBLUE, and one set value is
                // enough to avoid it.
                return "BGBLUE";
            }

            return base.GetDisplayColor(attributeName, customProperties);
		}

		#endregion
		#endregion
    }

	#endregion
	
	#endregion
}
