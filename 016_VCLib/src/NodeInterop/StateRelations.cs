namespace NodeInterop
{
    /// <summary>The child sets of a record, by the name of the set field.</summary>
    public class StateRelations
    {
        private readonly AccountState owner;

        public StateRelations(AccountState owner)
        {
            this.owner = owner;
        }

        /// <summary>The child set named, as a list of records.</summary>
        public Data.FieldCollection GetList(string name)
        {
            return new Data.FieldCollection((PlanValueSmoSet)owner.GetFields()[name]);
        }
    }
}
