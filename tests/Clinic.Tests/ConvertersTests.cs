/*
 * Round-trip checks of the hex string and date stream converters, with no database or UI.
 */
using System;
using System.IO;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    public class ConvertersTests
    {
        [Fact]
        public void HexStringsRoundTripBytes()
        {
            byte[] data = new byte[] { 0x00, 0x0F, 0xA0, 0xFF };
            string hex = StringConverter.ByteToHexString(data);
            // Each byte turns into two upper-case hex digits, so four bytes give eight characters.
            Assert.Equal("000FA0FF", hex);
            Assert.Equal(data, StringConverter.HexStringToByte(hex));
            // Converting a string gives four digits per character here: "A" becomes 0041.
            Assert.Equal("0041", StringConverter.StringToHexString("A"));
        }

        [Fact]
        public void DateSavedToStreamIsReadBack()
        {
            DateTime date = new DateTime(2024, 2, 29, 13, 45, 10, 250);
            MemoryStream stream = new MemoryStream();
            DateConverter.SaveToStream(date, new BinaryWriter(stream));
            // The stream is rewound before reading. The date carries milliseconds, so the stored
            // form must keep them to compare equal.
            stream.Position = 0;
            Assert.Equal(date, DateConverter.LoadFromStream(new BinaryReader(stream)));
        }
    }
}
