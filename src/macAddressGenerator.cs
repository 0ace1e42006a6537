/*
 * Keeps a static list of MAC address strings and hands out random addresses that are not already
 * in it. Callers register known addresses with the add methods and release them with
 * deleteMacAddress, and initialize clears the list. GenerateMacAddress draws random octets until
 * the colon-separated, upper-case hex string is new, then records it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NetworkMoniteringnitWellatia7
{
    public static class macAddressGenerator
    {
        static List<string> generatedMacList = new List<string>();
        public static void initialize()
        {
            generatedMacList = new List<string>();
        }

        public static void deleteMacAddress(string macAddress)
        {
            // Matching is exact and case-sensitive, so "02:ab:…" does not remove "02:AB:…".
            generatedMacList.Remove(macAddress);
        }

        public static void addMacAddress(string macAddress)
        {
            // Duplicates are skipped, so adding the same address twice leaves one entry.
            if (!generatedMacList.Contains(macAddress))
            {
                generatedMacList.Add(macAddress);
            }
        }

        public static void addMacAddresses(List<string> macAddresses)
        {
            foreach(string str in macAddresses)
            {
                addMacAddress(str);
            }
            
        }

        public static string GenerateMacAddress()
        {
            string genMac = "";

            Random rnd = new Random();
            // The first octet stays 0x02, which sets the locally administered bit and leaves the
            // address unicast.
            int[] macAddr = { 2, 0, 0, 0, 0, 0 };
            do
            {
                for (int i = 1; i < macAddr.Length; i++)
                {
                    // The upper bound of Next is exclusive, so each random octet is 0 to 254.
                    macAddr[i] = rnd.Next(0, 255);
                }

                // For example, the string looks like "02:1A:00:7C:03:B2".
                genMac = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}"
                    , macAddr[0], macAddr[1], macAddr[2], macAddr[3], macAddr[4], macAddr[5]);
                // With an empty list no collision is possible, so the loop ends without a check.
                if(generatedMacList.Count == 0)
                {
                    break;
                }
            }
            while (generatedMacList.Contains(genMac));
            // Recording the address makes later calls avoid it.
            generatedMacList.Add(genMac);
            return genMac;
        }


    }
}
