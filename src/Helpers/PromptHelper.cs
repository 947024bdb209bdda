/*
 * Gives callers prompt data as plain text: a clone payload, a prompt id looked up by name, and a
 * semicolon-joined description of a prompt. Each method opens its own data context. GetPromptUid
 * and GetPrompt return an empty string when nothing is found.
 */
using System;
using System.Linq;
using System.Web;
using System.Text;

using bravator.Models;
using GuidHelper;

namespace bravator.Helpers
{
    public static class PromptHelper
    {
        /// <summary>
        /// Returns the prompt's JSON, then ")::(", then the source id, for example "{...})::("
        /// followed by the original GUID. Before serializing, the key becomes
        /// KnownGuids.GuidNewRecord and the flags are reset to active (-1), not deleted, not added
        /// and not approved. These changes stay on the loaded object; nothing is saved here.
        /// </summary>
        public static string GetCloneInfo(Guid nPromptUID)
        {
            MTLogger.Log("PromptHelper.GetCloneInfo()");
            MTLogger.Log(String.Format("  nPromptUID: {0}", nPromptUID), Fluke.Calibration.Logger.LogMessageVerbosity.Verbose);
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                Prompt p = Prompt.Retrieve(nPromptUID, ctx);

                p.nPromptUID = KnownGuids.GuidNewRecord;
                p.lActive = -1;
                p.lDeleted = 0;
                p.lAdded = 0;
                p.lApproved = 0;

                StringBuilder toClone = new StringBuilder();
                toClone.Append(p.ToFullJSON());
                toClone.Append(")::(");
                toClone.Append(String.Format("{0}", nPromptUID));

                return toClone.ToString();
            }
        }

        /// <summary>
        /// Takes the first active, non-deleted prompt with exactly this name and writes its GUID in
        /// the default hyphenated form.
        /// </summary>
        public static string GetPromptUid(string promptName)
        {
            MTLogger.Log("PromptHelper.GetPromptUid()");
            MTLogger.Log("  Name: " + promptName, Fluke.Calibration.Logger.LogMessageVerbosity.Verbose);
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                Prompt prompt = (from p in ctx.Prompts
                                 where p.cPromptName == promptName
                                     && p.lDeleted == 0
                                     && p.lActive != 0
                                 select p).FirstOrDefault();

                if (prompt == null)
                {
                    return string.Empty;
                }

                return String.Format("{0}", prompt.nPromptUID);
            }
        }

        /// <summary>
        /// Returns "type;text;max;min;options": the prompt type's value, the prompt name, empty
        /// limits (prompts hold none) and the field variables in ordinal order. Empty when not found.
        /// </summary>
        public static string GetPrompt(string promptUid)
        {
            // A malformed id gives an empty string instead of an exception.
            if (!Guid.TryParse(promptUid, out Guid uid)) return string.Empty;
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                Prompt prompt = Prompt.Retrieve(uid, ctx);
                if (prompt == null) return string.Empty;
                PromptType type = PromptType.Retrieve(prompt.nPromptTypeUID, ctx);
                var options = PromptField.GetList(f => f.nPromptUID == uid).OrderBy(f => f.nOrdinal).Select(f => f.cVariable);
                // For example, type value 3, name "Volts" and fields "B" at ordinal 2 and "A" at
                // ordinal 1 give "3;Volts;;;A;B". A missing prompt type leaves the first field
                // empty.
                return string.Join(";", new[] { String.Format("{0}", type?.nPromptValue), prompt.cPromptName, string.Empty, string.Empty }.Concat(options));
            }
        }
    }
}
