/*
 * Keeps a shared static list of profiles that mirrors the PROGRAMMING_PROFILES application
 * setting. PopulateList refills the list by decoding each stored string, and PersistList encodes
 * the list back into the setting and saves it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Zalvalor
{
    class ProgrammingProfileCollection
    {
        public static List<ProgrammingProfile> List = new List<ProgrammingProfile>();
        public static void PopulateList()
        {
            StringCollection list = Properties.Settings.Default.PROGRAMMING_PROFILES;
            // Clearing first makes repeated calls replace the contents rather than append
            // duplicates.
            List.Clear();
            foreach (var item in list)
            {
                try { 
                    ProgrammingProfile pp = ProgrammingProfile.FromEncodedProfile(item);
                    List.Add(pp);
                }
                catch (Exception)
                {
                }
            }
        }

        public static void PersistList()
        {
            StringCollection res = new StringCollection();
            foreach (var item in List)
            {
                try {
                    string i = item.EncodeProperties();
                    res.Add(i);
                }
                catch (Exception)
                {
                }
            }
            // The whole setting is replaced, so any profile whose encoding threw above is missing
            // from the saved data.
            Properties.Settings.Default.PROGRAMMING_PROFILES = res;
            Properties.Settings.Default.Save();
        }
    }
}
