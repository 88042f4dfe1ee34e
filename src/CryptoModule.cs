/*
 * Holds an RSA key pair built from two random pseudo-primes, and also produces random strings,
 * passwords and MD5 hex digests. GenerateKeys is the only method that fills P, Q, N, E and D, so
 * it must run before the key getters or Test. The nested SecureRandom routes every Random call
 * through the system cryptographic generator. Password generation draws characters from four
 * classes and retries until ValidatePassword finds one of each.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public class CryptoModule
{
    public BigInteger N;
    public BigInteger P;
    public BigInteger Q;
    public BigInteger E;
    public BigInteger D = new BigInteger();

    private int iKeySize;
    private Random rand = new SecureRandom();

    public CryptoModule(int KeySize_Bits)
	{
        iKeySize = KeySize_Bits;
	}

    public void GenerateKeys()
    {
        BigInteger oN;
        int iCount=0, iMax = 250;

   
        do
        {
            P = BigInteger.genPseudoPrime(iKeySize, 50, rand); //Generate Prime P

            Q = BigInteger.genPseudoPrime(iKeySize, 50, rand); //Generate Prime Q

            N = P * Q; //Create N Proper

            oN = (P - 1)*(Q - 1); //Euler's Formula number of Cop-Primes

            // E is drawn with twice the prime bit length, so it can exceed the totient. The loop
            // below redraws it, and after 250 failed tries the outer loop starts over with new
            // primes.
            E = oN.genCoPrime(iKeySize * 2, rand);
             
            iCount = 0;
            iMax = 250;

            while (E > oN && iCount < iMax)
            {
                E = oN.genCoPrime(iKeySize * 2, rand);
                iCount++;
            }

            
        }
        while(iCount >= iMax);

        // D is the inverse of E modulo the totient, so raising to D undoes raising to E.
        D = E.modInverse(oN);
    }

    public string getE()
    {
        return E.ToHexString();

    }

    public string getN()
    {
        return N.ToHexString();

    }

    public string getD()
    {
        return D.ToHexString();

    }

    public string Test()
    {
        BigInteger val = new BigInteger();

        ASCIIEncoding a = new ASCIIEncoding();

        val = new BigInteger(a.GetBytes("Test"));

        // Round trip: the text becomes a number, is raised to E mod N, then to D mod N, and is
        // decoded back. A working key pair returns the same text.
        BigInteger pop = val.modPow(E, N);
        BigInteger test = pop.modPow(D, N);
        
        ASCIIEncoding ae = new ASCIIEncoding();

        string s = ae.GetString(test.getBytes());

        return s;


    }

    public string CalculateMD5Hash(string input)
    {
        // step 1, calculate MD5 hash from input
        MD5 md5 = MD5.Create();
        byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
        byte[] hash = md5.ComputeHash(inputBytes);

        // step 2, convert byte array to hex string
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            // X2 gives two upper-case hex digits per byte, so a 16-byte MD5 digest becomes 32
            // characters.
            sb.Append(hash[i].ToString("X2"));
        }
        return sb.ToString();
    }

    public string GetRandomBits()
    {
        BigInteger num = new BigInteger();

        num.genRandomBits(iKeySize, new SecureRandom());
        return num.ToHexString();
    }

    char GetRandChar(Random rand)
    {     

        string[] aspecString = new string[] { "ABCDEFGHIJKLMNOPQRSTUVWXYZ", "abcdefghijklmnopqrstuvwxyz", "1234567890", "!@#$%^&*?<>" };
        
        // Picks one of the four classes evenly, then a character within it, so each symbol in a
        // short class is likelier than each letter.
        int index = rand.Next(0, 4);
        
        string specificCharSet = aspecString[index];
        
        int charSetLength = specificCharSet.Length;

        int index2 = rand.Next(0, charSetLength);
                
        return specificCharSet[index2];

    }

    bool ValidatePassword(string sPW)
    {
        string[] aspecString = new string[] { "ABCDEFGHIJKLMNOPQRSTUVWXYZ", "abcdefghijklmnopqrstuvwxyz", "1234567890", "!@#$%^&*?<>" };
        bool[] aptypes = new bool[] { false, false, false, false };

        for(int i = 0; i < sPW.Length; i++)
        {
            if(aspecString[0].Contains(sPW.Substring(i,1)))
            {
                aptypes[0] = true;
            }
            else if(aspecString[1].Contains(sPW.Substring(i,1)))
            {
                aptypes[1] = true;
            }
            else if(aspecString[2].Contains(sPW.Substring(i,1)))
            {
                aptypes[2] = true;
            }
            else if(aspecString[3].Contains(sPW.Substring(i,1)))
            {
                aptypes[3] = true;
            }
        }

        // True only if every class occurred. For example, Ab1! passes, while Abc1 fails for lack
        // of a symbol. Characters in no class are ignored.
        return aptypes[0] && aptypes[1] && aptypes[2] && aptypes[3];
    }

    public string GetRandString(int iLength)
    {
        Random rand = new SecureRandom();
        char[] newPwd = new char[iLength];
        
        for (int i = 0; i < iLength; i++)
        {
            newPwd[i] = GetRandChar(rand);
        }

        string strPwd = new string(newPwd);
        return strPwd;
    }

    public string GetRandomPassword(int iLength)
    {
        bool IsValid = false;
        string TestS="";

        // Fewer than four characters could never hold all four classes, so the retry loop below
        // would never end.
        if (iLength < 4)
        {
            throw new ArgumentOutOfRangeException("iLength");
        }

        while (!IsValid)
        {
            TestS = GetRandString(iLength);
            IsValid = ValidatePassword(TestS);
        }
        return TestS;
        
    }

    private class SecureRandom : Random
    {
        private readonly RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

        protected override double Sample()
        {
            byte[] buf = new byte[8];
            rng.GetBytes(buf);
            // Keeps the top 53 bits of a random 64-bit value and divides by 2^53, giving a double
            // in [0, 1).
            return (BitConverter.ToUInt64(buf, 0) >> 11) / (double)(1UL << 53);
        }

        public override int Next()
        {
            return (int)(Sample() * int.MaxValue);
        }

        public override int Next(int maxValue)
        {
            return Next(0, maxValue);
        }

        public override int Next(int minValue, int maxValue)
        {
            // The range is widened to long so maxValue - minValue cannot overflow. For Next(0, 4),
            // a sample of 0.9 gives 3, and 4 is never reached.
            return minValue + (int)(Sample() * ((long)maxValue - minValue));
        }

        public override void NextBytes(byte[] buffer)
        {
            rng.GetBytes(buffer);
        }
    }

}
