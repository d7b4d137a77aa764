namespace NodeModel
{
    /// <summary>
    /// The value columns of a budget table, as the rows lay them out: the columns of the root
    /// account's template (GetFields).
    /// </summary>
    public class BudgetSchema
    {
        private readonly AccountTemplate template;

        public BudgetSchema(AccountTemplate template)
        {
            this.template = template;
        }

        /// <summary>The template the columns come from.</summary>
        public AccountTemplate Template
        {
            get { return template; }
        }

        /// <summary>The value columns (LineEntry records).</summary>
        /// <summary>The layout of the schema's table: its template, whose columns are the lines.</summary>
        public AccountTemplate Layout
        {
            get { return template; }
        }

        public PlanValueSmoSet GetFields()
        {
            return template.Columns();
        }
    }
}
