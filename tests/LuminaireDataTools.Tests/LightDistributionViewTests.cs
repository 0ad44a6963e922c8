/*
 * Tests pass the caller's Luminaire in as a COM IUnknown pointer and call each view type's private
 * Module1 entries, using the address of that pointer as the view. The light-distribution views
 * return the symmetry, the absolute-photometry flag, the flux and three float arrays, each as a
 * count plus a native buffer that Take copies out and frees. The photometric views return six
 * dimensions. A last theory checks that a null out pointer yields E_POINTER and leaves the other
 * outs untouched.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Tests;

public unsafe class LightDistributionViewTests
{
	/// <summary>
	/// Each name is both a Get entry and a Luminaire property, and the order matches the expected
	/// values 1200, 300, 50, 55, 60 and 65.
	/// </summary>
	private static readonly string[] Dimensions = { "LumLength", "LumWidth", "LumHeightC0", "LumHeightC90", "LumHeightC180", "LumHeightC270" };

	/// <summary>
	/// Four C-planes by three gamma angles give 12 intensity values, i × 10.5 for i from 1 to 12,
	/// that is 10.5 through 126.
	/// </summary>
	private static Luminaire Distribution() => new Luminaire
	{
		Symmetry = LdtSymmetry.C0C180,
		IsAbsolutePhotometry = true,
		TotalFlux = 3450.5,
		CPlanes = new[] { 0f, 90f, 180f, 270f },
		GAngles = new[] { 0f, 45f, 90f },
		IValues = Enumerable.Range(1, 12).Select(i => i * 10.5f).ToArray(),
		LumLength = 1200, LumWidth = 300, LumHeightC0 = 50, LumHeightC90 = 55, LumHeightC180 = 60, LumHeightC270 = 65,
	};

	/// <summary>
	/// Copies count floats out of the native buffer and then releases it with Module1.delete, so
	/// each buffer a getter returns must be taken exactly once.
	/// </summary>
	private static float[] Take(float* buffer, int count)
	{
		var values = new float[count];
		Marshal.Copy((IntPtr)buffer, values, 0, count);
		Module1.delete(buffer);
		return values;
	}

	// A view holds the caller's COM pointer as its only field, so a pointer to that slot is the view.
	private static IntPtr Entry(string name, Type view, params Type[] outs) => NativeSide.Entry(name, new[] { view.MakePointerType() }.Concat(outs).ToArray());

	[Theory]
	[InlineData(typeof(LightDistributionViewA))]
	[InlineData(typeof(LightDistributionViewB))]
	[InlineData(typeof(LightDistributionViewC))]
	public void LightViewsGiveTheDistributionInNativeBuffers(Type view)
	{
		Luminaire luminaire = Distribution();
		// The IUnknown pointer lives in a local, and the address of that local is passed as the
		// view.
		void* caller = (void*)Marshal.GetIUnknownForObject(luminaire);
		int symmetry, nPlanes, nAngles, nValuePlanes, nValueAngles;
		bool absolute;
		double flux;
		float* planes, angles, values;

		// Each entry must return 0 before any of its out values are checked.
		Assert.Equal(0, ((delegate*<void**, int*, int>)Entry("GetSymmetry", view, typeof(LuminairePutInGraphs.LDTSymmetry*)))(&caller, &symmetry));
		Assert.Equal(0, ((delegate*<void**, bool*, int>)Entry("GetIsAbsolutePhotometry", view, typeof(bool*)))(&caller, &absolute));
		Assert.Equal(0, ((delegate*<void**, double*, int>)Entry("GetTotalFlux", view, typeof(double*)))(&caller, &flux));
		Assert.Equal(0, ((delegate*<void**, int*, float**, int>)Entry("GetCPlanes", view, typeof(int*), typeof(float**)))(&caller, &nPlanes, &planes));
		Assert.Equal(0, ((delegate*<void**, int*, float**, int>)Entry("GetGAngles", view, typeof(int*), typeof(float**)))(&caller, &nAngles, &angles));
		// GetIValues reports the plane count and the angle count separately; their product sizes
		// the buffer, 4 × 3 = 12 here.
		Assert.Equal(0, ((delegate*<void**, int*, int*, float**, int>)Entry("GetIValues", view, typeof(int*), typeof(int*), typeof(float**)))(&caller, &nValuePlanes, &nValueAngles, &values));

		Assert.Equal((int)LdtSymmetry.C0C180, symmetry);
		Assert.True(absolute);
		Assert.Equal(3450.5, flux);
		Assert.Equal(luminaire.CPlanes, Take(planes, nPlanes));
		Assert.Equal(luminaire.GAngles, Take(angles, nAngles));
		Assert.Equal((4, 3), (nValuePlanes, nValueAngles));
		Assert.Equal(luminaire.IValues, Take(values, nValuePlanes * nValueAngles));
	}

	[Theory]
	[InlineData(typeof(PhotometricDataViewA))]
	[InlineData(typeof(PhotometricDataViewB))]
	public void PhotometricViewsGiveTheDimensions(Type view)
	{
		void* caller = (void*)Marshal.GetIUnknownForObject(Distribution());
		var read = new double[Dimensions.Length];

		for (int i = 0; i < Dimensions.Length; i++)
		{
			double value;
			Assert.Equal(0, ((delegate*<void**, double*, int>)Entry("Get" + Dimensions[i], view, typeof(double*)))(&caller, &value));
			read[i] = value;
		}

		Assert.Equal(new double[] { 1200, 300, 50, 55, 60, 65 }, read);
	}

	[Theory]
	[InlineData(typeof(LightDistributionViewA))]
	[InlineData(typeof(LightDistributionViewB))]
	[InlineData(typeof(LightDistributionViewC))]
	[InlineData(typeof(PhotometricDataViewA))]
	[InlineData(typeof(PhotometricDataViewB))]
	public void ANullOutPointerGivesEPointerAndAllocatesNothing(Type view)
	{
		void* caller = (void*)Marshal.GetIUnknownForObject(Distribution());
		// The outs start at the sentinels -1 and address 1, so the test can tell that a failing
		// call wrote nothing.
		int count = -1, count2 = -1;
		float* buffer = (float*)1;

		// Photometric views only have the dimension getters, so those are checked and the method
		// returns before any light-distribution entry is looked up.
		if (view == typeof(PhotometricDataViewA) || view == typeof(PhotometricDataViewB))
		{
			foreach (string dimension in Dimensions)
			{
				Assert.Equal(NativeSide.E_POINTER, ((delegate*<void**, double*, int>)Entry("Get" + dimension, view, typeof(double*)))(&caller, null));
			}
			return;
		}
		var planes = (delegate*<void**, int*, float**, int>)Entry("GetCPlanes", view, typeof(int*), typeof(float**));
		var angles = (delegate*<void**, int*, float**, int>)Entry("GetGAngles", view, typeof(int*), typeof(float**));
		var values = (delegate*<void**, int*, int*, float**, int>)Entry("GetIValues", view, typeof(int*), typeof(int*), typeof(float**));

		// Each array getter is tried with each of its out pointers null in turn, while the others
		// stay valid.
		Assert.Equal(NativeSide.E_POINTER, ((delegate*<void**, int*, int>)Entry("GetSymmetry", view, typeof(LuminairePutInGraphs.LDTSymmetry*)))(&caller, null));
		Assert.Equal(NativeSide.E_POINTER, planes(&caller, null, &buffer));
		Assert.Equal(NativeSide.E_POINTER, planes(&caller, &count, null));
		Assert.Equal(NativeSide.E_POINTER, angles(&caller, null, &buffer));
		Assert.Equal(NativeSide.E_POINTER, angles(&caller, &count, null));
		Assert.Equal(NativeSide.E_POINTER, values(&caller, null, &count2, &buffer));
		Assert.Equal(NativeSide.E_POINTER, values(&caller, &count, null, &buffer));
		Assert.Equal(NativeSide.E_POINTER, values(&caller, &count, &count2, null));
		// The buffer pointer and both counts keep their sentinels, so no buffer was handed out and
		// there is nothing to free.
		Assert.True(buffer == (float*)1);
		Assert.Equal((-1, -1), (count, count2));
	}
}
