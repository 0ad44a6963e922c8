namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// Native view of a caller's IEulumdat2, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct Eulumdat2Adapter
{
	internal void* mp_pIEul2;
}
