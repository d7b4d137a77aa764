using System;
using System.Collections.Generic;
using VCLib.Common;
using VCLib.Exceptions;
using VCLib.Tools;
using System.Collections;
using PriteTra.Expression;
using VCLib.Expressions.Expressions.EntityExpression;

namespace PlanProcesses
{
    /// <summary>
    /// Handles the "Delete" action for plan entities. Each record kind is identified by its
    /// description name, the dependent data it needs is loaded, and its child records are deleted.
    /// Kinds that are not listed fall through and do nothing.
    /// </summary>
    internal class PlanDeleteProcess : ProcessBase
    {
        public override List<ProcessDescriptor> GetActions()
        {
            // The base actions are kept so that "Delete" is added alongside them.
            var processList = base.GetActions();
            processList.Add(new ProcessDescriptor("Delete", null));
            
            return processList;
        }

        public override void ExecuteAction(ActionMode state, Process process, ProcessOutput result)
        {
            // Only delete-mode calls on a PlanEntity are handled. Any other object or mode is
            // ignored.
            if (state == ActionMode.Delete && process.Object is PlanEntity)
            {
                PlanEntity entity = (PlanEntity)process.Object;
                if (process.Name == "Delete")
                {
                    // The branches load different option sets before deleting. Each branch's
                    // options must include every relation its deletes touch.
                    switch (entity.Description.Name)
                    {
                        case "FIES.PLAN_REQUEST_CORRECT":
                        case "FIES.PLAN_REQUEST_MAIN":
                        case "FIES.PLAN_REQUEST":
                            {
                                PlanItem obj = (PlanItem)entity;
                                // The three request kinds share one handler. They are all treated
                                // as PlanItem and PlanRequestBase.
                                entity.SetOptions(new EntityChange());
                                entity.Options().AddColumn((ColumnRef)PlanItem.StatusColumn);
                                entity.Options().AddColumn((ColumnRef)PlanItem.AuthorIdColumn);
                                // The author's organization is loaded through this path because
                                // the permission check below compares its Id with the current
                                // user's organization Id.
                                entity.Options().AddPath(new Path(new PathSegment[] { PlanRequestBase.AuthorColumn, PlanColumns.OrganizationColumn }));
                                entity.Load(false, true);

                                RequestState user = (RequestState)ProcessContext.Current().State();
                                if (!((IUserContext)user).HasRole(PermissionRoles.Administrator))
                                {
                                    // Non-administrators may delete a request only when its status
                                    // stage is 0, they have a current user, and their organization
                                    // matches the author's organization. Any one failing condition
                                    // throws and nothing is queued.
                                    if (obj.Status().Stage() != 0
                                        || (object)user.User() == null
                                        || ((PlanRequestBase)obj).Author().Organization().Id() != user.User().Organization().Id())
                                        throw new Exception("Заявку можно удалять только на стадии редактирования или вы должны быть пользователем организации - автора!");
                                }

                                // The request itself is removed by the stored procedure, which is
                                // added to the transaction process and keyed by the primary key.
                                // It is not deleted through the entity graph.
                                process.GetTransactionProcess(true).Add(
                                    DataProcessFactory.CreateProcedure("sp_DeletePlan",
                                        new Hashtable() { { "ID", ((PlanRequestBase)obj).PrimaryKey().Value() } }));
                            }
                            break;
                        case "FIES.SMO_COEF_GROUP":
                            {
                                CoefGroupEntity obj = (CoefGroupEntity)entity;

                                EntityChange options = new EntityChange();
                                options.AddColumn((ColumnRef)CoefGroupEntity.CriteriaColumn);
                                entity.SetOptions(options);
                                // Criteria must be in the options before Load. Otherwise
                                // Criteria() has nothing loaded to delete.
                                entity.Load(true);
                                obj.Criteria().Delete();
                            }
                            break;
                        case "FIES.PLAN_ITEM_LIMITS":
                            {
                                ItemLimits obj = (ItemLimits)entity;
                                entity.SetOptions(new EntityChange());
                                // ExecByPlanRequest is loaded as a path so that it can be deleted
                                // as a child.
                                entity.Options().AddPath(new Path((ColumnRef)ItemLimits.ExecByPlanRequestColumn));
                                entity.Load();
                                obj.ExecByPlanRequest().Delete();
                            }
                            break;
                        case "FIES.SMO_PLAN_REQUEST_STATUS":
                            {
                                PlanRequestStatus obj = (PlanRequestStatus)entity;
                                entity.SetOptions(new EntityChange((ColumnRef)PlanRequestStatus.CriteriaColumn));
                                entity.Load(true, true);
                                obj.Criteria().Delete();
                            }
                            break;
                        case "FIES.EXTERNAL_PLAN_SUM":
                            {
                                ExternalPlanSum obj = (ExternalPlanSum)entity;
                                entity.SetOptions(new EntityChange((ColumnRef)ExternalPlanSum.CPColumn));
                                entity.Load(true, true);
                                obj.CP().Delete();
                            }
                            break;
                        case "FIES.MO_PARAMETER_ITEM":
                            {
                                ParameterItem obj = (ParameterItem)entity;
                                entity.SetOptions(new EntityChange());
                                // The MO relation is loaded as a path before MO().Delete().
                                entity.Options().AddPath(new Path((ColumnRef)ParameterItem.MOColumn));
                                entity.Load(false, true);
                                obj.MO().Delete();
                            }
                            break;
                        case "FIES.MO_LICENSE":
                            {
                                LicenseEntity obj = (LicenseEntity)entity;
                                entity.SetOptions(new EntityChange());
                                entity.Options().AddPath(new Path(new PathSegment[] { LicenseEntity.ListColumn, LicenseItem.LicColumn }));
                                entity.Load();
                                // The licence referenced by each list item is deleted first. The
                                // list rows are deleted after it, while the items are still
                                // loaded.
                                foreach (PlanEntity item in obj.List())
                                {
                                    ((LicenseItem)item).Lic().Delete();
                                }
                                obj.List().Delete();
                            }
                            break;
                        case "FIES.TP_FIN":
                            {
                                FinancePlan obj = (FinancePlan)entity;
                                entity.SetOptions(new EntityChange());
                                entity.Options().AddColumn((ColumnRef)FinancePlan.DtCloseColumn);
                                // The path runs through groups and items down to documents.
                                // Deleting the groups below then has the whole subtree in memory.
                                entity.Options().AddPath(new Path(new PathSegment[] { FinancePlan.GroupsColumn, FinanceGroup.ItemsColumn, FinanceItem.DocColumn }));
                                entity.Load(false, true);

                                // A non-null close date blocks deletion. The check comes after the
                                // load, because DtClose is only populated once its column has been
                                // requested.
                                if ((object)obj.DtClose() != null)
                                    throw new DeleteProcessValidationException("Фин план закрыт, удаление запрещено", null, null);
                                
                                // Only the groups are deleted here. Coefficients, items and the
                                // order are removed by the FIES.TP_FIN_GROUP branch.
                                obj.Groups().Delete();
                            }
                            break;
                        case "FIES.TP_FIN_GROUP":
                            {
                                FinanceGroup obj = (FinanceGroup)entity;
                                entity.SetOptions(new EntityChange());
                                // Every child collection is loaded before the deletes below. This
                                // includes each coefficient's CP and each item's document.
                                entity.Options().AddPath(new Path(new PathSegment[] { FinanceGroup.CoefsColumn, FinanceGroupCoef.CPColumn }));
                                entity.Options().AddPath(new Path(new PathSegment[] { FinanceGroup.ItemsColumn, FinanceItem.DocColumn }));
                                entity.Options().AddPath(new Path((ColumnRef)FinanceGroup.MOOrderColumn));
                                entity.Load(false, true);
                                // The deletes run in this order: coefficients, then items, then
                                // the MO order.
                                obj.Coefs().Delete();
                                obj.Items().Delete();
                                obj.MOOrder().Delete();
                            }
                            break;
                        case "FIES.TP_FIN_GROUP_COEF":
                            {
                                FinanceGroupCoef obj = (FinanceGroupCoef)entity;
                                entity.SetOptions(new EntityChange());
                                entity.Options().AddColumn((ColumnRef)FinanceGroupCoef.CPColumn);
                                entity.Load(false, true);
                                obj.CP().Delete();
                            }
                            break;
                        case "FIES.TP_FIN_ITEM":
                            {
                                FinanceItem obj = (FinanceItem)entity;
                                entity.SetOptions(new EntityChange());
                                entity.Options().AddPath(new Path((ColumnRef)FinanceItem.DocColumn));
                                entity.Load(false, true);
                                obj.Doc().Delete();
                            }
                            break;
                    }
                }
            }
        }

    }
}
