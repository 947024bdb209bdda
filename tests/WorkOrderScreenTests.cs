/*
 * Drives the work-order screens end to end over HTTP. Each xUnit fact gets a browser from SignIn
 * in Fixtures and builds the records it needs, either through posts or by inserting models
 * straight into the database. It then posts the same forms the pages post and checks both the
 * returned JSON or HTML and the stored rows. The helpers Insert, Calibrated and Imported build
 * records that several facts reuse. Names built from fresh Guid fragments keep one fact's records
 * apart from another's. Many steps depend on order, since state such as the unlock, the batch set
 * or a report render is set up by one request and read by a later one.
 */
using System;
using System.IO;
using File = System.IO.File;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The jobs of a work order, run over HTTP as the work-order screen and the screens it opens post them.</summary>
    public class WorkOrderScreenTests
    {
        /// <summary>
        /// Opens a fresh CymeToDataContext for each model, disposed once the insert returns. It
        /// hands back the same instance, so a test can insert and keep the model in one expression
        /// and read its keys afterward.
        /// </summary>
        static T Insert<T>(T model) where T : MetTrackModel
        {
            using (var db = new CymeToDataContext())
                model.Insert(db);
            return model;
        }

        [Fact]
        public void WorkOrderIsFoundAndOpenedFromItsFindScreen()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            var number = CallSheet.Retrieve(new Guid(id)).cCallSheetNumber;
            // The find grid filters on an exact match of the work order's number, sent as a JSON
            // filter array. The check takes the first record, so it assumes no other work order
            // shares that number.
            var found = browser.Post("/Grid/LoadData", "Context", "FindCallsheet",
                "Filter", "[{\"Column\":\"cs.cCallSheetNumber\",\"Operation\":\"=\",\"Value\":\"" + number + "\"}]");
            Assert.Equal(id, (string)found["records"][0]["UID"]);

            // The edit page must show the number and carry links that open the log and labor
            // create screens for this work order.
            var page = browser.Open("/CallSheet/Edit/" + id);
            Assert.Contains(number, page);
            Assert.Contains("/CallSheetLog/Create?CallSheetID=" + id, page);
            Assert.Contains("/Labor/Create?CallSheetID=" + id, page);
        }

        [Fact]
        public void WorkOrderIsClosedUnlockedAndItsSignaturesAndStickerNoteChanged()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            // Closing posts status Closed with both maintenance dates and an approving technician.
            // Every CallSheet edit post in this file also sends revisionAnswer and isUnlockedFlag.
            Success(browser.Post("/CallSheet/Edit/" + id, "cCallSheetStatus", "Closed", "tMaintDate", "2026-01-05T00:00:00", "tMaintNextDate", "2027-01-05T00:00:00",
                "nTechnicianApprovedByUID", AdminUID, "revisionAnswer", "no", "isUnlockedFlag", "false"));
            // A closed work order's page offers the unlock control.
            Assert.Contains("id=\"unlock\"", browser.Open("/CallSheet/Edit/" + id));
            // While the work order is locked, an edit is refused: success is false, the first
            // error names cCallSheetStatus and the stored location stays unchanged.
            var refused = browser.Post("/CallSheet/Edit/" + id, "cLocation", "Bench 4", "revisionAnswer", "no", "isUnlockedFlag", "false");
            Assert.False((bool)refused["success"]);
            Assert.Equal("cCallSheetStatus", (string)refused["errors"][0]["id"]);
            Assert.NotEqual("Bench 4", CallSheet.Retrieve(new Guid(id)).cLocation);

            // Unlock turns the page's control into relock and makes the log create link carry
            // isUnlockedFlag=true. An edit posted with that flag set to true is then saved.
            Success(browser.Post("/CallSheet/Unlock/" + id));
            var page = browser.Open("/CallSheet/Edit/" + id);
            Assert.Contains("id=\"relock\"", page);
            Assert.Contains("/CallSheetLog/Create?CallSheetID=" + id + "&isUnlockedFlag=true", page);
            Success(browser.Post("/CallSheet/Edit/" + id, "cLocation", "Bench 4", "revisionAnswer", "no", "isUnlockedFlag", "true"));
            Assert.Equal("Bench 4", CallSheet.Retrieve(new Guid(id)).cLocation);
            // DestroyUnlockSession ends the unlock, so the page offers unlock again.
            Success(browser.Post("/CallSheet/DestroyUnlockSession"));
            Assert.Contains("id=\"unlock\"", browser.Open("/CallSheet/Edit/" + id));

            // Signatures and the sticker note are changed after relocking, on the closed work
            // order. Removing signatures clears the technician approval that was set when the work
            // order was closed.
            Success(browser.Post("/CallSheet/RemoveSignatures", "nCallSheetUID", id));
            Success(browser.Post("/CallSheet/ViewStickerNote/" + id, "mStickerNotes", "Use below 50 C"));
            var saved = CallSheet.Retrieve(new Guid(id));
            Assert.Null(saved.nTechnicianApprovedByUID);
            Assert.Equal("Use below 50 C", saved.mStickerNotes);
        }

        [Fact]
        public void AmbientConditionsAreReadFromTheIniFile()
        {
            // The ini file is written under Site.Root's .run folder. Its path is then stored as
            // the value of the setting created below, and the read routes rely on finding the file
            // through that setting.
            var file = Path.Combine(Site.Root, ".run", "rht.ini");
            // A sensor's section without a timestamp has no reading.
            File.WriteAllText(file, "[Sensor 1]\ntimestamp=1700000000\ntemperature=23.1\nhumidity=45.2\n[Sensor 2]\ntemperature=22.8\nhumidity=47.0\n" +
                "[Sensor 3]\ntimestamp=1700000060\ntemperature=21.9\nhumidity=50.5\n");
            using var browser = SignIn();
            // The create response's message is taken as the setting's key. The finally block
            // passes that key to Delete, so the setting is removed even when an assertion fails.
            var setting = (string)browser.Post("/SystemDefault/Create", "cProperty", "Work Order – Temperature and Humidity Data", "cValue", file, "lActive", "-1")["message"];
            try
            {
                var readings = browser.Post("/CallSheet/getAmbConditionsGridData");
                // The response itself is the failure message, so a failed read shows what the
                // server returned.
                Assert.True((bool)readings["success"], readings.ToString());
                // Each record is joined as Sensor|Temperature|Humidity, and records are joined
                // with semicolons. Of the three sections, Sensor 1 and Sensor 3 come back in file
                // order, giving the expected string.
                Assert.Equal("Sensor 1|23.1|45.2;Sensor 3|21.9|50.5", string.Join(";", readings["records"].Select(r => r["Sensor"] + "|" + r["Temperature"] + "|" + r["Humidity"])));
                // With this three-section file, checkForSingleSection answers with the
                // invalid-format message in its msg field.
                Assert.Equal("The temperature and humidity file has an invalid format or holds no data.", (string)browser.Post("/CallSheet/checkForSingleSection")["msg"]);
            }
            finally
            {
                browser.Post("/SystemDefault/Delete/" + setting);
            }
        }

        [Fact]
        public void WorkOrderIsCreated()
        {
            using var browser = SignIn();
            // The new work order is posted against a fresh asset and the facility from Fixtures.
            // Its number is N followed by the asset's barcode, so the number can be found on the
            // edit page afterward.
            var asset = NewAsset(browser);
            // The create page is opened before the post, in the order a user would follow.
            browser.Open("/CallSheet/Create");
            // The posted nCallSheetUID is Guid.Empty; the new record is addressed afterward by the
            // id the response returns.
            var created = browser.Post("/CallSheet/Create", "nAssetUID", asset.nAssetUID.ToString(), "nFacilityUID", FacilityUID,
                "cCallSheetNumber", "N" + asset.cBarcode, "nCallSheetUID", Guid.Empty.ToString());
            Success(created);
            Assert.Contains("N" + asset.cBarcode, browser.Open("/CallSheet/Edit/" + (string)created["id"]));
        }

        [Fact]
        public void WorkOrderIsDeletedByPost()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            var page = browser.Open("/CallSheet/Edit/" + id);
            // The page has exactly one element with id delete: a form whose data-action is this
            // work order's delete route.
            Assert.Single(Regex.Matches(page, "id=\"delete\""));
            Assert.Contains("<form id=\"delete\" data-action=\"/CallSheet/Delete/" + id + "\">", page);
            Success(browser.Post("/CallSheet/Delete/" + id));
            // Deletion only flags the record: it can still be retrieved, with lDeleted non-zero.
            Assert.NotEqual(0, CallSheet.Retrieve(new Guid(id)).lDeleted);
        }

        [Fact]
        public void BatchAddsAChildWorkOrderAndCopiesTheMastersFields()
        {
            using var browser = SignIn();
            var master = NewWorkOrder(browser);
            var child = NewWorkOrder(browser);
            // The master gets a sticker note so that the copy can be seen on the child.
            Success(browser.Post("/CallSheet/ViewStickerNote/" + master, "mStickerNotes", "Batch note"));

            // The master's batch page lists the child as a candidate. After AddBatchWorkOrder, the
            // child's cids box is rendered checked.
            var page = browser.Open("/CallSheet/Batch?masterUID=" + master);
            Assert.Contains("value=\"" + child + "\"", page);
            browser.PostText("/CallSheet/AddBatchWorkOrder", "nCallSheetUID", child);
            Assert.Contains("name=\"cids\" value=\"" + child + "\" checked", browser.Open("/CallSheet/Batch?masterUID=" + master));

            // The batch post names both work orders in cids and copies only mStickerNotes. With
            // lAddChildLogNotes set to 1, a Batch log is expected on the child.
            Success(browser.Post("/CallSheet/Batch?masterUID=" + master, "nMasterCallSheetUID", master, "cids", master, "cids", child,
                "toCopy", "mStickerNotes", "clearSignatures", "true", "lAddChildLogNotes", "1"));
            Assert.Equal("Batch note", CallSheet.Retrieve(new Guid(child)).mStickerNotes);
            // The child's log notes the master's barcode and number.
            var copiedFrom = CallSheet.Retrieve(new Guid(master));
            using (var db = new CymeToDataContext())
            {
                // Single requires exactly one Batch log on the child, so a second batch run on the
                // same pair would fail here.
                var note = db.CallSheetLog.Single(l => l.nCallSheetUID == new Guid(child) && l.cType == "Batch").mLogNote;
                Assert.Contains(Asset.Retrieve(copiedFrom.nAssetUID).cBarcode, note);
                Assert.Contains(copiedFrom.cCallSheetNumber, note);
            }
        }

        [Fact]
        public void BatchChangeSetsTheStatusOfTheWorkOrder()
        {
            using var browser = SignIn();
            var first = NewWorkOrder(browser);
            var second = NewWorkOrder(browser);
            // The work order's link starts a fresh set with it (the page resets the set first); one added and the first removed.
            var batch = Href(browser.Open("/CallSheet/Edit/" + first), "/BatchChange/Edit");
            // The link carries the first work order in its CallSheets query.
            Assert.Equal("/BatchChange/Edit?CallSheets=" + first, batch);
            // Reset empties the set before the link page is opened, and the opened page then lists
            // the second work order as one that can be added.
            Success(browser.Post("/BatchChange/ResetWorkOrders"));
            Assert.Contains("value=\"" + second + "\"", browser.Open(batch));
            Success(browser.Post("/BatchChange/AddWorkOrder", "uid", second));
            Success(browser.Post("/BatchChange/RemoveWorkOrder?uid=" + first));
            // After the add and the remove, the second work order is in the CallSheetList field,
            // and the change post applies its status to it.
            Assert.Contains("name=\"CallSheetList\" value=\"" + second + "\"", browser.Get("/BatchChange/Edit"));
            Success(browser.Post("/BatchChange/Edit", "CallSheetList", second, "ActiveTab", "0", "cStatus", "In Progress", "mLogNote", "Started"));
            Assert.Equal("In Progress", CallSheet.Retrieve(new Guid(second)).cCallSheetStatus);

            // After another reset, opening the same link puts the first work order back in the
            // list, so the link seeds the set each time it is opened.
            Success(browser.Post("/BatchChange/ResetWorkOrders"));
            Assert.Contains("name=\"CallSheetList\" value=\"" + first + "\"", browser.Get(batch));
        }

        /// <summary>A standard whose calibration is a closed work order saved on its screen (the l-boxes posted as the page posts them).</summary>
        static (Asset standard, CallSheet calibration) Calibrated(Browser browser)
        {
            // The name is Cal plus ten hex characters of a new Guid, unique per call. The work
            // order's cCallSheetType is set to this name below.
            var service = Insert(new ServiceType { cServiceName = "Cal" + Guid.NewGuid().ToString("N").Substring(0, 10), cServiceType = "Calibration", lRecalled = -1, lActive = -1 });
            // The asset is created with lStandard at -1, which lets other work orders offer it in
            // their standards list, as StandardsAndAccreditationsAreAddedAndRemoved checks.
            var standard = NewAsset(browser, "lStandard", "-1");
            var id = NewWorkOrder(browser, standard);
            // The page must render lDelayed as 0 before that value is posted back.
            Assert.Contains("name=\"lDelayed\" value=\"0\"", browser.Open("/CallSheet/Edit/" + id));
            // Closing with the calibration service type and lClosed set to -1 gives a finished
            // calibration, whose maintenance date later fills standard links.
            Success(browser.Post("/CallSheet/Edit/" + id, "cCallSheetType", service.cServiceName, "cCallSheetStatus", "Closed", "lClosed", "-1", "lDelayed", "0",
                "tMaintDate", "2026-03-01T00:00:00", "tMaintNextDate", "2027-03-01T00:00:00", "revisionAnswer", "no", "isUnlockedFlag", "false"));
            // The work order is read back from the database, so callers see the stored values
            // rather than the posted ones.
            return (standard, CallSheet.Retrieve(new Guid(id)));
        }

        [Fact]
        public void StandardsAndAccreditationsAreAddedAndRemoved()
        {
            using var browser = SignIn();
            var (standard, calibration) = Calibrated(browser);
            var id = NewWorkOrder(browser);
            var accreditation = Insert(new Accreditation { cCode = "A" + Guid.NewGuid().ToString("N").Substring(0, 8), cDescription = "ISO/IEC 17025" });
            var page = browser.Open("/CallSheet/Edit/" + id);
            // Both new records appear as options on another work order's page.
            Assert.Contains("<option value=\"" + standard.nAssetUID + "\">", page);
            Assert.Contains("<option value=\"" + accreditation.nAccreditationUID + "\">", page);

            Success(browser.Post("/CallSheet/AddStandards", "nCallSheetUID", id, "nAssetUIDS", standard.nAssetUID.ToString()));
            // AddAccreditations takes the work order in the query string, while AddStandards takes
            // it as a form field.
            Success(browser.Post("/CallSheet/AddAccreditations?nCallSheetUID=" + id, "nAccreditationUIDS", accreditation.nAccreditationUID.ToString()));
            page = browser.Open("/CallSheet/Edit/" + id);
            // The first standard-link UID in the page is this standard's link, since only one
            // standard was added.
            var link = Regex.Match(page, "/CallSheetStandardLink/Edit/([0-9a-f-]{36})").Groups[1].Value;
            Assert.Contains("name=\"nAssetUID\" value=\"" + standard.nAssetUID + "\"", browser.Open("/CallSheetStandardLink/Edit/" + link));
            // Saved without dates, the link takes those of the standard's calibration.
            var saved = browser.Post("/CallSheetStandardLink/Edit/" + link, "nCallSheetStandardLinkUID", link, "tMaintDate", "", "tMaintNextDate", "");
            Success(saved);
            // The save message must not hold CSSL_REPLACED_MSG.
            Assert.DoesNotContain("CSSL_REPLACED_MSG", (string)saved["message"]);
            using (var db = new CymeToDataContext())
            {
                var stored = db.CallSheetStandardLink.First(l => l.nCallSheetStandardLinkUID == new Guid(link));
                // The stored link date equals the maintenance date set in Calibrated, and
                // nLastStandardCallSheetUID points at that calibration.
                Assert.Equal(new DateTime(2026, 3, 1), stored.tMaintDate);
                Assert.Equal(calibration.nCallSheetUID, stored.nLastStandardCallSheetUID);
            }
            // The accreditation link is read from the page fetched before the link was saved.
            // Removals are addressed by link UID, not by the accreditation's own UID.
            var accreditationLink = Regex.Match(page, "/CallSheet/RemoveAccreditation/([0-9a-f-]{36})").Groups[1].Value;

            Success(browser.Post("/CallSheet/RemoveStandard/" + link));
            Success(browser.Post("/CallSheet/RemoveAccreditation/" + accreditationLink));
            page = browser.Open("/CallSheet/Edit/" + id);
            // With both removed, the page shows no removal routes at all.
            Assert.DoesNotContain("/CallSheet/RemoveStandard/", page);
            Assert.DoesNotContain("/CallSheet/RemoveAccreditation/", page);
        }

        [Fact]
        public void FilesAreAttachedMarkedOpenedAndRemoved()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            // The stored file is typed Work Order with four bytes of content, which are read back
            // through OpenFile below.
            var file = Insert(new bravator.Models.File { cFileName = "cert.pdf", cFileType = "Work Order", iFile = new System.Data.Linq.Binary(new byte[] { 37, 80, 68, 70 }) });
            var attached = browser.Post("/CallSheet/AttachFile?CallSheetID=" + id, "FileID", file.nFileUID.ToString());
            Success(attached);
            // The response id is the link between file and work order. The mark and remove routes
            // all take this link id, as FileID or CallSheetFileID, not the file's own UID.
            var link = (string)attached["id"];
            Success(browser.Post("/CallSheet/MarkFilePrivate?FileID=" + link + "&Private=True"));
            Success(browser.Post("/CallSheet/MarkFileCurrentCert?FileID=" + link + "&CallsheetUID=" + id + "&Current=True"));
            var page = browser.Open("/CallSheet/Edit/" + id);
            // The OpenFile link found in the page returns the stored bytes as text.
            Assert.Equal("%PDF", browser.Get(Href(page, "/CallSheet/OpenFile")));
            // Anchor tags are stripped so that the file-name cell matches whether or not the name
            // is rendered as a link.
            Assert.Contains("<td>cert.pdf</td>", Regex.Replace(page, "<a [^>]*>|</a>", ""));
            // After both marks, the row's flag cells read -1, 0, -1 in that order.
            Assert.Contains("<td>-1</td><td>0</td><td>-1</td>", page);

            // An attribute file is uploaded from a sample text file under Site.Root and then
            // served back through OpenAttributeFile.
            browser.Upload("/CallSheet/AttachAttributeFile?nCallSheetUID=" + id, "iAttributeFile", Path.Combine(Site.Root, "stubs/Fluke.Calibration/samples/compass.txt"));
            page = browser.Open("/CallSheet/Edit/" + id);
            Assert.StartsWith("# COMPASS", browser.Get(Href(page, "/CallSheet/OpenAttributeFile")));

            // After removal, the page no longer mentions the link id.
            Success(browser.Post("/CallSheet/RemoveFile?CallSheetID=" + id + "&CallSheetFileID=" + link));
            Assert.DoesNotContain("FileID=" + link, browser.Open("/CallSheet/Edit/" + id));
        }

        [Fact]
        public void WorkOrderIsPrintedThroughTheReportPreview()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            // The page offers Trace.rpt among its reports.
            Assert.Contains("<option>Trace.rpt</option>", browser.Open("/CallSheet/Edit/" + id));
            var page = browser.Open("/CallSheet/DoPrint?nCallSheetUID=" + id + "&id=Trace.rpt");
            // The preview page links to a render route and refers to an initial-render route.
            var render = Href(page, "/Crystal/RenderReport");
            Assert.Contains("Crystal/InitialReportRender", page);
            // Before the initial render is posted, the render link returns an empty body; after
            // it, the same link returns the document. The post must therefore come first.
            Assert.Equal("", browser.Get(render));
            Success(browser.Post("/Crystal/InitialReportRender"));
            var document = browser.Get(render);
            Assert.StartsWith("%PDF", document);
            // The document carries the report's name and its parameters: a Forward trace run for
            // the signed-in admin.
            Assert.Contains("Trace", document);
            Assert.Contains("@cTraceDirection: Forward", document);
            Assert.Contains("@nUserUID: " + AdminUID, document);
        }

        [Fact]
        public void ReverseTraceFollowsTheStandardsCalibration()
        {
            using var browser = SignIn();
            var (standard, calibration) = Calibrated(browser);
            var id = NewWorkOrder(browser);
            // The work order's maintenance date is set first, inside the window used by the print
            // below.
            Success(browser.Post("/CallSheet/Edit/" + id, "tMaintDate", "2026-06-01T00:00:00", "revisionAnswer", "no", "isUnlockedFlag", "false"));
            // The calibrated standard is attached so that the reverse trace has a calibration to
            // follow.
            Success(browser.Post("/CallSheet/AddStandards", "nCallSheetUID", id, "nAssetUIDS", standard.nAssetUID.ToString()));
            var page = browser.Open("/CallSheet/Edit/" + id);
            // The page must offer the depth and checkDupes fields that the print takes.
            Assert.Contains("name=\"depth\"", page);
            Assert.Contains("name=\"checkDupes\"", page);

            // Start and end are UTC midnights expressed as Unix milliseconds, one month before and
            // one month after the work order's maintenance date.
            var start = new DateTimeOffset(2026, 5, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
            var end = new DateTimeOffset(2026, 7, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
            // Unlike the plain print, which reports Forward, this one, with depth 3, the window
            // and checkDupes, must show Reverse.
            var preview = browser.Open("/CallSheet/DoPrint?nCallSheetUID=" + id + "&id=Trace.rpt&depth=3&start=" + start + "&end=" + end + "&checkDupes=true");
            Assert.Contains("Reverse", preview);
            // TraceResults is queried directly, with AdminUID passed as a query parameter. The
            // calibration's number must be among the admin's reverse rows at level 1.
            using (var db = new CymeToDataContext())
                Assert.Contains(calibration.cCallSheetNumber, db.ExecuteQuery<string>(
                    "SELECT cCallSheetNumber FROM TraceResults WHERE nUserUID = {0} AND cTraceDirection = 'Reverse' AND nLevel = 1", AdminUID).ToList());
        }

        [Fact]
        public void DataSheetOfTheWorkOrdersTypeAndProcedureIsFound()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            // The data sheet is a File of type Data Sheet. Its UID becomes the
            // TypeProcedureDefault's nAttTemplateUID, which is how the lookups below reach it.
            var sheet = Insert(new bravator.Models.File { cFileName = "sheet.xlsx", cFileType = "Data Sheet", iFile = new System.Data.Linq.Binary(new byte[] { 1 }) });
            // The model number and the procedure name share one Guid fragment, so both are unique
            // per run.
            var type = Insert(new bravator.Models.Type { cModelNumber = "M" + Guid.NewGuid().ToString("N").Substring(0, 8) });
            var procedure = Insert(new Procedure { cProcedureName = "P" + type.cModelNumber });
            var tpd = Insert(new TypeProcedureDefault { nTypeUID = type.nTypeUID, nProcedureUID = procedure.nProcedureUID, nAttTemplateUID = sheet.nFileUID, lActive = -1 });
            // The edit post sets the type, the procedure and their default on the work order.
            Success(browser.Post("/CallSheet/Edit/" + id, "nTypeUID", type.nTypeUID.ToString(), "nProcedureUID", procedure.nProcedureUID.ToString(),
                "nTypeProcedureDefaultUID", tpd.nTypeProcedureDefaultUID.ToString(), "revisionAnswer", "no", "isUnlockedFlag", "false"));
            var page = browser.Open("/CallSheet/Edit/" + id);
            Assert.Contains("name=\"nTypeProcedureDefaultUID\" value=\"" + tpd.nTypeProcedureDefaultUID, page);

            // The type and procedure UIDs are the only fields the two lookups are given.
            var fields = new[] { "nTypeUID", type.nTypeUID.ToString(), "nProcedureUID", procedure.nProcedureUID.ToString() };
            // The type lookup must answer the text 3.
            Assert.Equal("3", browser.PostText("/CallSheet/GetDataSheetType", fields));
            // The file lookup returns the sheet's UID in message. It is compared without regard to
            // case, so only the Guid's digits and letters matter.
            Assert.Equal(sheet.nFileUID.ToString(), (string)browser.Post("/CallSheet/GetDataSheetFileUID", fields)["message"], StringComparer.OrdinalIgnoreCase);
            // The default lookup answers its own UID and the procedure name joined by a semicolon,
            // also compared without regard to case.
            Assert.Equal(tpd.nTypeProcedureDefaultUID + ";" + procedure.cProcedureName,
                browser.PostText("/CallSheet/GetDataSheetForTpd", "nTypeProcedureDefaultUID", tpd.nTypeProcedureDefaultUID.ToString()), StringComparer.OrdinalIgnoreCase);
        }

        [Fact]
        public void DynamicFormOfAPromptSavesTheWorkOrder()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            var name = "Ambient " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The prompt chain is built from the bottom up: a type, the table CallSheets, its
            // column cTemperature, the prompt, and a field joining prompt to column at ordinal 1.
            var promptType = Insert(new PromptType { cPromptTypeDisplay = "Work Order", nPromptValue = 1 });
            var table = Insert(new PromptTable { cTableName = "CallSheets" });
            var column = Insert(new PromptColumn { nPromptTableUID = table.nPromptTableUID, cColumnName = "cTemperature" });
            var prompt = Insert(new Prompt { nPromptTypeUID = promptType.nPromptTypeUID, cPromptName = name });
            Insert(new PromptField { nPromptUID = prompt.nPromptUID, nPromptColumnUID = column.nPromptColumnUID, nOrdinal = 1 });

            var page = browser.Open("/CallSheet/Edit/" + id);
            // The option whose text is the prompt name holds the prompt as HTML-encoded JSON in
            // its value. That value is decoded and then URL-escaped into the query.
            var json = WebUtility.HtmlDecode(Regex.Match(page, "<option value=\"([^\"]*)\">" + name + "</option>").Groups[1].Value);
            // The asset UID is read from the page's nAssetUID field, since DynamicForm takes it in
            // the query too.
            var asset = Field(page, "nAssetUID");
            var query = "?nCallSheetUID=" + id + "&nAssetUID=" + asset + "&prompt=" + Uri.EscapeDataString(json);
            // The form names its input as the table and column joined by a dot.
            Assert.Contains("name=\"CallSheets.cTemperature\"", browser.Open("/CallSheet/DynamicForm" + query));
            // The value goes both into the vals JSON of the query and into a form field. The
            // stored cTemperature is compared as the text 23.5.
            Success(browser.Post("/CallSheet/DynamicForm" + query + "&vals=" + Uri.EscapeDataString("{\"CallSheets.cTemperature\":\"23.5\"}"),
                "CallSheets.cTemperature", "23.5"));
            Assert.Equal("23.5", CallSheet.Retrieve(new Guid(id)).cTemperature);
        }

        [Fact]
        public void LogEntryIsAddedEditedAndDeleted()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            // The create link comes from the edit page and is opened before the post.
            var create = Href(browser.Open("/CallSheet/Edit/" + id), "/CallSheetLog/Create");
            browser.Open(create);
            var created = browser.Post(create, "cStatus", "In Progress", "cType", "Note", "mLogNote", "Seals checked", "nUserUID", AdminUID,
                "tDate", "2026-01-05T10:00:00", "nCallSheetUID", id);
            Success(created);
            // The log's UID comes back under data.
            var log = (string)created["data"];
            // The edit posts only the note, and the new text must then appear in a cell of the
            // work order's page.
            Success(browser.Post("/CallSheetLog/Edit/" + log, "mLogNote", "Seals and O-rings checked"));
            Assert.Contains("<td>Seals and O-rings checked</td>", browser.Open("/CallSheet/Edit/" + id));

            Success(browser.Post("/CallSheetLog/Delete/" + log));
            Assert.DoesNotContain("Seals and O-rings checked", browser.Open("/CallSheet/Edit/" + id));
        }

        [Fact]
        public void PartUsedIsAddedAndDeleted()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            var part = Insert(new Part { cPartNumber = "F" + Guid.NewGuid().ToString("N").Substring(0, 8), cDescription = "Fuse" });
            // The part is offered as an option on the page before it is linked.
            Assert.Contains("<option value=\"" + part.nPartUID + "\">", browser.Open("/CallSheet/Edit/" + id));
            // The create route takes the work order and the part in its query; the post adds the
            // quantity and the date used.
            var create = "/CallSheetPartsLink/Create?CallSheetID=" + id + "&PartID=" + part.nPartUID;
            browser.Open(create);
            var created = browser.Post(create, "nQuantity", "2", "tUsedDate", "2026-01-05T00:00:00");
            Success(created);
            // The row shows the linked part number, then the description, then the quantity 2.
            Assert.Contains(part.cPartNumber + "</a></td><td>Fuse</td><td>2</td>", browser.Open("/CallSheet/Edit/" + id));

            // The link's UID comes back under data, as it does for log entries.
            Success(browser.Post("/CallSheetPartsLink/Delete/" + (string)created["data"]));
            Assert.DoesNotContain(part.cPartNumber + "</a>", browser.Open("/CallSheet/Edit/" + id));
        }

        [Fact]
        public void LaborIsAddedAndDeleted()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            // Labor is likewise created from the link on the edit page.
            var create = Href(browser.Open("/CallSheet/Edit/" + id), "/Labor/Create");
            browser.Open(create);
            var created = browser.Post(create, "nUserUID", AdminUID, "tStartTime", "2026-01-05T10:00:00", "nDuration", "1.5", "cLaborAccount", "CAL");
            Success(created);
            Assert.Contains("<td>CAL</td>", browser.Open("/CallSheet/Edit/" + id));

            // Labor returns its UID under id, not under data as log and part links do.
            Success(browser.Post("/Labor/Delete/" + (string)created["id"]));
            Assert.DoesNotContain("<td>CAL</td>", browser.Open("/CallSheet/Edit/" + id));
        }

        /// <summary>A MET/TEMP II result file imported into a new work order as its import screen does; the work order.</summary>
        static string Imported(Browser browser)
        {
            var id = NewWorkOrder(browser);
            // The import runs on a fresh work order and must report a Percentage of 100 before the
            // work order is handed back.
            Assert.Equal(100, (int)ImportResultFile(browser, "MetTempIIImport", "mettempii.txt", id)["Percentage"]);
            return id;
        }

        [Fact]
        public void ResultViewListsTheImportedResultsPoints()
        {
            using var browser = SignIn();
            var id = Imported(browser);
            // The result viewer link is taken from the edit page. The viewer carries the result's
            // UID in Tokens and the grid context in Context.
            var viewer = browser.Open(Href(browser.Open("/CallSheet/Edit/" + id), "/CallSheetResult/LoadResultView"));
            var result = Field(viewer, "Tokens");
            var context = Field(viewer, "Context");
            Assert.Contains("Grid/LoadData", viewer);

            // The grid is loaded with those two fields and a limit of 1000; the imported file
            // gives two points.
            var points = browser.Post("/Grid/LoadData", "Context", context, "Tokens", result, "start", "0", "limit", "1000");
            Assert.Equal(2, (int)points["totalCount"]);
            Guid point;
            using (var db = new CymeToDataContext())
            {
                // The first grid record's UID must belong to a point of this result. The point
                // edited below is the one with the lowest ordinal.
                Assert.Equal(new Guid(result), db.Points.First(p => p.nPointUID == new Guid((string)points["records"][0]["UID"])).nCallSheetResultUID);
                point = db.Points.Where(p => p.nCallSheetResultUID == new Guid(result)).OrderBy(p => p.nPointOrdinal).First().nPointUID;
            }

            // A point edited and cloned in the viewer opened for editing.
            Assert.Contains("id=\"clone\"", browser.Open("/CallSheetResult/LoadResultView?nCallSheetResultUID=" + result + "&allowEditing=True&workOrderUnlocked=True"));
            // The fields name the result, the point and the column as table.column. Validation and
            // update each append the value as newVal.
            var fields = new[] { "nCallSheetResultUID", result, "nPointUID", point.ToString(), "columnInfo", "Points.nUUT" };
            // The text abc is rejected as a value for nUUT, while 0.0333 is accepted and then
            // saved.
            Assert.False((bool)browser.Post("/CallSheetResult/ValidatePointData", fields.Concat(new[] { "newVal", "abc" }).ToArray())["success"]);
            Success(browser.Post("/CallSheetResult/ValidatePointData", fields.Concat(new[] { "newVal", "0.0333" }).ToArray()));
            Success(browser.Post("/CallSheetResult/UpdatePointData", fields.Concat(new[] { "newVal", "0.0333" }).ToArray()));
            // The clone is given ordinal 3, placing it after the two imported points.
            Success(browser.Post("/CallSheetResult/ClonePoint", "nCallSheetResultUID", result, "nPointToCloneUID", point.ToString(), "nPointOrdinal", "3"));
            using (var db = new CymeToDataContext())
            {
                Assert.Equal(0.0333, db.Points.First(p => p.nPointUID == point).nUUT);
                // The edited point and its clone both hold 0.0333, giving 2 live points with that
                // value.
                Assert.Equal(2, db.Points.Count(p => p.nCallSheetResultUID == new Guid(result) && p.lDeleted == 0 && p.nUUT == 0.0333));
            }
        }

        [Fact]
        public void PointViewerListsThePointsReadings()
        {
            using var browser = SignIn();
            var id = Imported(browser);
            Point point;
            using (var db = new CymeToDataContext())
            {
                // The point is the first one found among all results of the imported work order.
                var results = db.CallSheetResults.Where(r => r.nCallSheetUID == new Guid(id)).Select(r => r.nCallSheetResultUID).ToList();
                point = db.Points.First(p => results.Contains(p.nCallSheetResultUID));
            }
            // The reading is inserted straight into the database at ordinal 1, against the work
            // order's asset.
            var reading = Insert(new PointReading { nPointUID = point.nPointUID, nAssetUID = CallSheet.Retrieve(new Guid(id)).nAssetUID, nReadingOrdinal = 1, nReading = 0.0153, cReadingUnit = "C" });

            // The viewer, opened with editing on, uses the GetPointReadings grid context, which is
            // loaded with the point's UID in Tokens.
            var viewer = browser.Open("/Point/PointReadingsViewer?allowEditing=True&pointLocked=False&nCallSheetUID=" + id + "&nPointUID=" + point.nPointUID);
            Assert.Contains("name=\"Context\" value=\"GetPointReadings\"", viewer);
            var readings = browser.Post("/Grid/LoadData", "Context", "GetPointReadings", "Tokens", point.nPointUID.ToString(), "start", "0", "limit", "1000");
            Assert.Equal(1, (int)readings["totalCount"]);
            Assert.Equal(0.0153, (double)readings["records"][0]["nReading"]);

            // The reading edited and cloned in the viewer.
            Assert.Contains("id=\"clone\"", viewer);
            // The field names here are capitalized, ColumnInfo and NewVal, unlike columnInfo and
            // newVal on the point routes.
            var fields = new[] { "nPointUID", point.nPointUID.ToString(), "nPointReadingUID", reading.nPointReadingUID.ToString(), "ColumnInfo", "PointReadings.nReading" };
            // The text x1 is rejected, while 0.0161 is accepted and then saved.
            Assert.False((bool)browser.Post("/Point/ValidatePointReadingData", fields.Concat(new[] { "NewVal", "x1" }).ToArray())["success"]);
            Success(browser.Post("/Point/ValidatePointReadingData", fields.Concat(new[] { "NewVal", "0.0161" }).ToArray()));
            Success(browser.Post("/Point/UpdatePointReadingData", fields.Concat(new[] { "NewVal", "0.0161" }).ToArray()));
            // The clone takes ordinal 2. Ordered by ordinal, the live readings are the edited one
            // and its clone, both 0.0161.
            Success(browser.Post("/Point/ClonePointReading", "nPointUID", point.nPointUID.ToString(), "nPointReadingToCloneUID", reading.nPointReadingUID.ToString(), "nReadingOrdinal", "2"));
            using (var db = new CymeToDataContext())
                Assert.Equal(new double?[] { 0.0161, 0.0161 }, db.PointReadings.Where(r => r.nPointUID == point.nPointUID && r.lDeleted == 0).OrderBy(r => r.nReadingOrdinal).Select(r => r.nReading).ToArray());
        }

        [Fact]
        public void PartialProcedureShowsTheTagsOfAnAttachedTagMap()
        {
            using var browser = SignIn();
            var id = NewWorkOrder(browser);
            // The tag map is a File of type TagMap holding XML with two Tag elements.
            var map = Insert(new bravator.Models.File { cFileName = "PRT sectioned", cFileType = "TagMap",
                iFile = new System.Data.Linq.Binary(System.Text.Encoding.UTF8.GetBytes("<TagMap><Tag Name=\"Section1\" /><Tag Name=\"Section2\" /></TagMap>")) });
            // Without an attached tag map, the page has no partial-procedure link; attaching the
            // map adds one.
            Assert.DoesNotContain("/TagMap/ShowPartialProcedure", browser.Open("/CallSheet/Edit/" + id));
            Success(browser.Post("/CallSheet/AttachFile?CallSheetID=" + id, "FileID", map.nFileUID.ToString()));

            // The opened page lists the map's name marked incomplete, and a row for Section2
            // showing no.
            var page = browser.Open(Href(browser.Open("/CallSheet/Edit/" + id), "/TagMap/ShowPartialProcedure"));
            Assert.Contains("PRT sectioned (incomplete)", page);
            Assert.Contains("<td>Section2</td><td>no</td>", page);
        }
    }
}
