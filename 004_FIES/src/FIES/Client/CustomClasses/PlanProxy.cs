/*
 * Base of the plan proxies. It reads and writes public properties of the runtime subclass by name
 * through reflection, converting a value to the property type on write, and it declares the
 * virtual ObjectChanged event that subclasses override. PlanValueError holds month error fields.
 * PlanValueProxy binds a plan item, a month value and a parameter definition.
 */
using System.Collections.Generic;
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using FIES.Client.CustomControls.DXDataGrid;
using VCLib.Client;
using Microsoft.Win32;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using PlanItem = FiesPlanItems.PathSegments;
using PlanValue = PlanValues.PlanValue;
using PlanParametr = PlanParameters.ParameterDefinition;

namespace FIES.Client.CustomClasses
{
    public abstract class PlanProxy
    {
        public delegate void ChangeBaseObjectEventHandler(object sender, ChangeBaseObjectEventArgs e);
        /// <summary>
        /// Список ошибок с найстройками по варианту плана, в котором они образовались
        /// </summary>
        public List<string> Errors;

        #region Поля
        private IPlanMetadata _metadata;
        private IPlanningTimeSlice _planTimesliceByVariant;
        #endregion

        #region Методы
        public virtual event ChangeBaseObjectEventHandler ObjectChanged;
        public virtual object GetMember(string name)
        {
            // Goes through FindMember, so an unknown name throws MissingMemberException; otherwise
            // returns the property value boxed as object.
            return FindMember(name).GetValue(this, null);
        }
        public virtual void SetMember(string name, object value)
        {
            var property = FindMember(name);
            // For a decimal? property the target type is decimal, so a nullable property still
            // accepts a converted plain value.
            var type = System.Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            // Example: an int 5 given to a decimal property becomes 5m. Null, or a value already
            // of the target type, passes through unchanged. A value that cannot be converted
            // throws FormatException or InvalidCastException.
            if (value != null && !type.IsInstanceOfType(value) && value is System.IConvertible)
                value = System.Convert.ChangeType(value, type);
            property.SetValue(this, value, null);
        }

        /// <summary>
        /// The public property of this proxy that a member name stands for.
        /// </summary>
        private System.Reflection.PropertyInfo FindMember(string name)
        {
            // GetType() returns the runtime subclass, so that class's own public properties are
            // found; the name match is case-sensitive.
            var property = GetType().GetProperty(name);
            if (property == null)
                throw new System.MissingMemberException(GetType().FullName, name);
            return property;
        }
        #endregion
    }

    public partial class PlanValueError
    {

        public bool IsMonthError;
        private PlanValue _monthValue;
        private string _tariffName;
        private decimal _parentValue;
        private decimal _percent;
        private bool _isFactor;
    }

    public partial class PlanValueProxy : PlanProxy
    {
        #region Поля

        private PlanItem _planItem;
        private PlanValue _monthValueProp;
        private PlanParametr _parametrProp;
        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
