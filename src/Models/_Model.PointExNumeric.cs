/*
 * Extends the PointExNumeric entity with five LINQ to SQL navigation properties, each linking one
 * numbered unit-key column to the matching Unit row through nUnitUID. Json.NET and
 * JavaScriptSerializer skip them, and the editor hides them, so serializing a point never pulls in
 * its units.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Data.Services.Common;

namespace bravator.Models{
    public partial class PointExNumeric : MetTrackModel{

        /// <summary>
        /// Joins nField056UnitUID to Unit.nUnitUID. Because Storage names _Field056Unit, LINQ to
        /// SQL fills that field directly instead of calling this setter. Each association name ends
        /// one below its field number, so Field056 uses PointExNumeric55.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointExNumeric55",Storage="_Field056Unit",ThisKey="nField056UnitUID",OtherKey="nUnitUID",IsForeignKey=true)]
        public Unit Field056Unit { 
			get { return _Field056Unit; } 
			set { _Field056Unit = value; } 
		}

        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointExNumeric56",Storage="_Field057Unit",ThisKey="nField057UnitUID",OtherKey="nUnitUID",IsForeignKey=true)]
        public Unit Field057Unit { 
			get { return _Field057Unit; } 
			set { _Field057Unit = value; } 
		}

        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointExNumeric57",Storage="_Field058Unit",ThisKey="nField058UnitUID",OtherKey="nUnitUID",IsForeignKey=true)]
        public Unit Field058Unit { 
			get { return _Field058Unit; } 
			set { _Field058Unit = value; } 
		}

        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointExNumeric58",Storage="_Field059Unit",ThisKey="nField059UnitUID",OtherKey="nUnitUID",IsForeignKey=true)]
        public Unit Field059Unit { 
			get { return _Field059Unit; } 
			set { _Field059Unit = value; } 
		}

        /// <summary>
        /// Field060 follows the same rule and uses association PointExNumeric59.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointExNumeric59",Storage="_Field060Unit",ThisKey="nField060UnitUID",OtherKey="nUnitUID",IsForeignKey=true)]
        public Unit Field060Unit { 
			get { return _Field060Unit; } 
			set { _Field060Unit = value; } 
		}
	}
}
