using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace FIES.Client.CustomClasses
{
    // The plan grid's (PlanEditor.PlanGridForm) row types: a subclass of a row proxy with one
    // property a column, which the grid reads and writes by the column's field name.
    public partial class ProxyGenerator
    {
        private static ModuleBuilder module;

        /// <summary>
        /// A subclass of T named typeName with one object property a column of the metadata:
        /// its getter calls T's GetValue(field name), its setter T's SetValue(field name, value).
        /// Types are made once per name and set of columns.
        /// </summary>
        public static Type CreateType<T>(IPlanMetadata metadata, string typeName) where T : class
        {
            List<string> fields = metadata.Columns.Keys.ToList();
            string cacheKey = typeof(T).FullName + "|" + typeName + "|" + string.Join("|", fields);
            lock (compiledTypes)
            {
                Type type;
                if (compiledTypes.TryGetValue(cacheKey, out type))
                    return type;
                if (module == null)
                    module = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("FIES.Client.Proxies"), AssemblyBuilderAccess.Run).DefineDynamicModule("FIES.Client.Proxies");
                MethodInfo getValue = typeof(T).GetMethod("GetValue", new[] { typeof(string) });
                MethodInfo setValue = typeof(T).GetMethod("SetValue", new[] { typeof(string), typeof(object) });
                if (getValue == null || setValue == null)
                    throw new InvalidOperationException(typeof(T).Name + " has no GetValue(string) and SetValue(string, object).");
                TypeBuilder builder = module.DefineType(typeName + "_" + compiledTypes.Count, TypeAttributes.Public | TypeAttributes.Class, typeof(T));
                builder.DefineDefaultConstructor(MethodAttributes.Public);
                foreach (string field in fields)
                {
                    PropertyBuilder property = builder.DefineProperty(field, PropertyAttributes.None, typeof(object), null);
                    const MethodAttributes accessor = MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig;
                    MethodBuilder getter = builder.DefineMethod("get_" + field, accessor, typeof(object), Type.EmptyTypes);
                    ILGenerator il = getter.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldstr, field);
                    il.Emit(OpCodes.Call, getValue);
                    il.Emit(OpCodes.Ret);
                    MethodBuilder setter = builder.DefineMethod("set_" + field, accessor, null, new[] { typeof(object) });
                    il = setter.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldstr, field);
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Call, setValue);
                    il.Emit(OpCodes.Ret);
                    property.SetGetMethod(getter);
                    property.SetSetMethod(setter);
                }
                type = builder.CreateType();
                compiledTypes[cacheKey] = type;
                return type;
            }
        }
    }
}
