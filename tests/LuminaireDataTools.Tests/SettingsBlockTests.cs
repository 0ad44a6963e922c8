/*
 * For each settings type, a default struct is marshalled into a native block through the matching
 * Marshal entry. The test checks the struct's marshalled size and, for UgrCalcData, reads the
 * block back. The block is then released through the matching Free entry.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Tests;

public unsafe class SettingsBlockTests
{
	// Each block (UgrCalcDataBlock and the settings blocks) holds the block's address as its only field.
	private static void MarshalAndFree<T>(string name, int blockSize) where T : struct
	{
		IntPtr block = IntPtr.Zero;
		var marshal = (delegate*<IntPtr*, T, IntPtr*>)NativeSide.Entry("Marshal" + name);

		// The Marshal entry returns the address of the slot it filled, so it must equal &block.
		Assert.True(marshal(&block, new T()) == &block);
		Assert.NotEqual(IntPtr.Zero, block);
		// The expected size is the struct's marshalled size, for example 52 bytes for UgrCalcData.
		Assert.Equal(blockSize, Marshal.SizeOf<T>());
		if (typeof(T) == typeof(UgrCalcData))
		{
			UgrCalcData copy = ((delegate*<IntPtr*, UgrCalcData>)NativeSide.Entry("ReadUgrCalcData"))(&block);
			Assert.Equal(default(UgrCalcData), copy);
		}
		((delegate*<IntPtr*, void>)NativeSide.Entry("Free" + name))(&block);
	}

	[Theory]
	[InlineData("UgrCalcData", typeof(UgrCalcData), 52)]
	[InlineData("PolarLdcSettings", typeof(PolarLdcSettings), 228)]
	[InlineData("CartLdcSettings", typeof(CartLdcSettings), 204)]
	[InlineData("ConeDiagSettings", typeof(ConeDiagSettings), 100)]
	[InlineData("LuminanceDiagSettings", typeof(LuminanceDiagSettings), 168)]
	[InlineData("UgrDiagSettings", typeof(UgrDiagSettings), 104)]
	public void SettingsGoIntoANativeBlockTheyFitAndAreReleased(string name, Type settings, int blockSize)
	{
		// The struct type arrives as a Type, so the generic helper is closed over it by reflection
		// before it is invoked.
		MethodInfo run = typeof(SettingsBlockTests).GetMethod(nameof(MarshalAndFree), BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(settings);
		run.Invoke(null, new object[] { name, blockSize });
	}
}
