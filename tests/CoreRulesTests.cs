/*
 * Checks helper routines on their own, without the main window: the CRC16 checksum, the container
 * password and serial-number helpers, hex formatting, and the choice of safety function picture
 * file names. The containers here are hand-built byte arrays: a 60-byte header whose bytes 58 and
 * 59 hold the CRC16 of bytes 0 to 57, followed by data from offset 60.
 */
using System.Linq;
using System.Text;
using ELTAZA;
using Xunit;

public class CoreRulesTests
{
    [Fact]
    public void Crc16OfCheckStringIsCcittFalse()
    {
        // 0x29B1 is the standard CRC-16/CCITT-FALSE check value for the input "123456789".
        Assert.Equal(0x29B1, new Crc16().ComputeChecksum(Encoding.ASCII.GetBytes("123456789")));
    }

    [Fact]
    public void ContainerPasswordIsStoredCheckedAndCoveredByHeaderCrc()
    {
        byte[] container = new byte[80];
        // Non-zero data after the header makes the container non-empty, yet before the password is
        // stored it counts as unprotected.
        for (int i = 60; i < 80; i++) container[i] = (byte)i;
        Assert.False(ContainerPasswordUtil.IsContainerProtectedByPassword(container));

        ContainerPasswordUtil.StorePasswordInContainer(container, "secret1");

        Assert.True(ContainerPasswordUtil.IsContainerProtectedByPassword(container));
        Assert.True(ContainerPasswordUtil.CheckPasswordInContainer(container, "secret1"));
        Assert.False(ContainerPasswordUtil.CheckPasswordInContainer(container, "secret2"));
        // The header CRC is recomputed over bytes 0 to 57 and must equal bytes 58 and 59, in the
        // order ComputeChecksumBytes returns them.
        byte[] header = new byte[58];
        System.Array.Copy(container, header, 58);
        Assert.Equal(new Crc16().ComputeChecksumBytes(header), new[] { container[58], container[59] });
        Assert.True(ContainerPasswordUtil.IsNotEmptyAndIsProtected(container));
    }

    [Fact]
    public void SerialNumberIsWrittenAtItsPlaceAndHeaderCrcFollows()
    {
        byte[] container = new byte[60];
        // An 18-character serial is cut to its first 15 characters, which are written from offset
        // 26, while byte 25 stays zero.
        ContainerPasswordUtil.UpdateSerialNumberInContainer(container, "D0123456789ABCDEFG");
        Assert.Equal("D0123456789ABCD", Encoding.ASCII.GetString(container, 26, 15));
        Assert.Equal(0, container[25]);
        byte[] header = new byte[58];
        System.Array.Copy(container, header, 58);
        Assert.Equal(new Crc16().ComputeChecksumBytes(header), new[] { container[58], container[59] });
    }

    [Fact]
    public void PasswordMergedIntoTheSerialNumberKeepsEveryHashByte()
    {
        byte[] container = new byte[60];
        ContainerPasswordUtil.StorePasswordInContainer(container, "secret1");
        byte[] hash = ContainerPasswordUtil.HashPasswordTo8Byte("secret1");
        // At least one hash byte is above 127, so a conversion that kept only ASCII codes would
        // fail the next check.
        Assert.Contains(hash, b => b > 127);

        string merged = ContainerPasswordUtil.MergePasswordToSerialNumber(container, "D0123456789ABCD");

        // The eight hash bytes become characters 24 to 31 of the merged string, one character per
        // byte with the same code, and removing them gives the plain serial back.
        Assert.Equal(hash, merged.Substring(24, 8).Select(c => (byte)c).ToArray());
        Assert.Equal("D0123456789ABCD", ContainerPasswordUtil.RemovePasswordFromSerialNumber(merged));
    }

    [Fact]
    public void EmptyAndShortContainersAreNotProtected()
    {
        // All-zero arrays of 60 and 20 bytes, and a header holding only a serial and its CRC, all
        // count as empty.
        Assert.True(ContainerPasswordUtil.IsReceivedContainerEmpty(new byte[60]));
        Assert.True(ContainerPasswordUtil.IsReceivedContainerEmpty(new byte[20]));
        byte[] header = new byte[60];
        ContainerPasswordUtil.UpdateSerialNumberInContainer(header, "D0123456789ABCD");   // header only, with its CRC
        Assert.True(ContainerPasswordUtil.IsReceivedContainerEmpty(header));
        Assert.False(ContainerPasswordUtil.IsContainerProtectedByPassword(new byte[20]));
        // A five-character password is refused, and the two-argument form also requires both
        // entries to be equal.
        Assert.False(ContainerPasswordUtil.IsValidPassword("abc12"));
        Assert.False(ContainerPasswordUtil.IsValidPassword("abcdef", "abcdeg"));
        Assert.True(ContainerPasswordUtil.IsValidPassword("abcdef", "abcdef"));
    }

    [Fact]
    public void Dez2Hex16BitGivesFourHexDigits()
    {
        // The result is always four upper-case hex digits, padded with leading zeros.
        Assert.Equal("0000", GlobalMembers.dez2Hex16Bit(0));
        Assert.Equal("00FF", GlobalMembers.dez2Hex16Bit(255));
        Assert.Equal("0300", GlobalMembers.dez2Hex16Bit(0x300));
        Assert.Equal("ABCD", GlobalMembers.dez2Hex16Bit(0xABCD));
    }

    [Fact]
    public void SafetyFunctionGraphicNames()
    {
        // The name is built from the function, the two input types and a language suffix; SHP also
        // needs ShpParameters, and without them an ArgumentException is thrown.
        Assert.Equal("STO_Safety_Function_Diagram_ASM7_Safe_Port_Selection_EN.png",
            SafetyFunctionGraphicSelection.GetGraphicFileName(eSafetyFunction.STO, eInputType.SafeInput, eInputType.None));
        Assert.Equal("SLS_Safety_Function_Diagram_ASM7_EN.png",
            SafetyFunctionGraphicSelection.GetGraphicFileName(eSafetyFunction.SLS, eInputType.AlwaysInactive, eInputType.None));
        Assert.Equal("SLI_Safety_Function_Diagram_ASM7_Virtual_Input_Safe_Data_Input_Selection_EN.png",
            SafetyFunctionGraphicSelection.GetGraphicFileName(eSafetyFunction.SLI, eInputType.VirtualInput, eInputType.SafeInput));
        ShpParameters shp = new ShpParameters { Application = eApplicationType.Linear, MotorType = eMotorType.Rotary };
        Assert.Equal("SHP_Linear_app_rotary_motor_ASM7_Always_Active_Safe_Data_Input_Selection_EN.png",
            SafetyFunctionGraphicSelection.GetGraphicFileName(eSafetyFunction.SHP, eInputType.AlwaysActive, eInputType.SafeInput, shp));
        Assert.Throws<System.ArgumentException>(() =>
            SafetyFunctionGraphicSelection.GetGraphicFileName(eSafetyFunction.SHP, eInputType.SafeInput, eInputType.None));
    }
}
