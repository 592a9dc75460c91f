/*
 * Holds one set of device programming options and turns them into, and back from, a single
 * "key:value;" string. EncodeProperties writes every option through AddProperty and Base64-encodes
 * the name and the two comment rows. FromEncodedProfile splits such a string into a dictionary and
 * applies each known key to a freshly constructed default profile. It skips any entry it cannot
 * parse, then raises the interval or duration to a minimum if it is too short.
 * ProgrammingProfileCollection relies on this round trip to store profiles in application
 * settings.
 */
using System;
using System.Collections.Generic;

namespace Zalvalor
{
    class ProgrammingProfile
    {
        /// <summary>
        /// Kept as char arrays so they can be passed straight to string.Split; AddProperty writes
        /// element [0] of each.
        /// </summary>
        private static readonly char[] PROPERTY_DELIMITER = ";".ToCharArray();
        private static readonly char[] KEYVALUE_DELIMITER = ":".ToCharArray();
        /// <summary>
        /// FromEncodedProfile raises shorter loaded values to these, and the constructor's defaults
        /// equal them.
        /// </summary>
        public static readonly TimeSpan MINIMUM_INTERVAL = TimeSpan.FromSeconds(10);
        public static readonly TimeSpan MINIMUM_DURATION = TimeSpan.FromMinutes(1);

        // Base64Encoded to avoid unescapable characters and save prop names
        private string _name;
        // GUID contains only safe chars and is unique
        private Guid _id;
        // Properties
        public bool AlarmHH_Checked;
        public bool AlarmH_Checked;
        public bool AlarmL_Checked;
        public bool AlarmLL_Checked;
        public bool DegC_Checked;
        public bool DegF_Checked;
        public bool LifeByInterval_Checked;
        public bool LifeByDuration_Checked;
        public TimeSpan Interval;
        public TimeSpan Duration;
        public decimal AlarmHH;
        public decimal AlarmH;
        public decimal AlarmL;
        public decimal AlarmLL;
        public decimal StartDelay;
        public string CommentFirstRow;
        public string CommentSecondRow;

        /// <summary>
        /// Every instance gets a new Guid. An empty name is replaced by a timestamped default.
        /// AlarmHH to AlarmLL and StartDelay are left at 0.
        /// </summary>
        public ProgrammingProfile(String name = "")
        {
            Id = Guid.NewGuid();
            Name = (name == "") ? _GenerateDefaultName() : name;
            DegC_Checked = true;
            DegF_Checked = false;
            LifeByInterval_Checked = true;
            LifeByDuration_Checked = false;
            Interval = TimeSpan.FromSeconds(10);
            Duration = TimeSpan.FromMinutes(1);
            AlarmHH_Checked = false;
            AlarmH_Checked = false;
            AlarmL_Checked = false;
            AlarmLL_Checked = false;
            CommentFirstRow = "";
            CommentSecondRow = "";
        }

        /// <summary>
        /// The timestamp contains ':' characters, but Name is Base64-encoded when serialized, so
        /// they never collide with the key/value delimiter.
        /// </summary>
        private string _GenerateDefaultName()
        {
            string def = "Profile_";
            DateTime localDate = DateTime.Now;
            localDate = localDate.ToLocalTime();
            return def + localDate.ToString("yyyy_MM_dd-HH:mm:ss");
        }

        /// <summary>
        /// The setter is private: only the constructor and FromEncodedProfile assign Id.
        /// </summary>
        public Guid Id {
            get { return _id;  }
            private set {
                this._id = value;
            }
        }

        /// <summary>
        /// _name holds the encoded form. Every read decodes it and every write encodes it again.
        /// </summary>
        public string Name
        {
            get { return StringCipher.Base64Decode(_name);  }
            set {
                this._name = StringCipher.Base64Encode(value);
            }
        }

        public string EncodeProperties()
        {
            string encoded = string.Empty;
            encoded += AddProperty("Id", Id.ToString());
            // Name returns decoded text, so AddProperty's encoding leaves exactly one Base64 layer
            // in the output.
            encoded += AddProperty("Name", Name, Base64Encode: true);
            encoded += AddProperty("CommentFirstRow", CommentFirstRow, Base64Encode: true);
            encoded += AddProperty("CommentSecondRow", CommentSecondRow, Base64Encode: true);
            encoded += AddProperty("LifeByInterval_Checked", LifeByInterval_Checked.ToString());
            encoded += AddProperty("LifeByDuration_Checked", LifeByDuration_Checked.ToString());
            // Interval is written in whole or fractional seconds and Duration in minutes; for
            // example, 90 s becomes "90" and 1 min becomes "1". FromEncodedProfile reads them back
            // with the same units.
            encoded += AddProperty("Interval", Interval.TotalSeconds.ToString());
            encoded += AddProperty("Duration", Duration.TotalMinutes.ToString());
            encoded += AddProperty("DegC_Checked", DegC_Checked.ToString());
            encoded += AddProperty("DegF_Checked", DegF_Checked.ToString());
            encoded += AddProperty("AlarmHH_Checked", AlarmHH_Checked.ToString());
            encoded += AddProperty("AlarmH_Checked", AlarmH_Checked.ToString());
            encoded += AddProperty("AlarmL_Checked", AlarmL_Checked.ToString());
            encoded += AddProperty("AlarmLL_Checked", AlarmLL_Checked.ToString());
            // decimal.ToString and the Convert calls in FromEncodedProfile both use the current
            // culture. In a comma-decimal culture, 2.5 is written as "2,5" and only reads back
            // correctly under the same culture.
            encoded += AddProperty("AlarmHH", AlarmHH.ToString());
            encoded += AddProperty("AlarmH", AlarmH.ToString());
            encoded += AddProperty("AlarmL", AlarmL.ToString());
            encoded += AddProperty("AlarmLL", AlarmLL.ToString());
            encoded += AddProperty("StartDelay", StartDelay.ToString());
            return encoded;
        }

        /// <summary>
        /// Produces key + ':' + value + ';'; for example, ("DegC_Checked", "True") gives
        /// "DegC_Checked:True;". Only the free-text values are passed through Base64Encode; the
        /// others are GUIDs, booleans and numbers.
        /// </summary>
        private string AddProperty(string key, string val, bool Base64Encode=false)
        {
                string value = (Base64Encode)? StringCipher.Base64Encode(val):val;
                return key + KEYVALUE_DELIMITER[0] + value + PROPERTY_DELIMITER[0];
        }

        /// <summary>
        /// Works in two passes: it first parses the text into a dictionary, then applies the
        /// entries to a default profile. A malformed entry or value is skipped silently, never
        /// thrown to the caller.
        /// </summary>
        public static ProgrammingProfile FromEncodedProfile(string encoded_profile)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // The trailing ';' written by AddProperty leaves an empty last item, which the check
            // below skips.
            foreach (string item in encoded_profile.Split(PROPERTY_DELIMITER))
            {
                try
                {
                    if (item != String.Empty)
                    {
                        // An item without ':' throws on itemSplit[1] and is dropped by the empty
                        // catch. A repeated key makes Add throw, so the first occurrence wins.
                        var itemSplit = item.Split(KEYVALUE_DELIMITER);
                        dictionary.Add(itemSplit[0], itemSplit[1]);
                    }
                }
                catch {  }
            }
            // Starting from the defaults means any missing key keeps its constructor value,
            // including a newly generated Id and Name.
            var pp = new ProgrammingProfile();
            foreach (var keyvaluePair in dictionary)
            {
                try
                {
                    string val = keyvaluePair.Value;
                    // Each entry has its own try, so a value that fails to convert leaves only
                    // that field at its default, and the remaining keys are still applied. Unknown
                    // keys fall to default and are ignored.
                    switch (keyvaluePair.Key)
                    {
                        case "Id":
                            pp.Id = new Guid(val);
                            break;
                        case "Name":
                            // The stored text is encoded, so it is decoded here; the Name setter
                            // then re-encodes it into _name.
                            pp.Name = StringCipher.Base64Decode(val);
                            break;
                        case "CommentFirstRow":
                            pp.CommentFirstRow = StringCipher.Base64Decode(val);
                            break;
                        case "CommentSecondRow":
                            pp.CommentSecondRow = StringCipher.Base64Decode(val);
                            break;
                        case "StartDelay":
                            pp.StartDelay = Convert.ToDecimal(val);
                            break;
                        case "LifeByInterval_Checked":
                            pp.LifeByInterval_Checked = Convert.ToBoolean(val);
                            break;
                        case "Interval":
                            double IntervalSec = Convert.ToDouble(val);
                            pp.Interval = TimeSpan.FromSeconds(IntervalSec);
                            break;
                        case "LifeByDuration_Checked":
                            pp.LifeByDuration_Checked = Convert.ToBoolean(val);
                            break;
                        case "Duration":
                            double DurationMin = Convert.ToDouble(val);
                            pp.Duration = TimeSpan.FromMinutes(DurationMin);
                            break;
                        case "DegC_Checked":
                            pp.DegC_Checked = Convert.ToBoolean(val);
                            break;
                        case "DegF_Checked":
                            pp.DegF_Checked = Convert.ToBoolean(val);
                            break;
                        case "AlarmHH_Checked":
                            pp.AlarmHH_Checked = Convert.ToBoolean(val);
                            break;
                        case "AlarmH_Checked":
                            pp.AlarmH_Checked = Convert.ToBoolean(val);
                            break;
                        case "AlarmL_Checked":
                            pp.AlarmL_Checked = Convert.ToBoolean(val);
                            break;
                        case "AlarmLL_Checked":
                            pp.AlarmLL_Checked = Convert.ToBoolean(val);
                            break;
                        case "AlarmHH":
                            pp.AlarmHH = Convert.ToDecimal(val);
                            break;
                        case "AlarmH":
                            pp.AlarmH = Convert.ToDecimal(val);
                            break;
                        case "AlarmL":
                            pp.AlarmL = Convert.ToDecimal(val);
                            break;
                        case "AlarmLL":
                            pp.AlarmLL = Convert.ToDecimal(val);
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
            // The minimum applies only when the matching mode flag is set. For example,
            // "Interval:5" with LifeByInterval_Checked true becomes 10 s, but with the flag false
            // it stays 5 s.
            if (pp.LifeByInterval_Checked && pp.Interval < MINIMUM_INTERVAL)
            {
                pp.Interval = MINIMUM_INTERVAL;
            }
            if (pp.LifeByDuration_Checked && pp.Duration < MINIMUM_DURATION)
            {
                pp.Duration = MINIMUM_DURATION;
            }
            return pp;
        }
    }
}
