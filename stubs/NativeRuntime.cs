/*
 * Stands in for the game's native IL2CPP runtime, which is not rebuilt. Native objects are managed
 * objects behind GCHandle pointers. Classes are found by assembly file, namespace and name, and hold
 * static fields (an object pointer each) and static methods. The game's VertexPositioning class and
 * its meshes are registered here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;

namespace Stubs
{
    public static class NativeRuntime
    {
        internal sealed class Field { public IntPtr Value; }

        internal sealed class Method { public string Name, ReturnType; public string[] ArgTypes; public Func<IntPtr[], IntPtr> Body; }

        internal sealed class Class { public Dictionary<string, IntPtr> Fields = new(); public List<IntPtr> Methods = new(); }

        private sealed class Mesh { public Matrix4x4 LocalToWorld; public UnityEngine.Vector3[] Positions; }

        private static readonly Dictionary<(string, string, string), IntPtr> classes = new();

        static NativeRuntime()
        {
            var vertexPositioning = new Class();
            vertexPositioning.Fields["s_CoincidentVertices"] = Alloc(new Field());
            vertexPositioning.Methods.Add(Alloc(new Method { Name = "VerticesInWorldSpace", ReturnType = "UnityEngine.Vector3[]", ArgTypes = new[] { "UnityEngine.ProBuilder.ProBuilderMesh" }, Body = arguments => VerticesInWorldSpace(arguments[0]) }));
            classes[("Unity.ProBuilder.dll", "UnityEngine.ProBuilder", "VertexPositioning")] = Alloc(vertexPositioning);
        }

        public static IntPtr Alloc(object value) => GCHandle.ToIntPtr(GCHandle.Alloc(value));

        public static object Get(IntPtr pointer) => pointer == IntPtr.Zero ? null : GCHandle.FromIntPtr(pointer).Target;

        internal static IntPtr FindClass(string assemblyName, string namespaze, string className) => classes.GetValueOrDefault((assemblyName, namespaze, className));

        public static IntPtr CreateMesh(Matrix4x4 localToWorld, params UnityEngine.Vector3[] positions) => Alloc(new Mesh { LocalToWorld = localToWorld, Positions = positions });

        // A new native array of the mesh's positions moved into world space; a zero mesh pointer
        // fails with a NullReferenceException.
        private static IntPtr VerticesInWorldSpace(IntPtr meshPointer)
        {
            var mesh = (Mesh)Get(meshPointer);
            return Alloc(mesh.Positions.Select(position =>
            {
                Vector3 world = Vector3.Transform(new Vector3(position.x, position.y, position.z), mesh.LocalToWorld);
                return new UnityEngine.Vector3(world.X, world.Y, world.Z);
            }).ToArray());
        }
    }
}
