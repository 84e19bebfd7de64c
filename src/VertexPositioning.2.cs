/*
 * Gives managed code access to a native vertex positioning class running under IL2CPP. Static
 * handle fields hold pointers to native method and field metadata. VerticesInWorldSpace packs its
 * mesh into a native argument array, invokes the runtime, turns any native exception into a
 * managed one, and wraps the returned array. The s_CoincidentVertices property reads and writes a
 * native static list field directly, without going through a method call.
 */
using System;
using System.Collections.Generic;

using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace UnityEngine.ProBuilder;

public static class VertexPositioning
{
    /// <summary>
    /// Field handle that the s_CoincidentVertices getter and setter pass to the runtime's static
    /// field accessors.
    /// </summary>
    private static readonly nint NativeFieldInfoPtr_s_CoincidentVertices;

    /// <summary>
    /// Method handle invoked by VerticesInWorldSpace.
    /// </summary>
    private static readonly nint NativeMethodInfoPtr_VerticesInWorldSpace_Public_Static_Il2CppStructArray_1_Vector3_ProBuilderMesh_0;

    private static readonly nint NativeMethodInfoPtr_TranslateVerticesInWorldSpace_Public_Static_Void_ProBuilderMesh_Il2CppStructArray_1_Int32_Vector3_0;

    private static readonly nint NativeMethodInfoPtr_TranslateVerticesInWorldSpace_Internal_Static_Void_ProBuilderMesh_Il2CppStructArray_1_Int32_Vector3_Single_Boolean_0;

    private static readonly nint NativeMethodInfoPtr_TranslateVertices_Public_Static_Void_ProBuilderMesh_IEnumerable_1_Int32_Vector3_0;

    private static readonly nint NativeMethodInfoPtr_TranslateVertices_Public_Static_Void_ProBuilderMesh_IEnumerable_1_Edge_Vector3_0;

    private static readonly nint NativeMethodInfoPtr_TranslateVertices_Public_Static_Void_ProBuilderMesh_IEnumerable_1_Face_Vector3_0;

    private static readonly nint NativeMethodInfoPtr_TranslateVerticesInternal_Private_Static_Void_ProBuilderMesh_IEnumerable_1_Int32_Vector3_0;

    private static readonly nint NativeMethodInfoPtr_SetSharedVertexPosition_Public_Static_Void_ProBuilderMesh_Int32_Vector3_0;

    private static readonly nint NativeMethodInfoPtr_SetSharedVertexValues_Internal_Static_Void_ProBuilderMesh_Int32_Vertex_0;

    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 843845, XrefRangeEnd = 843855, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public static unsafe Il2CppStructArray<Vector3> VerticesInWorldSpace(this ProBuilderMesh mesh)
    {
        IntPtr exception;
        // One slot is enough because the native method takes only the mesh; IntPtr.Zero is passed
        // as the instance because the method is static.
        IntPtr* arguments = stackalloc IntPtr[1];
        *arguments = IL2CPP.Il2CppObjectBaseToPtr(mesh);
        IntPtr resultPointer = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_VerticesInWorldSpace_Public_Static_Il2CppStructArray_1_Vector3_ProBuilderMesh_0, IntPtr.Zero, (void**)arguments, out exception);
        // Throws before the result pointer is read, so a failed native call never yields a wrapped
        // result.
        Il2CppException.RaiseExceptionIfNecessary(exception);
        // A zero pointer maps to null; any other pointer gets its wrapper from the object pool.
        return (resultPointer == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppStructArray<Vector3>>(resultPointer);
    }

    public static unsafe Il2CppSystem.Collections.Generic.List<int> s_CoincidentVertices {
        get
        {
            IntPtr objectPointer;
            // The runtime writes the field's object pointer into the local, and zero stands for a
            // null field.
            IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_s_CoincidentVertices, &objectPointer);
            return (objectPointer == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.List<int>>(objectPointer);
        }
        set
        {
            // Stores the native object behind the given wrapper, so the runtime and later getter
            // calls see that same list.
            IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_s_CoincidentVertices, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }
}
