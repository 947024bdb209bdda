using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Json;

namespace bravator.Models
{
    /// <summary>
    /// Base of the LINQ to SQL entities: audit columns, change notification, stamping and the
    /// save and delete entry points that open their own context.
    /// </summary>
    public class MetTrackModel : INotifyPropertyChanging, INotifyPropertyChanged
    {
        public enum StampType { AddStamp, UpdateStamp }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A new record is active (-1) until its caller says otherwise.
        /// </summary>
        protected MetTrackModel()
        {
            lActive = -1;
        }

        public virtual int lActive { get; set; }
        public virtual int lDeleted { get; set; }
        public virtual int lApproved { get; set; }
        public virtual int lAdded { get; set; }
        public virtual Guid nAddFacilityUID { get; set; }
        public virtual Guid nAddUserUID { get; set; }
        public virtual DateTime tAddTime { get; set; }
        public virtual Guid nUpdateFacilityUID { get; set; }
        public virtual Guid nUpdateUserUID { get; set; }
        public virtual DateTime tUpdateTime { get; set; }
        public virtual DateTime tMobileTime { get; set; }
        public virtual DateTime? tSystemUpdateTime { get; set; }

        [JsonIgnore, ScriptIgnore]
        public virtual string TableName { get; }
        [JsonIgnore, ScriptIgnore]
        public virtual string PrimaryKeyName { get; }
        [JsonIgnore, ScriptIgnore]
        public virtual Guid PrimaryKey { get; }

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
                this.PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The add stamp also sets the update fields, so a new row starts with both.
        /// </summary>
        public void UpdateControlFields(CymeToDataContext db, StampType stampType)
        {
            var user = NorbetraUser.CurrentUser;
            if (stampType == StampType.AddStamp)
            {
                nAddUserUID = user.nUserUID;
                nAddFacilityUID = user.ActiveFacility;
                tAddTime = DateTime.UtcNow;
            }
            nUpdateUserUID = user.nUserUID;
            nUpdateFacilityUID = user.ActiveFacility;
            tUpdateTime = DateTime.UtcNow;
        }

        internal virtual Guid Insert(CymeToDataContext db) { throw new NotSupportedException(); }
        internal virtual bool Update(CymeToDataContext db) { throw new NotSupportedException(); }
        internal virtual byte Delete(CymeToDataContext db) { throw new NotSupportedException(); }

        public Guid Insert()
        {
            using (var db = new CymeToDataContext())
                return Insert(db);
        }

        public bool Update()
        {
            using (var db = new CymeToDataContext())
                return Update(db);
        }

        /// <summary>
        /// 0 is success; the update user and facility are stamped first.
        /// </summary>
        public byte Delete()
        {
            using (var db = new CymeToDataContext())
            {
                UpdateControlFields(db, StampType.UpdateStamp);
                return Delete(db);
            }
        }

        private bool validating;

        /// <summary>
        /// From outside, runs the model's Validate(db, ...) on a context of its own; called again
        /// from inside that (the "base validation"), checks the validation attributes.
        /// </summary>
        public void Validate(ModelStateDictionary state, IValueProvider formData = null)
        {
            if (validating)
            {
                ValidateFields(state);
                return;
            }
            validating = true;
            try
            {
                using (var db = new CymeToDataContext())
                    Validate(db, state, formData);
            }
            finally
            {
                validating = false;
            }
        }

        public virtual void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            ValidateFields(state);
        }

        /// <summary>
        /// Adds an error for each field that fails a validation attribute (those of the registered
        /// metadata class too) and has none yet.
        /// </summary>
        void ValidateFields(ModelStateDictionary state)
        {
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(this))
                foreach (var a in p.Attributes.OfType<ValidationAttribute>())
                    if (state.IsValidField(p.Name) && !a.IsValid(p.GetValue(this)))
                        state.AddModelError(p.Name, a.FormatErrorMessage(p.DisplayName));
        }

        public string ToFullJSON()
        {
            return JsonConvert.SerializeObject(this, new ExtJsonDateConverter());
        }
    }
}
