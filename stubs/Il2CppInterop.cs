/*
 * Stands in for the Il2CppInterop runtime library, which no package registry serves: the members
 * that this project calls, working on the native runtime stand-in (NativeRuntime.cs).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Runtime.InteropTypes;
using Stubs;

namespace Il2CppInterop.Common.Attributes
{
    public sealed class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count) { Count = count; }

        public int Count { get; }
    }

    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;

        public long MetadataInitTokenRva, MetadataInitFlagRva;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer) { Pointer = pointer; }

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public class Il2CppStructArray<T> : Il2CppObjectBase where T : unmanaged
    {
        public Il2CppStructArray(IntPtr pointer) : base(pointer) { }

        private T[] Native => (T[])NativeRuntime.Get(Pointer);

        public int Length => Native.Length;

        public T this[int index] => Native[index];
    }
}

namespace Il2CppInterop.Runtime.Runtime
{
    /// <summary>
    /// This stub builds a new wrapper on every call, even for a zero pointer, whereas
    /// Il2CppInterop's pool returns null for a zero pointer and may hand back a cached wrapper.
    /// </summary>
    public static class Il2CppObjectPool
    {
        public static T Get<T>(IntPtr pointer) where T : Il2CppObjectBase => (T)Activator.CreateInstance(typeof(T), pointer);
    }
}

namespace Il2CppInterop.Runtime
{
    public class Il2CppException : Exception
    {
        /// <summary>
        /// The message here is only the wrapped exception's own Message, whereas Il2CppInterop
        /// formats the native exception through the runtime and appends its stack trace.
        /// </summary>
        public Il2CppException(IntPtr exception) : base(((Exception)NativeRuntime.Get(exception)).Message) { }

        public static void RaiseExceptionIfNecessary(IntPtr exception)
        {
            if (exception != IntPtr.Zero)
                throw new Il2CppException(exception);
        }
    }

    public static unsafe class IL2CPP
    {
        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) => NativeRuntime.FindClass(assemblyName, namespaze, className);

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) => ((NativeRuntime.Class)NativeRuntime.Get(clazz)).Fields.GetValueOrDefault(fieldName);

        public static IntPtr GetIl2CppMethod(IntPtr clazz, bool isGeneric, string methodName, string returnTypeName, params string[] argTypes) =>
            ((NativeRuntime.Class)NativeRuntime.Get(clazz)).Methods.FirstOrDefault(pointer => NativeRuntime.Get(pointer) is NativeRuntime.Method method
                && method.Name == methodName && method.ReturnType == returnTypeName && method.ArgTypes.SequenceEqual(argTypes));

        public static void il2cpp_field_static_get_value(IntPtr field, void* value) => *(IntPtr*)value = ((NativeRuntime.Field)NativeRuntime.Get(field)).Value;

        public static void il2cpp_field_static_set_value(IntPtr field, void* value) => ((NativeRuntime.Field)NativeRuntime.Get(field)).Value = (IntPtr)value;

        // Each argument slot holds an object pointer; a native exception comes back through exc.
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, out IntPtr exc)
        {
            var target = (NativeRuntime.Method)NativeRuntime.Get(method);
            var arguments = new IntPtr[target.ArgTypes.Length];
            for (int i = 0; i < arguments.Length; i++)
                arguments[i] = (IntPtr)param[i];
            exc = IntPtr.Zero;
            try
            {
                return target.Body(arguments);
            }
            catch (Exception exception)
            {
                exc = NativeRuntime.Alloc(exception);
                return IntPtr.Zero;
            }
        }

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;
    }
}
