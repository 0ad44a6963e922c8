namespace Dial.Ralneren.LuminairePutInGraphs;

/// <summary>
/// The native engine's FileFormatType; its values pass through as ints.
/// </summary>
internal enum FileFormatType
{
}

/// <summary>
/// The native engine's ElxLampType; its values pass through as ints.
/// </summary>
internal enum ElxLampType
{
}

/// <summary>
/// The native engine's ElxReflectorType; its values pass through as ints.
/// </summary>
internal enum ElxReflectorType
{
}

/// <summary>
/// The native engine's ElxLouvreType; its values pass through as ints.
/// </summary>
internal enum ElxLouvreType
{
}

/// <summary>
/// The native engine's ElxDiffuserType; its values pass through as ints.
/// </summary>
internal enum ElxDiffuserType
{
}

/// <summary>
/// The native engine's ElxMaintenanceFactorCategory; its values pass through as ints.
/// </summary>
internal enum ElxMaintenanceFactorCategory
{
}

/// <summary>
/// The native engine's ElxSymmetry; its values pass through as ints.
/// </summary>
internal enum ElxSymmetry
{
}

/// <summary>
/// The native engine's ElxFluxDistribution; its values pass through as ints.
/// </summary>
internal enum ElxFluxDistribution
{
}

/// <summary>
/// The native engine's ElxLuminanceDistribution; its values pass through as ints.
/// </summary>
internal enum ElxLuminanceDistribution
{
}

/// <summary>
/// The native engine's ElxShape; its values pass through as ints.
/// </summary>
internal enum ElxShape
{
}

/// <summary>
/// The native engine's ElxDimensionalSuitability; its values pass through as ints.
/// </summary>
internal enum ElxDimensionalSuitability
{
}

/// <summary>
/// The native engine's LDTSymmetry; its values pass through as ints.
/// </summary>
internal enum LDTSymmetry
{
}

/// <summary>
/// The native engine's LDTType; its values pass through as ints.
/// </summary>
internal enum LDTType
{
}
