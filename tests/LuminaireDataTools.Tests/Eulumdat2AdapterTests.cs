/*
 * Checks, through Module1's entry points, that a managed Luminaire's classification values and
 * texts can be read and written through its COM pointer. Each test wraps a fresh luminaire in an
 * Eulumdat2Adapter, calls entry points resolved by NativeSide.Entry as function pointers, and
 * compares the results with the luminaire's properties. Texts travel as std.WideString values that
 * are constructed before each call and destroyed after it.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Tests;

public unsafe class Eulumdat2AdapterTests
{
	/// <summary>
	/// A fresh luminaire per test keeps the tests from sharing state through one COM object.
	/// </summary>
	private static Eulumdat2Adapter AdapterOf(Luminaire luminaire) => new Eulumdat2Adapter { mp_pIEul2 = (void*)Marshal.GetIUnknownForObject(luminaire) };

	/// <summary>
	/// Prefixes the short name, so "LampType" resolves to GetLampType and SetLampType. Every call
	/// returns an int status, where 0 counts as success.
	/// </summary>
	private static int Get(string name, Eulumdat2Adapter* adapter, int* value) => ((delegate*<Eulumdat2Adapter*, int*, int>)NativeSide.Entry("Get" + name))(adapter, value);

	private static int Set(string name, Eulumdat2Adapter* adapter, int value) => ((delegate*<Eulumdat2Adapter*, int, int>)NativeSide.Entry("Set" + name))(adapter, value);

	/// <summary>
	/// Takes the full entry name and gives the parameter types, so the wide-string overload is
	/// chosen. The string is destroyed once the call returns.
	/// </summary>
	private static int SetText(string name, Eulumdat2Adapter* adapter, string text)
	{
		std.WideString s;
		NativeSide.Construct(&s, text);
		int result = ((delegate*<Eulumdat2Adapter*, std.WideString*, int>)NativeSide.Entry(name, typeof(Eulumdat2Adapter*), typeof(std.WideString*)))(adapter, &s);
		NativeSide.Destroy(&s);
		return result;
	}

	/// <summary>
	/// Same as SetText, but with the language id passed as a ushort between the adapter and the
	/// string.
	/// </summary>
	private static int SetLanguageText(string name, Eulumdat2Adapter* adapter, ushort langid, string text)
	{
		std.WideString s;
		NativeSide.Construct(&s, text);
		int result = ((delegate*<Eulumdat2Adapter*, ushort, std.WideString*, int>)NativeSide.Entry(name, typeof(Eulumdat2Adapter*), typeof(ushort), typeof(std.WideString*)))(adapter, langid, &s);
		NativeSide.Destroy(&s);
		return result;
	}

	[Fact]
	public void NativeSideReadsAndChangesTheCallersClassification()
	{
		// MountingPosition combines two flags; the assertions below expect it to come back as the
		// single int 3.
		var luminaire = new Luminaire { LampType = ElxLampType.MetalHalide, MountingPosition = ElxMountingPositions.Ceiling | ElxMountingPositions.Wall };
		Eulumdat2Adapter adapter = AdapterOf(luminaire);
		int lampType, position;
		bool hasData;

		Assert.Equal(0, Get("LampType", &adapter, &lampType));
		Assert.Equal(0, Get("MountingPosition", &adapter, &position));
		Assert.Equal(0, SetText("SetFamily", &adapter, "Downlights"));
		// A set followed by a get, which checks that the bool makes the round trip through the
		// adapter.
		Assert.Equal(0, ((delegate*<Eulumdat2Adapter*, bool, int>)NativeSide.Entry("SetHasEulumdat2Data"))(&adapter, true));
		Assert.Equal(0, ((delegate*<Eulumdat2Adapter*, bool*, int>)NativeSide.Entry("GetHasEulumdat2Data"))(&adapter, &hasData));

		Assert.Equal(8, lampType);
		Assert.Equal(3, position);
		Assert.Equal("Downlights", luminaire.Family);
		Assert.True(hasData);
	}

	/// <summary>
	/// Each row names the entry point, the property it maps to, and a value. Flag sets such as 0x21
	/// are passed as plain ints.
	/// </summary>
	[Theory]
	[InlineData("LampType", nameof(IEulumdat2.LampType), 5)]
	[InlineData("ControlGear", nameof(IEulumdat2.ControlGear), 2)]
	[InlineData("ElxNrLamps", nameof(IEulumdat2.ElxNrLamps), 4)]
	[InlineData("MountingPosition", nameof(IEulumdat2.MountingPosition), 0x21)]
	[InlineData("MountingMode", nameof(IEulumdat2.MountingMode), 0x81)]
	[InlineData("ReflectorType", nameof(IEulumdat2.ReflectorType), 7)]
	[InlineData("LouvreType", nameof(IEulumdat2.LouvreType), 6)]
	[InlineData("DiffuserType", nameof(IEulumdat2.DiffuserType), 5)]
	[InlineData("MaintenanceFactorCategory", nameof(IEulumdat2.MaintenanceFactorCategory), 7)]
	[InlineData("ElectricShockProtection", nameof(IEulumdat2.ElectricShockProtection), 2)]
	[InlineData("IngressProtection", nameof(IEulumdat2.IngressProtection), 65)]
	[InlineData("TechnicalSafety", nameof(IEulumdat2.TechnicalSafety), 0x24)]
	[InlineData("ShockProtectionEnergy", nameof(IEulumdat2.ShockProtectionEnergy), 5)]
	[InlineData("GlowWireTestTemperature", nameof(IEulumdat2.GlowWireTestTemperature), 850)]
	[InlineData("ElxSymmetry", nameof(IEulumdat2.ELXSymmetry), 4)]
	[InlineData("FluxDistribution", nameof(IEulumdat2.FluxDistribution), 3)]
	[InlineData("LuminanceDistribution", nameof(IEulumdat2.LuminanceDistribution), 6)]
	[InlineData("Shape", nameof(IEulumdat2.Shape), 4)]
	[InlineData("DimensionalSuitability", nameof(IEulumdat2.DimensionalSuitability), 6)]
	[InlineData("SpecificSuitability", nameof(IEulumdat2.SpecificSuitability), 0x5)]
	public void ValuesAndFlagSetsPassAsIntsAndANullOutPointerGivesEPointer(string entry, string property, int value)
	{
		var luminaire = new Luminaire();
		Eulumdat2Adapter adapter = AdapterOf(luminaire);
		var accessor = typeof(Luminaire).GetProperty(property);
		int read;

		// Set, then read the property, to confirm the write landed in the managed object.
		Assert.Equal(0, Set(entry, &adapter, value));
		Assert.Equal(value, Convert.ToInt32(accessor.GetValue(luminaire)));
		// Moving the property to value + 0x100 (5 becomes 261 for LampType) proves the following
		// Get reads the live property rather than the value just written. For enums, Enum.ToObject
		// wraps the int even when no member has that value.
		accessor.SetValue(luminaire, accessor.PropertyType.IsEnum ? Enum.ToObject(accessor.PropertyType, value + 0x100) : value + 0x100);
		Assert.Equal(0, Get(entry, &adapter, &read));
		Assert.Equal(value + 0x100, read);

		// A null out pointer must yield E_POINTER and leave the property at value + 0x100.
		Assert.Equal(NativeSide.E_POINTER, Get(entry, &adapter, null));
		Assert.Equal(value + 0x100, Convert.ToInt32(accessor.GetValue(luminaire)));
	}

	/// <summary>
	/// By the WideString layout, "Opal" (4 chars) fits the 7-char inline buffer and the long text
	/// needs a heap buffer. "Opal.dxf" and "Opal.png" have 8 chars, so they also cross onto the
	/// heap.
	/// </summary>
	[Theory]
	[InlineData("Opal")]
	[InlineData("Recessed square downlight")]
	public void TextsOfEitherLengthArriveWhole(string text)
	{
		var luminaire = new Luminaire();
		Eulumdat2Adapter adapter = AdapterOf(luminaire);

		SetText("SetFamily", &adapter, text);
		SetText("SetDrawingFilename", &adapter, text + ".dxf");
		SetText("SetImageFilename", &adapter, text + ".png");
		SetText("SetLampTypeIlcos", &adapter, text + " FD");
		// Each text is stored and checked under its own language id.
		SetLanguageText("SetDescriptionText", &adapter, 1031, text + " de");
		SetLanguageText("SetLocalizedText", &adapter, 1036, text + " fr");

		Assert.Equal(text, luminaire.Family);
		Assert.Equal(text + ".dxf", luminaire.DrawingFilename);
		Assert.Equal(text + ".png", luminaire.ImageFilename);
		Assert.Equal(text + " FD", luminaire.LampTypeIlcos);
		Assert.Equal(text + " de", luminaire.get_DescriptionText(1031));
		Assert.Equal(text + " fr", luminaire.TenderTexts[1036]);
	}
}
