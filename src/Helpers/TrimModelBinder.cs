using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Localization;

namespace bravator.Helpers
{
    /// <summary>
    /// Extends the default model binder to trim strings
    /// </summary>
    public class TrimModelBinder : IModelBinder
    {

        /// <summary>
        /// Bind model, trim strings
        /// </summary>
        /// <param name="controllerContext"></param>
        /// <param name="bindingContext"></param>
        /// <returns></returns>
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {

            // not found
            ValueProviderResult valueResult = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            // A missing or empty value binds to null rather than "". A whitespace-only value gets
            // past this check and is trimmed to "" below, unless it is exactly one space.
            if ((valueResult == null) || (string.IsNullOrEmpty(valueResult.AttemptedValue)))
                return null;

            // check for max value == 255
            if (bindingContext.ModelName.StartsWith("m"))
            {
                // Only model names beginning with "m" reach this check. When their MaxLength
                // metadata is above 255, the text is returned untrimmed, with leading and trailing
                // spaces kept. With no MaxLength entry, or a limit of 255 or less, the value is
                // trimmed below.
                var modelMetaData = bindingContext.ModelMetadata;
                if (modelMetaData.AdditionalValues.ContainsKey("MaxLength"))
                {
                    // This cast unboxes, so it works only when the "MaxLength" value is stored as
                    // an int. Any other stored type throws InvalidCastException.
                    int maxLength = (int)(modelMetaData.AdditionalValues["MaxLength"]);
                    if (maxLength > 255)
                    {
                        return valueResult.AttemptedValue;
                    }
                }
            }

            // SPECIAL PROCESSING FOR VALUES
            if (valueResult.AttemptedValue == " ")
                return valueResult.AttemptedValue;

            // default, trim
            return valueResult.AttemptedValue.Trim();  

        }

    }



    /// <summary>
    /// Extends the default model binder to parse decimal
    /// </summary>
    public class DecimalModelBinder : IModelBinder
    {
         private bool isNullable = false;

         public DecimalModelBinder(bool IsNullable = false)
         {
             isNullable = IsNullable;
         }
         public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
         {
             //get the value from from the posted form
             var modelValue = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
             // return 0 if the input is null or empty. This default nullable decimal can be overriden.
             if (modelValue == null || modelValue.AttemptedValue == "")
             {
                 // Missing or empty input gives null for a nullable binder and 0 otherwise, and
                 // adds no ModelState entry. Whitespace-only input is not empty and goes on to
                 // parsing.
                 return isNullable ? (decimal?)null : (decimal)0;
             }

             //create a new model and populate the value
             var modelState = new ModelState { Value = modelValue };
             object actualValue = null;

             //Grab the culture as per the setting
             try
             {
                 // The current culture is tried first, so it decides ambiguous text. Under en-US
                 // "1,5" reads as 15, with the comma taken as a group separator; under de-DE it
                 // reads as 1.5.
                 actualValue = Convert.ToDecimal(modelValue.AttemptedValue, CultureInfo.CurrentCulture);
             }
             catch
             {
                 try
                 {
                     // Any exception from the first attempt leads here to the default culture.
                     // Only a FormatException from this attempt is recorded as a model error; an
                     // OverflowException propagates out of the binder.
                     actualValue = Convert.ToDecimal(modelValue.AttemptedValue, LocalizationService.GetDefaultCulture());
                 }
                 catch (FormatException e)
                 {
                     //format exception means the format was not correct and adds the error to model state
                     modelState.Errors.Add(e);
                 }
             }

             //finally update the modelstate for this model / binder
             bindingContext.ModelState.Add(bindingContext.ModelName, modelState);

             // Null when both cultures fail, with the error left in ModelState. ModelState.Add
             // throws if this model name already has an entry.
             return actualValue;
         }
    }


    public class DecimalBinder : DefaultModelBinder
    {
        public override object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {


            // Only decimal and decimal? are handled here; every other type goes through the
            // default binding.
            if (bindingContext.ModelType == typeof(decimal) || bindingContext.ModelType == typeof(decimal?))
            {
                return BindDecimal(bindingContext);
            }

            return base.BindModel(controllerContext, bindingContext);
        }

        private object BindDecimal(ModelBindingContext bindingContext)
        {
            ValueProviderResult valueResult = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            if (valueResult == null)
            {
                return null;
            }

            // Recording the raw value before parsing lets the form redisplay what the user typed
            // when parsing fails.
            bindingContext.ModelState.SetModelValue(bindingContext.ModelName, valueResult);

            decimal result;
            string theValue = valueResult.AttemptedValue == null ? null : valueResult.AttemptedValue.Trim();

            // Whitespace-only input binds to null without an error, for decimal as well as
            // decimal?.
            if (string.IsNullOrEmpty(theValue))
            {
                return null;
            }

            // NumberStyles.Any also accepts currency symbols, exponents and parentheses for
            // negatives, so "(1.5)" under en-US gives -1.5. Unlike DecimalModelBinder, there is no
            // fallback to the default culture.
            if (!decimal.TryParse(theValue, NumberStyles.Any, CultureInfo.CurrentCulture, out result))
            {
                var ex = new InvalidOperationException(L.__("NOT_VALID_NUMBER_MSG"));
                bindingContext.ModelState.AddModelError(bindingContext.ModelName, ex);
                return null;
            }

            return bindingContext.ModelType == typeof(decimal) ? (decimal?)result : (decimal?)result;
        }
    }
}
