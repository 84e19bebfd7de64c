/*
 * Stands in for the game's own types that the wrapper names: its IL2CPP list, whose items live in a
 * list on the native runtime stand-in, and its Vector3.
 */
using System;
using Il2CppInterop.Runtime.InteropTypes;
using Stubs;

namespace Il2CppSystem.Collections.Generic
{
    public class List<T> : Il2CppObjectBase
    {
        public List() : base(NativeRuntime.Alloc(new System.Collections.Generic.List<T>())) { }

        public List(IntPtr pointer) : base(pointer) { }

        private System.Collections.Generic.List<T> Native => (System.Collections.Generic.List<T>)NativeRuntime.Get(Pointer);

        public int Count => Native.Count;

        public T this[int index] => Native[index];

        public void Add(T item) => Native.Add(item);
    }
}

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }
}
