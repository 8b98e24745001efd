using System;
using System.IO;
using Conversion;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>ValueConverter's conversions, which every part reads its values and settings through.</summary>
    public class ConversionTests
    {
        [Fact]
        public void BoolIsTrueForTrueAndForTheNumberOneOnly()
        {
            Assert.True(ValueConverter.Bool("1"));
            Assert.True(ValueConverter.Bool("True"));
            Assert.False(ValueConverter.Bool("2"));
            Assert.False(ValueConverter.Bool("yes"));
            Assert.False(ValueConverter.Bool(null));
        }

        [Fact]
        public void DecReadsNumbersTrueAsOneAndAnythingElseAsZero()
        {
            Assert.Equal(12.5m, ValueConverter.Dec("12.50"));
            Assert.Equal("1.00", ValueConverter.Dec("True").ToString(System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(0m, ValueConverter.Dec("12,5x"));
        }

        [Fact]
        public void DateOfNothingIsNowAndOfAnUnreadableTextIsTheMinimum()
        {
            Assert.Equal(new DateTime(2020, 3, 31), ValueConverter.Date("2020-03-31"));
            Assert.Equal(DateTime.MinValue, ValueConverter.Date("2020-02-30"));
            Assert.InRange(ValueConverter.Date(null), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void EncryptGivesOneFormForATextAndDecryptReadsItBack()
        {
            // The settings are looked up under Encrypt(name), so the same name must always give
            // the same key.
            string key = ValueConverter.Encrypt("MultiDatabase");
            Assert.Equal(key, ValueConverter.Encrypt("MultiDatabase"));
            Assert.NotEqual(key, ValueConverter.Encrypt("MultiDatabasf"));
            Assert.Equal("MultiDatabase", ValueConverter.Decrypt(key));
        }

        [Fact]
        public void AFailedDecryptOrWriteReachesTheCaller()
        {
            // A query value that was never encrypted, and a file in a folder that does not exist.
            Assert.ThrowsAny<Exception>(() => ValueConverter.QSDecrypt("EmpID=5"));
            Assert.ThrowsAny<Exception>(() => ValueConverter.Serialize(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "grid.dat"), "a"));
        }
    }
}
