#pragma warning disable CS1591


using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.Linq.Dynamic.Core;
using bravator.Json;
using bravator.Helpers;
using bravator.Models;

namespace bravator.Controllers
{
	[Table( Name="AvailableComboData" )]
	public class AvailableComboDataController : ControllerBase
	{



		// Show the default list view.
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}


		// Show the create form.
		public ActionResult Create()
		{
			return View();
		}


    [HttpPost]
    [ValidateAntiForgeryToken]
    public JsonResult GetComboData(string model, string field)
    {
      List<string> list = new List<string>();

      using (var db = new CymeToDataContext())
      {
        bravator.Helpers.Customization.ResolveComboBoxRoute(ref model, ref field);

        var records = (from w in db.ComboData where (w.cModel ?? string.Empty) == (model ?? string.Empty) && (w.cField ?? string.Empty) == (field ?? string.Empty) && w.lActive != 0 && w.lDeleted == 0 orderby w.nOrder select w.nAvailableComboDataUID).ToList();

        foreach (var uid in records)
        {
          if (uid != null)
          {
            AvailableComboData comboData = AvailableComboData.Retrieve(uid.Value, db);
            list.Add(comboData.cText);
          }
        }
          
      }

      return Json(new
      {
        data = list
      });
    }


		// Save the record.
		[HttpPost]
		[ValidateAntiForgeryToken]

		public ActionResult Create( AvailableComboData submitted )
		{
			try
			{
				Guid id = submitted.Insert();
				return RedirectToAction( "Edit", new { id } );
			}
			catch
			{
				return View();
			}
		}


		// Show the edit form.
		public ActionResult Edit( Guid id )
		{
			AvailableComboData model = AvailableComboData.Retrieve( id );
			return View( model );
		}


		// Save the edit form.
		[HttpPost]
		[ValidateAntiForgeryToken]

		public ActionResult Edit( Guid id, FormCollection submitted )
		{
			// Note there's some automatic form value to model data binding going on
			// here with the UpdateModel line
			AvailableComboData model = AvailableComboData.Retrieve( id );
			UpdateModel( model, null );
      model.Validate(ModelState);

			if( ModelState.IsValid == false )
			{
				return Json( new ExtValidationError( ModelState ) );
			}

			try
			{
				model.Update();
			}
			catch ( Exception e )
			{
				LogError( e, "" );
				return Json( new SimpleAjaxResult( false, L.__( "AN_ERROR_SAVING_THE_DAT_MSG" ) ) );
			}
			// Json returns a javascript object, which extjs uses to show the err
			return Json( new SimpleAjaxResult( true, L.__( "AVAILABLECOMBODATA_SAVED_MSG" ) ) );
		}


		// Save the delete
		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Delete( Guid id )
		{
			AvailableComboData model = AvailableComboData.Retrieve( id );
			byte lResult = model.Delete();
			return Json( new { lResult = lResult } );
		}


		// Show the find form.
		public ActionResult Find()
		{
			return View();
		}


		// Show the list view.
		public ActionResult List()
		{
			return View();
		}

		// Builds the JSON for the list view.
		[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
		public ActionResult ListData(
			int recordStart = 0,
			int recordCount = 25,
			string filterColumn = "",
			string filterValue = "",
			string sortColumn = "",
			string sortDirection = "",
      bool includeInactive = false
		)
		{
			// Dynamic Linq stuff -- see expressive C#
			IQueryable<AvailableComboData> query = AvailableComboData.GetList( includeInactive );
			if(
				!string.IsNullOrEmpty( filterColumn ) &&
				!string.IsNullOrEmpty( filterValue )
			)
			{
				query = query.Where( filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue );
			}
			if(
				!string.IsNullOrEmpty( sortColumn ) &&
				!string.IsNullOrEmpty( sortDirection )
			)
			{
				string direction =
					sortDirection.Equals( "desc", StringComparison.OrdinalIgnoreCase ) ||
					sortDirection.Equals( "descending", StringComparison.OrdinalIgnoreCase )
						? "descending"
						: "ascending";
				query = query.OrderBy( sortColumn.AsDbIdentifier() + " " + direction );
			}
			// Json returns a javascript object, which extjs uses to show the list view.
			return Json(
				new
				{
					totalCount = query.Count(),
					data = query.Paginate( recordStart, recordCount )
				},
				JsonRequestBehavior.AllowGet
			);
		}
	}


}
