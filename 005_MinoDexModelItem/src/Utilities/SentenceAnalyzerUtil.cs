/*
 * Expands a sentence with bracketed alternatives, such as "I [am/was] here", into every plain
 * sentence it stands for, and separately checks that square brackets nest. GenerateSolutions keeps
 * a work list and replaces one entry's first bracket group at a time with one entry per
 * alternative.
 */
using System.Collections.Generic;

namespace MinoDex.Model.Item.Utilities;

public class SentenceAnalyzerUtil
{
    public static string[] GenerateSolutions(string sentence)
    {
        //check [a/b]
        var result = new List<string> { sentence };
        var index = 0;
        // Each expansion removes one '[' and one ']', so the loop ends. A null sentence throws on
        // IndexOf.
        while (index < result.Count)
        {
            var startIndex = result[index].IndexOf("[");
            var endIndex = result[index].LastIndexOf("]");
            if (startIndex != -1 && endIndex != -1 && startIndex < endIndex)
            {
                var sentenceSub = result[index];
                result.RemoveAt(index);
                var skipIndex = 0;
                var slashIndexes = new List<int>();
                for (var i = startIndex + 1; i < endIndex; i++)
                {
                    if (sentenceSub[i] == '[')
                    {
                        skipIndex++;
                    }
                    else if (sentenceSub[i] == ']')
                    {
                        if (skipIndex > 0)
                        {
                            skipIndex--;
                        }
                        else
                        {
                            // This closing bracket at depth zero matches the first '['. The loop
                            // then stops because i is no longer below endIndex.
                            endIndex = i;
                        }
                    }
                    else if (sentenceSub[i] == '/')
                    {
                        if (skipIndex == 0)
                        {
                            // Offsets are measured from '[', so each is one more than the slash's
                            // index in part2. Slashes inside nested brackets are left for a later
                            // pass.
                            slashIndexes.Add(i - startIndex);
                        }
                    }
                }

                var part1 = sentenceSub.Substring(0, startIndex);
                var part2 = sentenceSub.Substring(startIndex + 1, endIndex - (startIndex + 1));
                var part3 = sentenceSub.Substring(endIndex + 1);
                for (var i = 0; i <= slashIndexes.Count; i++)
                {
                    string word;
                    if (i > 0)
                    {
                        if (i == slashIndexes.Count)
                        {
                            word = part2.Substring(slashIndexes[i - 1]);
                        }
                        else
                        {
                            word = part2.Substring(slashIndexes[i - 1], (slashIndexes[i] - 1) - slashIndexes[i - 1]);
                        }
                    }
                    else
                    {
                        if (slashIndexes.Count > 0)
                        {
                            // For "I [am/was] here" the slash offset is 3, so this takes "am" and
                            // the last branch takes Substring(3), which is "was".
                            word = part2.Substring(0, slashIndexes[i] - 1);
                        }
                        else
                        {
                            word = part2;
                        }
                    }

                    result.Add(part1 + word + part3);
                }

                // Scanning restarts from the front. "[a/[b/c]]" first yields "a" and "[b/c]", and
                // "[b/c]" is expanded on a later pass.
                index = 0;
            }
            else
            {
                index++;
            }
        }

        return result.ToArray();
    }

    public static bool IsValidExpression(string exp)
    {
        var countOpen = 0;
        foreach (var c in exp)
        {
            if (c == '[')
            {
                countOpen++;
            }
            else if (c == ']')
            {
                countOpen--;
            }

            if (countOpen < 0)
            {
                return false;
            }
        }

        // The result is valid only if no ']' precedes its '[' and the depth ends at zero. "]["
        // fails at once, and an empty string is valid.
        return countOpen == 0;
    }
}
