/*
 * Defines display resources, which are keyed, translatable texts with a show flag and a mode, plus
 * a default set built from two hard-coded key lists. The defaults come from GetAllKeys through
 * GetDefaultForKey, which checks the show-true list to decide Show. The extension methods convert
 * between a stored list and the complete set. MapToCompleteList fills in defaults for absent keys,
 * and MapToDifferenceFromDefault strips entries that match their default, so only changes need to
 * be kept.
 */
using System.Collections.Generic;
using System.Linq;

namespace MinoDex.Model.Context
{
    public class Resource
    {
        public string Key { get; set; }
        public ResourceTranslation[] Translations { get; set; }
        public bool Show { get; set; }
        public ResourceMode Mode { get; set; }

        /// <summary>
        /// Builds a new list on every call, with one entry per key in GetAllKeys order, so the
        /// show-false keys come first.
        /// </summary>
        public static List<Resource> GetDefaultResources()
        {
            var defaultResources = new List<Resource>();
            foreach (var key in GetAllKeys())
            {
                defaultResources.Add(GetDefaultForKey(key));
            }

            return defaultResources;
        }

        public static Resource GetDefaultForKey(string key)
        {
            // Any key missing from the show-true list gets Show false, whether it is in the
            // show-false list or not listed anywhere.
            var show = KeysWithShowTrueAsDefault().Contains(key);
            // Defaults use Mode UseDefault and an empty, non-null Translations array.
            return new Resource
            {
                Mode = ResourceMode.UseDefault,
                Key = key,
                Show = show,
                Translations = new ResourceTranslation[]{}
            };
        }

        /// <summary>
        /// Each call returns a fresh list, so a caller may change it without affecting later calls.
        /// </summary>
        public static List<string> KeysWithShowFalseAsDefault()
        {
            return new List<string>
                   {
                       // Default Show = false
                       "button.text-highlighter",
                   };
        }

        public static List<string> KeysWithShowTrueAsDefault()
        {
            return new List<string>
                   {
                       // Default Show = true
                       "exam.help.text.title",
                       "exam.help.text",
                       "assessment.begintest",
                       "assessment.endofpractisetime",
                       "time.assessmenttimetreshold",
                       "time.completeassessmenttimetreshold",
                       "time.assessmenttimeup",
                       "examfinishedwindow.message",
                       "examfinishedwindow.title",
                       "exam.passingscore",
                       "newrecording.dialog.title",
                       "newrecording.dialog.text",
                       "finishcomponentalert.message",
                       "finishsessionalert.message",
                       "finishsessionalert.message.time",
                       "finishsessionalert.message.unanswered",
                       "finishcomponentalert.message.time",
                       "finishcomponentalert.message.unanswered",
                       "item.example",
                       "item.question",
                       "item.informationpage",
                       "answerlabel.text",
                       "casus.fragment",
                       "casus.question",
                       "attachmentlabel.text",
                       "uploadlabel.text",
                       "button.brainteaser",
                       "button.reset",
                       "button.interrupt",
                       "button.readspeaker",
                       "button.charmap",
                       "button.calculator",
                       "button.source",
                       "button.print",
                       "button.printassignment",
                       "timer.example",
                       "timer.component",
                       "timer.publication",
                       "timer.item",
                       "label.previous",
                       "label.next",
                       "label.finish",
                       "label.check",
                       "label.solution",
                       "label.score",
                       "label.preliminaryscore",
                       "message.correct",
                       "message.partiallycorrect",
                       "message.incorrect",
                       "message.noevaluation",
                       "message.scoreafterevaluation",
                       "message.manualscoringtooltip",
                       "message.passed",
                       "message.failed",
                       "message.oq.correct",
                       "message.oq.missing",
                       "message.oq.negated",
                       "message.oq.wrong",
                       "message.rev.correct",
                       "message.rev.missing",
                       "message.rev.wrong",
                       "time.added.title",
                       "supervisor.message.title",
                       "supervisor.finished.message",
                       "internet.lost.message",
                       "recording.button.startattempt",
                       "recording.button.stopattempt",
                       "recording.label.numberattempts",
                       "recording.button.startrecording",
                       "recording.button.continuerecording",
                       "recording.button.stoprecording",
                       "recording.button.continueplayback",
                       "recording.label.playingsourcefile",
                       "recording.stopattemptalert.message.title",
                       "recording.stopattemptalert.message.text",
                  };
        }

        /// <summary>
        /// Concatenates without removing duplicates; the order is show-false keys, then show-true
        /// keys.
        /// </summary>
        public static List<string> GetAllKeys()
        {
            return KeysWithShowFalseAsDefault().Concat(KeysWithShowTrueAsDefault()).ToList();
        }
    }

    public static class ResourceExtensions
    {
        /// <summary>
        /// With null input, returns the full default list. Otherwise it changes the given list in
        /// place and returns that same instance. Existing entries keep their order and values, and
        /// a default is appended for each key not yet present. For example, a list holding only
        /// button.reset with Show false keeps that entry and gains defaults for every other key.
        /// </summary>
        public static List<Resource> MapToCompleteList(this List<Resource> resources)
        {
            if (resources == null)
            {
                return Resource.GetDefaultResources();
            }
            resources.AddRange(Resource.GetDefaultResources().Where(d => resources.All(r => r.Key != d.Key)));
            return resources;
        }

        /// <summary>
        /// Only keeps differences between the given resources and the defaults
        /// </summary>
        public static List<Resource> MapToDifferenceFromDefault(this List<Resource> resources)
        {
            // Keeps an entry unless some default has the same key, Show value and Mode. Every
            // default's Mode is UseDefault, so only entries with Mode UseDefault and the default
            // Show are dropped, whatever their Translations hold. Keys outside the default lists
            // are always kept. For example, button.reset with Show true and Mode UseDefault is
            // dropped, but with Show false it is kept. The default list is rebuilt for each entry,
            // and null input throws from Where.
            return resources
                  .Where(r => Resource.GetDefaultResources().All(d => !d.Key.Equals(r.Key) || r.Show != d.Show || r.Mode != d.Mode || (r.Mode != ResourceMode.UseDefault && !r.Translations.SequenceEqual(d.Translations)))).ToList();
        }
    }

    public enum ResourceMode
    {
        /// <summary>
        /// The explicit numbers keep each member's value fixed even if members are reordered or
        /// added.
        /// </summary>
        UseDefault = 0,
        UseItemNameInTableOfContents = 1,
        UseNoDefaults = 2,
        UseItemName = 3
    }
}
