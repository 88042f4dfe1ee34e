/*
 * These tests check CryptoModule and Register through what they return: password length and
 * character classes, that the ObtainKeys triple round-trips a message, a GenerateKeys-then-Test
 * round trip, an MD5 vector and the range of GetRandomBits.
 */
using System.Globalization;
using System.Linq;
using Xunit;

namespace KeyKeeper.Tests
{
    public class CryptoModuleTests
    {
        /// <summary>
        /// The leading "0" makes a first hex digit of 8 to F parse as positive instead of as a
        /// negative two's-complement value.
        /// </summary>
        private static System.Numerics.BigInteger Hex(string sHex)
        {
            return System.Numerics.BigInteger.Parse("0" + sHex, NumberStyles.AllowHexSpecifier);
        }

        [Fact]
        public void RandomPasswordHasLengthAndAllFourClasses()
        {
            string sPassword = new CryptoModule(8).GetRandomPassword(8);

            Assert.Equal(8, sPassword.Length);
            Assert.Contains(sPassword, char.IsUpper);
            Assert.Contains(sPassword, char.IsLower);
            Assert.Contains(sPassword, char.IsDigit);
            Assert.Contains(sPassword, c => "!@#$%^&*?<>".Contains(c));
        }

        [Fact]
        public void ObtainKeysGivesWorkingRsaPair()
        {
            string[] asKeys = new Register().ObtainKeys(256);
            System.Numerics.BigInteger n = Hex(asKeys[0]), m = Hex("4B65794B6565706572");

            // 127 or 128 hex digits means a modulus of 505 to 512 bits for 256 requested bits.
            Assert.InRange(asKeys[0].Length, 127, 128);
            // Raising m to keys[2] and then the result to keys[1], both mod keys[0], must give m
            // back.
            Assert.Equal(m, System.Numerics.BigInteger.ModPow(System.Numerics.BigInteger.ModPow(m, Hex(asKeys[2]), n), Hex(asKeys[1]), n));
        }

        [Fact]
        public void TestRoundTripsThroughGeneratedKeys()
        {
            CryptoModule cm = new CryptoModule(64);
            cm.GenerateKeys();

            Assert.Equal("Test", cm.Test());
        }

        [Fact]
        public void MD5HashAndRandomBitsSize()
        {
            CryptoModule cm = new CryptoModule(64);

            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", cm.CalculateMD5Hash("abc"));
            Assert.InRange(Hex(cm.GetRandomBits()), 0, System.Numerics.BigInteger.Pow(2, 64) - 1);
        }
    }
}
