// Stand-in for the big-number class that CryptoModule uses: only the members it calls,
// doing the arithmetic in the framework's System.Numerics.BigInteger.
using System;

/// <summary>
/// Values here have no size limit, unlike the library class, whose fixed word array makes results
/// that outgrow it throw an ArithmeticException.
/// </summary>
public class BigInteger
{
    private System.Numerics.BigInteger val;

    public BigInteger()
    {
    }

    public BigInteger(byte[] inData)
    {
        byte[] le = new byte[inData.Length + 1];

        for (int i = 0; i < inData.Length; i++)
        {
            le[i] = inData[inData.Length - 1 - i];
        }
        val = new System.Numerics.BigInteger(le);
    }

    private BigInteger(System.Numerics.BigInteger v)
    {
        val = v;
    }

    public static BigInteger operator *(BigInteger a, BigInteger b)
    {
        return new BigInteger(a.val * b.val);
    }

    public static BigInteger operator -(BigInteger a, int b)
    {
        return new BigInteger(a.val - b);
    }

    public static bool operator >(BigInteger a, BigInteger b)
    {
        return a.val > b.val;
    }

    public static bool operator <(BigInteger a, BigInteger b)
    {
        return a.val < b.val;
    }

    public byte[] getBytes()
    {
        byte[] le = val.ToByteArray();
        int iLength = le.Length;

        while (iLength > 1 && le[iLength - 1] == 0)
        {
            iLength--;
        }

        byte[] be = new byte[iLength];

        for (int i = 0; i < iLength; i++)
        {
            be[i] = le[iLength - 1 - i];
        }
        return be;
    }

    public string ToHexString()
    {
        string s = val.ToString("X").TrimStart('0');

        return s.Length == 0 ? "0" : s;
    }

    public BigInteger modPow(BigInteger exp, BigInteger n)
    {
        return new BigInteger(System.Numerics.BigInteger.ModPow(val, exp.val, n.val));
    }

    public BigInteger modInverse(BigInteger modulus)
    {
        System.Numerics.BigInteger a = modulus.val, b = val % modulus.val, x0 = 0, x1 = 1;

        while (b != 0)
        {
            System.Numerics.BigInteger q = a / b, t = a % b;
            a = b;
            b = t;
            t = x0 - q * x1;
            x0 = x1;
            x1 = t;
        }

        if (a != 1)
        {
            throw new ArithmeticException("No inverse!");
        }
        return new BigInteger(x0 < 0 ? x0 + modulus.val : x0);
    }

    /// <summary>
    /// In this stub the top bit is left to chance, so the value can have fewer than bits
    /// significant bits. The library class always sets the top bit.
    /// </summary>
    public void genRandomBits(int bits, Random rand)
    {
        val = RandomBits(bits, rand);
    }

    public BigInteger genCoPrime(int bits, Random rand)
    {
        System.Numerics.BigInteger c;

        do
        {
            c = RandomBits(bits, rand);
        }
        while (c <= 1 || System.Numerics.BigInteger.GreatestCommonDivisor(c, val) != 1);

        return new BigInteger(c);
    }

    public static BigInteger genPseudoPrime(int bits, int confidence, Random rand)
    {
        System.Numerics.BigInteger p;

        do
        {
            p = RandomBits(bits, rand) | System.Numerics.BigInteger.One << (bits - 1) | 1;
        }
        while (!IsProbablePrime(p, confidence, rand));

        return new BigInteger(p);
    }

    private static System.Numerics.BigInteger RandomBits(int bits, Random rand)
    {
        byte[] le = new byte[(bits + 7) / 8 + 1];

        rand.NextBytes(le);
        le[le.Length - 1] = 0;
        if (bits % 8 != 0)
        {
            le[le.Length - 2] &= (byte)((1 << (bits % 8)) - 1);
        }
        return new System.Numerics.BigInteger(le);
    }

    private static bool IsProbablePrime(System.Numerics.BigInteger n, int confidence, Random rand)
    {
        if (n < 4)
        {
            return n > 1;
        }

        System.Numerics.BigInteger d = n - 1;
        int s = 0;

        while (d.IsEven)
        {
            d >>= 1;
            s++;
        }

        for (int round = 0; round < confidence; round++)
        {
            System.Numerics.BigInteger x = System.Numerics.BigInteger.ModPow(2 + RandomBits(n.ToByteArray().Length * 8, rand) % (n - 3), d, n);

            if (x == 1)
            {
                continue;
            }

            for (int i = 1; i < s && x != n - 1; i++)
            {
                x = x * x % n;
            }

            if (x != n - 1)
            {
                return false;
            }
        }
        return true;
    }
}
