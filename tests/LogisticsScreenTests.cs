/*
 * Drives the logistics screens end to end through a signed-in Browser, posting the fields each
 * page's own form or script would post. Each test then checks the JSON answer, the rendered HTML,
 * or the rows read back through the model classes and CymeToDataContext. Most steps open a page
 * before posting to it, because Open refreshes the anti-forgery token that every Post and Upload
 * sends. Some tests seed rows directly with Insert before driving the screens. Field values,
 * links, forms and follow-up script calls are scraped from the pages with regular expressions, so
 * the tests follow what the pages emit. A few tests undo what they change, such as a system
 * setting or the user's column preferences, within the same test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using File = System.IO.File;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The shipment, receiving, returning, My Work, technician, calendar, quote, invoice and pricing screens' steps, posted as their pages post them.</summary>
    public class LogisticsScreenTests
    {
        [Fact]
        public void ShipmentGetsAssetsIsUnlockedAndDeleted()
        {
            using var browser = SignIn();
            var asset = NewAsset(browser);
            // Opening the create page first loads the anti-forgery token that the next post sends.
            browser.Open("/Shipment/Create");
            // Posting to Edit with the empty GUID creates the shipment, and the answer's message
            // carries the new shipment's UID, used as id from here on.
            var created = browser.Post("/Shipment/Edit/" + Guid.Empty, "cShipmentName", "To the lab", "nFromUID", FacilityUID);
            Assert.True((bool)created["success"], created.ToString());
            var id = (string)created["message"];

            // A saved shipment's edit page must offer the batch-add action, and opening it also
            // refreshes the token for the posts that follow.
            Assert.Contains("BatchAddAssets", browser.Open("/Shipment/Edit/" + id));
            Assert.True((bool)browser.Post("/Shipment/BatchAddAssets", "assets", asset.nAssetUID.ToString(), "nShipmentUID", id)["success"]);
            // The grid answer lists the shipment's items, and Single fails unless exactly the one
            // batch-added asset is there.
            var items = browser.Post("/Shipment/GetGridData/" + id);
            Assert.Equal(asset.cBarcode, (string)items["records"].Single()["cBarcode"]);

            // Flags are posted and seeded as -1 for true throughout these tests, and the stored
            // flag is only checked to be non-zero.
            var shipped = browser.Post("/Shipment/Edit/" + id, "lShipped", "-1", "tShippedDate", "2026-01-05");
            Assert.True((bool)shipped["success"], shipped.ToString());
            Assert.NotEqual(0, Shipment.Retrieve(new Guid(id)).lShipped);
            // Unlock must put the stored shipped flag back to exactly 0.
            Assert.True((bool)browser.Post("/Shipment/Unlock/" + id)["success"]);
            Assert.Equal(0, Shipment.Retrieve(new Guid(id)).lShipped);
            // Delete marks the shipment instead of removing the row: Retrieve still finds it, with
            // lDeleted non-zero.
            Assert.True((bool)browser.Post("/Shipment/Delete/" + id)["success"]);
            Assert.NotEqual(0, Shipment.Retrieve(new Guid(id)).lDeleted);
        }

        [Fact]
        public void ShipmentItemIsEditedAndDeleted()
        {
            using var browser = SignIn();
            // The shipment and its item are seeded straight into the database, and the shipment's
            // Insert returns the new UID that becomes the item's parent key before the item itself
            // is inserted.
            var shipment = new Shipment { nFromUID = new Guid(FacilityUID), cShipmentName = "Returns" };
            var item = new ShipmentItem { cNomenclature = "Gauge", nQuantity = 1 };
            using (var db = new CymeToDataContext())
            {
                item.nShipmentUID = shipment.Insert(db);
                item.Insert(db);
            }

            // The item's edit page is opened with its parent in the query string, and its back
            // link must lead to that shipment's edit page.
            var page = browser.Open("/ShipmentItem/Edit/" + item.nShipmentItemUID + "?nShipmentUID=" + item.nShipmentUID);
            Assert.Contains("href=\"/Shipment/Edit/" + item.nShipmentUID + "\"", page);
            Assert.True((bool)browser.Post("/ShipmentItem/Edit/" + item.nShipmentItemUID, "cNomenclature", "Pressure gauge")["success"]);
            Assert.Equal("Pressure gauge", ShipmentItem.Retrieve(item.nShipmentItemUID).cNomenclature);
            // After the delete the shipment's grid is empty, since the seeded item was its only
            // record.
            Assert.True((bool)browser.Post("/ShipmentItem/Delete/" + item.nShipmentItemUID)["success"]);
            Assert.Empty(browser.Post("/Shipment/GetGridData/" + item.nShipmentUID)["records"]);

            // The create page opens the edit screen of a new item of the shipment, and its form posted to Create saves the item.
            var create = browser.Open("/ShipmentItem/Create?nShipmentUID=" + item.nShipmentUID);
            Assert.Contains("href=\"/Shipment/Edit/" + item.nShipmentUID + "\"", create);
            Assert.DoesNotContain("<form id=\"remove\">", create);
            // The fields posted are built from the create page together with the name and quantity
            // given, so the parent shipment reaches Create only through what that page carries.
            var created = browser.Post("/ShipmentItem/Create", Form(create, "cNomenclature", "Thermometer", "nQuantity", "2"));
            Assert.True((bool)created["success"], created.ToString());
            var added = ShipmentItem.Retrieve(new Guid((string)created["message"]));
            // Comparing arrays checks name, quantity and parent in one assertion, and a failure
            // shows all three values side by side.
            Assert.Equal(new object[] { "Thermometer", 2, item.nShipmentUID }, new object[] { added.cNomenclature, added.nQuantity, added.nShipmentUID });
        }

        [Fact]
        public void ReceivingFindLinksTheChosenAssetIntoTheReceivingList()
        {
            using var browser = SignIn();
            // A random eight-character suffix keeps the model number distinct on every run against
            // the same database, and the notes hold markup so their encoding can be checked.
            var type = new bravator.Models.Type { cModelNumber = "T-" + Guid.NewGuid().ToString("N").Substring(0, 8), mReceivingNotes = "<b>Handle with care</b>" };
            using (var db = new CymeToDataContext())
                type.Insert(db);
            // NewAsset is given name/value pairs, here tying the asset to the seeded type whose
            // receiving notes are looked up below.
            var asset = NewAsset(browser, "cDescription", "Gauge", "nTypeUID", type.nTypeUID.ToString());
            // The type's receiving notes are shown as text.
            var setting = (string)browser.Post("/SystemDefault/Create", "cProperty", "Receiving - Show Receiving Notes", "cValue", "1", "lActive", "-1")["message"];
            var notes = (string)browser.Post("/Receiving/GetReceivingNoteMessage", "uids", asset.nAssetUID.ToString())["message"];
            browser.Post("/SystemDefault/Delete/" + setting);
            // The bold tags come back HTML-encoded, so the notes render as text and not as markup.
            Assert.Contains("&lt;b&gt;Handle with care", notes);
            browser.Open("/Receiving/Find");
            // The find grid's data is requested as the page requests it: Context names the grid,
            // start and limit page it, and Filter is a JSON array of column, operation and value
            // conditions; CONTAINS on the asset's barcode must match exactly one receiving record.
            var found = browser.Post("/Grid/LoadData", "Context", "FindReceivings", "start", "0", "limit", "100",
                "Filter", new JArray(new JObject { ["Column"] = "ast.cBarcode", ["Operation"] = "CONTAINS", ["Value"] = asset.cBarcode }).ToString());
            // The record's UID makes the edit link, whose page must show the asset's barcode as
            // link text.
            var link = "/Receiving/Edit/" + (string)found["records"].Single()["UID"];
            Assert.Contains(">" + asset.cBarcode + "</a>", browser.Open(link));
        }

        [Fact]
        public void BulkReceivingMatchesTheUploadedFileOnTheChosenField()
        {
            using var browser = SignIn();
            // A unique serial number lets the bulk match find exactly this asset.
            var asset = NewAsset(browser, "cSerialNumber", "S" + Guid.NewGuid().ToString("N").Substring(0, 10));
            // The bulk page must offer Serial Number as a field to match on, the same label posted
            // as DatabaseFieldToMatch below.
            Assert.Contains("<option value=\"Serial Number\">", browser.Open("/Receiving/Bulk"));
            var file = Path.GetTempFileName();
            // A semicolon-separated file with a header row, one line that matches the asset's
            // serial and one, NOPE, that matches nothing.
            File.WriteAllText(file, "Serial;Note\n" + asset.cSerialNumber + ";new\nNOPE;lost\n");
            // The upload's answer carries a second JSON document as a string in its message, so it
            // is parsed twice; it holds the detected separator and the file's lines.
            var parsed = JObject.Parse((string)JObject.Parse(browser.Upload("/Receiving/ParseBulkImportFile", "iFile", file))["message"]);
            File.Delete(file);
            Assert.Equal(";", (string)parsed["Separator"]);

            // Each parsed line is posted as a repeated lines field, then the chosen settings: skip
            // the one header row, split on ';', take the Serial column and match it against Serial
            // Number.
            var fields = parsed["Lines"].SelectMany(l => new[] { "lines", (string)l }).Concat(new[] {
                "SkipHeaderRows", "1", "Separator", ";", "ColumnToUse", "Serial", "DatabaseFieldToMatch", "Serial Number" });
            var received = browser.Post("/Receiving/Bulk", fields.ToArray());
            Assert.True((bool)received["success"], received.ToString());
            // The unmatched value is reported at the start of the message with the field it was
            // matched on, while the post as a whole still succeeds.
            Assert.StartsWith("'NOPE' (Serial Number) - ", (string)received["message"]);
            // The matched asset shows on the receiving edit page opened without an id.
            Assert.Contains(">" + asset.cBarcode + "</a>", browser.Open("/Receiving/Edit"));

            // A header with an empty column before the chosen one: the chosen column's values are matched.
            var other = NewAsset(browser, "cSerialNumber", "S" + Guid.NewGuid().ToString("N").Substring(0, 10));
            // Reopening the bulk page refreshes the token for the second upload and post.
            browser.Open("/Receiving/Bulk");
            // The header Barcode;;Serial puts Serial third, after an empty column, and the data
            // row has the same layout, so a match shows the chosen column is found by its header
            // name despite the blank one.
            File.WriteAllText(file, "Barcode;;Serial\n" + other.cBarcode + ";;" + other.cSerialNumber + "\n");
            parsed = JObject.Parse((string)JObject.Parse(browser.Upload("/Receiving/ParseBulkImportFile", "iFile", file))["message"]);
            File.Delete(file);
            fields = parsed["Lines"].SelectMany(l => new[] { "lines", (string)l }).Concat(new[] {
                "SkipHeaderRows", "1", "Separator", ";", "ColumnToUse", "Serial", "DatabaseFieldToMatch", "Serial Number" });
            received = browser.Post("/Receiving/Bulk", fields.ToArray());
            Assert.True((bool)received["success"], received.ToString());
            Assert.Contains(">" + other.cBarcode + "</a>", browser.Open("/Receiving/Edit"));
        }

        [Fact]
        public void ReceivedAssetsBecomeWorkOrdersOfTheGroupThePrintLinkNames()
        {
            using var browser = SignIn();
            var asset = NewAsset(browser);
            // The receiving page opened for the asset carries a group UID in its nGroupUID field,
            // and its print link must name that same group.
            var page = browser.Open("/Receiving/Edit?assets=" + asset.nAssetUID);
            var group = Field(page, "nGroupUID");
            Assert.Contains("href=\"/Receiving/Print?nGroupUID=" + group + "\"", page);

            // Processing the group turns the received asset into a work order, a CallSheet row;
            // Single requires exactly one for the asset, and its group must be the one processed.
            Assert.True((bool)browser.Post("/Receiving/Process", "nGroupUID", group)["success"]);
            CallSheet workOrder;
            using (var db = new CymeToDataContext())
                workOrder = db.CallSheets.Single(c => c.nAssetUID == asset.nAssetUID);
            Assert.Equal(new Guid(group), workOrder.nGroupUID);

            // The print link is taken from the page itself, and the answer, read as text, must
            // start with the PDF signature and name the work order's UID.
            var printed = browser.Get(Href(page, "/Receiving/Print"));
            Assert.StartsWith("%PDF", printed);
            Assert.Contains("Receiving", printed);
            Assert.Contains("nCallSheetUID: " + workOrder.nCallSheetUID, printed);
        }

        [Fact]
        public void ReturningAddsRemovesAndReturnsWorkOrders()
        {
            using var browser = SignIn();
            Guid kept = new Guid(NewWorkOrder(browser)), removed = new Guid(NewWorkOrder(browser));
            // Both work orders are added, then removed is taken out again, so only kept should be
            // listed and processed.
            browser.PostText("/Returning/AddReturningWorkOrder", "nCallSheetUID", removed.ToString());
            browser.PostText("/Returning/AddReturningWorkOrder", "nCallSheetUID", kept.ToString());
            browser.PostText("/Returning/RemoveReturningWorkOrder", "nCallSheetUID", removed.ToString());
            var page = browser.Open("/Returning/Edit");
            // The kept work order appears as an nCallSheetUID field value, and the removed one's
            // UID appears nowhere on the page.
            Assert.Contains("name=\"nCallSheetUID\" value=\"" + kept + "\"", page);
            Assert.DoesNotContain(removed.ToString(), page);

            // Process returns every listed work order and answers a countNumber, expected below as
            // each one's location.
            var processed = browser.Post("/Returning/Process", "cReturnedTo", "Front desk");
            Assert.True((bool)processed["success"], processed.ToString());
            var returned = CallSheet.Retrieve(kept);
            // A returned work order is closed, records where it was returned to, and has the count
            // number as its location.
            Assert.Equal(new object[] { "Closed", "Front desk", (string)processed["countNumber"] }, new object[] { returned.cCallSheetStatus, returned.cReturnedTo, returned.cLocation });
            // The removed work order was never processed, so it stays open.
            Assert.Equal(0, CallSheet.Retrieve(removed).lClosed);
            // The page then makes the calls of Process's answer (it resets the session's list): Returning opens empty, and a second return succeeds.
            foreach (Match call in Regex.Matches(Regex.Match(page, "'/Returning/Process', \\[\\], function \\(res\\) \\{.*").Value, "call\\('(\\w+)'"))
                browser.PostText("/Returning/" + call.Groups[1].Value);
            Assert.DoesNotContain(kept.ToString(), browser.Open("/Returning/Edit"));
            // With the list emptied, a further Process reports that zero records were processed.
            Assert.Equal("0 records were processed.", (string)browser.Post("/Returning/Process", "cReturnedTo", "Front desk")["message"]);
            // The list takes new work orders after the reset, so removed, still open, can now be
            // returned.
            browser.PostText("/Returning/AddReturningWorkOrder", "nCallSheetUID", removed.ToString());
            var second = browser.Post("/Returning/Process", "cReturnedTo", "Front desk");
            Assert.True((bool)second["success"], second.ToString());
            Assert.Equal("Closed", CallSheet.Retrieve(removed).cCallSheetStatus);
            // A work order that fails validation (its service date lies ahead) does not keep the valid one after it from being returned.
            browser.PostText("/Returning/CreateReturningWorkOrderStore");
            Guid early = new Guid(NewWorkOrder(browser)), later = new Guid(NewWorkOrder(browser));
            var ahead = CallSheet.Retrieve(early);
            ahead.tMaintDate = DateTime.UtcNow.AddDays(3);
            ahead.Update();
            browser.PostText("/Returning/AddReturningWorkOrder", "nCallSheetUID", early.ToString());
            browser.PostText("/Returning/AddReturningWorkOrder", "nCallSheetUID", later.ToString());
            // The process as a whole reports failure because of early, yet later, listed after it,
            // is closed while early stays open.
            Assert.False((bool)browser.Post("/Returning/Process", "cReturnedTo", "Front desk")["success"]);
            Assert.Equal(new object[] { 0, "Closed" }, new object[] { CallSheet.Retrieve(early).lClosed, CallSheet.Retrieve(later).cCallSheetStatus });

            // The print form: the shown work orders, the return's group (its count number) and the lab's address.
            var print = Fields(page, "print", "groupUID", (string)processed["countNumber"], "labAddress", "Main");
            // The form's action comes from the page, and the pairs are joined into a query string
            // with each value escaped, as a GET submission of the form would send them.
            var printed = browser.Get(Regex.Match(page, "<form id=\"print\" action=\"([^\"]+)\"").Groups[1].Value + "?" + string.Join("&", Enumerable.Range(0, print.Length / 2).Select(i => print[2 * i] + "=" + Uri.EscapeDataString(print[2 * i + 1]))));
            Assert.StartsWith("%PDF", printed);
            Assert.Contains("Returning", printed);
            Assert.Contains("nCallSheetUID: " + kept, printed);
        }

        [Fact]
        public void TechnicianIsAssignedTheCheckedWorkOrders()
        {
            using var browser = SignIn();
            Guid first = new Guid(NewWorkOrder(browser)), second = new Guid(NewWorkOrder(browser));
            browser.Open("/TechAssign/Edit");
            // Repeating the ids field posts both checked work orders in one assignment to the
            // admin user.
            Assert.True((bool)browser.Post("/TechAssign/AssignCallSheets", "ids", first.ToString(), "ids", second.ToString(), "nUserUID", AdminUID)["success"]);
            // The assigned-tech grid answers raw JSON, parsed here, and the UIDs of its records
            // must include both work orders.
            var assigned = JObject.Parse(browser.PostText("/TechAssign/LoadAssignedTechGrid", "nUserUID", AdminUID))["records"].Select(r => (string)r["UID"]).ToList();
            Assert.Contains(first.ToString(), assigned);
            Assert.Contains(second.ToString(), assigned);

            // Posting only second leaves first with no technician and second with the admin, so
            // the assignment follows the latest checked set.
            Assert.True((bool)browser.Post("/TechAssign/AssignCallSheets", "ids", second.ToString(), "nUserUID", AdminUID)["success"]);
            Assert.Null(CallSheet.Retrieve(first).nAssignedTechUID);
            Assert.Equal(new Guid(AdminUID), CallSheet.Retrieve(second).nAssignedTechUID);
        }

        [Fact]
        public void MyWorkReportListsTheAssignedWorkOrders()
        {
            using var browser = SignIn();
            var workOrder = CallSheet.Retrieve(new Guid(NewWorkOrder(browser)));
            // The work order is assigned to admin, the user the report is run for below.
            Assert.True((bool)browser.Post("/TechAssign/AssignWorkOrder", "nCallSheetUID", workOrder.nCallSheetUID.ToString(), "nUseruID", AdminUID)["success"]);
            // The MyWork edit page must offer MyWork.rpt, the report name rendered below.
            Assert.Contains("<option>MyWork.rpt</option>", browser.Open("/MyWork/Edit"));
            // A wide date range with a zero UTC offset keeps the new work order inside the report
            // whatever day the test runs.
            var pdf = browser.Get("/MyWork/RenderReport?nUserUID=" + AdminUID + "&tStartDate=2000-01-01&tEndDate=2100-01-01&context=FillTechCallSheets&utcOffsetInHours=0&reportName=MyWork.rpt");
            Assert.StartsWith("%PDF", pdf);
            // The number is looked for as the start of a PDF text string followed by ' |', so the
            // report must write it as readable text.
            Assert.Contains("(" + workOrder.cCallSheetNumber + " |", pdf);
        }

        [Fact]
        public void MyWorkGridShowsTheColumnsChosen()
        {
            using var browser = SignIn();
            // The preferences changed here are deleted in finally, so a failing assertion does not
            // leave the admin's grid altered.
            try
            {
                browser.Open("/MyWork/ColumnSelect");
                // All work-order fields are fetched, inactive ones included.
                var fields = JObject.Parse(browser.PostText("/MyWork/GetWOFields", "showInactive", "true"))["data"].ToList();
                // Each field is saved in its listed order as selected (-1), except the status
                // column, saved as 0; a field with no context element posts an empty value.
                for (int i = 0; i < fields.Count; i++)
                    Success(browser.Post("/MyWork/UpdateUserPreference", "field", (string)fields[i]["fieldName"], "select", (string)fields[i]["fieldName"] == "cs.cCallSheetStatus" ? "0" : "-1",
                        "nContextElementUID", (string)fields[i]["nContextElementUID"] ?? "", "nOrder", i.ToString()));
                // The grid then built for the admin must carry the number column but not the
                // status column.
                var columns = browser.Post("/MyWork/RetrieveCallSheetGrid", "nUserUID", AdminUID)["Columns"].Select(c => (string)c).ToList();
                Assert.Contains("cCallSheetNumber", columns);
                Assert.DoesNotContain("cCallSheetStatus", columns);
            }
            finally
            {
                browser.Post("/MyWork/DeleteUserPreferences");
            }
        }

        [Fact]
        public void CalendarTaskGridLinksEachTaskToItsScreen()
        {
            using var browser = SignIn();
            // The name of the column holding each task's key is read from the Manage page's
            // script, the third argument of its grid call, so the test links with whichever column
            // the page uses.
            var column = Regex.Match(browser.Open("/Calendar/Manage"), "grid\\(res\\.records \\|\\| \\[\\], [^,]+, '(\\w+)'").Groups[1].Value;
            browser.Open("/Calendar/New");
            var subject = "Task " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Ten o'clock today in local time, posted in the sortable format without an offset.
            var due = DateTime.Today.AddHours(10);
            Assert.True((bool)browser.Post("/Calendar/New", "cTaskSubject", subject, "tTaskDueDate", due.ToString("s"))["success"]);

            // Tasks are fetched for the due date's month and year, with a zero offset and
            // facilityFilter 0.
            var tasks = browser.Post("/Calendar/GetTasks", "month", due.Month.ToString(), "year", due.Year.ToString(),
                "timezoneOffsetMin", "0", "facilityFilter", "0")["records"];
            // The new task is found by its unique subject, and its key taken from the column the
            // page uses.
            var key = (string)tasks.Single(t => (string)t["cTaskSubject"] == subject)[column];
            Assert.Contains("value=\"" + subject + "\"", browser.Open("/Calendar/Edit/" + key));
        }

        [Fact]
        public void QuoteListsItsLinesAndTotals()
        {
            using var browser = SignIn();
            // A part priced 2.5 is seeded so the quote's part list and line costing can be
            // checked.
            var part = new Part { cPartNumber = "F" + Guid.NewGuid().ToString("N").Substring(0, 8), cDescription = "Fuse", nItemPrice = 2.5m };
            using (var db = new CymeToDataContext())
                part.Insert(db);
            browser.Open("/Quote/Create");
            // Create answers the new quote's UID in id rather than message, and the quote gets a
            // 10 percent customer discount.
            var id = (string)browser.Post("/Quote/Create", "cEstimateNumber", "Q-" + part.cPartNumber, "nFacilityUID", FacilityUID, "nCustomerDiscount", "10")["id"];
            Assert.Contains("value=\"" + part.nPartUID + "\"", browser.Open("/Quote/Edit/" + id));

            // The part's line form is prefilled with its item price, written with two decimals.
            Assert.Contains("name=\"nCost\" value=\"2.50\"", browser.Open("/EstimateItem/EditQuotePart?nEstimateUID=" + id + "&nPartUID=" + part.nPartUID));
            Assert.True((bool)browser.Post("/EstimateItem/Create", "nEstimateUID", id, "nPartUID", part.nPartUID.ToString(), "nQuantity", "2", "nCost", "2.50", "nTotal", "5.00")["success"]);
            var lines = browser.Post("/Quote/RefreshEstimateItemGrid", "nEstimateUID", id)["records"];
            Assert.Equal(5m, (decimal)lines.Single()["nTotal"]);
            // Two of the part at 2.50 make a total of 5, and a 10 percent discount takes 0.50 off,
            // leaving 4.50.
            var totals = browser.Post("/Quote/CalculateValues", "nEstimateUID", id, "nDiscount", "10");
            Assert.Equal(new[] { 5m, 4.5m }, new[] { (decimal)totals["nTotal"], (decimal)totals["nAfterDiscount"] });
        }

        [Fact]
        public void QuoteLineForATypeIsCostedEditedAndDeleted()
        {
            using var browser = SignIn();
            var type = new bravator.Models.Type { cModelNumber = "T-" + Guid.NewGuid().ToString("N").Substring(0, 8), cDescription = "Thermometer" };
            var quote = new Estimate { nFacilityUID = new Guid(FacilityUID), cEstimateNumber = type.cModelNumber };
            using (var db = new CymeToDataContext())
            {
                type.Insert(db);
                quote.Insert(db);
                // The type's calibration, at its standard price: the cost of a line without a contract price.
                new TypeProcedureDefault { nTypeUID = type.nTypeUID, nProcedureUID = new Guid("d41d2e62-ebe9-4aab-819a-26cd646969d9"), cMaintenanceType = "Calibration",
                    nStandardPrice = 12.5m, lActive = -1 }.Insert(db);
            }
            // Opening the line form for the type loads the token for the cost request and the
            // create that follow.
            browser.Open("/EstimateItem/EditQuoteDefault?nEstimateUID=" + quote.nEstimateUID + "&nFacilityUID=" + FacilityUID + "&nTypeUID=" + type.nTypeUID);
            // The cost is asked with the empty GUID as the procedure default and no ISO
            // certificate, and it comes from the seeded calibration price: 12.5 a unit, so 3 units
            // cost 37.5.
            var cost = browser.Post("/EstimateItem/GetCost", "nTypeUID", type.nTypeUID.ToString(), "nTypeProcedureDefaultUID", Guid.Empty.ToString(),
                "nFacilityUID", FacilityUID, "nEstimateUID", quote.nEstimateUID.ToString(), "nQuantity", "3", "ISOCert", "false");
            Assert.Equal(new[] { 12.5, 37.5 }, new[] { (double)cost["UnitCost"], (double)cost["Cost"] });
            // The line is saved with that unit cost and total, and its new UID comes back in id.
            var id = (string)browser.Post("/EstimateItem/Create", "nEstimateUID", quote.nEstimateUID.ToString(), "nTypeUID", type.nTypeUID.ToString(),
                "nQuantity", "3", "nCost", "12.50", "nTotal", "37.50")["id"];

            // The line's edit page links back to its quote.
            Assert.Contains("href=\"/Quote/Edit/" + quote.nEstimateUID + "\"", browser.Open("/EstimateItem/Edit/" + id));
            Assert.True((bool)browser.Post("/EstimateItem/Edit/" + id, "cReference", "Bench 4")["success"]);
            Assert.Equal("Bench 4", EstimateItem.Retrieve(new Guid(id)).cReference);
            Assert.True((bool)browser.Post("/EstimateItem/Delete/" + id)["success"]);
            // Deleting the quote's only line leaves its grid empty.
            Assert.Empty(browser.Post("/Quote/RefreshEstimateItemGrid", "nEstimateUID", quote.nEstimateUID.ToString())["records"]);
        }

        [Fact]
        public void PriceIsMadeAndChanged()
        {
            using var browser = SignIn();
            // The create page's fields are posted to Edit with the empty GUID, with the facility,
            // a price of 12.50 and a one-year effective span set.
            var made = browser.Post("/Pricing/Edit/" + Guid.Empty, Form(browser.Open("/Pricing/Create"), "nFacilityUID", FacilityUID, "nPrice", "12.50",
                "tEffectiveDate", "2026-01-01T00:00:00", "tExpireDate", "2027-01-01T00:00:00"));
            var id = (string)made["message"];
            // The answer's message must parse as a GUID, the new price's UID.
            Assert.True((bool)made["success"] && Guid.TryParse(id, out _), made.ToString());
            // The edit form is posted back as loaded, with only the price changed.
            Assert.True((bool)browser.Post("/Pricing/Edit/" + id, Form(browser.Open("/Pricing/Edit/" + id), "nPrice", "15.75"))["success"]);
            var page = browser.Get("/Pricing/Edit/" + id);
            // The page must show the new price while keeping the expiry date set at creation.
            Assert.Equal(new[] { "15.75", "2027-01-01T00:00:00" }, new[] { Field(page, "nPrice"), Field(page, "tExpireDate") });
        }

        [Fact]
        public void InvoiceKeepsTheLinesEntered()
        {
            using var browser = SignIn();
            // The customer carries an 8.25 percent tax rate.
            var customer = new Facility { cFacilityName = "Taxed " + Guid.NewGuid().ToString("N").Substring(0, 8), nTaxRate = 8.25m, lActive = -1 };
            using (var db = new CymeToDataContext())
                customer.Insert(db);
            browser.Open("/Invoice/Edit");
            // Lines are posted as a JSON array: a taxable line of 2 at 50, extended to 100, and a
            // non-taxable freight line of 10; 30 is already paid.
            var saved = browser.Post("/Invoice/Edit", "cInvoiceNo", "I-" + Guid.NewGuid().ToString("N").Substring(0, 8), "nFacilityUID", customer.nFacilityUID.ToString(),
                "nPaidAmount", "30", "InvoiceItems", "[{\"cDescription\":\"Calibration\",\"nQuantity\":2,\"nCost\":50,\"nExtendedAmount\":100,\"lTaxable\":-1}," +
                "{\"cDescription\":\"Freight\",\"nExtendedAmount\":10,\"lTaxable\":0}]");
            Assert.True((bool)saved["success"], saved.ToString());
            var id = (string)saved["message"];

            // The amounts the screen computes from the lines and the customer's tax rate, stored.
            var taxRate = browser.Post("/Invoice/GetFacilityTaxRate", "nServiceFacilityUID", Guid.Empty.ToString(), "nBillToUID", customer.nFacilityUID.ToString(), "nShipToUID", "");
            Assert.Equal("8.25", (string)taxRate["message"]);
            var vatRate = decimal.Parse((string)browser.Post("/Invoice/GetVATRate")["message"], CultureInfo.InvariantCulture);
            // Tax applies to the taxable 100 only, so 100 × 8.25 / 100 = 8.25; VAT is taken on the
            // whole 110 at the site's rate, the invoice amount is 110 plus both, and the balance
            // is that less the 30 paid.
            decimal tax = Math.Round(100 * 8.25m / 100, 2), vat = Math.Round(110 * vatRate / 100, 2), amount = 110 + tax + vat;
            // Amounts are written with the invariant culture so the decimal separator is a dot
            // whatever the machine's culture.
            Assert.True((bool)browser.Post("/Invoice/UpdateAmount", "nInovoiceID", id, "nTaxAmount", tax.ToString(CultureInfo.InvariantCulture),
                "nVATAmount", vat.ToString(CultureInfo.InvariantCulture), "nInvoiceAmount", amount.ToString(CultureInfo.InvariantCulture),
                "nBalance", (amount - 30).ToString(CultureInfo.InvariantCulture))["success"]);
            using (var db = new CymeToDataContext())
            {
                var invoice = db.Invoices.Single(i => i.nInvoiceUID == new Guid(id));
                // The stored tax, invoice amount and balance must equal the amounts posted.
                Assert.Equal(new decimal?[] { 8.25m, amount, amount - 30 }, new[] { invoice.nTaxAmount, invoice.nInvoiceAmount, invoice.nBalance });
            }

            // An exempt customer: the lookup answers no rate, and the screen's answer to it (run as the page runs it) makes the rate 0.
            var exempt = new Facility { cFacilityName = "Exempt " + Guid.NewGuid().ToString("N").Substring(0, 8), lNoTax = -1, lActive = -1 };
            using (var db = new CymeToDataContext())
                exempt.Insert(db);
            // The lookup's answer is kept as text because it is also fed to the page's script
            // below.
            var lookup = browser.PostText("/Invoice/GetFacilityTaxRate", "nServiceFacilityUID", Guid.Empty.ToString(), "nBillToUID", exempt.nFacilityUID.ToString(), "nShipToUID", "");
            Assert.False((bool)JObject.Parse(lookup)["success"]);
            var page = browser.Open("/Invoice/Edit/" + id);
            var script = new Jurassic.ScriptEngine();
            // The page's callback for the rate lookup is cut out of its script and run in a
            // Jurassic script engine against a stub edit object whose rate starts at 8.25, with
            // the exempt lookup's answer as its argument.
            script.Execute("var edit = { nTaxRate: { value: '8.25' } }; (" + Regex.Match(page, "nShipToUID: edit.nShipToUID.value \\}\\).then\\((function \\(res\\) \\{.*?\\})\\);").Groups[1].Value + ")(" + lookup + ");");
            // String() makes the check hold whether the callback stored the rate as a number or as
            // a string.
            Assert.Equal("0", script.Evaluate<string>("String(edit.nTaxRate.value)"));

            // A line changed on the screen: its saved lines posted back (the new-line row left out, as the page does), changed in place.
            var lines = Regex.Matches(page, "data-item=\"(\\{[^\"]+)\"").Cast<Match>().Select(m => JObject.Parse(WebUtility.HtmlDecode(m.Groups[1].Value)))
                .Where(l => l["nInvoiceItemUID"] != null).ToList();
            Assert.Equal(new[] { "Calibration", "Freight" }, lines.Select(l => (string)l["cDescription"]).OrderBy(d => d));
            // The date properties are collected into a list first, because removing them while
            // enumerating would change the sequence being read.
            foreach (var date in lines.SelectMany(l => l.Properties()).Where(p => p.Value.Type == JTokenType.Date).ToList())
                date.Remove();
            // Only the calibration line's extended amount changes, from 100 to 120.
            lines.Single(l => (string)l["cDescription"] == "Calibration")["nExtendedAmount"] = 120;
            Assert.True((bool)browser.Post("/Invoice/Edit/" + id, "InvoiceItems", new JArray(lines).ToString())["success"]);
            using (var db = new CymeToDataContext())
                Assert.Equal(new decimal?[] { 120m, 10m }, db.InvoiceItems.Where(i => i.nInvoiceUID == new Guid(id) && i.lDeleted == 0).OrderBy(i => i.cDescription).Select(i => i.nExtendedAmount).ToArray());
        }
    }
}
