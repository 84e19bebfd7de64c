/*
 * Plays the game's part: creates a native mesh at a world position, prints its vertices in world
 * space, then stores their indices as the coincident-vertex list and prints what a fresh get returns.
 * Arguments: the mesh's world position x y z, then its vertices as x y z triples.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Stubs;
using UnityEngine.ProBuilder;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            float[] numbers = args.Select(argument => float.Parse(argument, CultureInfo.InvariantCulture)).ToArray();
            if (numbers.Length < 3 || numbers.Length % 3 != 0)
            {
                Console.Error.WriteLine("usage: Example x y z [vertex-x vertex-y vertex-z]...");
                return 1;
            }
            var positions = new UnityEngine.Vector3[numbers.Length / 3 - 1];
            for (int i = 0; i < positions.Length; i++)
                positions[i] = new UnityEngine.Vector3(numbers[3 * i + 3], numbers[3 * i + 4], numbers[3 * i + 5]);
            var mesh = new ProBuilderMesh(NativeRuntime.CreateMesh(Matrix4x4.CreateTranslation(numbers[0], numbers[1], numbers[2]), positions));

            var world = mesh.VerticesInWorldSpace();
            for (int i = 0; i < world.Length; i++)
                Console.WriteLine(string.Create(CultureInfo.InvariantCulture, $"{world[i].x} {world[i].y} {world[i].z}"));

            var indices = new Il2CppSystem.Collections.Generic.List<int>();
            for (int i = 0; i < positions.Length; i++)
                indices.Add(i);
            VertexPositioning.s_CoincidentVertices = indices;
            var stored = VertexPositioning.s_CoincidentVertices;
            Console.WriteLine("coincident vertices: " + string.Join(" ", Enumerable.Range(0, stored.Count).Select(i => stored[i])));
            return 0;
        }
    }
}
