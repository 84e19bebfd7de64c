/*
 * Checks that VertexPositioning.s_CoincidentVertices reads the native static field on every get
 * rather than keeping a managed copy. A list stored through the property comes back with its
 * items, a list written straight into the field is what the next get returns, and storing null
 * makes the get return null.
 */
using System;
using Il2CppInterop.Runtime;
using UnityEngine.ProBuilder;
using Xunit;
using List = Il2CppSystem.Collections.Generic.List<int>;

namespace Tests
{
    // Every test that touches the shared native field stays in this class, so none run at once.
    public class CoincidentVerticesTests
    {
        [Fact]
        public unsafe void GetReadsTheNativeFieldAfresh()
        {
            var indices = new List();
            indices.Add(4);
            indices.Add(7);
            VertexPositioning.s_CoincidentVertices = indices;
            var read = VertexPositioning.s_CoincidentVertices;
            Assert.Equal(2, read.Count);
            Assert.Equal((4, 7), (read[0], read[1]));

            var other = new List();
            other.Add(9);
            IntPtr field = IL2CPP.GetIl2CppField(IL2CPP.GetIl2CppClass("Unity.ProBuilder.dll", "UnityEngine.ProBuilder", "VertexPositioning"), "s_CoincidentVertices");
            // Puts the new list's pointer into the field's slot without going through the property
            // setter, so only a getter that reads the field again can return the single item 9.
            IL2CPP.il2cpp_field_static_set_value(field, (void*)other.Pointer);
            read = VertexPositioning.s_CoincidentVertices;
            Assert.Equal(1, read.Count);
            Assert.Equal(9, read[0]);

            VertexPositioning.s_CoincidentVertices = null;
            Assert.Null(VertexPositioning.s_CoincidentVertices);
        }
    }
}
