using Dial.Ralneren.LuminaireData.LuminaireDataTools;

internal unsafe partial class Module1
{
	/// <summary>
	/// Tidies a string: when built and on the heap, the first newSize chars go back into the
	/// inline buffer and the heap buffer is freed. The string is then inline with newSize chars.
	/// </summary>
	private unsafe static void TidyString(std.WideString* f, bool built, uint newSize)
	{
		if (built && 8 <= f->Capacity)
		{
			void* heap = f->Rep;
			if (newSize != 0)
			{
				memmove(f, heap, newSize << 1);
			}
			delete(heap);
		}
		f->Capacity = 7u;
		f->Size = newSize;
		((char*)f)[newSize] = '\0';
	}

	/// <summary>
	/// Assigns count chars from ptr. Past the capacity, a heap buffer with room for count chars and
	/// the terminator replaces the old storage.
	/// </summary>
	private unsafe static std.WideString* AssignChars(std.WideString* f, char* ptr, uint count)
	{
		char* buffer;
		if (count > f->Capacity)
		{
			buffer = (char*)Allocate((count + 1) << 1);
			memmove(buffer, ptr, count << 1);
			if (8 <= f->Capacity)
			{
				delete(f->Rep);
			}
			f->Rep = buffer;
			f->Capacity = count;
		}
		else
		{
			buffer = (8 <= f->Capacity) ? (char*)f->Rep : (char*)f;
			memmove(buffer, ptr, count << 1);
		}
		f->Size = count;
		buffer[count] = '\0';
		return f;
	}

	/// <summary>
	/// Assigns at most count chars of right, from pos on; uint.MaxValue takes all the rest.
	/// </summary>
	private unsafe static std.WideString* AssignSubstring(std.WideString* f, std.WideString* right, uint pos, uint count)
	{
		uint rest = right->Size - pos;
		if (count > rest)
		{
			count = rest;
		}
		char* chars = (8 <= right->Capacity) ? (char*)right->Rep : (char*)right;
		return AssignChars(f, chars + pos, count);
	}

	/// <summary>
	/// Resizes the equipment vector to count records. Records past count are destroyed; new ones
	/// have Key 0, empty strings and zero numbers.
	/// </summary>
	private unsafe static void ResizeEquipmentVector(std.EquipmentVector* f, uint count)
	{
		uint size = (uint)(((byte*)f->Rep - (byte*)f->First) / 80);
		StdEquipment* end = (StdEquipment*)((byte*)f->First + count * 80);
		if (count < size)
		{
			for (StdEquipment* ptr = end; ptr != f->Rep; ptr = (StdEquipment*)((byte*)ptr + 80))
			{
				DestroyStdEquipment(ptr, 0u);
			}
			f->Rep = end;
		}
		else if (count > size)
		{
			if (count > (uint)(((byte*)f->Last - (byte*)f->First) / 80))
			{
				GrowEquipmentVector(f, count - size);
				end = (StdEquipment*)((byte*)f->First + count * 80);
			}
			for (StdEquipment* ptr = f->Rep; ptr != end; ptr = (StdEquipment*)((byte*)ptr + 80))
			{
				*ptr = default(StdEquipment);
				TidyString(&ptr->Desc, false, 0u);
				TidyString(&ptr->MfrName, false, 0u);
			}
			f->Rep = end;
		}
	}

	/// <summary>
	/// Makes room for count more records: the records are copied into new storage, half as large
	/// again or as large as needed, and the old ones are destroyed and their block freed.
	/// </summary>
	private unsafe static void GrowEquipmentVector(std.EquipmentVector* f, uint count)
	{
		uint size = (uint)(((byte*)f->Rep - (byte*)f->First) / 80);
		uint capacity = (uint)(((byte*)f->Last - (byte*)f->First) / 80);
		uint newCapacity = capacity + capacity / 2;
		if (newCapacity < size + count)
		{
			newCapacity = size + count;
		}
		StdEquipment* first = (StdEquipment*)Allocate(newCapacity * 80);
		StdEquipment* dst = first;
		for (StdEquipment* ptr = f->First; ptr != f->Rep; ptr = (StdEquipment*)((byte*)ptr + 80))
		{
			CopyConstructStdEquipment(dst, ptr);
			DestroyStdEquipment(ptr, 0u);
			dst = (StdEquipment*)((byte*)dst + 80);
		}
		if (f->First != null)
		{
			delete(f->First);
		}
		f->First = first;
		f->Rep = dst;
		f->Last = (StdEquipment*)((byte*)first + newCapacity * 80);
	}

	/// <summary>
	/// Copy-constructs a record into raw storage: empty strings first, then the assignment.
	/// </summary>
	private unsafe static void CopyConstructStdEquipment(StdEquipment* dst, StdEquipment* src)
	{
		TidyString(&dst->Desc, false, 0u);
		TidyString(&dst->MfrName, false, 0u);
		AssignStdEquipment(dst, src);
	}

	/// <summary>
	/// Destroys a record's strings; flags bit 1 also frees the record.
	/// </summary>
	private unsafe static void DestroyStdEquipment(StdEquipment* p, uint flags)
	{
		DestroyString(&p->Desc);
		DestroyString(&p->MfrName);
		if ((flags & 1) != 0)
		{
			delete(p);
		}
	}
}
