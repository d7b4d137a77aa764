namespace App.Actions
{
    /// <summary>
    /// The context a bound panel builds its request in: the record the request is for.
    /// </summary>
    public class ActionContext
    {
        public ActionContext(EntityFactories.EntityRecord record)
        {
            Record = record;
        }

        public EntityFactories.EntityRecord Record { get; private set; }
    }
}
