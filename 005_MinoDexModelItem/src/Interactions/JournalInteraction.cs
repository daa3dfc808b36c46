/*
 * One journal line with amount, invoice type and +/- flag on top of the inherited code, range end
 * and state, plus ways to merge, compare, clone and check lines against an account chart.
 */
using System;
using System.Linq;
using MinoDex.Model.Item.Economatic;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.Interactions
{
    public class JournalInteraction : JournalInteractionBase
    {
        public int EntryId { get; set; }

        public double Amount { get; set; }

        public InvoiceType InvoiceType { get; set; }

        public PosNeg PosNeg { get; set; }

        /// <summary>
        /// Same state adds the amounts; otherwise they are netted and the state flips when the
        /// other amount is larger. Example: debit 100 merged with credit 150 gives credit 50, and
        /// with credit 100 it gives debit 0.
        /// </summary>
        public void Merge(JournalInteraction other)
        {
            if (State == other.State)
            {
                Amount += other.Amount;
            }
            else
            {
                if (Amount < other.Amount)
                {
                    State = State == State.Debit ? State.Credit : State.Debit;
                }
                Amount = Math.Abs(Amount - other.Amount);
            }
        }

        public bool HasRange()
        {
            return RangeEnd != null && RangeEnd != Code;
        }

        public bool HasAccountInRange(string code, AccountChart accountChart)
        {
            return Code != null && accountChart != null && accountChart.HasAccountInRange(code, Code, RangeEnd);
        }

        /// <summary>
        /// Compares the first two characters of each code; shorter codes compare whole, so "4" and
        /// "40" differ.
        /// </summary>
        public bool HasSameBase(JournalInteraction other)
        {
            return other != null && other.Code != null && Code != null && GetSubstring(Code) == GetSubstring(other.Code);
        }

        private string GetSubstring(string str)
        {
            return str.Length < 2 ? str : str.Substring(0, 2);
        }

        /// <summary>
        /// State, invoice type and +/- do not affect emptiness.
        /// </summary>
        public bool IsEmpty()
        {
            if (!string.IsNullOrEmpty(Code))
            {
                return false;
            }

            if (Amount != 0.0)
            {
                return false;
            }

            if (RangeEnd != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the journal fields are copied; inherited Interaction members keep their defaults.
        /// </summary>
        public JournalInteraction Clone()
        {
            return new JournalInteraction
            {
                EntryId = EntryId,
                Code = Code,
                RangeEnd = RangeEnd,
                State = State,
                Amount = Amount,
                InvoiceType = InvoiceType,
                PosNeg = PosNeg
            };
        }

        /// <summary>
        /// Null or empty codes are never invalid; otherwise the code must equal some account's Code
        /// exactly.
        /// </summary>
        public bool Invalid(AccountChart accountChart)
        {
            return Code != null && Code.Length > 0 && !accountChart.Accounts.Any(x => x.Code == Code);
        }

        /// <summary>
        /// Amount, state and range end are ignored.
        /// </summary>
        public bool Same(JournalInteraction other)
        {
            return other.Code == Code && other.PosNeg == PosNeg && other.InvoiceType == InvoiceType;
        }
    }
}
