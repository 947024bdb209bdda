/*
 * Loads a call sheet's tag maps, which are stored as XML strings, and parses each one into a
 * TagMap. The parsed maps go into a TagMapModel, either to render the view or to check whether one
 * procedure's map is incomplete. Each action reads through static TagMapModel calls and keeps no
 * state between requests.
 */
using bravator.Models;
using bravator.Json;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using bravator.Helpers;

namespace bravator.Controllers
{
	[AllowedModes(new ModuleType[] { ModuleType.ALL })]
	public class TagMapController : ControllerBase
	{
		/// <summary>
		/// Return Tag Map View Mode Info Modal 
		/// </summary>
		/// <param name="nCallSheetUID"></param>
		/// <returns></returns>
		public ActionResult ShowPartialProcedure(Guid nCallSheetUID)
		{
			Dictionary<string, TagMap> objTagMaps = new Dictionary<string, TagMap>();
			Dictionary<string, string> loadedMaps = TagMapModel.GetTagMaps(nCallSheetUID);
			// A null or empty result falls through to the throw below, so the view only renders
			// when at least one map exists.
			if (loadedMaps != null && loadedMaps.Count > 0)
			{
				foreach (KeyValuePair<string, string> tagMap in loadedMaps)
				{
					TagMap tm = new TagMap();
					tm.LoadXml(tagMap.Value);
					// Keys come from a dictionary, so Add cannot meet a duplicate here.
					objTagMaps.Add(tagMap.Key, tm);
				}
				return View(new TagMapModel(objTagMaps, nCallSheetUID));
			}
			throw MTLogger.LogAndThrow("Could not load tag map. Is this a sectioned procedure?", null);
		}

		/// <summary>
		/// Check if a sectioned procedure exists for a the nCallSheetUID
		/// </summary>
		/// <param name="nCallSheetUID"></param>
		/// <returns></returns>
		public bool HasSectionedProcedure(Guid nCallSheetUID)
		{
			return TagMapModel.HasTagMaps(nCallSheetUID);
		}

		[HttpPost]
		public JsonResult HasMissingPortions(Guid nCallSheetUID, string procedure)
		{
			if (!string.IsNullOrWhiteSpace(procedure))
			{
				Dictionary<string, TagMap> objTagMaps = new Dictionary<string, TagMap>();
				string sTagMap = TagMapModel.GetTagMap(nCallSheetUID, procedure);
				
				if (!string.IsNullOrWhiteSpace(sTagMap))
				{
					TagMap tm = new TagMap();
					tm.LoadXml(sTagMap);
					objTagMaps.Add(procedure, tm);
					TagMapModel tagMapModel = new TagMapModel(objTagMaps, nCallSheetUID);
					// The flag is the negation of IsComplete, so the JSON reports true when this
					// procedure's map is not complete.
					bool isComplete = !tagMapModel.IsComplete(procedure);
					return Json(new SimpleAjaxResult(isComplete, string.Empty));
				}
			}

			// A blank procedure name and a missing map both answer false.
			return Json(new SimpleAjaxResult(false, string.Empty));
		}
	}
}
