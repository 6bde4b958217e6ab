/*
 * Gives tests access by name to any method, field or property of an object, public or private,
 * instance or static. The search starts at the runtime type and walks up through its base types.
 * When the target is itself a Type, the members are looked up on that type and used as statics,
 * with a null instance.
 */
using System;
using System.Reflection;

namespace Tests.Support
{
    /// <summary>Reaches the forms' private members, which is how their own event handlers reach them.</summary>
    public static class Reflect
    {
        /// <summary>
        /// Combined with DeclaredOnly at each level of the base-type walk below, this finds private
        /// members declared in base classes, which a lookup on the derived type alone would not
        /// return.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(All | BindingFlags.DeclaredOnly))
                {
                    // Overloads are told apart only by parameter count; the first match found,
                    // starting from the most derived class, is invoked.
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                    {
                        // The TargetInvocationException wrapper is removed, so callers see the
                        // invoked method's own exception.
                        try { return m.Invoke(target is Type ? null : target, args); }
                        catch (TargetInvocationException ex) { throw ex.InnerException; }
                    }
                }
            }
            throw new MissingMethodException(type.Name, method);
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                // At each level a field is tried before a property of the same name.
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(target is Type ? null : target);
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) return (T)p.GetValue(target is Type ? null : target);
            }
            throw new MissingMemberException(type.Name, name);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                // Also sets static fields, as used on typeof(Encoding) in the tray tests.
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target is Type ? null : target, value); return; }
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) { p.SetValue(target is Type ? null : target, value); return; }
            }
            throw new MissingMemberException(type.Name, name);
        }
    }
}
