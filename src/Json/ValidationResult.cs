/*
 * Result shapes for reporting validation to the client. A success result carries only
 * success=true. An error result can be filled from an MVC ModelStateDictionary, copying every
 * model-state error into the errors array.
 */
using bravator.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace bravator.Json
{
  /// <summary>
  /// Represents a generic validation result
  /// </summary>
  public class ExtValidationResult
  {
    public bool success { get; set; }
  }

  public class ExtValidationSuccess : ExtValidationResult
  {
    public ExtValidationSuccess()
    {
      success = true;
    }
  }

  public class ExtValidationError : ExtValidationResult
  {
    public string model { get; set; }
    public string focus { get; set; }
    public string msg { get; set; }
    public ExtValidationFieldError[] errors { get; set; }

    public ExtValidationError()
    {
      success = false;
      // Starting with an empty array means AddFieldError and serialization never meet a null
      // errors array.
      errors = new ExtValidationFieldError[]{};
    }

    /// <summary>
    /// Three reserved keys fill msg, focus and model from their first error. The loop below still
    /// visits every key, reserved ones included, so they also appear in errors. Each message there
    /// is passed through L.__.
    /// </summary>
    public ExtValidationError(ModelStateDictionary modelState) : this()
    {
      if(modelState.ContainsKey("GENERAL_VALIDATION_ERROR"))
        msg = modelState["GENERAL_VALIDATION_ERROR"].Errors[0].ErrorMessage;

      if (modelState.ContainsKey("SET_FOCUS"))
        focus = modelState["SET_FOCUS"].Errors[0].ErrorMessage;

      if (modelState.ContainsKey("PROCESSED_MODEL"))
        model = modelState["PROCESSED_MODEL"].Errors[0].ErrorMessage;

      foreach (string key in modelState.Keys)
      {
        foreach (ModelError me in modelState[key].Errors)
        {
          string msg = me.ErrorMessage;
          AddFieldError(key, L.__(msg));
        }
      }
    }

    public void AddFieldError(string id, string msg)
    {
      // The array is copied into a list and back on each call, so errors stays a plain array for
      // serialization. Each add costs a full copy.
      List<ExtValidationFieldError> l = this.errors.ToList();
      l.Add(new ExtValidationFieldError { id = id, msg = msg });
      this.errors = l.ToArray();
    }
  }

  public class ExtValidationFieldError
  {
    public string id { get; set; }
    public string msg { get; set; }
  }
}
