// Stand-in for Boo.Lang.dll, the Boo runtime that UnityScript code calls (no registry serves it):
// late-bound calls by reflection, Boo's truth test and its equality with numeric comparison.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Calls the public method of that name whose parameters take the arguments.</summary>
        public static object Invoke(object target, string name, object[] args)
        {
            // Picks the first name-and-count match whose parameters accept each argument's runtime
            // type as is, with no numeric conversion such as int to float, which Boo's runtime
            // applies.
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(m =>
                m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == args.Length &&
                m.GetParameters().Zip(args, (p, a) => a == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            if (method == null)
                throw new MissingMethodException(target.GetType().Name, name);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static bool ToBool(object value) => value switch
        {
            null => false,
            bool b => b,
            UnityEngine.Object o => o,
            string _ => true,
            IConvertible number => number.ToDouble(null) != 0,
            _ => true,
        };

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == null || rhs == null)
                return lhs == rhs;
            if (IsNumber(lhs) && IsNumber(rhs))
                return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return lhs.Equals(rhs);
        }

        static bool IsNumber(object value) => value is sbyte || value is byte || value is short || value is ushort || value is int ||
            value is uint || value is long || value is ulong || value is float || value is double || value is decimal;
    }
}
