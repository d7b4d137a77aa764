/*
 * Gives typed access to a document entity stored in the inherited field store, following the same
 * pattern as the other records. Scalar getters cast the field at a fixed numeric id. The owner and
 * category links are read with Ref() and written with Val(). Static Key fields expose the ids for
 * callers that address fields by key.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using App.Failures;
using EntityModel;

namespace Documents
{
    [Serializable]
    public class DocumentRecord :
        EntityBase
    {
        public static readonly Key EI_ADENDA;
        public static readonly Key EI_FIRMA_SECRETARIO_EDUCACION;
        public static readonly Key EI_FIRMA_SECRETARIO_TRANSPARENCIA;
        public static readonly Key EI_FIRMA_DIRECTOR_SECCIONAL;
        public static readonly Key EI_FIRMA_DIRECTOR_REGIONAL;

        /// <summary>
        /// The base receives a resource string picked by index. Only this constructor is public;
        /// the rest serve rebuilding and serialization.
        /// </summary>
        public DocumentRecord()
            : base(Protect_System.ResourceStrings.GetString(1))
        {
        }
        protected DocumentRecord(System.String n)
            : base(n)
        {
        }
        protected DocumentRecord(FailureInfo se, StreamContext e, Object v)
            : base(se, e, v)
        {
        }
        protected DocumentRecord(SerializationInfo info, StreamingContext c)
            : base(info, c)
        {
        }

        protected override ExceptionInfo CreateWithContext(FailureInfo se, StreamContext e, Object v)
        {
            return new DocumentRecord(se, e, v);
        }
        protected override ExceptionInfo CreateCopy()
        {
            // The rebuilt instance is created from base.Alias() through the string constructor.
            return new DocumentRecord(base.Alias());
        }

        public ErrorCodeValue GetName()
        {
            return (ErrorCodeValue)base.Fields().Get(6100001);
        }

        public Flag GetPrice()
        {
            return (Flag)base.Fields().Get(6100003);
        }

        public ErrorCodeValue GetDescription()
        {
            return (ErrorCodeValue)base.Fields().Get(6100005);
        }

        public OperationFailure GetOwner()
        {
            // Owner is stored as a link, so the field is unwrapped with Ref() and cast to
            // OperationFailure. SetOwner writes the same id through Val().
            return (OperationFailure)base.Fields().Get(6100002).Ref();
        }

        public void SetOwner(OperationFailure value)
        {
            base.Fields().Get(6100002).Val(value);
        }

        public LinkedRecord GetCategory()
        {
            return (LinkedRecord)base.Fields().Get(6100004).Ref();
        }

        public void SetCategory(LinkedRecord value)
        {
            base.Fields().Get(6100004).Val(value);
        }

        static DocumentRecord()
        {
            // The key names do not follow the getter names, so pair them by id. GetName shares
            // 6100001 with EI_ADENDA, GetOwner shares 6100002 with EI_FIRMA_SECRETARIO_EDUCACION,
            // GetPrice shares 6100003 with EI_FIRMA_SECRETARIO_TRANSPARENCIA, GetCategory shares
            // 6100004 with EI_FIRMA_DIRECTOR_SECCIONAL, and GetDescription shares 6100005 with
            // EI_FIRMA_DIRECTOR_REGIONAL.
            EI_ADENDA = new Key(6100001);
            EI_FIRMA_SECRETARIO_TRANSPARENCIA = new Key(6100003);
            EI_FIRMA_DIRECTOR_REGIONAL = new Key(6100005);
            EI_FIRMA_SECRETARIO_EDUCACION = new Key(6100002);
            EI_FIRMA_DIRECTOR_SECCIONAL = new Key(6100004);
        }
    }
}
