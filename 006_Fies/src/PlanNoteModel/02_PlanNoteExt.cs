namespace PlanNoteModel
{
}
