/*
 * Exercises the native string and vector helpers on structs held in managed locals. WideString
 * values are built with NativeSide.Construct and then moved or assigned through Module1 entries.
 * EquipmentVector elements are 80-byte StdEquipment records appended through AppendStdEquipment.
 * Each vector has its own clear, tidy and destroy entries. The tests read Rep minus First as the
 * used size and Last as the end of the allocated room.
 */
using Xunit;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Tests;

public unsafe class StringAndVectorTests
{
	private static readonly delegate*<std.WideString*, std.WideString*, std.WideString*> MoveAssign = (delegate*<std.WideString*, std.WideString*, std.WideString*>)NativeSide.Entry("MoveAssignString");

	private static readonly delegate*<std.EquipmentVector*, StdEquipment*, void> Append = (delegate*<std.EquipmentVector*, StdEquipment*, void>)NativeSide.Entry("AppendStdEquipment");

	/// <summary>
	/// Byte distance from First to Rep divided by the 80-byte element size; for example, 480 bytes
	/// gives 6 elements.
	/// </summary>
	private static int Count(std.EquipmentVector* vector) => (int)((byte*)vector->Rep - (byte*)vector->First) / 80;

	/// <summary>
	/// Every numeric field is derived from key, so key 2 gives Power 3, Qty 3 and Details 0.5,
	/// which Fields lets a test compare.
	/// </summary>
	private static StdEquipment Record(int key, string description, string manufacturer)
	{
		StdEquipment record = new StdEquipment { Key = key, Power = key * 1.5, Qty = key + 1, Details = key * 0.25 };
		NativeSide.Construct(&record.Desc, description);
		NativeSide.Construct(&record.MfrName, manufacturer);
		return record;
	}

	private static (int, string, double, string, int, double) Fields(StdEquipment* record) => (record->Key, NativeSide.Read(&record->Desc), record->Power, NativeSide.Read(&record->MfrName), record->Qty, record->Details);

	[Fact]
	public void NativeSideSharesStringsAndVectors()
	{
		std.WideString text, copy;
		NativeSide.Construct(&text, "Recessed downlight");
		NativeSide.Construct(&copy, "");
		Module1.AssignString(&copy, &text);
		std.EquipmentVector records = default;
		StdEquipment record = Record(1, "T5", "Lamps & Co");
		Append(&records, &record);
		std.PointerVector pointers = default;
		// 24 bytes hold three pointers, with Rep and Last both at the end, so the count is 3.
		pointers.First = (void**)Module1.Allocate(24);
		pointers.Rep = pointers.Last = pointers.First + 3;

		Assert.Equal("Recessed downlight", NativeSide.Read(&copy));
		Assert.Equal((1, "T5", 1.5, "Lamps & Co", 2, 0.25), Fields(records.First));
		Assert.Equal(3u, ((delegate*<std.PointerVector*, uint>)NativeSide.Entry("GetPointerCount"))(&pointers));

		((delegate*<std.EquipmentVector*, void>)NativeSide.Entry("DestroyEquipmentVector"))(&records);
		((delegate*<std.PointerVector*, void>)NativeSide.Entry("DestroyPointerVector"))(&pointers);
		NativeSide.Destroy(&text);
		// Destroying leaves both vectors with a null First and the string with Size 0.
		Assert.True(records.First == null && pointers.First == null && text.Size == 0);
	}

	[Theory]
	[InlineData("Opal")]
	[InlineData("Recessed square downlight")]
	public void StringsMoveAndAssignInlineAndOnTheHeap(string value)
	{
		std.WideString source, target, copy, empty;
		NativeSide.Construct(&source, value);
		NativeSide.Construct(&target, "old text of the target");
		NativeSide.Construct(&copy, "x");
		NativeSide.Construct(&empty, "");
		// Keeps the source's storage address so the test can see whether the move took it over.
		void* heap = source.Rep;

		MoveAssign(&target, &source);
		Module1.AssignString(&copy, &target);
		// Self-assignment and self-move must both leave the text of copy intact.
		Module1.AssignString(&copy, &copy);
		MoveAssign(&copy, &copy);

		Assert.Equal(value, NativeSide.Read(&target));
		// Values under 8 characters are only checked for their text; longer ones must have their
		// heap buffer moved into target and copied into a separate buffer for copy.
		Assert.True(value.Length < 8 || target.Rep == heap);
		// A moved-from source reads empty and can be constructed again.
		Assert.Equal(string.Empty, NativeSide.Read(&source));
		Assert.Equal(value, NativeSide.Read(&copy));
		Assert.True(value.Length < 8 || copy.Rep != target.Rep);
		Assert.Equal(string.Empty, NativeSide.Read(&empty));
		NativeSide.Construct(&source, "reused after the move");
		Assert.Equal("reused after the move", NativeSide.Read(&source));
	}

	[Fact]
	public void EquipmentVectorGrowsAppendsItsOwnElementThenClearsAndTidies()
	{
		std.EquipmentVector records = default;
		for (int key = 0; key < 6; key++)
		{
			StdEquipment record = Record(key, "lamp " + key, "manufacturer number " + key);
			Append(&records, &record);
		}
		// Adds fillers until Rep reaches Last, so the vector is exactly full before the next
		// append.
		while (records.Rep != records.Last)
		{
			StdEquipment filler = Record(9, "", "");
			Append(&records, &filler);
		}
		int full = Count(&records);
		// Appends a pointer to its own second element while the vector is full, so growing must
		// not lose the element being copied.
		Append(&records, (StdEquipment*)((byte*)records.First + 80));

		Assert.Equal(full + 1, Count(&records));
		for (int key = 0; key < 6; key++)
		{
			Assert.Equal((key, "lamp " + key, key * 1.5, "manufacturer number " + key, key + 1, key * 0.25), Fields((StdEquipment*)((byte*)records.First + key * 80)));
		}
		// The new last element carries the same fields as element 1.
		Assert.Equal(Fields((StdEquipment*)((byte*)records.First + 80)), Fields((StdEquipment*)((byte*)records.Rep - 80)));

		StdEquipment* first = records.First, last = records.Last;
		((delegate*<std.EquipmentVector*, void>)NativeSide.Entry("ClearEquipmentVector"))(&records);
		// Clear keeps the allocation: First and Last stay where they were and Rep returns to
		// First.
		Assert.True(records.First == first && records.Rep == first && records.Last == last);
		((delegate*<std.EquipmentVector*, void>)NativeSide.Entry("TidyEquipmentVector"))(&records);
		((delegate*<std.EquipmentVector*, void>)NativeSide.Entry("TidyEquipmentVector"))(&records);
		// Tidy frees the storage and nulls all three pointers; the second call runs on an already
		// empty vector.
		Assert.True(records.First == null && records.Rep == null && records.Last == null);
	}

	[Fact]
	public void PointerAndDoubleVectorsClearAndTidy()
	{
		std.PointerVector pointers = default;
		// 32 bytes hold four pointers or four doubles: 3 and 2 are in use, and both vectors have
		// room for 4.
		pointers.First = (void**)Module1.Allocate(32);
		pointers.Rep = pointers.First + 3;
		pointers.Last = pointers.First + 4;
		std.DoubleVector doubles = default;
		doubles.First = (double*)Module1.Allocate(32);
		doubles.Rep = doubles.First + 2;
		doubles.Last = doubles.First + 4;

		((delegate*<std.PointerVector*, void>)NativeSide.Entry("ClearPointerVector"))(&pointers);
		((delegate*<std.DoubleVector*, void>)NativeSide.Entry("ClearDoubleVector"))(&doubles);
		Assert.True(pointers.Rep == pointers.First && pointers.Last == pointers.First + 4);
		Assert.True(doubles.Rep == doubles.First && doubles.Last == doubles.First + 4);

		// The second pass tidies vectors whose pointers are already null.
		for (int i = 0; i < 2; i++)
		{
			((delegate*<std.PointerVector*, void>)NativeSide.Entry("TidyPointerVector"))(&pointers);
			((delegate*<std.DoubleVector*, void>)NativeSide.Entry("TidyDoubleVector"))(&doubles);
			Assert.True(pointers.First == null && pointers.Rep == null && pointers.Last == null);
			Assert.True(doubles.First == null && doubles.Rep == null && doubles.Last == null);
		}
		((delegate*<std.DoubleVector*, void>)NativeSide.Entry("DestroyDoubleVector"))(&doubles);
	}
}
