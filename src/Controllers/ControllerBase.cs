/*
 * Wraps every action of derived controllers with culture setup, permission and license checks, and
 * logging. OnActionExecuting sets the default culture and rejects Edit POSTs whose parameter
 * binding failed. It then redirects to an action registered for the current mode, checks mode and
 * group permissions, and logs the user off when no license is reserved. OnActionExecuted refreshes
 * the license access time and puts ViewData and the model into HttpContext.Items. Derived
 * controllers bind through UpdateModel, which switches to the user's culture and patches
 * ModelState, and delete through DeleteModel, which records an audit reason.
 */
using System;
using Type = System.Type;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel;
using Fluke.Calibration.Logger;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Json;
using bravator.Localization;
using bravator.Models;
using GuidHelper;
using Newtonsoft.Json;

namespace bravator.Controllers
{
    public class ControllerBase : Controller
    {
        #region Helpers

        /// <summary>
        /// Returns a not-located failure for null; otherwise the Delete code goes to
        /// Helper.ProcessDeleteResult, with recordInUseKey as the message key for records still in
        /// use.
        /// </summary>
        protected SimpleAjaxResult DeleteModel( MetTrackModel model, string recordInUseKey = "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG" )
        {
			if ( model == null )
				return new SimpleAjaxResult( false, L.__( "RECORD_NOT_LOCATED_MSG" ) );
			var result = model.Delete();

			// Only a zero result updates the audit reason, and only for models with a Table
			// attribute; "dbo." is stripped, so "dbo.Contacts" is recorded as "Contacts".
			if ( result == 0 )
			{
				var table = (TableAttribute) model.GetType().GetCustomAttributes( typeof( TableAttribute ), true ).FirstOrDefault();

				if ( table != null )
					AuditModel.UpdateReason( null, NorbetraUser.CurrentUser.nUserUID, table?.Name.Replace( "dbo.", string.Empty ), "MET/TEAM" );
			}
            return Helper.ProcessDeleteResult( result, recordInUseKey );
        }

        /// <summary>
        /// The flag is set both in ViewData and in the request's Items, so it can be read from
        /// either.
        /// </summary>
        protected void LockScreen()
        {
            ViewData[ "locked" ] = true;
            System.Web.HttpContext.Current.Items[ "locked" ] = true;
        }

        protected void UpdateModel<TModel>( TModel model, IValueProvider submitted = null ) where TModel : class
        {
			// Binding parses numbers and dates with the thread culture, so the user's culture
			// replaces the default one that OnActionExecuting set.
			Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();
			Thread.CurrentThread.CurrentUICulture = LocalizationService.GetUserCulture();
			try
			{
				// Clearing drops the errors left by binding the action parameters, so ModelState
				// reflects only this model.
				ModelState.Clear();
				if (submitted != null)
					TryUpdateModel( model, submitted );
				else
					TryUpdateModel( model ); UpdateModelState( model, ValueProvider );
			}
			catch(Exception ex)
			{
				// Binding exceptions are swallowed; the caller sees whatever the model and
				// ModelState hold at that point.
				Debug.WriteLine(ex.Message);
			}
         }

        #endregion

        #region event handlers

        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var token = NorbetraUser.CurrentUser.GetAccessToken();
            Licensing.UpdateAccessTime(ApplicationMode.Current, token);
            // Lets later stages of the same request reach ViewData and the model without the
            // controller.
            filterContext.HttpContext.Items["ViewData"] = ViewData;
            filterContext.HttpContext.Items["Model"] = ViewData.Model;

            base.OnActionExecuted(filterContext);
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Use the default culture
            var originalCulture = LocalizationService.GetDefaultCulture();
            Thread.CurrentThread.CurrentCulture = originalCulture;

            // Failing the Form validation checks
            if (FormSubmitFailsSecurityCheck(filterContext))
            {
                // Setting a Result and returning skips the action and every later check, including
                // licensing.
                filterContext.Result = Json(new ExtValidationError(ModelState));
                return;
            }

            // Redirect to an alternate view registered for the current mode
            var alternateViews = (AlternateViewAttribute[])filterContext.ActionDescriptor.GetCustomAttributes(typeof(AlternateViewAttribute), true);
            // The first attribute whose Mode matches wins, and the current route values are passed
            // to the alternate action.
            foreach (var alternateView in alternateViews)
            {
                if (alternateView.Mode == ApplicationMode.Current)
                {
                    filterContext.Result = RedirectToAction(alternateView.AlternateView, filterContext.RouteData.Values);
                    return;
                }
            }

            // If the user isn't allowed to execute the action, we need to return an appropriate response
            if (!UserCanExecuteAction(filterContext))
            {
                // Ajax callers get the ModelState errors as JSON, including any group-membership
                // error added below; others go to the unauthorized page.
                if (filterContext.HttpContext.Request.IsAjaxRequest())
                    filterContext.Result = Json(new ExtValidationError(ModelState), JsonRequestBehavior.AllowGet);
                else
                    filterContext.Result = new RedirectResult("~/Error/Unauthorized");
                
                return;
            }

            // Force log off if the license has expired
            var hasRecordUID = GuidHelper.GuidHandler.IsExistingRecord(NorbetraUser.CurrentUser.nUserUID);
            if (hasRecordUID)
            {
                var token = NorbetraUser.CurrentUser.GetAccessToken();
                // Logoff is skipped only when SAML2 authentication is on and the mode is METCal;
                // no Result is set, so execution continues afterwards.
                if (!bravator.Helpers.Licensing.IsLicenseReserved(ApplicationMode.CurrentOrMetCal, token) &&
                    (!AuthenticationHelper.UseSaml2Authentication() || ApplicationMode.CurrentOrMetCal != ModuleType.METCal))
                {
                    MTLogger.Log($"License NOT reserved; logging off - Type: {ApplicationMode.CurrentOrMetCal} Token: {token} (OnActionExecuting)");
                    var authController = new AuthenticationController() { ControllerContext = filterContext };
                    authController.LogOff();
                }
            }

            if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
            {
                UCIData.InvalidateSecurityCache();
            }

            // If everything passes, continue with the OnActionExecuting
            base.OnActionExecuting(filterContext);
        }

        private bool UserCanExecuteAction(ActionExecutingContext filterContext)
        {
            var action = filterContext.ActionDescriptor;

            // Outside portal mode this check is skipped. In portal mode the action passes if the
            // controller's AllowedModes has ALL or the portal, or if the action's own attribute
            // has either of them.
            if ( ApplicationMode.Current == ModuleType.METTeamCustomerPortal )
            {
                var modeAttr = (AllowedModesAttribute) GetType().GetCustomAttributes( typeof( AllowedModesAttribute ), true ).FirstOrDefault();

                if ( ( modeAttr == null || !modeAttr.AllowedModes.Contains( ModuleType.ALL ) ) )
                {
                    if ( ( modeAttr == null || !modeAttr.AllowedModes.Contains( ModuleType.METTeamCustomerPortal ) ) )
                    {
                        modeAttr = (AllowedModesAttribute) filterContext.ActionDescriptor.GetCustomAttributes(typeof(AllowedModesAttribute), true).FirstOrDefault();

                        if ( modeAttr == null || !modeAttr.AllowedModes.Contains( ModuleType.METTeamCustomerPortal ) )
                        {
                            if ( modeAttr == null || !modeAttr.AllowedModes.Contains( ModuleType.ALL ) )
                            {
                                Debug.WriteLine( "Action excluded by mode: " + GetType().Name + "." + action.ActionName );

                                return false;
                            }
                        }
                    }
                }
            }

            // Action enabled check
            var table = (TableAttribute)GetType().GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault();
            // Controllers without a Table attribute, and actions with no Enabled setting, are
            // allowed.
            if (table == null)
                return true;

            var tableName = table.Name;

            var actionEnabled = UCIData.GetFieldProperty(tableName, action.ActionName, "Enabled", "");
            if (actionEnabled == null)
                return true;

            // The Enabled value is checked as a group-membership rule, and a failure adds a
            // general error that the Ajax response carries.
            var memberOf = FormHelper.IsUsersGroupMembershipSatisfied(actionEnabled);
            if (!memberOf)
            {
                var modelState = ViewData.ModelState;
                modelState.AddModelError("GENERAL_VALIDATION_ERROR", L.__("AN_ERROR_SAVING_THE_DAT_MSG"));
            }

            return memberOf;
        }

        private bool FormSubmitFailsSecurityCheck(ActionExecutingContext filterContext)
        {
            // If this is readonly form, we don't care.
            var actionDescriptor = filterContext.ActionDescriptor;
            if (actionDescriptor.ActionName != "Edit" || Request.HttpMethod != "POST")
            {
                return false;
            }

            var originalCulture = LocalizationService.GetUserCulture();
            Thread.CurrentThread.CurrentCulture = originalCulture;

            var table = (TableAttribute)GetType().GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault();
            if (table == null)
                return false;

            var modelState = ViewData.ModelState;
            // MVC binds the action parameters before OnActionExecuting, so for example an
            // unparsable id on an Edit POST ends the request here with a validation error.
            if (!modelState.IsValid)
            {
                // If modelstate isn't valid, we return a ValidationError
                filterContext.Result = Json(new ExtValidationError(ModelState));
                return true;
            }

            return false;
        }

        protected override void OnException( ExceptionContext context )
        {
			object input = null;
            if (context?.Controller  != null)
				if (context?.Controller?.ViewData != null)
					if (context?.Controller?.ViewData.Model != null)
						input = context?.Controller?.ViewData.Model;

			if (input!=null)
            {
				// The model is attached as JSON, with double quotes turned into single quotes,
				// under the exception Data key "Model State" so the log carries it.
				context.Exception.Data.Add("Model State",input.ToJSON().Replace("\"", "'"));
            }


			LogError(context.Exception);

			// Only Ajax requests get a result here: a failed SimpleAjaxResult holding the
			// exception message.
			if ( context.HttpContext.Request.IsAjaxRequest() ) //Looks like ajax request
			{
				context.Result = Json( new SimpleAjaxResult( false, context.Exception.Message ), JsonRequestBehavior.AllowGet );
			}
		}

        #endregion

        protected virtual void LogError( Exception ex, string additional = "" )
        {
			System.Diagnostics.Debug.WriteLine(ex.ToString());
			MTLogger.Log( ex, System.Web.HttpContext.Current, RouteData, additional );
        }

        protected virtual void LogMessage( LogMessageVerbosity verbosity, string message )
        {
            MTLogger.Log( System.Web.HttpContext.Current, RouteData, message, verbosity );
        }

        #region private helpers

        /// <summary>
        /// For each writable property whose key the value provider has, this fills gaps that
        /// TryUpdateModel left. It adds missing ModelState entries, copies the attempted value into
        /// null string properties, and reads numeric date values as ticks.
        /// </summary>
        private void UpdateModelState( object model, IValueProvider submitted )
        {
            Type type = model.GetType();
            ICustomTypeDescriptor customTypeDescriptor = TypeDescriptor.GetProvider( type ).GetTypeDescriptor( model );
            List<PropertyDescriptor> list = customTypeDescriptor.GetProperties().Cast<PropertyDescriptor>().ToList();
            foreach ( PropertyDescriptor propertyDescriptor in list )
            {
                if ( propertyDescriptor.IsReadOnly )
                {
                    continue;
                }

                var key = propertyDescriptor.Name;
                var valueResult = submitted.GetValue( key );
                if ( valueResult == null )
                {
                    continue;
                }

                // Only keys with no ModelState entry get one, and the string copy happens only
                // then, so a string that was already bound is not overwritten.
                if ( !ModelState.ContainsKey( key ) )
                {
                    ModelState.Add( key, new ModelState {Value = valueResult} );
                    if ( propertyDescriptor.PropertyType == typeof( string ) )
                    {
                        var value = propertyDescriptor.GetValue( model );
                        if ( value == null && valueResult.AttemptedValue != null )
                        {
                            propertyDescriptor.SetValue( model, valueResult.AttemptedValue );
                        }
                    }
                }

                if ( propertyDescriptor.PropertyType == typeof( DateTime ) || propertyDescriptor.PropertyType == typeof( DateTime? ) )
                {
                    long time;
                    // If the date field holds "1234", it parses as 1234. The property is set from
                    // Helper.ParseTicksUTC(1234), and every error on that key whose message
                    // contains "1234" is removed.
                    if ( long.TryParse( valueResult.AttemptedValue, out time ) )
                    {
                        propertyDescriptor.SetValue( model, Helper.ParseTicksUTC( time ) );
                        if ( ModelState != null && ModelState[ key ] != null && ModelState[ key ].Errors != null && ModelState[ key ].Errors.Count > 0 )
                            for ( int i = 0; i < ModelState[ key ].Errors.Count; i++ )
                                if ( ModelState[ key ].Errors[ i ].ErrorMessage.Contains( time.ToString() ) )
                                {
                                    ModelState[ key ].Errors.RemoveAt( i );
                                    // Stepping i back after RemoveAt keeps the error that moved
                                    // into slot i from being skipped.
                                    i--;
                                }
                    }
                }
                
            }
        }
        #endregion helpers
    }
}
