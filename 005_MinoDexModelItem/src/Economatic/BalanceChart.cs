/*
 * Models a balance chart as a tree of accounts and counts how many entries are not
 * auto-calculated. A node is auto-calculated when it has children or dependencies, and the chart's
 * maximum score is the number of leaves that are neither.
 */
using Newtonsoft.Json;
using System.Linq;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.Economatic
{
    public class BalanceChart
    {
        public int Id { get; set; }
        public string Name { get; set; }
        
        public BalanceItem[] Items { get; set; }

        /// <summary>
        /// Items must be non-null, because Sum on a null source throws; each top-level item adds
        /// its own count of non-calculated leaves.
        /// </summary>
        public float CalculatedMaximumScore => Items.Sum(item => item.GetNumberOfNonCalculatedItems());
    }


    public class BalanceItem : Account
    {
        public BalanceItem[] Children { get; set; }


        public ProfitOrLoss Type { get; set; }

        public string[] Dependencies { get; set; }

        //Used for income statement
        public bool IsInvertedCalculation { get; set; } = false;

        public bool IsLeaf() => Children == null || Children.Length == 0;

        public bool IsAutoCalculated() => !IsLeaf() || (Dependencies != null && Dependencies.Length > 0);

        public int GetNumberOfNonCalculatedItems()
        {
            if (!IsAutoCalculated())
            {
                return 1;
            }
            // Parent with children A (a leaf, no dependencies) and B (a leaf, dependencies ["x"]):
            // A gives 1 and B gives 0, so the parent gives 1.
            return IsLeaf() ? 0 : Children.Sum(child => child.GetNumberOfNonCalculatedItems());
        }

    }
}
