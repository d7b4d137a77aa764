/*
 * Defines a serializable exception whose factory overrides rebuild it either from failure details
 * or from its application key alone. Its detail writer adds two hidden output elements to the
 * given element writer.
 */
namespace Tokens
{
    #region Usings

    using System;
    using System.Runtime.Serialization;

    #endregion

    [Serializable]
    public class ProtectedDataException : ExceptionBase
    {
        public ProtectedDataException()
        {
        }

        protected ProtectedDataException(string ApplicationKey)
            :
                base(ApplicationKey)
        {
        }

        protected ProtectedDataException(FailureInfo SourceEntity, StreamContext AssociationType, object TargetOID)
            :
                base(SourceEntity, AssociationType, TargetOID)
        {
        }

        /// <summary>
        /// The deserialization constructor lets this serializable exception be rebuilt from
        /// serialized data, deferring entirely to the base.
        /// </summary>
        protected ProtectedDataException(SerializationInfo ThisInfo, StreamingContext Context)
            :
                base(ThisInfo, Context)
        {
        }

        /// <summary>
        /// Lets the base create a new instance of this exact type from failure details.
        /// </summary>
        protected override ExceptionInfo CreateInstance(FailureInfo SourceEntity, StreamContext AssociationType, object TargetOID)
        {
            return new ProtectedDataException(SourceEntity, AssociationType, TargetOID);
        }

        /// <summary>
        /// The copy carries only the application key, not the failure details taken by the
        /// three-argument constructor.
        /// </summary>
        protected override ExceptionInfo CreateCopy()
        {
            return new ProtectedDataException(GetApplicationKey());
        }

        public override void WriteDetails(ElementWriter Controller, ExceptionInfo Context, string PropertyName, WriteOptions LabelURL)
        {
            HiddenOutput OutputHidden = new HiddenOutput(ResourceStrings.GetString(99), ResourceStrings.GetString(100));
            // The first element is hidden and also made read-only through IAttributeHolder, while
            // the second is only hidden.
            OutputHidden.SetHidden(true);

            ((IAttributeHolder)OutputHidden).SetReadOnly(true);

            Controller.AddElement(OutputHidden, ResourceStrings.GetString(101), ResourceStrings.GetString(102));
            OutputHidden = new HiddenOutput(ResourceStrings.GetString(103), ResourceStrings.GetString(104));
            OutputHidden.SetHidden(true);

            Controller.AddElement(OutputHidden, ResourceStrings.GetString(10), ResourceStrings.GetString(11));
        }
    }
}
