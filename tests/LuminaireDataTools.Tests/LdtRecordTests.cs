/*
 * Tests drive an LdtRecord through Module1's private entry points, called by function pointer the
 * way the native side calls them. The local Entry helper looks up each entry by name and by its
 * parameter types, with LdtRecord* put first, and casts the returned address to a matching
 * function-pointer type. Setters read from caller-built values and getters write into caller-owned
 * locals, so each test sets a field, reads it back and checks both the values and the record's own
 * fields. The record's wide strings are constructed before any call touches them.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Tests;

public unsafe class LdtRecordTests
{
	/// <summary>
	/// Each name has a Set and a Get entry taking a std.WideString*; the test writes "&lt;name&gt;
	/// of the luminaire" into each field and reads it back.
	/// </summary>
	private static readonly string[] Texts = { "DescriptionText", "FileName", "LuminaireName", "LuminaireNumber", "FileName2", "Date" };

	/// <summary>
	/// Fields with both a double setter and getter; Dff, Dlor and the dimensions only have their
	/// setters called here, so they are checked on the record instead.
	/// </summary>
	private static readonly string[] Doubles = { "TestLoad", "ExtFlux", "LampFlux", "Extent", "LampPower", "LumSkyX", "LumSkyY" };

	/// <summary>
	/// Starts from an all-default record and constructs all six wide-string fields as empty, so
	/// later Set and Get calls find valid strings in the record.
	/// </summary>
	private static LdtRecord NewRecord()
	{
		LdtRecord record = default;
		foreach (std.WideString* s in new[] { &record.m_DescriptionText, &record.m_FileName, &record.m_LuminaireName, &record.m_LuminaireNumber, &record.m_FileName2, &record.m_Date })
		{
			NativeSide.Construct(s, "");
		}
		return record;
	}

	/// <summary>
	/// GetMethod with a type list picks the entry by its exact signature; for example,
	/// Entry("SetCSymX", typeof(float)) finds the method taking (LdtRecord*, float).
	/// </summary>
	private static IntPtr Entry(string name, params Type[] rest)
	{
		var parameters = new Type[rest.Length + 1];
		parameters[0] = typeof(LdtRecord*);
		rest.CopyTo(parameters, 1);
		return NativeSide.Entry(name, parameters);
	}

	/// <summary>
	/// Builds a temporary wide string from the text and passes it with the equipment index; the
	/// returned int is not checked here.
	/// </summary>
	private static void SetText(string name, LdtRecord* record, int index, string text)
	{
		std.WideString s;
		NativeSide.Construct(&s, text);
		((delegate*<LdtRecord*, int, std.WideString*, int>)Entry(name, typeof(int), typeof(std.WideString*)))(record, index, &s);
	}

	/// <summary>
	/// The out string is constructed empty before the call so the getter assigns into a valid
	/// string, and Read copies the result into a managed string.
	/// </summary>
	private static string GetText(string name, LdtRecord* record, int index)
	{
		std.WideString s;
		NativeSide.Construct(&s, "");
		((delegate*<LdtRecord*, int, std.WideString*, int>)Entry(name, typeof(int), typeof(std.WideString*)))(record, index, &s);
		return NativeSide.Read(&s);
	}

	/// <summary>
	/// The count is written through the out pointer; the returned int is ignored.
	/// </summary>
	private static int Count(LdtRecord* record)
	{
		int count;
		((delegate*<LdtRecord*, int*, int>)Entry("GetStdEquipmentCount", typeof(int*)))(record, &count);
		return count;
	}

	private static void Resize(LdtRecord* record, int count) => ((delegate*<LdtRecord*, int, int>)Entry("SetStdEquipmentCount", typeof(int)))(record, count);

	[Fact]
	public void NativeSideSetsAndReadsTheRecord()
	{
		LdtRecord record = NewRecord();
		// The plane and angle vectors point at stack buffers with Rep and Last both at the end, so
		// the record reports 24 planes and 37 angles; the buffers are only valid inside this test.
		float* planes = stackalloc float[24];
		float* angles = stackalloc float[37];
		record.m_CPlanes = new std.FloatVector { First = planes, Rep = planes + 24, Last = planes + 24 };
		record.m_GAngles = new std.FloatVector { First = angles, Rep = angles + 37, Last = angles + 37 };
		int type, planeCount, angleCount;
		float symX, symY;
		bool isDefault, isWorking;

		((delegate*<LdtRecord*, int, int>)Entry("SetLdtType", typeof(LuminairePutInGraphs.LDTType)))(&record, 2);
		((delegate*<LdtRecord*, int*, int>)Entry("GetLdtType", typeof(LuminairePutInGraphs.LDTType*)))(&record, &type);
		((delegate*<LdtRecord*, int, int>)Entry("SetSymmetry", typeof(LuminairePutInGraphs.LDTSymmetry)))(&record, 3);
		((delegate*<LdtRecord*, float, int>)Entry("SetCSymX", typeof(float)))(&record, 0.25f);
		((delegate*<LdtRecord*, float*, int>)Entry("GetCSymX", typeof(float*)))(&record, &symX);
		((delegate*<LdtRecord*, float, int>)Entry("SetCSymY", typeof(float)))(&record, 0.5f);
		((delegate*<LdtRecord*, float*, int>)Entry("GetCSymY", typeof(float*)))(&record, &symY);
		((delegate*<LdtRecord*, bool, int>)Entry("SetDefault", typeof(bool)))(&record, true);
		((delegate*<LdtRecord*, bool*, int>)Entry("GetDefault", typeof(bool*)))(&record, &isDefault);
		((delegate*<LdtRecord*, bool, int>)Entry("SetWorking", typeof(bool)))(&record, true);
		((delegate*<LdtRecord*, bool*, int>)Entry("GetWorking", typeof(bool*)))(&record, &isWorking);
		((delegate*<LdtRecord*, int*, int>)Entry("GetCPlaneCount", typeof(int*)))(&record, &planeCount);
		((delegate*<LdtRecord*, int*, int>)Entry("GetGAngleCount", typeof(int*)))(&record, &angleCount);
		// Each field gets a distinct value, from 100.5 for TestLoad up to 106.5 for LumSkyY, so a
		// getter that reads the wrong field fails the assertion.
		for (int i = 0; i < Doubles.Length; i++)
		{
			double value;
			((delegate*<LdtRecord*, double, int>)Entry("Set" + Doubles[i], typeof(double)))(&record, 100.5 + i);
			((delegate*<LdtRecord*, double*, int>)Entry("Get" + Doubles[i], typeof(double*)))(&record, &value);
			Assert.Equal(100.5 + i, value);
		}
		// Only the setters run here; the values 0.75 to 5.75 are checked on the record's fields at
		// the end.
		string[] setOnly = { "Dff", "Dlor", "Ulor", "Length", "Width", "Height" };
		for (int i = 0; i < setOnly.Length; i++)
		{
			((delegate*<LdtRecord*, double, int>)Entry("Set" + setOnly[i], typeof(double)))(&record, 0.75 + i);
		}
		foreach (string name in Texts)
		{
			std.WideString text;
			NativeSide.Construct(&text, name + " of the luminaire");
			((delegate*<LdtRecord*, std.WideString*, int>)Entry("Set" + name, typeof(std.WideString*)))(&record, &text);
			// Reconstructing the same local as empty before the getter runs means the text that is
			// read can only come from the record.
			NativeSide.Construct(&text, "");
			((delegate*<LdtRecord*, std.WideString*, int>)Entry("Get" + name, typeof(std.WideString*)))(&record, &text);
			Assert.Equal(name + " of the luminaire", NativeSide.Read(&text));
		}

		// SetSymmetry has no matching getter call in this test, so the symmetry is read straight
		// from the record's field.
		Assert.Equal((2, 3), (type, (int)record.m_Symmetry));
		Assert.Equal((0.25f, 0.5f), (symX, symY));
		Assert.Equal(new[] { 0.75, 1.75, 2.75, 3.75, 4.75, 5.75 }, new[] { record.m_DFF, record.m_DLOR, record.m_ULOR, record.m_Length, record.m_Width, record.m_Height });
		Assert.True(isDefault && isWorking);
		// The counts match the vector extents set above: 24 planes and 37 angles.
		Assert.Equal((24, 37), (planeCount, angleCount));
	}

	[Fact]
	public void EquipmentListGrowsShrinksAndKeepsEachIndexsTexts()
	{
		// The record points at the caller's luminaire, which holds two equipments, so
		// GetStdEquipment can return those objects by index.
		LdtRecord record = NewRecord();
		var luminaire = new Luminaire();
		luminaire.Equipments.Add(new Equipment { LampType = "LED" });
		luminaire.Equipments.Add(new Equipment { LampType = "T5" });
		record.mp_pIEulumdat = (void*)Marshal.GetIUnknownForObject(luminaire);
		var equipment = (delegate*<LdtRecord*, int, IEulumdatEquipment>)Entry("GetStdEquipment", typeof(int));

		// Grows the list to three entries before texts are set at indexes 1 and 2.
		Resize(&record, 3);
		SetText("SetStdEquipmentDescription", &record, 1, "T5 lamp, 49 W");
		SetText("SetStdEquipmentManufacturer", &record, 1, "Lamps & Co");
		SetText("SetStdEquipmentDescription", &record, 2, "LED");
		Assert.Equal(3, Count(&record));
		// After growing to 40 entries, an entry that was never set reads empty at both ends:
		// description at index 0 and manufacturer at index 39.
		Resize(&record, 40);
		Assert.Equal(40, Count(&record));
		Assert.Equal(("", ""), (GetText("GetStdEquipmentDescription", &record, 0), GetText("GetStdEquipmentManufacturer", &record, 39)));
		// Shrinking to two entries drops index 2, whose description was "LED", and keeps the texts
		// of index 1.
		Resize(&record, 2);

		Assert.Equal(2, Count(&record));
		Assert.Equal("T5 lamp, 49 W", GetText("GetStdEquipmentDescription", &record, 1));
		Assert.Equal("Lamps & Co", GetText("GetStdEquipmentManufacturer", &record, 1));
		Assert.Equal(("", ""), (GetText("GetStdEquipmentDescription", &record, 0), GetText("GetStdEquipmentManufacturer", &record, 0)));
		// Index 1 maps to the luminaire's second equipment; index 2 lies past its two equipments
		// and yields null.
		Assert.Same(luminaire.Equipments[1], equipment(&record, 1));
		Assert.Null(equipment(&record, 2));
	}

	[Fact]
	public void ANullOutPointerGivesEPointer()
	{
		LdtRecord record = NewRecord();
		// Every getter is looked up by name alone and called with a null out pointer; each must
		// return E_POINTER instead of writing.
		string[] getters = { "GetLdtType", "GetCPlaneCount", "GetCSymX", "GetGAngleCount", "GetCSymY", "GetTestLoad", "GetExtFlux", "GetLampFlux", "GetExtent", "GetLampPower", "GetLumSkyX", "GetLumSkyY", "GetStdEquipmentCount", "GetDefault", "GetWorking" };

		foreach (string getter in getters)
		{
			Assert.Equal(NativeSide.E_POINTER, ((delegate*<LdtRecord*, void*, int>)NativeSide.Entry(getter))(&record, null));
		}
	}
}
