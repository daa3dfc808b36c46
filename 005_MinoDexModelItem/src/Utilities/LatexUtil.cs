/*
 * Finds gap markers \label{n} or \label{sign:n} in LaTeX, listing their ids or replacing each
 * marker with the matching gap's answer LaTeX.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Utilities
{
	public class LatexUtil
	{
		public static List<int> GetGapIdsFromLatex(string latex)
		{
			var gapIds = new List<int>();

			if (string.IsNullOrEmpty(latex))
			{
				return gapIds;
			}

			var labelRegex = new Regex(@"\\label{(sign:)?(\d+)}");

			foreach (Match match in labelRegex.Matches(latex))
			{
				// Group 2 holds the digits. Ids come in text order with duplicates kept, and a
				// number too large for int makes Parse throw.
				gapIds.Add(int.Parse(match.Groups[2].Value));
			}

			return gapIds;
		}
		
		public static string FillInGapsInLatex(string latex, MathGapInteraction[] gapInteractions, string emptyPlaceholder = @"\label{}")
		{
			if (string.IsNullOrEmpty(latex))
			{
				return "";
			}

			var matchLabel = new Regex(@"\\label{(sign:)?(\d+)}");

			return matchLabel.Replace(latex, m =>
			{
				var gapId = int.Parse(m.Groups[2].Value);

				// The first interaction with that id wins; a missing gap or an empty answer gives
				// the placeholder.
				var gap = gapInteractions.FirstOrDefault(x => x.GapId == gapId);
				var answer = gap?.LateX;

				if (!string.IsNullOrEmpty(answer))
				{
					return answer;
				}

				return emptyPlaceholder;
			});
		}
	}
}
