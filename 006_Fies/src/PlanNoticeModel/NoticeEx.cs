namespace PlanNoticeModel
{
}
