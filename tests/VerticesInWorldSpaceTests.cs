/*
 * Checks VerticesInWorldSpace on a ProBuilderMesh, which runs through the native method. Vertices
 * come back moved by the mesh's local-to-world matrix, in their original order, and a null mesh
 * surfaces the native NullReferenceException as an Il2CppException.
 */
using System;
using System.Numerics;
using Il2CppInterop.Runtime;
using Stubs;
using UnityEngine.ProBuilder;
using Xunit;

namespace Tests
{
    public class VerticesInWorldSpaceTests
    {
        [Fact]
        public void ReturnsEachVertexInWorldSpaceInOrder()
        {
            Matrix4x4 localToWorld = Matrix4x4.CreateScale(2) * Matrix4x4.CreateTranslation(10, 0, -1);
            var mesh = new ProBuilderMesh(NativeRuntime.CreateMesh(localToWorld, new UnityEngine.Vector3(1, 2, 3), new UnityEngine.Vector3(-1, 0, 0.5f)));
            var world = mesh.VerticesInWorldSpace();
            Assert.Equal(2, world.Length);
            // System.Numerics applies row-vector matrices left to right, so the scale comes first:
            // (1,2,3) doubles to (2,4,6), and adding (10,0,-1) gives (12,4,5). Likewise (-1,0,0.5)
            // becomes (-2,0,1) and then (8,0,0).
            Assert.Equal((12f, 4f, 5f), (world[0].x, world[0].y, world[0].z));
            Assert.Equal((8f, 0f, 0f), (world[1].x, world[1].y, world[1].z));
        }

        [Fact]
        public void NullMeshRethrowsTheNativeException()
        {
            var exception = Assert.Throws<Il2CppException>(() => ((ProBuilderMesh)null).VerticesInWorldSpace());
            Assert.Equal(new NullReferenceException().Message, exception.Message);
        }
    }
}
