/*
 * A named, numbered chart of accounts. Its only logic reports whether the chart holds an account
 * with a given code that also lies inside an inclusive code range.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace MinoDex.Model.Item.Economatic
{
    public class AccountChart
    {
        public string Name { get; set; } 

        public int Id { get; set; }

        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.None)]
        public Account[] Accounts { get; set; }

        public bool HasAccountInRange(string code, string begin, string end)
        {
            if (Accounts == null)
            {
                return false;
            }

            // A match needs exact code equality and begin <= code <= end by culture-sensitive
            // string comparison; with begin "1000" and end "1999", code "1200" returns true only
            // if some account has code "1200".
            return Accounts.Any(a => a.Code == code &&
                                     String.Compare(a.Code, begin) >= 0 &&
                                     String.Compare(a.Code, end) <= 0);
        }
    }
}
