/// <summary>
/// Generates an RSA key pair for the given prime bit length and returns its N, D and E as hex
/// strings.
/// </summary>
public class Register
{
    public Register()
    {
    }

    public string[] ObtainKeys(int iKeyLength)
    {
        string[] keys = new string[3];

        CryptoModule cm = new CryptoModule(iKeyLength);

        cm.GenerateKeys();

        keys[0] = cm.getN();
        keys[1] = cm.getD();
        keys[2] = cm.getE();


        return keys;

    }
}
