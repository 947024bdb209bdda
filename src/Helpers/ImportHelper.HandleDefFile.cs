/*
 * Turns the text of an import definition into an array of column tokens, using one of two formats
 * chosen by the first non-blank line. If that line is one of the header words in dictHandledTypes,
 * the remaining lines are split on pipes and returned unchanged. Otherwise the code looks for a
 * run of section header words at the top. If there is at least one, the lines after them are
 * joined into one pipe-delimited string, lowercased, and passed through whole-token replacements
 * that turn codes and short names into Table.Column strings or the SKIP.SKIP placeholder, then
 * split again. The out flag reports whether either header form was found; if neither was, an empty
 * array comes back.
 */
using System.Collections.Generic;
using System.Linq;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Treats definitions as line-oriented text and sets isDefFile on every path before
        /// returning. The result has one string per pipe-separated token across all definition
        /// lines, in input order. An unrecognised header gives a zero-length array, not null.
        /// definitions must be non-null and must contain at least one non-blank line, because
        /// special[0] is read without checking the array length.
        /// </summary>
        public static string[] HandleDefFile(string definitions, out bool isDefFile)
        {
            // Splitting on both CR and LF with RemoveEmptyEntries handles Windows and Unix line
            // endings alike and drops blank lines: "A\r\n\r\nB" gives ["A","B"]. A line holding
            // only spaces is not empty and is kept. Only the first line and the section header
            // lines are trimmed before comparison; every other line keeps its spaces, so " 4201"
            // will not match the "|4201|" pattern later.
            var special = definitions.Split(new[]{'\r','\n'}, System.StringSplitOptions.RemoveEmptyEntries);
            // Header words for the first format. Lookup uses the trimmed, upper-cased first line,
            // so " team " and "Team" both match. For the same reason, any entry added here must be
            // written in upper case.
            var dictHandledTypes = new HashSet<string>
            {
                "MET/TEAM",
                "METTEAM",
                "TEAM"
            };

            // Only the first non-blank line decides the format. A definition that opens with one
            // of these words never reaches the section handling below, even if section names
            // follow it.
            if (dictHandledTypes.Contains(special[0].Trim().ToUpper()))
            {
                // The flag is set true here even when nothing follows the header line, so the
                // caller sees a recognised definition with no real fields.
                isDefFile = true;
                // Joins every line after the header with pipes, so one token per line and several
                // pipe-separated tokens on one line give the same flat list. For example,
                // ["TEAM","a|b","c"] becomes "a|b|c". With only the header line, the count
                // argument is zero and the joined string is empty.
                var metTeamDef = string.Join("|", special, 1, special.Length - 1);
                // Tokens are returned exactly as written: this format does no trimming, no case
                // change and no code mapping. A definition with only the header line returns a
                // one-element array holding an empty string, because splitting "" gives [""].
                return metTeamDef.Split('|');
            }
            else
            {
                // Section header words that may open the second format. The HashSet match is exact
                // and case-sensitive, which is why each line is trimmed and upper-cased before
                // lookup; new names must be added in upper case. The header names are not kept in
                // the result: they only decide where the field list starts and whether isDefFile
                // is true.
                var sections = new HashSet<string>
                {
                    "FORMSDATA",
                    "INVENTORY",
                    "CALIBRATION",
                    "MAINTENANCE",
                    "REPAIR",
                    "LOCATION",
                    "LEGACYRESULTS",
                    "CALRESULTS",
                    "FULLRESULTS",
                    "STANDARDS",
                    "UNCERT",
                    "RAWRESULTS",
                    "CUSTOMERS",
                    "CUSTOMER"
                }; //add new sections here

                //Handle metrologyx definition file:
                var startOfDef = 0;
                while (sections.Contains(special[startOfDef].Trim().ToUpper())) startOfDef++;
                // The loop above counts consecutive header lines from the top, so startOfDef is
                // both the number of headers and the index of the first field line. For example,
                // ["CALIBRATION","CALRESULTS","4201|2304"] stops at 2. All headers must come
                // before the fields; a header word placed after the first field line is treated as
                // a field token. At least one non-header line must follow the headers, because the
                // loop indexes special with no bound check.
                isDefFile = startOfDef > 0;
                // A first line that is neither a first-format header nor a section name means the
                // text is not a definition, and the empty array lets the caller test Length
                // instead of null. When headers were found, the next step joins the remaining
                // lines and wraps them in pipes, giving for example "|4201|skip|2304|". The outer
                // pipes give the first and last tokens a pipe on each side, so every "|x|" pattern
                // can match them. The string is then lowercased once, which makes all matching
                // case-insensitive and is why every pattern below is written in lower case.
                if (!isDefFile) return new string[] { };
                //Actual definition:
                var field = "|" + string.Join("|", special, startOfDef, special.Length - startOfDef) + "|";

                //Fix format:
                var fieldName = field.Trim().ToLower();
                // String.Replace continues searching after the end of each match, and adjacent
                // tokens share the pipe between them. So a single pass over "|skip|skip|" gives
                // "|SKIP.SKIP|skip|": the second token has lost its leading pipe to the first
                // match. The loop repeats until no lowercase "|skip|" is left. It always ends,
                // because the inserted text is upper case and cannot match again.
                while (fieldName.Contains("|skip|")) //convert "|skip|"=>"|SKIP.SKIP|"
                {
                    // Replacing rather than removing the token keeps the token count and the
                    // positions of all later tokens unchanged in the returned array.
                    fieldName = fieldName.Replace("|skip|", "|SKIP.SKIP|");
                }

                //Asset
                fieldName = fieldName.Replace("|4201|", "|Assets.cID|");
                // Each call in these groups replaces a whole pipe-bounded token, so "|4201|"
                // cannot match inside "|42010|", and a short name cannot match inside a longer
                // one. The input is already lowercase and every replacement text contains
                // capitals, so a replaced token can never be matched again by a later pattern.
                // This means the order of calls between different patterns does not change the
                // result. Codes here map to Assets and AssetEx columns; tokens that match no
                // pattern are returned in lower case.
                fieldName = fieldName.Replace("|4202|", "|Assets.nManufacturerUID|");
                fieldName = fieldName.Replace("|4203|", "|Assets.cModelNumber|");
                fieldName = fieldName.Replace("|4204|", "|Assets.cDescription|");
                fieldName = fieldName.Replace("|4205|", "|AssetEx.cField14|");
                fieldName = fieldName.Replace("|4206|", "|Assets.cSerialNumber|");
                fieldName = fieldName.Replace("|4207|", "|AssetEx.cField15|");
                fieldName = fieldName.Replace("|4208|", "|AssetEx.cField16|");
                fieldName = fieldName.Replace("|4209|", "|AssetEx.cField33|");
                fieldName = fieldName.Replace("|4210|", "|AssetEx.cField17|");
                fieldName = fieldName.Replace("|4211|", "|AssetEx.cField18|");
                fieldName = fieldName.Replace("|4212|", "|AssetEx.tField5|");
                fieldName = fieldName.Replace("|4213|", "|AssetEx.cField19|");
                fieldName = fieldName.Replace("|4214|", "|Assets.cPhysicalLocation|");
                fieldName = fieldName.Replace("|4215|", "|AssetEx.cField20|");
                fieldName = fieldName.Replace("|4216|", "|AssetEx.cField21|");
                fieldName = fieldName.Replace("|4217|", "|AssetEx.cField22|");
                fieldName = fieldName.Replace("|4218|", "|Assets.nDepartmentUID|");
                fieldName = fieldName.Replace("|4219|", "|Assets.nItemCost|");
                fieldName = fieldName.Replace("|4220|", "|AssetEx.cField6|");
                fieldName = fieldName.Replace("|4221|", "|Assets.tPurchaseDate|");
                fieldName = fieldName.Replace("|4222|", "|AssetEx.cField7|");
                fieldName = fieldName.Replace("|4223|", "|AssetEx.cField25|");
                fieldName = fieldName.Replace("|4224|", "|AssetEx.tField6|");
                fieldName = fieldName.Replace("|4225|", "|Assets.cDisposition|");
                fieldName = fieldName.Replace("|4226|", "|AssetEx.lField1|");
                fieldName = fieldName.Replace("|4228|", "|Assets.cIntervalUOM|");
                fieldName = fieldName.Replace("|4229|", "|Assets.cInterval|");
                fieldName = fieldName.Replace("|4230|", "|Assets.nUseCount|");
                fieldName = fieldName.Replace("|4231|", "|AssetEx.cField1|");
                fieldName = fieldName.Replace("|4232|", "|AssetEx.cField2|");
                fieldName = fieldName.Replace("|4233|", "|AssetEx.cField3|");
                fieldName = fieldName.Replace("|4234|", "|AssetEx.cField4|");
                fieldName = fieldName.Replace("|4235|", "|AssetEx.cField5|");
                fieldName = fieldName.Replace("|4236|", "|Assets.tAddTime|");
                fieldName = fieldName.Replace("|4237|", "|Assets.nAddUserUID|");
                fieldName = fieldName.Replace("|4238|", "|Assets.tUpdateTime|");
                fieldName = fieldName.Replace("|4239|", "|Assets.nUpdateUserUID|");
                fieldName = fieldName.Replace("|4240|", "|Assets.nAssignedFacUID|");
                fieldName = fieldName.Replace("|4241|", "|AssetEx.cField23|");
                fieldName = fieldName.Replace("|4242|", "|AssetEx.cField24|");
                fieldName = fieldName.Replace("|4243|", "|AssetEx.cField26|");
                fieldName = fieldName.Replace("|4244|", "|AssetEx.cField8|");
                fieldName = fieldName.Replace("|4245|", "|AssetEx.cField9|");
                fieldName = fieldName.Replace("|4246|", "|AssetEx.cField10|");
                fieldName = fieldName.Replace("|4247|", "|AssetEx.cField11|");
                fieldName = fieldName.Replace("|4248|", "|AssetEx.cField12|");
                fieldName = fieldName.Replace("|4249|", "|AssetEx.cField13|");
                fieldName = fieldName.Replace("|4250|", "|AssetEx.tField1|");
                fieldName = fieldName.Replace("|4251|", "|AssetEx.tField2|");
                fieldName = fieldName.Replace("|4252|", "|AssetEx.tField3|");
                fieldName = fieldName.Replace("|4253|", "|AssetEx.tField4|");
                fieldName = fieldName.Replace("|4255|", "|AssetEx.nField2|");
                fieldName = fieldName.Replace("|4258|", "|Assets.lInAbeyance|");
                fieldName = fieldName.Replace("|4259|", "|Assets.nAbeyanceInterval|");
                fieldName = fieldName.Replace("|4260|", "|AssetEx.mField1|");
                fieldName = fieldName.Replace("|4261|", "|AssetEx.cField31|");
                fieldName = fieldName.Replace("|4262|", "|AssetEx.cField32|");
                // This code and 4225 both produce Assets.cDisposition. A definition that contains
                // both returns that same column name twice, at two positions.
                fieldName = fieldName.Replace("|4299|", "|Assets.cDisposition|");
                // Besides numeric codes, this group accepts the short names idsrc, ipublish and
                // replic. Matching runs on the lowercased text, so "IDSRC" in the input is
                // rewritten too.
                fieldName = fieldName.Replace("|idsrc|", "|AssetEx.cField29|");
                fieldName = fieldName.Replace("|ipublish|", "|AssetEx.cField30|");
                fieldName = fieldName.Replace("|replic|", "|AssetEx.cField27|");

                //Callsheets
                fieldName = fieldName.Replace("|2301|", "|CallSheets.tMaintDate|");
                // Codes in this group map to CallSheets and CallSheetEx columns. For example,
                // "|2304|" becomes "|CallSheets.cCallSheetNumber|". The replacement text is copied
                // verbatim, so its capitals appear in the returned token exactly as written here.
                fieldName = fieldName.Replace("|2302|", "|CallSheets.cInterval|");
                fieldName = fieldName.Replace("|2303|", "|CallSheets.tMaintNextDate|");
                fieldName = fieldName.Replace("|2304|", "|CallSheets.cCallSheetNumber|");
                fieldName = fieldName.Replace("|2306|", "|CallSheetEx.cField1|");
                fieldName = fieldName.Replace("|2307|", "|CallSheets.nAssignedTechUID|");
                fieldName = fieldName.Replace("|2308|", "|CallSheets.cInitialCondition|");
                fieldName = fieldName.Replace("|2309|", "|CallSheetEx.nField1|");
                fieldName = fieldName.Replace("|2310|", "|CallSheets.nCost|");
                fieldName = fieldName.Replace("|2311|", "|CallSheets.cTemperature|");
                fieldName = fieldName.Replace("|2312|", "|CallSheets.cHumidity|");
                fieldName = fieldName.Replace("|2313|", "|CallSheets.nWorkingFacilityUID|");
                fieldName = fieldName.Replace("|2314|", "|CallSheetEx.cField2|");
                fieldName = fieldName.Replace("|2315|", "|CallSheetEx.nField3|");
                fieldName = fieldName.Replace("|2316|", "|CallSheets.tOpenDate|");
                fieldName = fieldName.Replace("|2317|", "|CallSheetEx.nField29|");
                fieldName = fieldName.Replace("|2318|", "|CallSheetEx.cField4|");
                fieldName = fieldName.Replace("|2319|", "|CallSheetEx.lField3|");
                fieldName = fieldName.Replace("|2320|", "|CallSheets.nProcedureUID|");
                fieldName = fieldName.Replace("|2321|", "|CallSheetEx.cField16|");
                fieldName = fieldName.Replace("|2322|", "|CallSheetEx.lField4|");
                fieldName = fieldName.Replace("|2323|", "|CallSheets.cWorkOrderResults|");
                fieldName = fieldName.Replace("|2324|", "|CallSheetEx.nField4|");
                fieldName = fieldName.Replace("|2325|", "|CallSheetEx.lField6|");
                fieldName = fieldName.Replace("|2326|", "|CallSheets.mOOTNotes|");
                fieldName = fieldName.Replace("|2328|", "|CallSheetEx.nField5|");
                fieldName = fieldName.Replace("|2329|", "|CallSheetEx.cField6|");
                fieldName = fieldName.Replace("|2330|", "|CallSheetEx.cField7|");
                fieldName = fieldName.Replace("|2331|", "|CallSheets.cIntervalUOM|");
                // This code, like the others in this group that map to SKIP.SKIP, becomes the same
                // placeholder as a literal skip token. The token still takes a slot in the
                // returned array but names no column.
                fieldName = fieldName.Replace("|2333|", "|SKIP.SKIP|"); //CallSheetEx.mField1
                fieldName = fieldName.Replace("|2334|", "|SKIP.SKIP|"); //CallSheetEx.mField2
                fieldName = fieldName.Replace("|2335|", "|CallSheets.tAddTime|");
                fieldName = fieldName.Replace("|2336|", "|CallSheets.nAddUserUID|");
                fieldName = fieldName.Replace("|2337|", "|CallSheets.tUpdateTime|");
                fieldName = fieldName.Replace("|2338|", "|CallSheets.nUpdateUserUID|");
                fieldName = fieldName.Replace("|2339|", "|CallSheetEx.nField6|");
                fieldName = fieldName.Replace("|2341|", "|CallSheets.mCallSheetNotes|");
                fieldName = fieldName.Replace("|2342|", "|CallSheetEx.tField6|");
                fieldName = fieldName.Replace("|2343|", "|SKIP.SKIP|");  //CallSheetEx.tField7
                fieldName = fieldName.Replace("|2344|", "|CallSheetEx.nField7|");
                fieldName = fieldName.Replace("|2345|", "|CallSheetEx.nField8|");
                fieldName = fieldName.Replace("|2346|", "|CallSheetEx.nField9|");
                fieldName = fieldName.Replace("|2347|", "|CallSheetEx.nField10|");
                fieldName = fieldName.Replace("|2350|", "|CallSheetEx.nField11|");
                fieldName = fieldName.Replace("|2351|", "|CallSheetEx.nField12|");
                fieldName = fieldName.Replace("|2352|", "|CallSheetEx.nField13|");
                fieldName = fieldName.Replace("|2353|", "|CallSheetEx.nField14|");
                fieldName = fieldName.Replace("|2354|", "|CallSheetEx.cField17|");
                fieldName = fieldName.Replace("|2355|", "|CallSheetEx.cField18|");
                fieldName = fieldName.Replace("|2356|", "|CallSheetEx.cField19|");
                fieldName = fieldName.Replace("|2357|", "|CallSheetEx.cField20|");
                fieldName = fieldName.Replace("|2358|", "|CallSheetEx.cField21|");
                fieldName = fieldName.Replace("|2359|", "|CallSheetEx.cField22|");
                fieldName = fieldName.Replace("|2360|", "|CallSheetEx.cField23|");
                fieldName = fieldName.Replace("|2361|", "|CallSheetEx.cField24|");
                fieldName = fieldName.Replace("|2362|", "|CallSheetEx.nField15|");
                fieldName = fieldName.Replace("|2363|", "|CallSheets.lCancelled|");
                fieldName = fieldName.Replace("|2364|", "|CallSheetEx.cField8|");
                fieldName = fieldName.Replace("|2365|", "|CallSheetEx.cField9|");
                fieldName = fieldName.Replace("|2366|", "|CallSheetEx.cField10|");
                fieldName = fieldName.Replace("|2367|", "|CallSheetEx.cField11|");
                fieldName = fieldName.Replace("|2368|", "|CallSheetEx.cField12|");
                fieldName = fieldName.Replace("|2369|", "|CallSheetEx.cField13|");
                fieldName = fieldName.Replace("|2370|", "|CallSheetEx.cField14|");
                fieldName = fieldName.Replace("|2371|", "|CallSheetEx.tField1|");
                fieldName = fieldName.Replace("|2372|", "|CallSheetEx.tField2|");
                fieldName = fieldName.Replace("|2373|", "|CallSheetEx.tField3|");
                fieldName = fieldName.Replace("|2374|", "|CallSheetEx.tField4|");
                fieldName = fieldName.Replace("|2375|", "|CallSheetEx.nField16|");
                fieldName = fieldName.Replace("|2376|", "|CallSheetEx.nField17|");
                fieldName = fieldName.Replace("|2377|", "|CallSheetEx.nField18|");
                fieldName = fieldName.Replace("|2378|", "|CallSheetEx.nField19|");
                fieldName = fieldName.Replace("|2379|", "|CallSheetEx.nField20|");
                fieldName = fieldName.Replace("|2380|", "|CallSheetEx.tField5|");
                fieldName = fieldName.Replace("|2381|", "|SKIP.SKIP|"); //CallSheetEx.dtField15
                fieldName = fieldName.Replace("|2382|", "|CallSheetEx.lField7|");
                fieldName = fieldName.Replace("|2383|", "|CallSheetEx.nField21|");
                // The maintenance code 3253 produces the same CallSheetEx.mField1 text, so either
                // code in a definition yields this column name.
                fieldName = fieldName.Replace("|2384|", "|CallSheetEx.mField1|");
                fieldName = fieldName.Replace("|2385|", "|CallSheetEx.cField26|");
                fieldName = fieldName.Replace("|2386|", "|CallSheetEx.nField22|");
                fieldName = fieldName.Replace("|2387|", "|CallSheetEx.nField23|");
                fieldName = fieldName.Replace("|2388|", "|CallSheetEx.nField24|");
                fieldName = fieldName.Replace("|2389|", "|CallSheetEx.nField25|");
                fieldName = fieldName.Replace("|2390|", "|CallSheetEx.nField26|");
                fieldName = fieldName.Replace("|2391|", "|CallSheetEx.nField27|");
                fieldName = fieldName.Replace("|2392|", "|CallSheetEx.nField28|");
                fieldName = fieldName.Replace("|2393|", "|CallSheetEx.lField8|");
                fieldName = fieldName.Replace("|2394|", "|CallSheetEx.lField9|");
                fieldName = fieldName.Replace("|2395|", "|CallSheets.cCertificationNumber|");
                fieldName = fieldName.Replace("|2396|", "|CallSheets.nJobNumberUID|");
                // The call sheet group also accepts the short names cdsrc and cpublish, written in
                // any case in the input.
                fieldName = fieldName.Replace("|cdsrc|", "|CallSheetEx.cField3|");
                fieldName = fieldName.Replace("|cpublish|", "|CallSheetEx.cField25|");

                //ToolAssignments
                fieldName = fieldName.Replace("|2801|", "|Contacts.cEmail2|");
                // Codes in this group mostly map to ToolAssignments and ToolAssignmentEx columns,
                // but 2801 just above yields a Contacts column. One definition can therefore name
                // columns from several tables, and the table part of each token is the only way to
                // tell them apart.
                fieldName = fieldName.Replace("|2802|", "|ToolAssignments.cAssignedLocation|");
                fieldName = fieldName.Replace("|2803|", "|ToolAssignmentEx.cField11|");
                fieldName = fieldName.Replace("|2804|", "|ToolAssignmentEx.cField12|");
                fieldName = fieldName.Replace("|2805|", "|ToolAssignmentEx.cField13|");
                fieldName = fieldName.Replace("|2806|", "|ToolAssignmentEx.tReturnDate|");
                fieldName = fieldName.Replace("|2807|", "|ToolAssignmentEx.tField5|");
                fieldName = fieldName.Replace("|2808|", "|ToolAssignments.nUseCount|");
                fieldName = fieldName.Replace("|2809|", "|ToolAssignments.tLoanDate|");
                // Like the other SKIP.SKIP mappings, this keeps a slot in the output with no
                // column attached.
                fieldName = fieldName.Replace("|2810|", "|SKIP.SKIP|"); //ToolAssignmentEx.tField8
                fieldName = fieldName.Replace("|2811|", "|ToolAssignments.tAddTime|");
                fieldName = fieldName.Replace("|2812|", "|ToolAssignments.nAddUserUID|");
                fieldName = fieldName.Replace("|2813|", "|ToolAssignments.tUpdateTime|");
                fieldName = fieldName.Replace("|2814|", "|ToolAssignments.nUpdateUserUID|");
                fieldName = fieldName.Replace("|2815|", "|ToolAssignments.lActive|");
                fieldName = fieldName.Replace("|2816|", "|ToolAssignmentEx.cField14|");
                fieldName = fieldName.Replace("|2817|", "|ToolAssignmentEx.nField5|");
                fieldName = fieldName.Replace("|2818|", "|ToolAssignmentEx.nField1|");
                fieldName = fieldName.Replace("|2819|", "|ToolAssignmentEx.nField2|");
                fieldName = fieldName.Replace("|2820|", "|ToolAssignmentEx.nField3|");
                fieldName = fieldName.Replace("|2821|", "|ToolAssignmentEx.nField4|");
                fieldName = fieldName.Replace("|2822|", "|ToolAssignmentEx.tField1|");
                fieldName = fieldName.Replace("|2823|", "|ToolAssignmentEx.tField2|");
                fieldName = fieldName.Replace("|2824|", "|ToolAssignmentEx.tField3|");
                fieldName = fieldName.Replace("|2825|", "|ToolAssignmentEx.tField4|");
                fieldName = fieldName.Replace("|2826|", "|ToolAssignmentEx.cField1|");
                fieldName = fieldName.Replace("|2827|", "|ToolAssignmentEx.cField2|");
                fieldName = fieldName.Replace("|2828|", "|ToolAssignmentEx.cField3|");
                fieldName = fieldName.Replace("|2829|", "|ToolAssignmentEx.cField4|");
                fieldName = fieldName.Replace("|2830|", "|ToolAssignmentEx.cField5|");
                fieldName = fieldName.Replace("|2831|", "|ToolAssignmentEx.cField6|");
                fieldName = fieldName.Replace("|2832|", "|ToolAssignmentEx.cField7|");
                fieldName = fieldName.Replace("|2833|", "|ToolAssignmentEx.cField8|");
                fieldName = fieldName.Replace("|2834|", "|ToolAssignmentEx.cField9|");
                fieldName = fieldName.Replace("|2835|", "|ToolAssignmentEx.cField10|");
                fieldName = fieldName.Replace("|2836|", "|ToolAssignmentEx.mField1|");
                fieldName = fieldName.Replace("|2837|", "|ToolAssignmentEx.cField21|");
                // Short names accepted for this group; like every pattern, they only match the
                // complete token between two pipes.
                fieldName = fieldName.Replace("|ldsrc|", "|ToolAssignmentEx.cField15|");
                fieldName = fieldName.Replace("|lpublish|", "|ToolAssignmentEx.cField16|");

                //Maintenance
                fieldName = fieldName.Replace("|3201|", "|CallSheets.mCallSheetNotes|");
                // Codes in this group map onto the same CallSheets and CallSheetEx tables as the
                // call sheet group, and several share targets with it. For example, 3201 and 2341
                // both give CallSheets.mCallSheetNotes, 3230 and 2301 both give
                // CallSheets.tMaintDate, and 3229 and 2344 both give CallSheetEx.nField7. Either
                // code set therefore produces the same column names.
                fieldName = fieldName.Replace("|3229|", "|CallSheetEx.nField7|");
                fieldName = fieldName.Replace("|3230|", "|CallSheets.tMaintDate|");
                fieldName = fieldName.Replace("|3231|", "|CallSheetEx.nField2|");
                fieldName = fieldName.Replace("|3232|", "|CallSheetEx.nField3|");
                fieldName = fieldName.Replace("|3233|", "|CallSheets.nTechnicianUID|");
                fieldName = fieldName.Replace("|3235|", "|CallSheetEx.nField1|");
                fieldName = fieldName.Replace("|3236|", "|CallSheets.nWorkingFacilityUID|");
                fieldName = fieldName.Replace("|3238|", "|CallSheets.nField5|");
                fieldName = fieldName.Replace("|3239|", "|CallSheets.nField4|");
                fieldName = fieldName.Replace("|3240|", "|CallSheets.cField1|");
                fieldName = fieldName.Replace("|3242|", "|CallSheets.tAddTime|");
                fieldName = fieldName.Replace("|3243|", "|CallSheets.nAddUserUID|");
                fieldName = fieldName.Replace("|3244|", "|CallSheets.tUpdateTime|");
                fieldName = fieldName.Replace("|3245|", "|CallSheets.nUpdateUserUID|");
                fieldName = fieldName.Replace("|3246|", "|CallSheetEx.nField6|");
                fieldName = fieldName.Replace("|3247|", "|CallSheets.tMaintNextDate|");
                fieldName = fieldName.Replace("|3249|", "|CallSheets.cInterval|");
                fieldName = fieldName.Replace("|3250|", "|CallSheets.cIntervalUOM|");
                fieldName = fieldName.Replace("|3251|", "|CallSheets.cServiceReason|");
                fieldName = fieldName.Replace("|3252|", "|CallSheets.nCost|");
                fieldName = fieldName.Replace("|3253|", "|CallSheetEx.mField1|");
                fieldName = fieldName.Replace("|3254|", "|CallSheetEx.cField2|");
                fieldName = fieldName.Replace("|3255|", "|CallSheetEx.cField3|");
                fieldName = fieldName.Replace("|3256|", "|CallSheetEx.cField4|");
                fieldName = fieldName.Replace("|3257|", "|CallSheetEx.cField5|");
                fieldName = fieldName.Replace("|3258|", "|CallSheetEx.cField6|");
                fieldName = fieldName.Replace("|3259|", "|CallSheetEx.cField7|");
                fieldName = fieldName.Replace("|3260|", "|CallSheetEx.cField8|");
                fieldName = fieldName.Replace("|3261|", "|CallSheetEx.tField1|");
                fieldName = fieldName.Replace("|3262|", "|CallSheetEx.tField2|");
                fieldName = fieldName.Replace("|3263|", "|CallSheetEx.tField3|");
                fieldName = fieldName.Replace("|3264|", "|CallSheetEx.tField4|");
                fieldName = fieldName.Replace("|3265|", "|CallSheetEx.nField8|");
                fieldName = fieldName.Replace("|3266|", "|CallSheetEx.nField9|");
                fieldName = fieldName.Replace("|3267|", "|CallSheetEx.nField10|");
                fieldName = fieldName.Replace("|3268|", "|CallSheetEx.nField11|");
                fieldName = fieldName.Replace("|3269|", "|CallSheetEx.nField12|");
                fieldName = fieldName.Replace("|3270|", "|CallSheetEx.cField23|");
                // rdsrc is the only short name in the maintenance group; it maps to
                // CallSheetEx.cField24.
                fieldName = fieldName.Replace("|rdsrc|", "|CallSheetEx.cField24|");

                //Facilities
                fieldName = fieldName.Replace("|4601|", "|Facilities.cFacilityNumber|");
                // Codes in this group map to Facilities, Addresses and FacilityEX columns. Target
                // text is returned exactly as spelled here, including the upper-case EX in
                // FacilityEX, so any name comparison on the result sees that spelling.
                fieldName = fieldName.Replace("|4602|", "|Facilities.cFacilityName|");
                // Codes 4603 to 4606 and 4607 to 4610 produce the same four Addresses column
                // names. For example, "|4603|4607|" becomes
                // "|Addresses.cAddress1|Addresses.cAddress1|", so a definition using both ranges
                // returns each of these names twice.
                fieldName = fieldName.Replace("|4603|", "|Addresses.cAddress1|");
                fieldName = fieldName.Replace("|4604|", "|Addresses.cCity|");
                fieldName = fieldName.Replace("|4605|", "|Addresses.cState|");
                fieldName = fieldName.Replace("|4606|", "|Addresses.cZip|");
                fieldName = fieldName.Replace("|4607|", "|Addresses.cAddress1|");
                fieldName = fieldName.Replace("|4608|", "|Addresses.cCity|");
                fieldName = fieldName.Replace("|4609|", "|Addresses.cState|");
                fieldName = fieldName.Replace("|4610|", "|Addresses.cZip|");
                fieldName = fieldName.Replace("|4611|", "|Facilities.lNoTax|");
                fieldName = fieldName.Replace("|4612|", "|FacilityEX.cField1|");
                fieldName = fieldName.Replace("|4613|", "|FacilityEX.cField2|");
                fieldName = fieldName.Replace("|4614|", "|FacilityEX.cField3|");
                fieldName = fieldName.Replace("|4615|", "|FacilityEX.cField4|");
                fieldName = fieldName.Replace("|4616|", "|FacilityEX.cField5|");
                fieldName = fieldName.Replace("|4617|", "|FacilityEX.cField6|");
                fieldName = fieldName.Replace("|4618|", "|FacilityEX.cField7|");
                fieldName = fieldName.Replace("|4619|", "|FacilityEX.cField8|");
                fieldName = fieldName.Replace("|4620|", "|FacilityEX.cField9|");
                fieldName = fieldName.Replace("|4621|", "|FacilityEX.tField1|");
                fieldName = fieldName.Replace("|4622|", "|FacilityEX.tField2|");
                fieldName = fieldName.Replace("|4623|", "|FacilityEX.tField3|");
                fieldName = fieldName.Replace("|4624|", "|FacilityEX.tField4|");
                fieldName = fieldName.Replace("|4625|", "|FacilityEX.nField1|");
                fieldName = fieldName.Replace("|4626|", "|FacilityEX.nField2|");
                fieldName = fieldName.Replace("|4627|", "|FacilityEX.nField3|");
                fieldName = fieldName.Replace("|4628|", "|FacilityEX.nField4|");
                fieldName = fieldName.Replace("|4629|", "|Facilities.tAddTime|");
                fieldName = fieldName.Replace("|4630|", "|Facilities.nAddUserUID|");
                fieldName = fieldName.Replace("|4631|", "|Facilities.tUpdateTime|");
                fieldName = fieldName.Replace("|4632|", "|Facilities.nUpdateUserUID|");
                fieldName = fieldName.Replace("|4633|", "|FacilityEX.cField10|");
                fieldName = fieldName.Replace("|4634|", "|FacilityEX.cField11|");
                fieldName = fieldName.Replace("|4635|", "|FacilityEX.cField12|");
                fieldName = fieldName.Replace("|4636|", "|FacilityEX.cField13|");
                fieldName = fieldName.Replace("|4637|", "|FacilityEX.cField25|");
                fieldName = fieldName.Replace("|4640|", "|FacilityEX.cField15|");
                // Short names for the facility group. kreplic maps to a logical FacilityEX column,
                // while kdsrc and kpublish map to text columns.
                fieldName = fieldName.Replace("|kdsrc|", "|FacilityEX.cField16|");
                fieldName = fieldName.Replace("|kpublish|", "|FacilityEX.cField17|");
                fieldName = fieldName.Replace("|kreplic|", "|FacilityEX.lField1|");

                //RawResults
                fieldName = fieldName.Replace("|ws_flag|", "|PointExLogicals.lField003|");
                // From here on the tokens are lowercase names instead of numeric codes. Most
                // measured quantities come in three forms: the bare name maps to a column, and the
                // _u and _p suffixed forms become SKIP.SKIP. For example,
                // "|freq1|freq1_u|freq1_p|" becomes
                // "|PointExNumerics.nField012|SKIP.SKIP|SKIP.SKIP|", keeping three slots.
                fieldName = fieldName.Replace("|wave2|", "|PointExStrings.cField014|");
                fieldName = fieldName.Replace("|wave1|", "|PointExStrings.cField013|");
                fieldName = fieldName.Replace("|video|", "|PointExStrings.cField012|");
                fieldName = fieldName.Replace("|varq_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|varq_p|", "|SKIP.SKIP|");
                // The bounding pipes mean "|varq|" matches only the bare token and never the
                // varq_u or varq_p tokens handled just before it. Listing the suffixed forms first
                // is therefore not needed for a correct result.
                fieldName = fieldName.Replace("|varq|", "|PointExNumerics.nField029|");
                fieldName = fieldName.Replace("|uut_res_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|uut_res_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|uut_res|", "|PointExNumerics.nField028|");
                fieldName = fieldName.Replace("|uut_range_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|uut_range_p|", "|SKIP.SKIP|");
                // uut_range is one of the names that maps to a Points column rather than a PointEx
                // table; its _u and _p forms are dropped like the others.
                fieldName = fieldName.Replace("|uut_range|", "|Points.nUUTRange|");
                fieldName = fieldName.Replace("|uut_ind_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|uut_ind_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|uut_ind|", "|PointExNumerics.nField027|");
                fieldName = fieldName.Replace("|upper_limit_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|upper_limit_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|upper_limit|", "|PointUncertainties.nUpperLimit|");
                fieldName = fieldName.Replace("|uncert_method|", "|PointUncertainties.cUncertaintyMethod|");
                fieldName = fieldName.Replace("|u9_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u9_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u9|", "|PointUncertainties.nUncertaintyParameter9|");
                fieldName = fieldName.Replace("|u8_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u8_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u8|", "|PointUncertainties.nUncertaintyParameter8|");
                fieldName = fieldName.Replace("|u7_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u7_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u7|", "|PointUncertainties.nUncertaintyParameter7|");
                fieldName = fieldName.Replace("|u6_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u6_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u6|", "|PointUncertainties.nUncertaintyParameter6|");
                fieldName = fieldName.Replace("|u5_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u5_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u5|", "|PointUncertainties.nUncertaintyParameter5|");
                fieldName = fieldName.Replace("|u4_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u4_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u4|", "|PointUncertainties.nUncertaintyParameter4|");
                fieldName = fieldName.Replace("|u3_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u3_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u3|", "|PointUncertainties.nUncertaintyParameter3|");
                fieldName = fieldName.Replace("|u2_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u2_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u2|", "|PointUncertainties.nUncertaintyParameter2|");
                fieldName = fieldName.Replace("|u1_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u1_p|", "|SKIP.SKIP|");
                // The u10 patterns come before "|u1|", but order does not matter here either:
                // "|u1|" needs a pipe right after the 1, so it cannot match inside "|u10|".
                fieldName = fieldName.Replace("|u10_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u10_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|u10|", "|PointUncertainties.nUncertaintyParameter10|");
                fieldName = fieldName.Replace("|u1|", "|PointUncertainties.nUncertaintyParameter1|");
                fieldName = fieldName.Replace("|tur|", "|PointExStrings.cField011|");
                fieldName = fieldName.Replace("|trigger_skew_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|trigger_skew_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|trigger_skew|", "|PointExNumerics.nField026|");
                fieldName = fieldName.Replace("|tol_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|tol_ref|", "|PointTolerances.cToleranceReference|");
                fieldName = fieldName.Replace("|tol_pos_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|tol_pos_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|tol_pos|", "|PointTolerances.nTolerancePositive|");
                // tol has several variants: tol_p and tol_u become SKIP.SKIP, tol_ref, tol_pos,
                // tol_neg and tol_err map to separate PointTolerances columns, and the bare tol
                // maps to nTolerance. Each variant is a distinct token, so none of these calls
                // affects another.
                fieldName = fieldName.Replace("|tol_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|tol_neg_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|tol_neg_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|tol_neg|", "|PointTolerances.nToleranceNegative|");
                // tol_err maps to a column before its _p and _u forms are handled. That is
                // harmless, because "|tol_err|" cannot match the suffixed tokens.
                fieldName = fieldName.Replace("|tol_err|", "|PointTolerances.nToleranceErrorPercent|");
                fieldName = fieldName.Replace("|tol_err_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|tol_err_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|tol|", "|PointTolerances.nTolerance|");
                fieldName = fieldName.Replace("|test_step2|", "|PointExStrings.cField010|");
                fieldName = fieldName.Replace("|test_step|", "|PointExStrings.cField009|");
                fieldName = fieldName.Replace("|test_status|", "|Points.cPointPassFailStatus|");
                fieldName = fieldName.Replace("|test_desc|", "|Points.cPointDescription|");
                fieldName = fieldName.Replace("|tc_type|", "|PointExStrings.cField008|");
                fieldName = fieldName.Replace("|sys_cov_fac|", "|PointUncertainties.nSystemCoverageFactor|");
                fieldName = fieldName.Replace("|sys_actual_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|sys_actual_p|", "|SKIP.SKIP|");
                // sys_actual maps to Points.nReference rather than to a column named after it. The
                // returned token carries only the target name, so the original name is lost once
                // replaced.
                fieldName = fieldName.Replace("|sys_actual|", "|Points.nReference|");
                fieldName = fieldName.Replace("|sys_acc_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|sys_acc_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|sys_acc|", "|Points.nSystemAccuracy|");
                fieldName = fieldName.Replace("|std_uncert_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|std_uncert_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|std_uncert|", "|PointUncertainties.nUncertaintyStandard|");
                // st_t_flag and st_t are separate tokens, mapping to a logical and a text column
                // of PointUncertainties respectively.
                fieldName = fieldName.Replace("|st_t_flag|", "|PointUncertainties.lStudentsT|");
                fieldName = fieldName.Replace("|st_t|", "|PointUncertainties.cStudentsT|");
                fieldName = fieldName.Replace("|sense|", "|PointExStrings.cField007|");
                fieldName = fieldName.Replace("|sdev_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|sdev_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|sdev|", "|PointStatistics.nUUTStandardDeviation|");
                fieldName = fieldName.Replace("|s2_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|s2_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|s2|", "|PointUncertainties.nS2|");
                fieldName = fieldName.Replace("|s1_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|s1_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|s1|", "|PointUncertainties.nS1|");
                fieldName = fieldName.Replace("|rtd_type|", "|PointExStrings.cField006|");
                fieldName = fieldName.Replace("|rtd_nom_res_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|rtd_nom_res_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|rtd_nom_res|", "|PointExNumerics.nField025|");
                // row_num maps to Points.nPointOrdinal. Like every other mapping, this only
                // renames the token; it does not reorder the returned array.
                fieldName = fieldName.Replace("|row_num|", "|Points.nPointOrdinal|");
                fieldName = fieldName.Replace("|rise_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|rise_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|rise|", "|PointExNumerics.nField024|");
                fieldName = fieldName.Replace("|result_type|", "|Points.cPointLabel|");
                fieldName = fieldName.Replace("|remark|", "|Points.cRemarks|");
                fieldName = fieldName.Replace("|reliable_flag|", "|PointStatistics.lReliable|");
                fieldName = fieldName.Replace("|rel_err_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|rel_err_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|rel_err|", "|PointTolerances.nReadingErrorPercent|");
                fieldName = fieldName.Replace("|pulse_width_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|pulse_width_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|pulse_width|", "|PointExNumerics.nField023|");
                fieldName = fieldName.Replace("|power_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|power_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|power|", "|PointExNumerics.nField022|");
                fieldName = fieldName.Replace("|polarity|", "|PointExStrings.cField005|");
                fieldName = fieldName.Replace("|phase_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|phase_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|phase_dev_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|phase_dev_p|", "|SKIP.SKIP|");
                // phase_dev and phase map to different PointExNumerics columns, and each keeps its
                // own _u and _p variants.
                fieldName = fieldName.Replace("|phase_dev|", "|PointExNumerics.nField021|");
                fieldName = fieldName.Replace("|phase|", "|PointExNumerics.nField020|");
                fieldName = fieldName.Replace("|per2_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|per2_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|per2|", "|PointExNumerics.nField019|");
                fieldName = fieldName.Replace("|per1_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|per1_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|per1|", "|PointExNumerics.nField018|");
                fieldName = fieldName.Replace("|o_imped2_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|o_imped2_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|o_imped2|", "|PointExNumerics.nField017|");
                fieldName = fieldName.Replace("|o_imped1_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|o_imped1_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|o_imped1|", "|PointExNumerics.nField016|");
                fieldName = fieldName.Replace("|num_meas|", "|PointStatistics.nNumberOfSamplesUUT|");
                fieldName = fieldName.Replace("|nthrow|", "|PointStatistics.nNumberOfSamplesDiscarded|");
                fieldName = fieldName.Replace("|nominal_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|nominal_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|nominal|", "|PointExNumerics.nField015|");
                fieldName = fieldName.Replace("|noisy_flag|", "|PointStatistics.lNoisy|");
                // The names modifiedby, editlogtime, createdby and created map onto the user and
                // time columns of Points. "|created|" and "|createdby|" are distinct whole tokens,
                // so neither call touches the other's input.
                fieldName = fieldName.Replace("|modifiedby|", "|Points.nUpdateUserUID|");
                fieldName = fieldName.Replace("|mod_source|", "|PointExStrings.cField004|");
                fieldName = fieldName.Replace("|mod1_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|mod1_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|mod1|", "|PointUncertainties.nModifier1|");
                fieldName = fieldName.Replace("|measurement_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|measurement_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|measurement|", "|Points.nUUT|");
                fieldName = fieldName.Replace("|meas_flag|", "|PointExLogicals.lField002|");
                fieldName = fieldName.Replace("|lower_limit_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|lower_limit_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|lower_limit|", "|PointUncertainties.nLowerLimit|");
                fieldName = fieldName.Replace("|i_imped_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|i_imped_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|i_imped|", "|PointExNumerics.nField014|");
                fieldName = fieldName.Replace("|guardband_ul_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|guardband_ul_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|guardband_ul|", "|PointUncertainties.nGuardBandUpper|");
                fieldName = fieldName.Replace("|guardband_meth|", "|PointUncertainties.cGuardBandMethod|");
                fieldName = fieldName.Replace("|guardband_ll_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|guardband_ll_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|guardband_ll|", "|PointUncertainties.nGuardBandLower|");
                fieldName = fieldName.Replace("|fsc|", "|Points.cFunctionSelectCode|");
                fieldName = fieldName.Replace("|freq2_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|freq2_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|freq2|", "|PointExNumerics.nField013|");
                fieldName = fieldName.Replace("|freq1_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|freq1_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|freq1|", "|PointExNumerics.nField012|");
                fieldName = fieldName.Replace("|fm_dev_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|fm_dev_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|fm_dev|", "|PointExNumerics.nField011|");
                fieldName = fieldName.Replace("|fixq_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|fixq_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|fixq|", "|PointExNumerics.nField010|");
                fieldName = fieldName.Replace("|fix_flag|", "|Points.lUUTIsFixed|");
                fieldName = fieldName.Replace("|fall_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|fall_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|fall|", "|PointExNumerics.nField009|");
                fieldName = fieldName.Replace("|expv_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|expv_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|expv|", "|PointExNumerics.nField008|");
                fieldName = fieldName.Replace("|exp_uncert_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|exp_uncert_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|exp_uncert|", "|PointUncertainties.nUncertaintyExpanded|");
                fieldName = fieldName.Replace("|error_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|error_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|error|", "|PointTolerances.nError|");
                fieldName = fieldName.Replace("|editlogtime|", "|Points.tUpdateTime|");
                fieldName = fieldName.Replace("|duty_cycle_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|duty_cycle_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|duty_cycle|", "|PointExNumerics.nField007|");
                fieldName = fieldName.Replace("|dpf_polarity|", "|PointExStrings.cField003|");
                // dpf and dpf_polarity map to different PointExStrings columns; the bounded
                // pattern keeps "|dpf|" from matching the longer token.
                fieldName = fieldName.Replace("|dpf|", "|PointExStrings.cField002|");
                fieldName = fieldName.Replace("|dominant|", "|PointUncertainties.lDominant|");
                fieldName = fieldName.Replace("|dom_uncert_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|dom_uncert_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|dom_uncert|", "|PointUncertainties.nUncertaintyDominant|");
                // Degrees-of-freedom names df1 to df10 map to the numbered PointUncertainties
                // columns. "|df1|" cannot match "|df10|", so the position of the df10 call is
                // free.
                fieldName = fieldName.Replace("|df9|", "|PointUncertainties.cDegreesOfFreedom9|");
                fieldName = fieldName.Replace("|df8|", "|PointUncertainties.cDegreesOfFreedom8|");
                fieldName = fieldName.Replace("|df7|", "|PointUncertainties.cDegreesOfFreedom7|");
                fieldName = fieldName.Replace("|df6|", "|PointUncertainties.cDegreesOfFreedom6|");
                fieldName = fieldName.Replace("|df5|", "|PointUncertainties.cDegreesOfFreedom5|");
                fieldName = fieldName.Replace("|df4|", "|PointUncertainties.cDegreesOfFreedom4|");
                fieldName = fieldName.Replace("|df3|", "|PointUncertainties.cDegreesOfFreedom3|");
                fieldName = fieldName.Replace("|df2|", "|PointUncertainties.cDegreesOfFreedom2|");
                fieldName = fieldName.Replace("|df10|", "|PointUncertainties.cDegreesOfFreedom10|");
                fieldName = fieldName.Replace("|df1|", "|PointUncertainties.cDegreesOfFreedom1|");
                fieldName = fieldName.Replace("|dev_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|dev_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|dev|", "|PointExNumerics.nField006|");
                fieldName = fieldName.Replace("|deg_free|", "|PointExStrings.cField001|");
                fieldName = fieldName.Replace("|dc_offset_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|dc_offset_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|dc_offset|", "|PointExNumerics.nField005|");
                fieldName = fieldName.Replace("|createdby|", "|Points.nAddUserUID|");
                fieldName = fieldName.Replace("|created|", "|Points.tPointDateTime|");
                fieldName = fieldName.Replace("|cpt_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|cpt_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|cpt|", "|Points.nCardinalPoint|");
                fieldName = fieldName.Replace("|cov_fac|", "|PointUncertainties.nCoverageFactor|");
                fieldName = fieldName.Replace("|corr_unc_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|corr_unc_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|corr_unc|", "|PointExNumerics.nField004|");
                fieldName = fieldName.Replace("|corr_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|corr_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|corr_flag|", "|PointExLogicals.lField001|");
                // corr maps to Points.nCorrection. corr_flag and corr_unc map to their own
                // columns, and corr_u and corr_p are dropped.
                fieldName = fieldName.Replace("|corr|", "|Points.nCorrection|");
                fieldName = fieldName.Replace("|condition|", "|Points.cCondition|");
                // Sensitivity names c1 to c10 follow the same pattern as df1 to df10: each is
                // matched only as a complete token.
                fieldName = fieldName.Replace("|c9|", "|PointUncertainties.cSensitivity9|");
                fieldName = fieldName.Replace("|c8|", "|PointUncertainties.cSensitivity8|");
                fieldName = fieldName.Replace("|c7|", "|PointUncertainties.cSensitivity7|");
                fieldName = fieldName.Replace("|c6|", "|PointUncertainties.cSensitivity6|");
                fieldName = fieldName.Replace("|c5|", "|PointUncertainties.cSensitivity5|");
                fieldName = fieldName.Replace("|c4|", "|PointUncertainties.cSensitivity4|");
                fieldName = fieldName.Replace("|c3|", "|PointUncertainties.cSensitivity3|");
                fieldName = fieldName.Replace("|c2|", "|PointUncertainties.cSensitivity2|");
                fieldName = fieldName.Replace("|c10|", "|PointUncertainties.cSensitivity10|");
                fieldName = fieldName.Replace("|c1|", "|PointUncertainties.cSensitivity1|");
                fieldName = fieldName.Replace("|ampl2_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|ampl2_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|ampl2|", "|PointExNumerics.nField003|");
                fieldName = fieldName.Replace("|ampl1_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|ampl1_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|ampl1|", "|PointExNumerics.nField002|");
                fieldName = fieldName.Replace("|am_depth_u|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|am_depth_p|", "|SKIP.SKIP|");
                fieldName = fieldName.Replace("|am_depth|", "|PointExNumerics.nField001|");
                fieldName = fieldName.Replace("|accred|", "|Points.lAccredited|");
                // Codes 2501 and 2502 become SKIP.SKIP placeholders, so they keep their slots but
                // name no column.
                fieldName = fieldName.Replace("|2501|", "|SKIP.SKIP|"); //CallSheetEx.tField5
                fieldName = fieldName.Replace("|2502|", "|SKIP.SKIP|");
                // Loops for the same reason as the skip loop: in "|2340|2340|" a single Replace
                // gives "|CallSheetStandardLink.nAssetUID|2340|", because the shared pipe was
                // consumed. The next pass converts the rest. Every occurrence becomes the same
                // column name, one entry per occurrence, so a definition can list several of these
                // in a row.
                while (fieldName.Contains("|2340|"))
                {
                    fieldName = fieldName.Replace("|2340|", "|CallSheetStandardLink.nAssetUID|");  //StandardLinkAssetUID
                }

                // Removes the pipe added in front when the field string was built, so Split does
                // not produce an empty first element. The length guard leaves a single-character
                // string unchanged.
                if (fieldName.Length > 1) fieldName = fieldName.Substring(1);
                // Removes the matching trailing pipe. For example, "|Assets.cID|SKIP.SKIP|" ends
                // as "Assets.cID|SKIP.SKIP".
                if (fieldName.Length > 1) fieldName = fieldName.Substring(0, fieldName.Length - 1);
                // Produces one entry per pipe-separated token, so the example above yields
                // ["Assets.cID","SKIP.SKIP"]. A double pipe in the input, such as a line ending in
                // "|" joined to the next line, gives an empty entry: "a||b" becomes ["a","","b"].
                // Empty entries pass through the mapping untouched, because no pattern matches
                // "||".
                return fieldName.Split('|');
            }
        }
    }
}
