/*
 * Keeps a batch of call sheets in the ASP.NET session and turns it into one stored file. A client
 * first calls GenerateBatchSession to get a numeric key. It then sends that key to AddCallSheets
 * and RemoveCallSheets, which edit the list stored under "batch_cert_{key}", and to Manage, which
 * displays it. PrintData renders one report per call sheet and stores the result through
 * FileManager, either as a merged PDF or as a zip. Each action returns null or does nothing when
 * no list exists under the key.
 */
using Fluke.Calibration.Helpers;
using Ionic.Zip;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;

namespace bravator.Controllers
{
	public class PrintCertBatchController : ControllerBase
	{
		#region Generate a new batch session
		[AllowedModes(ModuleType.METTeam, ModuleType.METTeamCustomerPortal)]
		[HttpPost, ValidateAntiForgeryToken]
		public JsonResult GenerateBatchSession()
		{
			// The key is the current UTC tick count, returned as text; every later action must
			// send the same number to reach this list.
			long sessionID = DateTime.UtcNow.Ticks;
			Session[string.Format("batch_cert_{0}", sessionID)] = new List<vw_CallSheet>();
			return Json(new SimpleAjaxResult(true, sessionID.ToString()));
		}
		#endregion
		#region Add call sheets to the batch session
		[AllowedModes(ModuleType.METTeam, ModuleType.METTeamCustomerPortal)]
		[HttpPost, ValidateAntiForgeryToken]
		public void AddCallSheets(decimal sessionID, System.Guid[] callsheets)
		{
			var batch = Session[string.Format("batch_cert_{0}", sessionID)] as List<vw_CallSheet>;
			if (batch != null && callsheets != null)
			{
				using (var conn = new CymeToDataContext())
				{
					// Loads all requested call sheets in one query; ids with no matching row are
					// ignored.
					var callsheetitems = conn.vw_CallSheets.Where(callsheet => callsheets.Contains(callsheet.nCallSheetUID)).ToList();
					foreach (var callsheet in callsheetitems)
					{
						// A call sheet already in the batch is skipped, so adding the same id
						// twice keeps a single entry.
						if (!batch.Any(w => w.nCallSheetUID == callsheet.nCallSheetUID))
							batch.Add(callsheet);
					}
					// The list was changed in place; it is stored again under the same key.
					Session[string.Format("batch_cert_{0}", sessionID)] = batch;
				}
			}
		}
		#endregion
		#region Remove call sheets from the batch session
		[AllowedModes(ModuleType.METTeam, ModuleType.METTeamCustomerPortal)]
		[HttpPost, ValidateAntiForgeryToken]
		public void RemoveCallSheets(decimal sessionID, System.Guid[] callsheets)
		{
			var batch = Session[string.Format("batch_cert_{0}", sessionID)] as List<vw_CallSheet>;
			if (batch != null && callsheets != null)
			{
				// Drops every entry whose id is in the array; ids that are not in the batch change
				// nothing.
				batch.RemoveAll(w => callsheets.Contains(w.nCallSheetUID));
				Session[string.Format("batch_cert_{0}", sessionID)] = batch;
			}
		}
		#endregion
		#region Display the contents of the batch session
		[AllowedModes(ModuleType.METTeam, ModuleType.METTeamCustomerPortal)]
		public ActionResult Manage(decimal sessionID)
		{
			var batch = Session[string.Format("batch_cert_{0}", sessionID)] as List<vw_CallSheet>;
			// An unknown or expired key gives an empty response instead of a view.
			if (batch == null)
				return null;

			// The view gets a copy, not the list held in the session.
			var model = new List<vw_CallSheet>(batch);
			ViewBag.SessionID = sessionID;
			return View(model);
		}
        #endregion

        #region Generate for MET/TEAM
        //Generate the batch report and save it somewhere - 
        [AllowedModes(ModuleType.METTeam, ModuleType.METTeamCustomerPortal)]
		[HttpPost, ValidateAntiForgeryToken]
		public JsonResult PrintData(decimal sessionID, int nReportType, int nOutputType, string printType)
		{
			var batch = Session[string.Format("batch_cert_{0}", sessionID)] as List<vw_CallSheet>;
			if (batch != null)
			{
				var monthNumber = DateTime.Now.Month;
				// The month is padded to two digits, so month 3 of year Y gives "Y-03" and month
				// 11 gives "Y-11"; this name is used for every file in the batch.
				var batchFileName = monthNumber < 10 ? string.Format("{0}-0{1}", DateTime.Now.Year, monthNumber) : string.Format("{0}-{1}", DateTime.Now.Year, monthNumber);
				var files = new List<BatchFile>();

				//Grab the addresses first (less hits on the DB)
				var lstAddress = new List<Address>();
				var addressCounter = 0;
				foreach (vw_CallSheet callsheet in batch)
				{
					// An owner facility address is fetched only when no address for that facility
					// is in the list yet; working facility addresses are added below whenever one
					// is set.
					if (!lstAddress.Any(w => w.nFacilityUID == callsheet.nFacilityUID))
					{
						var address = Address.GetAddressObject(callsheet.nFacilityUID, ref addressCounter, "shipping");

						if (address != null)
							lstAddress.Add(address);
					}

					if (callsheet.nWorkingFacilityUID.HasValue)
					{
						var address = Address.GetAddressObject(callsheet.nWorkingFacilityUID.Value, ref addressCounter, "shipping");

						if (address != null)
							lstAddress.Add(address);
					}
				}

				foreach (var callsheet in batch)
				{
					if (callsheet == null) continue;

					var asset = Asset.Retrieve(callsheet.nAssetUID);

					//For certs, get the current cert, unless it's a cal history
					byte[] printBytes = CallSheetHelper.GetCurrentCertFileData(callsheet.nCallSheetUID, printType);
					// For certificate reports (type 1), a stored current certificate is used as is
					// and no report is rendered for it.
					if (printBytes != null && nReportType == 1)
					{
						files.Add(new BatchFile() { FileData = printBytes, FileName = asset.cID + "_" + batchFileName });
						continue;
					}

					var selectedReport = string.Empty;

					// Type 1 uses the call sheet's cert format, then the procedure default's
					// format, then the system default only when lISOCert is 0. Type 2 uses the
					// sticker type or "CalSticker.rpt". Type 3 uses the work order setting. Any
					// other type leaves the name empty.
					switch (nReportType)
					{
						case 1:
							//Cert Report
							if (!string.IsNullOrWhiteSpace(callsheet.cCertFormat))
							{
								selectedReport = callsheet.cCertFormat;
							}
							else if (callsheet.nTypeProcedureDefaultUID.HasValue)
							{
								var typeProcDefault = TypeProcedureDefault.Retrieve(callsheet.nTypeProcedureDefaultUID.Value);
								if (typeProcDefault?.cCertFormat != null && typeProcDefault.cCertFormat.Length > 0)
									selectedReport = typeProcDefault.cCertFormat;
							}
							else if (callsheet.lISOCert == 0)
							{
								//Set this to the old school CalCert, just in case
								selectedReport = SystemDefault.GetValue("Cert - Standard", "CalCert.rpt");
							}
							break;
						case 2:
							//Sticker Report
							if (callsheet.cStickerType != null && callsheet.cStickerType.Length > 0)
							{
								selectedReport = callsheet.cStickerType;
							}
							else
								selectedReport = "CalSticker.rpt";
							break;
						case 3:
							//Work Order
							selectedReport = SystemDefault.GetValue("Work Order Report", "Worksheet_UID.rpt");
							break;
					}

					//If the file extension is not in the selected report, add it
					if (!selectedReport.ToLower().Trim().EndsWith(".rpt"))
						selectedReport += ".rpt";

					// An empty report name has become ".rpt" here, so the call sheet is left out
					// of the batch. For example, this happens for type 1 when a procedure default
					// exists but has no format.
					if (selectedReport == ".rpt") { continue; }

					var rptfile = CrystalHelper.GetDocument(selectedReport, true);

					var parmList = new Dictionary<string, object>()
					{
						{"nCallSheetUID", callsheet.nCallSheetUID},
						{"WebReport", 1}
					};

					//Finally, pass over the Lab and Owner objects
					var labObject = lstAddress.FirstOrDefault(w => (w.nFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) == (callsheet.nWorkingFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord));
					// Null facility ids on both sides are replaced by GuidNewRecord, so a call
					// sheet without a working facility matches only an address whose facility id
					// is null. "N/A" is passed when nothing matches.
					if (labObject != null)
						parmList.Add("Lab", labObject.ToAddressString() ?? string.Empty);
					else
						parmList.Add("Lab", "N/A");

					var ownerObject = lstAddress.FirstOrDefault(w => (w.nFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) == callsheet.nFacilityUID);
					if (ownerObject != null)
						parmList.Add("Owner", ownerObject.ToAddressString() ?? string.Empty);
					else
						parmList.Add("Owner", "N/A");

					// "Export" (in any case) renders to Excel bytes; any other print type renders
					// to PDF.
					printBytes = printType.Equals("Export", System.StringComparison.CurrentCultureIgnoreCase) 
						? CrystalHelper.ReportToBytesForExcel(rptfile, parmList) //Export to Excel
						: CrystalHelper.ReportToBytes(rptfile, parmList); //Export as .pdf

					// A report that yields no bytes aborts the whole batch, and nothing is stored.
					if (printBytes == null)
						throw MTLogger.LogAndThrow(L.__("CRYSTAL_REPORT_DIDNOT_RETURN_EXPECTED_VALUE_MSG"));

					// The name is the asset id plus the month name, so several call sheets for one
					// asset share a name until the zip step renames them.
					files.Add(new BatchFile() { FileData = printBytes, FileName = asset.cID + "_" + batchFileName });
				}

				//Add all of them to the batch report & save
				long newFileID = 0;
				// Output 1 merges all bytes into one PDF, and output 2 builds a zip. Any other
				// value stores nothing and returns file id 0.
				switch (nOutputType)
				{
					case 1:
						//Merge into a single pdf
						var printList = files.Select(s => s.FileData).ToList();
						var mergedBytes = Fluke.Calibration.Helpers.PdfHelper.MergePdfByteArrays(printList);
						newFileID = FileManager.AddFile(batchFileName + ".pdf", mergedBytes, "application/pdf");
						break;
					case 2:
						var reportUsedNames = new Dictionary<string, int>();
						using (var zipArchive = new ZipFile())
						{
							foreach(var file in files)
							{
								var zipFileName = file.FileName;

								// Repeated names get a counter suffix. Three files named "A_Y-03"
								// become "A_Y-03", "A_Y-03_1" and "A_Y-03_2".
								if(reportUsedNames.ContainsKey(zipFileName))
									zipFileName = string.Format("{0}_{1}", zipFileName, reportUsedNames[file.FileName]);
								else
									reportUsedNames.Add(file.FileName, 0);

								reportUsedNames[file.FileName]++;
								
								if (printType.Equals("Export", System.StringComparison.CurrentCultureIgnoreCase))
									zipArchive.AddEntry(zipFileName + ".xls", file.FileData);
								else
									zipArchive.AddEntry(zipFileName + ".pdf", file.FileData);
							}

							using (var stream = new MemoryStream())
							{
								// The zip is written to memory and then stored; Excel batches get
								// a different file name prefix.
								zipArchive.Save(stream);
								var zipBytes = stream.ToArray();
								newFileID = printType.Equals("Export", System.StringComparison.CurrentCultureIgnoreCase)
									? FileManager.AddFile("Batch Report(Excel) " + batchFileName + ".zip", zipBytes, "application/zip")
									: FileManager.AddFile("Batch Report " + batchFileName + ".zip", zipBytes, "application/zip");
							}
						}
						break;
				}
				// The client gets the stored file id as text and uses it to fetch the file.
				return Json(new SimpleAjaxResult(true, newFileID.ToString()));
			}
			return null;
		}
        #endregion
    }
}
