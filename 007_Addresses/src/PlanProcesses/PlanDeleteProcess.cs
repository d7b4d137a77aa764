/*
 * Runs the extra work needed when plan-related records are deleted. It subscribes to the "Delete"
 * process, and when a delete stage reaches an entity record it branches on the entity's
 * description name. Most branches replace the entity's load tree with the child collections they
 * need, load the entity, and then delete those loaded collections. Plan requests are handled
 * differently: non-administrators must pass a status and organization check, and a stored
 * procedure is then queued in the transaction. Financial plans are refused once a close record
 * exists. Each branch must set the load tree before calling Load, or the collections it then
 * deletes would not be filled.
 */
using System;
using System.Collections.Generic;
using VCLib.Common;
using PlanEntity = EntityFactories.EntityRecord;
using EntityChange = AttributeSet;
using System.Collections;
using PriteTra.Expression;
using ColumnRef = ExpressionType;

namespace PlanProcesses
{
    /// <summary>
    /// Delete handler whose only subscription is the one named "Delete", which HandleStage checks
    /// again by name before acting.
    /// </summary>
    internal class PlanDeleteProcess : ProcessBase
    {
        /// <summary>
        /// Keeps the base class subscriptions and adds "Delete" with a null second argument, so
        /// this handler receives that process as well.
        /// </summary>
        public override List<ProcessDescriptor> GetSubscriptions()
        {
            var processList = base.GetSubscriptions();
            processList.Add(new ProcessDescriptor("Delete", null));
            
            return processList;
        }

        /// <summary>
        /// Acts only on the Delete stage of an entity record. Any other stage, any non-entity
        /// object, and any description name not listed in the switch leave the call without effect.
        /// </summary>
        public override void HandleStage(ActionMode state, Process process, ProcessOutput result)
        {
            if (state == ActionMode.Delete && process.Object is PlanEntity)
            {
                PlanEntity entity = (PlanEntity)process.Object;
                if (process.Name == "Delete")
                {
                    // The description name picks the cast type and the child collections to load.
                    // Several names can share one branch, as the three plan request names do.
                    switch (entity.Description.Name)
                    {
                        case "FIES.PLAN_REQUEST_CORRECT":
                        case "FIES.PLAN_REQUEST_MAIN":
                        case "FIES.PLAN_REQUEST":
                            {
                                PlanRequests.PlanRequestEntity obj = (PlanRequests.PlanRequestEntity)entity;
                                // The fresh load tree asks for the year status, the creator user,
                                // and a path through the creator user to its own key. This gives
                                // the permission check below the fields it compares.
                                entity.SetLoadTree(new EntityChange());
                                entity.LoadTree().Add((ColumnRef)PlanRequests.PlanRequestEntity.YearStatusField);
                                entity.LoadTree().Add((ColumnRef)PlanRequests.PlanRequestEntity.CreatorUserColumn);
                                entity.LoadTree().AddPath(new Path(new ConfigOption[] { PlanRequests.PlanRequestEntity.CreatorUserColumn, App.Users.Users2.MoKey }));
                                entity.Load(false, true);

                                // The session singleton decides whether the rule below applies at
                                // all. Administrators skip it.
                                SessionProvider user = SessionProvider.Instance;
                                if (!((SessionProvider)user).HasRole(PermissionRoles.Administrator))
                                {
                                    // A non-administrator is refused if the year status is not 0,
                                    // if there is no current user, or if the creator user's
                                    // medical organization differs from the current user's. For
                                    // example, status 0 with matching organizations passes, while
                                    // status 1 throws even when the organizations match.
                                    if (obj.YearStatus().AsInt() != 0
                                        || (object)AppConfiguration.ConfigDefaults.CurrentUser == null
                                        || !PlanEntity.AreEqual(obj.GetCreatorUser().MedicalOrganization(), AppConfiguration.ConfigDefaults.CurrentUser.MedicalOrganization()))
                                        throw new Exception("Заявку можно удалять только на стадии редактирования или вы должны быть пользователем организации - автора!");
                                }

                                // The delete is queued as the procedure "sp_DeletePlan", with the
                                // request's primary key passed under "ID", in the transaction
                                // process fetched with true. No child collections are deleted in
                                // this branch.
                                process.GetTransactionProcess(true).Add(
                                    DataProcessFactory.CreateProcedure("sp_DeletePlan",
                                        new Hashtable() { { "ID", obj.PrimaryKey } }));
                            }
                            break;
                        case "FIES.SMO_COEF_GROUP":
                            {
                                SmoCoefficients.PathNames obj = (SmoCoefficients.PathNames)entity;

                                // Only the month values are requested. They are then deleted as
                                // one collection.
                                EntityChange options = new EntityChange();
                                options.Add((ColumnRef)SmoCoefficients.PathNames.MonthValuesField);
                                entity.SetLoadTree(options);
                                entity.Load(true);
                                obj.MonthValues().Delete();
                            }
                            break;
                        case "FIES.PLAN_ITEM_LIMITS":
                            {
                                FiesPlanItemLimits.PlanItemLimitsEntity obj = (FiesPlanItemLimits.PlanItemLimitsEntity)entity;
                                entity.SetLoadTree(new EntityChange());
                                // The limit values are loaded through a single-step path, so the
                                // Delete call below has the records it removes.
                                entity.LoadTree().AddPath(new Path((ColumnRef)FiesPlanItemLimits.PlanItemLimitsEntity.LimitValuesColumn));
                                entity.Load();
                                obj.LimitValues.Delete();
                            }
                            break;
                        case "FIES.SMO_PLAN_REQUEST_STATUS":
                            {
                                SmoPlanRequestStatusEntity obj = (SmoPlanRequestStatusEntity)entity;
                                // Here the load tree is built directly from the single column of
                                // plan item entries, not added to afterwards.
                                entity.SetLoadTree(new EntityChange((ColumnRef)SmoPlanRequestStatusEntity.PlanItemSmosColumn));
                                entity.Load(true, true);
                                obj.PlanItemSmos.Delete();
                            }
                            break;
                        case "FIES.EXTERNAL_PLAN_SUM":
                            {
                                Fies.ExternalPlanSums.ExternalPlanSumEntity obj = (Fies.ExternalPlanSums.ExternalPlanSumEntity)entity;
                                // The external sum values are the only children loaded and removed
                                // for this entity.
                                entity.SetLoadTree(new EntityChange((ColumnRef)Fies.ExternalPlanSums.ExternalPlanSumEntity.ExternalPlanSumValuesField));
                                entity.Load(true, true);
                                obj.ExternalPlanSumValues().Delete();
                            }
                            break;
                        case "FIES.MO_PARAMETER_ITEM":
                            {
                                MoParameterItems.MoParameterItemEntity obj = (MoParameterItems.MoParameterItemEntity)entity;
                                entity.SetLoadTree(new EntityChange());
                                // The parameter values are reached by a path and deleted after
                                // loading.
                                entity.LoadTree().AddPath(new Path((ColumnRef)MoParameterItems.MoParameterItemEntity.MoParameterValuesProperty));
                                entity.Load(false, true);
                                obj.MoParameterValues().Delete();
                            }
                            break;
                        case "FIES.MO_LICENSE":
                            {
                                MedicalLicensing.MoLicenseEntity obj = (MedicalLicensing.MoLicenseEntity)entity;
                                entity.SetLoadTree(new EntityChange());
                                // The two-step path loads every approval together with its
                                // profiles, so the loop below can reach the profiles without
                                // further loads.
                                entity.LoadTree().AddPath(new Path(new ConfigOption[] { MedicalLicensing.MoLicenseEntity.LicenseApprovalsKey, LicenseApprovals.MoLicenseUslOkEntity.MoLicenseProfilesKey }));
                                entity.Load();
                                // The profiles of each approval are deleted first. The approvals
                                // collection itself is deleted only after that.
                                foreach (PlanEntity item in obj.LicenseApprovals)
                                {
                                    ((LicenseApprovals.MoLicenseUslOkEntity)item).MoLicenseProfiles.Delete();
                                }
                                obj.LicenseApprovals.Delete();
                            }
                            break;
                        case "FIES.TP_FIN":
                            {
                                TpFinModels.TpFinEntity obj = (TpFinModels.TpFinEntity)entity;
                                entity.SetLoadTree(new EntityChange());
                                // The close key is loaded so that the check below can see whether
                                // the financial plan has been closed.
                                entity.LoadTree().Add((ColumnRef)TpFinModels.TpFinEntity.TpFinCloseKey);
                                // The path reaches through groups and their items down to item
                                // tariffs, but only the groups collection is deleted directly
                                // here.
                                entity.LoadTree().AddPath(new Path(new ConfigOption[] { TpFinModels.TpFinEntity.TpFinGroupsKey, TpFinGroups.TpFinGroupEntity.TpFinItemsColumn, FinancePlan.Items.CommissionItem.TpFinItemTarifsColumn }));
                                entity.Load(false, true);

                                // A present close record stops the deletion with a
                                // ProcessException before any child is deleted.
                                if ((object)obj.GetTpFinClose() != null)
                                    throw new ProcessException("Фин план закрыт, удаление запрещено", null);
                                
                                obj.GetTpFinGroups().Delete();
                            }
                            break;
                        case "FIES.TP_FIN_GROUP":
                            {
                                TpFinGroups.TpFinGroupEntity obj = (TpFinGroups.TpFinGroupEntity)entity;
                                entity.SetLoadTree(new EntityChange());
                                // Three collections are loaded: coefficients with their subitems,
                                // items with their tariffs, and age groups. All three top-level
                                // collections are deleted below.
                                entity.LoadTree().AddPath(new Path(new ConfigOption[] { TpFinGroups.TpFinGroupEntity.TpFinGroupCoefsColumn, FinGroupCoef.TpFinGroupCoefEntity.TpFinGroupCoefSubitemsDescriptor }));
                                entity.LoadTree().AddPath(new Path(new ConfigOption[] { TpFinGroups.TpFinGroupEntity.TpFinItemsColumn, FinancePlan.Items.CommissionItem.TpFinItemTarifsColumn }));
                                entity.LoadTree().AddPath(new Path((ColumnRef)TpFinGroups.TpFinGroupEntity.TpFinGroupAgeGroupsColumn));
                                entity.Load(false, true);
                                // Deletion follows the order in which the paths were added:
                                // coefficients, then items, then age groups.
                                obj.TpFinGroupCoefs.Delete();
                                obj.TpFinItems.Delete();
                                obj.TpFinGroupAgeGroups.Delete();
                            }
                            break;
                        case "FIES.TP_FIN_GROUP_COEF":
                            {
                                FinGroupCoef.TpFinGroupCoefEntity obj = (FinGroupCoef.TpFinGroupCoefEntity)entity;
                                entity.SetLoadTree(new EntityChange());
                                // The subitems are added as a column, not as a path, and are the
                                // only collection deleted for a group coefficient.
                                entity.LoadTree().Add((ColumnRef)FinGroupCoef.TpFinGroupCoefEntity.TpFinGroupCoefSubitemsDescriptor);
                                entity.Load(false, true);
                                obj.TpFinGroupCoefSubitems.Delete();
                            }
                            break;
                        case "FIES.TP_FIN_ITEM":
                            {
                                FinancePlan.Items.CommissionItem obj = (FinancePlan.Items.CommissionItem)entity;
                                entity.SetLoadTree(new EntityChange());
                                // Only the item's tariffs are loaded and deleted. The last case
                                // has no default branch after it, so unlisted names are ignored.
                                entity.LoadTree().AddPath(new Path((ColumnRef)FinancePlan.Items.CommissionItem.TpFinItemTarifsColumn));
                                entity.Load(false, true);
                                obj.TpFinItemTarifs().Delete();
                            }
                            break;
                    }
                }
            }
        }

    }
}
