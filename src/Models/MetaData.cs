/*
 * Extends MVC's data-annotations metadata so views can read table, column, required and length
 * details from AdditionalValues. CreateMetadata resolves each property's source table and column,
 * and uses IHasColumnMappings when the container type implements it. MetTrackDatabaseView supplies
 * a default mapping that returns ViewColumnSource pairs. The remaining classes group pricing
 * entities and attach Required annotations that this provider turns into IsRequired.
 */
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;

namespace bravator.Models
{
    public class CustomModelMetadataProvider : DataAnnotationsModelMetadataProvider
    {
        protected override System.Web.Mvc.ModelMetadata CreateMetadata(IEnumerable<System.Attribute> attributes, System.Type containerType, Func<object> modelAccessor, System.Type modelType, String propertyName)
        {
            var metadata = base.CreateMetadata(attributes, containerType, modelAccessor, modelType, propertyName);

            Dictionary<string, object> AdditionalValues = metadata.AdditionalValues;
            // The raw attribute list is kept so views can inspect attributes that this provider
            // doesn't copy out.
            AdditionalValues.Add("Attributes", new List<System.Attribute>(attributes));

            if (metadata.ContainerType != null)
            {
                String TableName = System.Linq.Dynamic.ObjectHelperMethods.GetTableName(metadata.ContainerType);
                string SourceColumn = propertyName;

                // When the container type maps its columns, reflection reads the container field
                // from the model accessor's closure, and that instance picks the source. A null
                // mapping keeps the type's table name and the property name.
                if (modelAccessor != null && typeof(IHasColumnMappings).IsAssignableFrom(metadata.ContainerType))
                {
                    var target = modelAccessor.Target;
                    var container = target.GetType()
                        .GetField("container")
                        .GetValue(target) as IHasColumnMappings;

                    if (container != null)
                    {
                        var MappedSource = container.MapToSource(propertyName);
                        if (MappedSource != null)
                        {
                            TableName = MappedSource.Table;
                            SourceColumn = MappedSource.Column;
                        }
                    }
                }

                AdditionalValues["TableName"] = TableName;
                AdditionalValues["ColumnName"] = SourceColumn;
            }

            // A Required attribute marks the field required and stores its ErrorMessage as
            // BlankText.
            var attrRequired = (System.ComponentModel.DataAnnotations.RequiredAttribute)attributes.FirstOrDefault(a => a is System.ComponentModel.DataAnnotations.RequiredAttribute);

            if (attrRequired != null)
            {
                metadata.IsRequired = true;
                AdditionalValues["BlankText"] = attrRequired.ErrorMessage;
            }

            ColumnAttribute attrColumn = (ColumnAttribute)attributes.FirstOrDefault(a => a is ColumnAttribute);
            if (attrColumn != null)
            {
                // A non-nullable LINQ to SQL column is treated as required even without a Required
                // attribute.
                if(!attrColumn.CanBeNull)
                    metadata.IsRequired = true;

                AdditionalValues.Add("ColumnAttribute", attrColumn);
            }

            System.ComponentModel.DataAnnotations.StringLengthAttribute attrStringLength = (System.ComponentModel.DataAnnotations.StringLengthAttribute)attributes.FirstOrDefault(a => a is System.ComponentModel.DataAnnotations.StringLengthAttribute);
            if (attrStringLength != null)
            {
                AdditionalValues.Add("MaxLength", attrStringLength.MaximumLength);
                AdditionalValues.Add("StringLength",attrStringLength);
            }

            // This looks for the application's own ForeignKeyAttribute from bravator.Helpers, not
            // the DataAnnotations one.
            var attributeForeignKey = attributes.FirstOrDefault(a => a is bravator.Helpers.ForeignKeyAttribute);
            if (attributeForeignKey != null)
            {
                AdditionalValues.Add("ForeignKey", attributeForeignKey);
            }

            return metadata;
        }
    }

    public class MetTrackDatabaseView : IHasColumnMappings
    {
        /// <summary>
        /// By default each column maps to itself in the table derived from the view's runtime type;
        /// subclasses override this to point columns at another table or column.
        /// </summary>
        public virtual ViewColumnSource MapToSource(string ColumnName)
        {
            return new ViewColumnSource(System.Linq.Dynamic.ObjectHelperMethods.GetTableName(GetType()), ColumnName);
        }
    }

    /// <summary>
    /// The table and column pair returned by MapToSource, which CreateMetadata copies into the
    /// TableName and ColumnName metadata.
    /// </summary>
    public class ViewColumnSource
    {
        public String Table;
        public String Column;
        public ViewColumnSource(String Table, String Column)
        {
            this.Table = Table;
            this.Column = Column;
        }
    }

    public class PricingModel
    {
        public Pricing pri { get; set; }
        public TypeProcedureDefault tpd { get; set; }
        public vw_Type typ { get; set; }
    }

    public class Pricing_MetaData
    {
        /// <summary>
        /// Through CreateMetadata, these Required marks set IsRequired on both dates.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public DateTime tEffectiveDate { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public DateTime tExpireDate { get; set; }
    }

    public class EstimateMetaData
    {
        [System.ComponentModel.DataAnnotations.Required]
        public Guid nFacilityUID { get; set; }
    }
}
