/*
 * Gives typed access to a message entity in the inherited field store, and also holds static text
 * helpers. The helpers turn a number plus text into a code, format messages, and split strings on
 * a separator. FormatWithCode chains the helpers: it builds a code string from the arguments,
 * resolves it to a number, then formats the final text with that number in front.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using EntityModel;

namespace Messaging
{
    [Serializable]
    public class MessageRecord :
         EntityBase
    {
        public static readonly Key EI_ID;
        public static readonly Key EI_Datos_Estudiante;
        public static readonly Key EI_Datos_Desembolso;
        public static readonly Key EI_Datos_Titulo;

        public MessageRecord()
            : base(Protect_System.ResourceStrings.GetString(2))
        {
        }
        protected MessageRecord(System.String n)
            : base(n)
        {
        }
        protected MessageRecord(FailureInfo se, StreamContext e, Object v)
            : base(se, e, v)
        {
        }
        protected MessageRecord(SerializationInfo info, StreamingContext c)
            : base(info, c)
        {
        }

        protected override ExceptionInfo CreateWithContext(FailureInfo se, StreamContext e, Object v)
        {
            return new MessageRecord(se, e, v);
        }
        protected override ExceptionInfo CreateCopy()
        {
            return new MessageRecord(base.Alias());
        }

        /// <summary>
        /// The getters cast the fields at ids 5570001 to 5570004, the same ids as EI_ID through
        /// EI_Datos_Titulo.
        /// </summary>
        public ErrorCodeValue GetId()
        {
            return (ErrorCodeValue)base.Fields().Get(5570001);
        }

        public FlagValue GetSender()
        {
            return (FlagValue)base.Fields().Get(5570002);
        }

        public CarrierHandle GetBody()
        {
            return (CarrierHandle)base.Fields().Get(5570003);
        }

        public TimestampValue GetTimestamp()
        {
            return (TimestampValue)base.Fields().Get(5570004);
        }

        /// <summary>
        /// Passes straight through to CodeResolver.Resolve.
        /// </summary>
        public static int ResolveCode(int number, string text)
        {
            return CodeResolver.Resolve(number, text);
        }

        /// <summary>
        /// Passes straight through to MessageFormatter.Format.
        /// </summary>
        public static string FormatMessage(int number, string key, string text, string fallback)
        {
            return MessageFormatter.Format(number, key, text, fallback);
        }

        public static string FormatWithCode(int number, string codeFormat, string format, params object[] args)
        {
            // args must not be null, because its Length is read here. values[0] is left free for
            // the resolved code, and args fill slots 1 onward.
            object[] values = new object[args.Length + 1];
            args.CopyTo(values, 1);
            // When codeFormat is formatted, values[0] is still null, so {0} in it renders as
            // empty. Example: args {"a","b"} with codeFormat "X{1}{2}" yields "Xab", which is
            // resolved, stored in slot 0, and then available as {0} in format.
            values[0] = ResolveCode(number, string.Format(codeFormat, values));
            return string.Format(format, values);
        }

        public static ArrayList SplitText(string text, char separator)
        {
            ArrayList parts = new ArrayList();
            int start = 0;
            int position;
            // Example: "a,,b" split on ',' gives "a", "", "b". Empty input gives one empty string,
            // so the list always has at least one entry; null text throws.
            while ((position = text.IndexOf(separator, start)) != -1)
            {
                parts.Add(text.Substring(start, position - start));
                start = position + 1;
            }
            // This adds the text after the last separator, which is empty when the text ends with
            // one.
            parts.Add(text.Substring(start));
            return parts;
        }

        static MessageRecord()
        {
            EI_ID = new Key(5570001);
            EI_Datos_Estudiante = new Key(5570002);
            EI_Datos_Desembolso = new Key(5570003);
            EI_Datos_Titulo = new Key(5570004);
        }
    }
}
