/*
 * Exposes LINQ to SQL association properties on PointExNumeric: the Format rows for numeric fields
 * 007 through 060, the owning Point, and the Unit of field 001. Each attribute pairs a key column
 * on this entity (ThisKey) with the key of the related table (OtherKey), and IsForeignKey marks
 * this entity as the side that holds that key. The Storage name points the mapping at a backing
 * field, so LINQ to SQL can fill that field directly, while these accessors only read or write it.
 * JsonIgnore and ScriptIgnore keep every one of these related objects out of Newtonsoft.Json and
 * JavaScriptSerializer output, and EditorBrowsable hides them from IntelliSense.
 */
namespace bravator.Models
{
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.Data.Services.Common;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    using System.Xml.Serialization;

    /// <summary>
	/// There are no comments for PointExNumerics in the schema.
	/// </summary>
    public partial class PointExNumeric : MetTrackModel
    {


		/// <summary>
		/// Gets or sets the Field007Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric6", Storage="_Field007Format", ThisKey="nField007FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field007Format
        {
            // The getter returns the backing field as it stands and runs no query, so nothing here
            // resolves nField007FormatUID to a Format row.
            get
            {
        		return _Field007Format;
            }
            // The setter replaces only the stored reference. nField007FormatUID is left unchanged
            // and no change notification is raised, so the key column and this object can differ
            // until both are set.
            set
            {
            		_Field007Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field008Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric7", Storage="_Field008Format", ThisKey="nField008FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field008Format
        {
            // The association name ends in 7 for field 008. Throughout this file the suffix is the
            // field number minus one, so field 007 uses Format_PointExNumeric6 and field 060 uses
            // Format_PointExNumeric59.
            get
            {
        		return _Field008Format;
            }
            // Like every setter in this file, this stores the value without checking it, so null
            // is accepted and simply clears the held Format object.
            set
            {
            		_Field008Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field009Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric8", Storage="_Field009Format", ThisKey="nField009FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field009Format
        {
            // The match is by value: this property stands for the Format whose nFormatUID equals
            // this row's nField009FormatUID. A key of 42 pairs it with the Format row whose
            // nFormatUID is 42.
            get
            {
        		return _Field009Format;
            }
            set
            {
            		_Field009Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field010Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric9", Storage="_Field010Format", ThisKey="nField010FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field010Format
        {
            // Each association is separate, so Field010Format and Field011Format may refer to the
            // same Format row when both key columns hold equal values. Within one DataContext that
            // row maps to a single object.
            get
            {
        		return _Field010Format;
            }
            set
            {
            		_Field010Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field011Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric10", Storage="_Field011Format", ThisKey="nField011FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field011Format
        {
            // JsonIgnore keeps this Format object out of Newtonsoft.Json output for
            // PointExNumeric, so serialized JSON does not carry the nested Format for field 011.
            get
            {
        		return _Field011Format;
            }
            set
            {
            		_Field011Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field012Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric11", Storage="_Field012Format", ThisKey="nField012FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field012Format
        {
            // ScriptIgnore does the same for JavaScriptSerializer. Script serialization of this
            // entity skips Field012Format instead of walking into the Format object and its own
            // members.
            get
            {
        		return _Field012Format;
            }
            set
            {
            		_Field012Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field013Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric12", Storage="_Field013Format", ThisKey="nField013FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field013Format
        {
            // EditorBrowsableState.Never only hides Field013Format from IntelliSense. The property
            // stays public and callable, and code that uses it still compiles.
            get
            {
        		return _Field013Format;
            }
            set
            {
            		_Field013Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field014Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric13", Storage="_Field014Format", ThisKey="nField014FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field014Format
        {
            // IsForeignKey=true marks PointExNumeric as the side that holds the key, here
            // nField014FormatUID, while nFormatUID on Format is the value being referenced.
            get
            {
        		return _Field014Format;
            }
            set
            {
            		_Field014Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field015Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric14", Storage="_Field015Format", ThisKey="nField015FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field015Format
        {
            // The attribute names _Field015Format as Storage, so LINQ to SQL can write that field
            // directly when it fills the relation. Code added to this setter would then not run on
            // load.
            get
            {
        		return _Field015Format;
            }
            set
            {
            		_Field015Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field016Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric15", Storage="_Field016Format", ThisKey="nField016FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field016Format
        {
            // Reading Field016Format does not touch nField016FormatUID. To learn which Format a
            // row points at without the loaded object, read that key column instead.
            get
            {
        		return _Field016Format;
            }
            set
            {
            		_Field016Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field017Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric16", Storage="_Field017Format", ThisKey="nField017FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field017Format
        {
            // Field 017 uses Format_PointExNumeric16, because 17 minus 1 gives 16. This is the
            // same offset used by every Format association here.
            get
            {
        		return _Field017Format;
            }
            set
            {
            		_Field017Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field018Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric17", Storage="_Field018Format", ThisKey="nField018FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field018Format
        {
            // ThisKey must name the member on PointExNumeric and OtherKey the one on Format.
            // Swapping nField018FormatUID and nFormatUID would send LINQ to SQL looking for each
            // column on the wrong type.
            get
            {
        		return _Field018Format;
            }
            set
            {
            		_Field018Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field019Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric18", Storage="_Field019Format", ThisKey="nField019FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field019Format
        {
            // Field019Format resolves through nField019FormatUID alone; the key columns of the
            // other numbered fields play no part in it.
            get
            {
        		return _Field019Format;
            }
            set
            {
            		_Field019Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field020Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric19", Storage="_Field020Format", ThisKey="nField020FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field020Format
        {
            // Because of JsonIgnore and ScriptIgnore, an object deserialized by either serializer
            // comes back with Field020Format unset, even if the input text held such a member.
            get
            {
        		return _Field020Format;
            }
            set
            {
            		_Field020Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field021Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric20", Storage="_Field021Format", ThisKey="nField021FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field021Format
        {
            // Assigning a Format with a different nFormatUID does not rewrite nField021FormatUID
            // in this code. That key keeps its previous value.
            get
            {
        		return _Field021Format;
            }
            set
            {
            		_Field021Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field022Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric21", Storage="_Field022Format", ThisKey="nField022FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field022Format
        {
            // Format_PointExNumeric21 is tied to field 022 only through the minus-one rule.
            // Renumbering a field therefore means renumbering its association name as well, so the
            // pattern stays readable.
            get
            {
        		return _Field022Format;
            }
            set
            {
            		_Field022Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field023Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric22", Storage="_Field023Format", ThisKey="nField023FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field023Format
        {
            // As with each accessor here, the getter has no side effects, so Field023Format can be
            // read repeatedly without extra work or database calls from this code.
            get
            {
        		return _Field023Format;
            }
            set
            {
            		_Field023Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field024Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric23", Storage="_Field024Format", ThisKey="nField024FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field024Format
        {
            // Field 024 pairs nField024FormatUID with nFormatUID: a row whose key is 7 resolves to
            // the Format row whose nFormatUID is 7.
            get
            {
        		return _Field024Format;
            }
            set
            {
            		_Field024Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field025Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric24", Storage="_Field025Format", ThisKey="nField025FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field025Format
        {
            // _Field025Format is shared by this property and the mapping, so a value written by
            // either one is what the other sees next.
            get
            {
        		return _Field025Format;
            }
            set
            {
            		_Field025Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field026Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric25", Storage="_Field026Format", ThisKey="nField026FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field026Format
        {
            // EditorBrowsable has no effect on the LINQ to SQL mapping. Field026Format is mapped
            // exactly like the properties that differ only in their key names.
            get
            {
        		return _Field026Format;
            }
            set
            {
            		_Field026Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field027Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric26", Storage="_Field027Format", ThisKey="nField027FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field027Format
        {
            // Field027Format and Field026Format both point into the Format table, but through
            // different keys, nField027FormatUID and nField026FormatUID. Each can therefore name a
            // different Format on the same row.
            get
            {
        		return _Field027Format;
            }
            set
            {
            		_Field027Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field028Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric27", Storage="_Field028Format", ThisKey="nField028FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field028Format
        {
            // These accessors make no existence check on nField028FormatUID; they only pass the
            // stored reference through unchanged.
            get
            {
        		return _Field028Format;
            }
            set
            {
            		_Field028Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field029Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric28", Storage="_Field029Format", ThisKey="nField029FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field029Format
        {
            // Field 029 takes suffix 28 (29 minus 1), giving Format_PointExNumeric28, with
            // nField029FormatUID as its key on this entity.
            get
            {
        		return _Field029Format;
            }
            // Assigning null here leaves nField029FormatUID holding its old value, because only
            // the reference is replaced.
            set
            {
            		_Field029Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field030Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric29", Storage="_Field030Format", ThisKey="nField030FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field030Format
        {
            // Field030Format is excluded from both serializers, so an API that returns
            // PointExNumeric as JSON must load and send the Format for field 030 separately if a
            // client needs it.
            get
            {
        		return _Field030Format;
            }
            set
            {
            		_Field030Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field031Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric30", Storage="_Field031Format", ThisKey="nField031FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field031Format
        {
            // The getter for field 031 does not load anything on demand. If the mapping did not
            // fill _Field031Format, this property returns whatever the field already holds.
            get
            {
        		return _Field031Format;
            }
            // Because the setter writes the field directly, setting Field031Format inside a query
            // projection or a loop has no effect beyond this one object.
            set
            {
            		_Field031Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field032Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric31", Storage="_Field032Format", ThisKey="nField032FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field032Format
        {
            // Field 032 resolves through nField032FormatUID against nFormatUID. With a key of 3,
            // for example, it pairs with the Format row whose nFormatUID is 3.
            get
            {
        		return _Field032Format;
            }
            set
            {
            		_Field032Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field033Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric32", Storage="_Field033Format", ThisKey="nField033FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field033Format
        {
            // Association Format_PointExNumeric32 belongs to field 033, following the one-below
            // suffix rule used by every Format association in this file.
            get
            {
        		return _Field033Format;
            }
            set
            {
            		_Field033Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field034Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric33", Storage="_Field034Format", ThisKey="nField034FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field034Format
        {
            // Storage="_Field034Format" ties the mapping to the backing field, not to this
            // property. Renaming that field requires changing the Storage string, or the mapping
            // can no longer find its target.
            get
            {
        		return _Field034Format;
            }
            set
            {
            		_Field034Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field035Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric34", Storage="_Field035Format", ThisKey="nField035FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field035Format
        {
            // IsForeignKey=true on field 035 says the key value lives in this entity's
            // nField035FormatUID, not on the Format side.
            get
            {
        		return _Field035Format;
            }
            set
            {
            		_Field035Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field036Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric35", Storage="_Field036Format", ThisKey="nField036FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field036Format
        {
            // Setting Field036Format does not raise property-change events from this code, so UI
            // bindings on this property are not told of the new value here.
            get
            {
        		return _Field036Format;
            }
            set
            {
            		_Field036Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field037Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric36", Storage="_Field037Format", ThisKey="nField037FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field037Format
        {
            // JsonIgnore on field 037 prevents nested Format objects from appearing in
            // Newtonsoft.Json output, so each serialized row stays flat with respect to this
            // relation.
            get
            {
        		return _Field037Format;
            }
            set
            {
            		_Field037Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field038Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric37", Storage="_Field038Format", ThisKey="nField038FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field038Format
        {
            // The Field038Format getter and setter touch only _Field038Format. No other field or
            // key is read or written, so they cannot affect the other numbered formats.
            get
            {
        		return _Field038Format;
            }
            set
            {
            		_Field038Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field039Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric38", Storage="_Field039Format", ThisKey="nField039FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field039Format
        {
            // Field 039 uses Format_PointExNumeric38. Its key pairing is nField039FormatUID to
            // nFormatUID, the same OtherKey shared by every Format association here.
            get
            {
        		return _Field039Format;
            }
            set
            {
            		_Field039Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field040Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric39", Storage="_Field040Format", ThisKey="nField040FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field040Format
        {
            // Every Format association in this file uses nFormatUID as OtherKey, so all of them
            // point into the same Format key. Field 040 differs from the others only in its
            // ThisKey, nField040FormatUID.
            get
            {
        		return _Field040Format;
            }
            set
            {
            		_Field040Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field041Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric40", Storage="_Field041Format", ThisKey="nField041FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field041Format
        {
            // Reading Field041Format returns the held object directly. Comparing it with null is
            // the only way this code offers to tell whether the relation is present.
            get
            {
        		return _Field041Format;
            }
            set
            {
            		_Field041Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field042Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric41", Storage="_Field042Format", ThisKey="nField042FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field042Format
        {
            // Field 042 resolves nField042FormatUID to nFormatUID. The association name
            // Format_PointExNumeric41 follows the minus-one rule, since 42 minus 1 is 41.
            get
            {
        		return _Field042Format;
            }
            // The setter accepts any Format instance, including one whose nFormatUID differs from
            // nField042FormatUID. This code does not bring the two into line.
            set
            {
            		_Field042Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field043Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric42", Storage="_Field043Format", ThisKey="nField043FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field043Format
        {
            // ScriptIgnore on field 043 keeps JavaScriptSerializer from serializing the Format, so
            // script output for this entity does not follow this relation.
            get
            {
        		return _Field043Format;
            }
            set
            {
            		_Field043Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field044Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric43", Storage="_Field044Format", ThisKey="nField044FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field044Format
        {
            // _Field044Format is the Storage for this association, so both the mapping and this
            // getter read from that one field.
            get
            {
        		return _Field044Format;
            }
            set
            {
            		_Field044Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field045Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric44", Storage="_Field045Format", ThisKey="nField045FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field045Format
        {
            // Field 045 maps through association Format_PointExNumeric44, with nField045FormatUID
            // as the key on this row.
            get
            {
        		return _Field045Format;
            }
            set
            {
            		_Field045Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field046Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric45", Storage="_Field046Format", ThisKey="nField046FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field046Format
        {
            // EditorBrowsableState.Never applies only to editors that honour it. Field046Format
            // remains a normal public member for reflection and for code that names it.
            get
            {
        		return _Field046Format;
            }
            set
            {
            		_Field046Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field047Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric46", Storage="_Field047Format", ThisKey="nField047FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field047Format
        {
            // Field047Format and Field048Format can hold the same Format object when
            // nField047FormatUID and nField048FormatUID carry the same value, for example both 5.
            get
            {
        		return _Field047Format;
            }
            set
            {
            		_Field047Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field048Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric47", Storage="_Field048Format", ThisKey="nField048FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field048Format
        {
            // The getter for field 048 has no fallback: it does not substitute a default Format
            // when the backing field is empty.
            get
            {
        		return _Field048Format;
            }
            set
            {
            		_Field048Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field049Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric48", Storage="_Field049Format", ThisKey="nField049FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field049Format
        {
            // Field 049 pairs nField049FormatUID with nFormatUID under Format_PointExNumeric48,
            // which is 49 minus 1.
            get
            {
        		return _Field049Format;
            }
            set
            {
            		_Field049Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field050Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric49", Storage="_Field050Format", ThisKey="nField050FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field050Format
        {
            // Field 050 is serialized by neither Newtonsoft.Json nor JavaScriptSerializer.
            // Round-tripping an entity through either format loses this reference, and it must be
            // reloaded afterwards.
            get
            {
        		return _Field050Format;
            }
            // Writing Field050Format replaces _Field050Format and nothing else, so the old Format
            // object is simply no longer held by this entity.
            set
            {
            		_Field050Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field051Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric50", Storage="_Field051Format", ThisKey="nField051FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field051Format
        {
            // Field 051 uses association Format_PointExNumeric50. Its key on this entity is
            // nField051FormatUID.
            get
            {
        		return _Field051Format;
            }
            set
            {
            		_Field051Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field052Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric51", Storage="_Field052Format", ThisKey="nField052FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field052Format
        {
            // The getter for field 052 reads _Field052Format without any lock. Concurrent readers
            // and writers on one instance see whichever assignment happened last.
            get
            {
        		return _Field052Format;
            }
            set
            {
            		_Field052Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field053Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric52", Storage="_Field053Format", ThisKey="nField053FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field053Format
        {
            // Because the mapping can fill _Field053Format directly, a breakpoint in this setter
            // will not show values set by LINQ to SQL when rows are read.
            get
            {
        		return _Field053Format;
            }
            set
            {
            		_Field053Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field054Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric53", Storage="_Field054Format", ThisKey="nField054FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field054Format
        {
            // Field 054 resolves nField054FormatUID to nFormatUID. A key of 54, for example, pairs
            // it with the Format row whose nFormatUID is 54, regardless of the field number.
            get
            {
        		return _Field054Format;
            }
            set
            {
            		_Field054Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field055Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric54", Storage="_Field055Format", ThisKey="nField055FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field055Format
        {
            // Association Format_PointExNumeric54 belongs to field 055, one below the field number
            // as for every Format relation here.
            get
            {
        		return _Field055Format;
            }
            set
            {
            		_Field055Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field056Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric55", Storage="_Field056Format", ThisKey="nField056FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field056Format
        {
            // IsForeignKey=true for field 056 makes nField056FormatUID the holder of the
            // reference. Format rows do not point back through this association's key.
            get
            {
        		return _Field056Format;
            }
            set
            {
            		_Field056Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field057Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric56", Storage="_Field057Format", ThisKey="nField057FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field057Format
        {
            // Field057Format is hidden from IntelliSense and skipped by both serializers, like
            // each navigation property in this file.
            get
            {
        		return _Field057Format;
            }
            set
            {
            		_Field057Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field058Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric57", Storage="_Field058Format", ThisKey="nField058FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field058Format
        {
            // Field 058 maps through Format_PointExNumeric57 with nField058FormatUID as ThisKey.
            get
            {
        		return _Field058Format;
            }
            // The setter for field 058 does not validate the Format, so assigning one whose
            // nFormatUID differs from nField058FormatUID is accepted silently.
            set
            {
            		_Field058Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field059Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric58", Storage="_Field059Format", ThisKey="nField059FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field059Format
        {
            // Field 059 uses Format_PointExNumeric58, pairing nField059FormatUID with nFormatUID.
            get
            {
        		return _Field059Format;
            }
            set
            {
            		_Field059Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field060Format.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric59", Storage="_Field060Format", ThisKey="nField060FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format Field060Format
        {
            // Field 060 is the last Format association here; its name Format_PointExNumeric59 is
            // the highest suffix in the file, following the field-number-minus-one rule.
            get
            {
        		return _Field060Format;
            }
            set
            {
            		_Field060Format = value;
            }
		}

		/// <summary>
		/// Gets or sets the Point.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Point_PointExNumeric", Storage="_Point", ThisKey="nPointUID", OtherKey="nPointUID", IsForeignKey=true)]
        public Point Point
        {
            // Links this row to its Point. ThisKey and OtherKey both name nPointUID, so the Point
            // whose nPointUID equals this row's nPointUID is the one held here.
            get
            {
        		return _Point;
            }
            // Assigning a different Point only changes the held reference; nPointUID on this
            // entity keeps its earlier value in this code.
            set
            {
            		_Point = value;
            }
		}

		/// <summary>
		/// Gets or sets the Field001Unit.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_PointExNumeric", Storage="_Field001Unit", ThisKey="nField001UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        public Unit Field001Unit
        {
            // Field 001 uses its own association, Unit_PointExNumeric, keyed from nField001UnitUID
            // to nUnitUID. It therefore refers to a Unit row rather than a Format row.
            get
            {
        		return _Field001Unit;
            }
            // As with the Format and Point setters above, this only stores the value.
            // nField001UnitUID is not touched, and null is stored as given.
            set
            {
            		_Field001Unit = value;
            }
		}
    }
}
