/*
 * Serves the system default records to an Ajax client: a domain-membership check, a grid whose
 * filters and cell text are adjusted for the user's language, and create, edit and delete actions
 * that mostly answer with JSON. Creating and editing share one form: Edit is opened with the
 * new-record GUID and posts back to Edit, which hands new records to Create. Every successful
 * insert, update or delete is followed by SystemDefaultHelper.RefreshValues.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using GuidHelper;
using bravator.Json;

namespace bravator.Controllers
{
  [Table(Name = "SystemDefaults")]
  public class SystemDefaultController : ControllerBase
  {
    // GET: /SystemDefault/
    public ActionResult Index()
    {
      // Sends a permanent (301) redirect, which browsers may cache, to the List action.
      return RedirectToActionPermanent("List");
    }

    [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
    public ActionResult IsMachineOnDomain()
    {
      bool isMachineOnDomain = false;
      System.DirectoryServices.ActiveDirectory.Domain usrDomain = null;
      try
      {
        // GetComputerDomain throws when the machine is not joined or the domain can't be reached;
        // the empty catch swallows any exception, so usrDomain stays null.
        usrDomain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain();
      }
      catch
      {
        //not currently on this domain
      }

      if (usrDomain == null)
      {
        // Fallback: any non-empty DNS domain name counts as being on a domain, so a machine with
        // only a DNS suffix configured also reports true.
        isMachineOnDomain = !string.IsNullOrEmpty(System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName);
      }
      else
      {
        isMachineOnDomain = true;
      }

      // valid is always true; the answer travels in result, and AllowGet is required because GET
      // requests are accepted.
      return Json(new { valid = true, result = isMachineOnDomain }, JsonRequestBehavior.AllowGet);
    }

    [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
    public PartialViewResult LocalizedAjaxContextGrid(String context, List<DataFilter> filters, List<String> fieldList, Boolean showInactive = false, Guid? nCustomerUID = null)
    {
      System.Globalization.CultureInfo locale = LocaleHelper.GetUserLocale();
      string currLocale = LocaleHelper.GetUserLocale().Name;
      // Keeps the two-letter language prefix in upper case, e.g. "fr-CA" becomes "FR".
      currLocale = currLocale.Substring(0, 2).ToUpper();
      if (currLocale != "EN")
      {
        // The Any check only gates the loop; once inside, every mNotes filter is rewritten,
        // including ones whose Value is null.
        if (filters.Any(x => x.Column == "mNotes" && x.Value != null))
        {
          for (int i = 0; i < filters.Count; i++)
          {
            if (filters[i].Column == "mNotes")
            {
              string searchedNotesUIDs = bravator.Helpers.SystemDefaultHelper.GetUidsFromNotes(filters[i].Operation, filters[i].Value);
              // An empty UID list is replaced by the empty GUID so the IN filter still has a
              // value.
              if (searchedNotesUIDs == String.Empty) searchedNotesUIDs = System.Convert.ToString(Guid.Empty);
              // The text filter becomes an IN filter on the record key, using the UIDs that
              // SystemDefaultHelper found for the searched text.
              filters[i].Column = "nSystemDefaultUID";
              filters[i].Operation = "IN";
              filters[i].Value = searchedNotesUIDs;
              filters[i].Quoted = true;
            }
          }

        }

        if (filters.Any(x => x.Column == "cProperty" && x.Value != null))
        {
          for (int i = 0; i < filters.Count; i++)
          {
            if (filters[i].Column == "cProperty")
            {
              string searchedPropertyUIDs = bravator.Helpers.SystemDefaultHelper.GetUidsFromProperty(filters[i].Operation, filters[i].Value);
              if (searchedPropertyUIDs == String.Empty) searchedPropertyUIDs = System.Convert.ToString(Guid.Empty);
              filters[i].Column = "nSystemDefaultUID";
              filters[i].Operation = "IN";
              filters[i].Value = searchedPropertyUIDs;
              filters[i].Quoted = true;
            }
          }
        }

      }
      // The grid is built from the filters as rewritten above.
      var grid = bravator.Controllers.GridController.GenerateGrid(context, filters, fieldList, showInactive, nCustomerUID);
      var store = grid.Store;
      if (store != null)
      {
        dynamic storeData = store.Data;
        if (storeData != null)
        {
          try
          {
            var storeLocalizedResult = new List<dynamic>();
            for (int i = 0; i < storeData.records.Count; i++)
            {
              var line = new Dictionary<String, dynamic>();
              foreach (var value in storeData.records[i])
              {
                var key = value.Key;
                dynamic val1 = value.Value;
                // Keys are compared in lower case, so cProperty and cValue keep their stored text
                // in any casing; every other string cell is translated and non-string cells pass
                // through unchanged.
                if (val1 is string && !String.Format("{0}", key).ToLower().Equals("cproperty") && !String.Format("{0}", key).ToLower().Equals("cvalue"))
                {
                  val1 = L.__(val1.ToString());
                }
                line.Add(key, val1);
              }
              storeLocalizedResult.Add(line);
            }

            // Records are swapped only after every row is built, so an exception in the loop
            // leaves the original untranslated records in place.
            storeData.records = storeLocalizedResult;
          }
          catch
          {
          }
        }
      }
      PartialViewResult retVal = PartialView("~/views/Grid/AjaxContextGrid.ascx", grid.ToString());
      return retVal;
    }


    /// <summary>
    /// Sends GET Create to the Edit form with the new-record sentinel id.
    /// </summary>
    public ActionResult Create() => RedirectToAction("Edit", new { id = KnownGuids.GuidNewRecord });

    //
    // POST: /SystemDefaultController/Create
    [HttpPost]
    [ValidateAntiForgeryToken()]
    public ActionResult Create(FormCollection submitted)
    {
      try
      {

        var o = new SystemDefault();
        // UpdateModel throws when binding fails; the outer catch then returns the default view
        // instead of JSON.
        UpdateModel(o,submitted);
        using (CymeToDataContext db = new CymeToDataContext()) {
          // Maps the entered authority to its dropdown key; when no key is found (null), the
          // entered value is kept.
          o.cAuthority = bravator.Helpers.LocaleHelper.GetDropdownKey(db, "Facilities", "cFacilityType",
                                                             o.cAuthority) ?? o.cAuthority;

          if (ModelState.IsValid)
          {
            var id = o.Insert();
            SystemDefaultHelper.RefreshValues();
            return Json(new SimpleAjaxResult(true, id.ToString()));
          }

          return Json(new ExtValidationError(ModelState));
        }
      }
      catch
      {
        return View();
      }
    }

    public ActionResult Edit(Guid id) {
      var o = Models.SystemDefault.Retrieve(id) ?? new Models.SystemDefault();
      return View(o);
    }

    //
    // POST: /SystemDefaultController/Edit/5
    [HttpPost]
    [ValidateAntiForgeryToken()]
    public ActionResult Edit(Guid id, FormCollection submitted)
    {
      // Edit posts for the new-record sentinel go to the POST Create overload.
      if (id.IsNewRecord()) return Create(submitted);
      var o = Models.SystemDefault.Retrieve(id);
      if (o == null)
        return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
      //when passing in multiple instances for the post items the posts will end up in a collection
      UpdateModel(o, submitted);
      using (CymeToDataContext db = new CymeToDataContext()) {
        o.cAuthority = bravator.Helpers.LocaleHelper.GetDropdownKey(db, "Facilities", "cFacilityType",
                                                           o.cAuthority) ?? o.cAuthority;
      }

        // Validate records its errors in ModelState, which decides the branch below.
        o.Validate(ModelState);

      if (!ModelState.IsValid)
      {
        return Json(new ExtValidationError(ModelState));
      }
      else
      {
        try
        {
          o.Update();
        }
        catch (Exception x)
        {
          // Update failures are logged and reported as a JSON failure, so RefreshValues is not
          // reached.
          LogError(x);
          return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
        }
      }
      SystemDefaultHelper.RefreshValues();
      return Json(new SimpleAjaxResult(true, o.nSystemDefaultUID.ToString()));
    }

    [HttpPost]
    [ValidateAntiForgeryToken()]
    public ActionResult Delete(Guid id)
    {
      var o = Models.SystemDefault.Retrieve(id);
      if (o == null)
        return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
      // The JSON reply carries whatever row count Delete returns.
      var rows = o.Delete();
      SystemDefaultHelper.RefreshValues();
      return Json(new { rows = rows });
    }

    public ActionResult Find() 
    {
      return View();
    }
    
    public ActionResult TestGrid()
    {
      return View();
    }
  }
}
