/*
 * Realm-stored record of a person and their office presence, filled from JSON through the
 * JsonProperty names. Realm stores only auto-implemented properties, so the DateTime values
 * arriving from JSON go through MoveDate and SyncDate. Those setters copy them into LastMoveDate
 * and LastSyncDate, which are the properties Realm stores. Preserve keeps the members from being
 * stripped by the linker. The copy constructor carries over the name, place, department, sensor,
 * exit, phone, email, Skype and HasKey fields only, so the other properties keep their defaults.
 */
using System;
using Realms;
using Newtonsoft.Json;
using Realms.Weaving;

namespace Garnebex.Model
{
    // http://realm.io/docs/xamarin/latest/
    public class Person : RealmObject
    {
        [Preserve]
        public Person() { }

        public Person(Person person)
        {
            Name = person.Name;
            CurrentPlace = person.CurrentPlace;
            Department = person.Department;
            LastMoveSensor = person.LastMoveSensor;
            Exited = person.Exited;
            PhoneNumber = person.PhoneNumber;
            InnerPhoneNumber = person.InnerPhoneNumber;
            Email = person.Email;
            Skype = person.Skype;
            HasKey = person.HasKey;
        }

        [Preserve, JsonProperty("P_FIO")]
        public string Name { get; set; }
        [JsonProperty("PLACENAME"), Preserve]
        public string CurrentPlace { get; set; }
        [JsonProperty("DEPARTMENT"), Preserve]
        public string Department { get; set; }
        [JsonProperty("H_NAME"), Preserve]
        public string LastMoveSensor { get; set; }
        /// <summary>
        /// Only a JSON entry point, since Realm does not store full properties; read stored values
        /// from LastMoveDate.
        /// </summary>
        [JsonProperty("R_DT")]
        public DateTime MoveDate
        {
            get
            {
                return _moveDate;
            }
            set
            {
                _moveDate = value;
                // The copy is what makes the move time persist.
                LastMoveDate = value;
            }
        }

        DateTime _moveDate;

        [Preserve]
        public DateTimeOffset LastMoveDate { get; set; }

        [JsonProperty("EXITED"), Preserve]
        public int Exited { get; set; }
        [JsonProperty("TEL"), Preserve]
        public string PhoneNumber { get; set; }
        [JsonProperty("TEL2"), Preserve]
        public string InnerPhoneNumber { get; set; }
        [JsonProperty("EMAIL"), Preserve]
        public string Email { get; set; }
        [JsonProperty("SKYPE"), Preserve]
        public string Skype { get; set; }
        [JsonProperty("HASKEY"), Preserve]
        public string HasKey { get; set; }
        [JsonProperty("KEYOWNER"), Preserve]
        public string KeyOwner { get; set; }
        [JsonProperty("USERID"), Preserve]
        public string UserId { get; set; }
        [JsonProperty("BIRTHDAY"), Preserve]
        public string Birthday { get; set; }
        [JsonProperty("LASTSYNC")]
        public DateTime SyncDate
        {
            get
            {
                return _syncDate;
            }
            set
            {
                _syncDate = value;
                // Same mirroring as MoveDate: LastSyncDate is the stored copy.
                LastSyncDate = value;
            }
        }

        DateTime _syncDate;

        [Preserve]
        public DateTimeOffset LastSyncDate { get; set; }

        [Preserve]
        public string Photo { get; set; }
        [Preserve]
        public bool IsStabPerson { get; set; }
        [Preserve]
        public bool IsGroupPerson { get; set; }

        /// <summary>
        /// A plain field, so Realm skips it; it takes the resource text in the culture current when
        /// the object is built.
        /// </summary>
        public readonly string PersonOutOfOfficeGroupTitle = Properties.Resources.AbsentAtOffice;
    }
}
