/*
 * Model binder that turns a posted text value into a double, recording format failures in model
 * state instead of throwing them.
 */
using bravator.Localization;
using System;
using System.Globalization;
using System.Web.Mvc;

namespace bravator.Helpers
{
    public class DoubleModelBinder : IModelBinder
    {
        private bool isNullable = false;

        public DoubleModelBinder(bool IsNullable = false)
        {
            this.isNullable = IsNullable;
        }

        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            // gets ValueProviderResult from the bindingContext:
            ValueProviderResult foundModel = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);

            // Missing or empty input yields null when built as nullable, otherwise 0, and adds no
            // model state entry.
            if (foundModel == null || foundModel.AttemptedValue == "")
            {
                return isNullable ? null : (double?)0;
            }

            ModelState state = new ModelState { Value = foundModel };

            object parsedModel = null;

            try
            {
                // The culture is picked per value: with a current-culture separator of ",", "1,5"
                // parses as 1.5 in that culture, while "15" or "1.5" fall back to the default
                // culture.
                if (foundModel.AttemptedValue.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                    parsedModel = Convert.ToDouble(foundModel.AttemptedValue, CultureInfo.CurrentCulture);
                else
                    parsedModel = Convert.ToDouble(foundModel.AttemptedValue, LocalizationService.GetDefaultCulture());
            }
            catch (FormatException e)
            {
                state.Errors.Add(e);
            }

            bindingContext.ModelState.Add(bindingContext.ModelName, state);

            return parsedModel;
        }
    }
}
