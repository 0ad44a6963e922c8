/*
 * Calls Module1's entry points for the sample luminaire. The luminaire's single COM IUnknown
 * pointer goes into both an Eulumdat2Adapter and a LightDistributionViewA. Each non-public static
 * entry point is found by reflection and called as a function pointer. Reads return ints or native
 * float buffers. The family goes out as a native wide string that is built before SetFamily and
 * destroyed after it. Finally the buffers are copied into managed arrays and freed, and the values
 * are printed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Example;

/// <summary>
/// Plays the native side's part for a caller: its luminaire goes into the views as a COM pointer,
/// and Module1's entry points read it back and set its family from a native wide string.
/// </summary>
internal static unsafe class Program
{
	/// <summary>
	/// Matches the name together with the exact parameter types, so an overload is picked by its
	/// signature. If nothing matches, GetMethod returns null and reading MethodHandle throws.
	/// </summary>
	private static IntPtr Entry(string name, params Type[] parameters)
	{
		return typeof(Module1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static, null, parameters, null).MethodHandle.GetFunctionPointer();
	}

	/// <summary>
	/// Copies count floats into a managed array and then frees the native buffer, so the buffer
	/// must not be used again after this call.
	/// </summary>
	private static float[] Take(float* buffer, int count)
	{
		var values = new float[count];
		Marshal.Copy((IntPtr)buffer, values, 0, count);
		Module1.delete(buffer);
		return values;
	}

	private static void Main()
	{
		var luminaire = new Luminaire();
		// The same pointer serves both views, so the adapter and the distribution view read one
		// object.
		void* caller = (void*)Marshal.GetIUnknownForObject(luminaire);
		var adapter = new Eulumdat2Adapter { mp_pIEul2 = caller };
		var view = new LightDistributionViewA { mp_pIBasicLightDistribution = caller };
		int lampType, position, symmetry, planeCount, valuePlanes, valueAngles;
		float* planes, values;

		((delegate*<Eulumdat2Adapter*, LuminairePutInGraphs.ElxLampType*, int>)Entry("GetLampType", typeof(Eulumdat2Adapter*), typeof(LuminairePutInGraphs.ElxLampType*)))(&adapter, (LuminairePutInGraphs.ElxLampType*)&lampType);
		((delegate*<Eulumdat2Adapter*, int*, int>)Entry("GetMountingPosition", typeof(Eulumdat2Adapter*), typeof(int*)))(&adapter, &position);
		((delegate*<LightDistributionViewA*, LuminairePutInGraphs.LDTSymmetry*, int>)Entry("GetSymmetry", typeof(LightDistributionViewA*), typeof(LuminairePutInGraphs.LDTSymmetry*)))(&view, (LuminairePutInGraphs.LDTSymmetry*)&symmetry);
		((delegate*<LightDistributionViewA*, int*, float**, int>)Entry("GetCPlanes", typeof(LightDistributionViewA*), typeof(int*), typeof(float**)))(&view, &planeCount, &planes);
		((delegate*<LightDistributionViewA*, int*, int*, float**, int>)Entry("GetIValues", typeof(LightDistributionViewA*), typeof(int*), typeof(int*), typeof(float**)))(&view, &valuePlanes, &valueAngles, &values);

		std.WideString family;
		// The literal stays pinned only while the wide string is built from it.
		fixed (char* text = "Recessed downlights")
		{
			((delegate*<std.WideString*, char*, std.WideString*>)Entry("ConstructWideString", typeof(std.WideString*), typeof(char*)))(&family, text);
		}
		((delegate*<Eulumdat2Adapter*, std.WideString*, int>)Entry("SetFamily", typeof(Eulumdat2Adapter*), typeof(std.WideString*)))(&adapter, &family);
		((delegate*<std.WideString*, void>)Entry("DestroyString", typeof(std.WideString*)))(&family);

		// The raw int is cast back to the managed enum so that its name prints beside the number.
		Console.WriteLine($"Lamp type: {lampType} ({(ElxLampType)lampType})");
		Console.WriteLine($"Mounting position: {position} ({(ElxMountingPositions)position})");
		Console.WriteLine($"Symmetry: {symmetry} ({(LdtSymmetry)symmetry})");
		float[] cPlanes = Take(planes, planeCount);
		// The intensities are read as valuePlanes × valueAngles floats; for the sample, 3 × 4 =
		// 12.
		float[] intensities = Take(values, valuePlanes * valueAngles);
		for (int c = 0; c < valuePlanes; c++)
		{
			// Prints one row per plane. For c = 1 the code skips 4 values and takes the next 4,
			// giving 410 330 100 0. This assumes planeCount is at least valuePlanes.
			Console.WriteLine($"C{cPlanes[c]}: {string.Join(" ", intensities.Skip(c * valueAngles).Take(valueAngles))} cd/klm");
		}
		// Read from the managed object, so it shows the native call wrote through the COM pointer.
		Console.WriteLine($"Family set by the native side: {luminaire.Family}");
	}
}
