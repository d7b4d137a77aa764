using System;using System.Collections.Generic;using System.Linq;using System.Text;using FIES.Entities;
using PlanLimitType = Caldanix.PlanLimits.ExpressionRow;
using PlanParameterGroup = ParameterGroups.ParameterGroupEntity;
namespace FIES.Client.CustomClasses{public class PlanParametrAndLimitType{private PlanParameterGroup parameterGroup;private PlanLimitType limitType;public PlanParameterGroup ParameterGroup{get{return parameterGroup;}set{parameterGroup=value;}}public PlanLimitType LimitType{get{return limitType;}set{limitType=value;}}}}
