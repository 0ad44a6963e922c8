using Dial.Ralneren.LuminaireData.LuminaireDataTools;

namespace std;

/// <summary>
/// Vector of equipment records: First is the storage, Rep the end of the records in use, Last the
/// end of the storage.
/// </summary>
internal unsafe struct EquipmentVector
{
	internal StdEquipment* First;

	internal StdEquipment* Rep;

	internal StdEquipment* Last;
}

/// <summary>
/// Vector of pointers, laid out as First, Rep (end in use) and Last (end of storage).
/// </summary>
internal unsafe struct PointerVector
{
	internal void** First;

	internal void** Rep;

	internal void** Last;
}

/// <summary>
/// Vector of doubles, laid out as First, Rep (end in use) and Last (end of storage).
/// </summary>
internal unsafe struct DoubleVector
{
	internal double* First;

	internal double* Rep;

	internal double* Last;
}

/// <summary>
/// Vector of floats, laid out as First, Rep (end in use) and Last (end of storage).
/// </summary>
internal unsafe struct FloatVector
{
	internal float* First;

	internal float* Rep;

	internal float* Last;
}

/// <summary>
/// Empty base of the native containers; DestroyContainerBase takes it.
/// </summary>
internal struct _Container_base0
{
}

/// <summary>
/// Native exception object, opaque to managed code.
/// </summary>
internal struct exception
{
}
