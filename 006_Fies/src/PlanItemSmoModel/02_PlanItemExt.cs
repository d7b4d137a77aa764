namespace PlanItemSmoModel
{
}
