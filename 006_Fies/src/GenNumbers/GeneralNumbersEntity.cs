/*
 * Ties a persistent record to the "FIES.GEN_NUMBERS" data name, reads its four fields by key and
 * adds static helpers for numbers and text. CreateInstance and CreateEmpty both return new
 * instances of this class: one bound to an object definition, context and key, one carrying only
 * the data name. The helpers pass entity and name values on to the two number generators, merge a
 * generated number into formatted text, or split text on a separator.
 */
namespace GenNumbers
{
    using System;
    using VCLib.Common;
    using System.Runtime.Serialization;

    [Serializable]
    public class GeneralNumbersEntity : App.Records.PersistentRecord
    {
        public static readonly Schema.FieldDescriptor GenNumbersIdKey = new Schema.FieldDescriptor("GenNumbersID");
        public static readonly Schema.FieldDescriptor EntityIdKey = new Schema.FieldDescriptor("EntityID");
        public static readonly Schema.FieldDescriptor NumberNameKey = new Schema.FieldDescriptor("NumberName");
        public static readonly Schema.FieldDescriptor NextNumberKey = new Schema.FieldDescriptor("NextNumber");

        public GeneralNumbersEntity() : base("FIES.GEN_NUMBERS")
        {
        }

        protected GeneralNumbersEntity(string DataName) : base(DataName)
        {
        }

        protected GeneralNumbersEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new GeneralNumbersEntity(od, apartment, pkValue);
        }

        protected GeneralNumbersEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new GeneralNumbersEntity(base.GetDataName());
        }

        public KeyFields.IdField GenNumbersId()
        {
            // Each accessor looks its field up by name and casts it, so a field stored under
            // another type fails here with an invalid cast.
            return (KeyFields.IdField) base.GetFields()["GenNumbersID"]
                ;
        }

        public Fields.IntegerField EntityId()
        {
            return (Fields.IntegerField) base.GetFields()[
                    "EntityID"];
        }

        public TextFields.FolderRef NumberName()
        {
            return (TextFields.FolderRef) base.GetFields()[
                    "NumberName"];
        }

        public Fields.IntegerField NextNumber()
        {
            return (Fields.IntegerField) base.GetFields()[
                    "NextNumber"];
        }

        public static int SaveLog(int entityId, string numberName)
        {
            return NumberGeneration.NumberGenerator.GenerateNumber(entityId, numberName)
                ;
        }

        public static string FormatMessage(int entityId, string part1, string part2, string part3)
        {
            return SpravkaGibddNumbers.SpravkaGibddNumberGenerator.GenerateSpravkaGibddNumber(entityId, part1, part2, part3)
                ;
        }

        public static string FormatWithLog(int entityId, string nameFormat, string resultFormat, params object[] args)
        {
            // Slot 0 is held back for the generated number, so caller arguments begin at index 1
            // and format strings refer to them as {1}, {2} and so on.
            var values = new object[args.Length + 1];
            args.CopyTo(values, 1);
            // When the name is built, slot 0 is still null, so a {0} in nameFormat formats as
            // empty text.
            var number = SaveLog(entityId, string.Format(nameFormat, values));
            // For example, nameFormat "INV-{1}" with args ["A"] gives the name "INV-A"; if 7 comes
            // back, resultFormat "{1}/{0}" returns "A/7".
            values[0] = number;
            return string.Format(resultFormat, values);
        }

        public static System.Collections.ArrayList SplitToList(string text, char separator)
        {
            // Empty pieces are kept: "a,,b" gives "a", "", "b", a trailing separator adds a final
            // "", and empty text gives one "".
            var list = new System.Collections.ArrayList();
            var start = 0;
            var length = text.Length;
            while (true)
            {
                var index = text.IndexOf(separator, start);
                if (index == -1)
                {
                    list.Add(text.Substring(start));
                    break;
                }

                list.Add(text.Substring(start, index - start));
                // Moves the search start just past the separator that was found.
                start = index += 1;
            }

            return list;
        }
    }
}
