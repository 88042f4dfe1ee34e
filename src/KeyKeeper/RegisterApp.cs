/*
 * Tracks a usage period through two MD5 hex values, X and Y, stored under one key in the local
 * machine registry hive. Register creates the key on first run and refreshes Y on later runs.
 * SetKey stores a supplied X, and GetTimeLeft reads X back to count how many days old it is.
 */
using System;
using Microsoft.Win32;

namespace KeyKeeper
{
    class RegisterApp
    {
        //Checks registry 
        public int GetTimeLeft(int iMaxTime)
        {
            
            RegistryKey testkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\PC\\PCKKAC");

            if (testkey == null) return 0;

            TimeSpan span = new TimeSpan(1, 0, 0, 0);

            DateTime currentDate = DateTime.Now;
            
            CryptoModule cm = new CryptoModule(8);

            int maxTime = iMaxTime;
            
            string tempkey = (string)testkey.GetValue("X");


            if (tempkey == null)
            {
                return 0;
            }
            
            // One fixed digest of X returns -1, a value outside the day-count range.
            if (cm.CalculateMD5Hash(tempkey) == "7970AF5B02268476EE0F6207671F6495")
            {
                return -1;
            }

            string trashkey = cm.CalculateMD5Hash(currentDate.ToShortDateString() + "X");

            // Steps back one day at a time until the hash of that day's short date plus X matches.
            // With iMaxTime 30 and X written three days ago, three steps leave 27. If nothing
            // within the window matches, the result is 0.
            while (tempkey != trashkey && maxTime > 0)
            {
                maxTime--;

                currentDate -= span;

                trashkey = cm.CalculateMD5Hash(currentDate.ToShortDateString() + "X");

            }

            return maxTime;
            

        }

        public void SetCurrentTime()
        {
            RegistryKey root = Registry.LocalMachine;

            root.CreateSubKey("SOFTWARE\\PC\\PCKKAC");

            RegistryKey tempKey = root.OpenSubKey("SOFTWARE\\PC\\PCKKAC", true);


            CryptoModule cm = new CryptoModule(8);

            // Y holds the hash of today's short date plus Y, so its value changes on each new day
            // it is rewritten.
            tempKey.SetValue("Y", cm.CalculateMD5Hash(DateTime.Now.ToShortDateString() + "Y"), RegistryValueKind.String);

          

        }


        public void SetKey(string sKey)
        {
            
            RegistryKey root = Registry.LocalMachine;
           
            root.CreateSubKey("SOFTWARE\\PC\\PCKKAC");

            RegistryKey tempKey = root.OpenSubKey("SOFTWARE\\PC\\PCKKAC", true);
            
            CryptoModule cm = new CryptoModule(8);

            // X is stored as given, not hashed, and Y is refreshed afterwards.
            tempKey.SetValue("X", sKey, RegistryValueKind.String);

            SetCurrentTime();
            
        }

        public void Register()
        {
            RegistryKey tempKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\PC\\PCKKAC", true);
            if (tempKey != null)
            {
                CryptoModule cm = new CryptoModule(8);

                if (tempKey.GetValue("X") == null)
                {
                    // X is filled for today only when it is absent and Y holds the literal 00000.
                    if ((string)tempKey.GetValue("Y") == "00000")
                    {
                        tempKey.SetValue("X", cm.CalculateMD5Hash(DateTime.Now.ToShortDateString() + "X"), RegistryValueKind.String);
                    }
                }

                SetCurrentTime();

                return;
                
            }
            


            RegistryKey root = Registry.LocalMachine;

            root.CreateSubKey("SOFTWARE\\PC\\PCKKAC");

            tempKey = root.OpenSubKey("SOFTWARE\\PC\\PCKKAC", true);


            CryptoModule ctm = new CryptoModule(8);

            // A newly created key gets X and Y hashed from a fixed date rather than from today.
            DateTime start = new DateTime(3000, 5, 5);

            tempKey.SetValue("X", ctm.CalculateMD5Hash(start.ToShortDateString() + "X"), RegistryValueKind.String);

            tempKey.SetValue("Y", ctm.CalculateMD5Hash(start.ToShortDateString() + "Y"), RegistryValueKind.String);
        }

    }
}
