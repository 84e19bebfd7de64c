/*
 * Wraps a native static vertex helper so managed code can call it. The static property reads and
 * writes the helper's coincident-vertex list through IL2CPP static-field calls, and the extension
 * method runs the native world-space vertex routine on a mesh. Both rely on the handle fields at
 * the end of the class. Native results come back as raw pointers, which are turned into managed
 * wrappers through the object pool, with a zero pointer returned as null.
 */
using System;
using System.Collections.Generic;
using global::Il2CppInterop.Runtime;
using global::Il2CppInterop.Runtime.InteropTypes.Arrays;
using global::Il2CppInterop.Runtime.Runtime;

namespace UnityEngine.ProBuilder
{
    public static class VertexPositioning
    {
        /// <summary>
        /// Each get reads the shared native field again rather than caching it, so a write made on
        /// the native side shows up on the next read.
        /// </summary>
        public unsafe static Il2CppSystem.Collections.Generic.List<int> s_CoincidentVertices
        {
            get {
                IntPtr objectPointer;
                // The runtime copies the field's object pointer into the local through its
                // address, so the local holds the list's native pointer, or zero if the field is
                // unset.
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_s_CoincidentVertices, &objectPointer);
                if (objectPointer == IntPtr.Zero)
                    return null;
                return Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.List<int>>(objectPointer);
            }
            
            set {
                IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_s_CoincidentVertices, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        [global::Il2CppInterop.Common.Attributes.CallerCount(0)]
        [global::Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 1779871, XrefRangeEnd = 1779894, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe static Il2CppStructArray<Vector3> VerticesInWorldSpace(this ProBuilderMesh mesh)
        {
            // A one-slot array on the stack holds the mesh pointer, which is the only argument the
            // native method takes.
            IntPtr* arguments = stackalloc IntPtr[1];
            arguments[0] = IL2CPP.Il2CppObjectBaseToPtr(mesh);
            IntPtr exceptionPointer;
            // The instance pointer is zero because the target is static.
            IntPtr resultPointer = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_VerticesInWorldSpace_Public_Static_Il2CppStructArray_1_Vector3_ProBuilderMesh_0, IntPtr.Zero, (void**)arguments, out exceptionPointer);
            // A native exception is rethrown here before the result pointer is used.
            Il2CppException.RaiseExceptionIfNecessary(exceptionPointer);
            if (resultPointer == IntPtr.Zero)
                return null;
            return Il2CppObjectPool.Get<Il2CppStructArray<Vector3>>(resultPointer);
        }

        /// <summary>
        /// Finds the native class once and resolves the handles that the members above use; the
        /// other handles stay zero.
        /// </summary>
        static VertexPositioning()
        {
            IntPtr classPointer = IL2CPP.GetIl2CppClass("Unity.ProBuilder.dll", "UnityEngine.ProBuilder", "VertexPositioning");
            NativeFieldInfoPtr_s_CoincidentVertices = IL2CPP.GetIl2CppField(classPointer, "s_CoincidentVertices");
            NativeMethodInfoPtr_VerticesInWorldSpace_Public_Static_Il2CppStructArray_1_Vector3_ProBuilderMesh_0 = IL2CPP.GetIl2CppMethod(classPointer, false, "VerticesInWorldSpace", "UnityEngine.Vector3[]", "UnityEngine.ProBuilder.ProBuilderMesh");
        }

        /// <summary>
        /// These handles identify the native field and methods that the members above pass to the
        /// runtime.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_s_CoincidentVertices;
        
        private static readonly IntPtr NativeMethodInfoPtr_VerticesInWorldSpace_Public_Static_Il2CppStructArray_1_Vector3_ProBuilderMesh_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_TranslateVerticesInWorldSpace_Public_Static_Void_ProBuilderMesh_Il2CppStructArray_1_Int32_Vector3_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_TranslateVerticesInWorldSpace_Internal_Static_Void_ProBuilderMesh_Il2CppStructArray_1_Int32_Vector3_Single_Boolean_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_TranslateVertices_Public_Static_Void_ProBuilderMesh_IEnumerable_1_Int32_Vector3_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_TranslateVertices_Public_Static_Void_ProBuilderMesh_IEnumerable_1_Edge_Vector3_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_TranslateVertices_Public_Static_Void_ProBuilderMesh_IEnumerable_1_Face_Vector3_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_TranslateVerticesInternal_Private_Static_Void_ProBuilderMesh_IEnumerable_1_Int32_Vector3_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_SetSharedVertexPosition_Public_Static_Void_ProBuilderMesh_Int32_Vector3_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_SetSharedVertexValues_Internal_Static_Void_ProBuilderMesh_Int32_Vertex_0;
    }
}
