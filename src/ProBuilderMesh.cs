/*
 * Wraps a native mesh object of the game so that managed code can hand it to the native vertex
 * helper.
 */
using System;
using global::Il2CppInterop.Runtime.InteropTypes;

namespace UnityEngine.ProBuilder
{
    public class ProBuilderMesh : Il2CppObjectBase
    {
        /// <summary>
        /// Wraps the native mesh that the pointer refers to.
        /// </summary>
        public ProBuilderMesh(IntPtr pointer) : base(pointer)
        {
        }
    }
}
