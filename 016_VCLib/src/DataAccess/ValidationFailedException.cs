using System;
using System.Runtime.Serialization;

namespace DataAccess
{
    /// <summary>
    /// A record was not saved because its rules are broken.
    /// </summary>
    [Serializable]
    public class ValidationFailedException : Exception
    {
        public ValidationFailedException(RuleSet rules) : base(rules.ToString())
        {
            Rules = rules;
        }

        protected ValidationFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Rules = (RuleSet)info.GetValue("Rules", typeof(RuleSet));
        }

        public RuleSet Rules { get; private set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Rules", Rules);
        }
    }
}
