/*
 * Person records are managed through the shared entity base: the current person is held in Child
 * and the loaded list in Parent, and the methods below read and write those two shared properties.
 * Inserts and updates first run IsUnique, which checks username, email and mobile number against
 * other records and collects every clash into Message. Password and PIN changes act on Child, so
 * Child must already hold the stored person. Both are hashed from the person's Seed plus the
 * entered text using the algorithm named in the Hash_Algorithm app setting. Failures are reported
 * through return values of -1, 0 or false, with the reason left in Message.
 */
#region

using System;
using System.Configuration;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Web.Security;
using FenviTec.Common.System.String;
using FenviTec.Common.System.Reflection;
using FenviTec.Publisher.Common.Security;
using FenviTec.Publisher.Data.DataEntities;

#endregion

namespace FenviTec.Publisher.Data.DataManagers
{
    public class EmPeople : EmBase<People, PeoplePerson>
    {
        /// <summary>
        /// With no person given, Child starts as null until one is loaded or assigned.
        /// </summary>
        public EmPeople() : this(null) {}

        public EmPeople(PeoplePerson person)
        {
            Child = person;
            // Username is the key field and surname the ordinal field.
            KeyFieldName = ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.Username);
            OrdinalFieldName = ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.Surname);
        }

        #region Get / Set

        public People People
        {
            get { return Parent; }
            set { Parent = value; }
        }

        public PeoplePerson Person
        {
            get { return Child; }
            set { Child = value; }
        }

        #endregion

        #region Insert / Update

        /// <summary>
        /// Returns -1 when the insert fails or the person is not unique. Otherwise it returns the
        /// stored ID, after the password has been hashed and saved in a second update.
        /// </summary>
        public int InsertPerson(PeoplePerson newPerson, string password)
        {
            var returnValue = -1;
            Child = newPerson;

            if (Insert() > 0)
            {
                // The password is set only after the insert, because SetPassword hashes with
                // Child.Seed and saves through an update of the stored record.
                SetPassword(password);
                returnValue = Child.ID;
            }

            return returnValue;
        }

        public int Insert()
        {
            // Child is replaced by the entity built from it before the uniqueness check, so the
            // check and the insert both see that built entity.
            Child = CreateNewEntity(Child);

            if (IsUnique(Child))
            {
                return base.Insert(Child);
            }

            // Returns 0, not -1, when the person is not unique; Message then holds the reasons.
            return 0;
        }

        public int UpdatePerson(PeoplePerson newPerson, string password)
        {
            var personId = Update(newPerson);
            if (personId > 0)
            {
                // An empty or null password leaves the stored hash as it was, so an edit form can
                // leave the password blank.
                if (!String.IsNullOrEmpty(password))
                {
                    SetPassword(password);
                }
            }

            return personId;
        }

        public int UpdatePersonPin(PeoplePerson newPerson, string oldPin, string newPin)
        {
            var returnValue = -1;
            if (Update(newPerson) > 0)
            {
                // A person with no PIN yet gets the new one directly; otherwise the old PIN must
                // hash to the stored value first.
                var pinSet = String.IsNullOrEmpty(Child.PIN) ? SetPin(newPin) : SetPinCheckOld(oldPin, newPin);
                if (pinSet) returnValue = Child.ID;
            }

            return returnValue;
        }

        public override int Update(PeoplePerson newPerson)
        {
            var returnValue = -1;

            // Returns -1 for a null person or one that clashes with another record.
            if (newPerson != null)
            {
                if (IsUnique(newPerson))
                {
                    newPerson.LastUpdatedDateTime = DateTime.UtcNow;
                    newPerson.LastUpdatedIP = HttpContext.Current.Request.UserHostAddress;

                    var storedPerson = SelectChildById(newPerson.ID);
                    // ActiveChangeDateTime moves only when the Active flag actually differs from
                    // the stored record, so saving unchanged data keeps the original change time.
                    if (storedPerson != null && newPerson.Active != storedPerson.Active)
                    {
                        newPerson.ActiveChangeDateTime = DateTime.UtcNow;
                    }
                    
                    if (UpdateOrInsertChild(newPerson, 0, 0) > 0) returnValue = Child.ID; // new id if inserted

                    // Child is brought into line with the caller's PersonRef after the save.
                    if (newPerson.PersonRef != Child.PersonRef)
                    {
                        Child.PersonRef = newPerson.PersonRef;
                    }
                }
            }
            return returnValue;
        }
        #endregion

        #region Select
        public PeoplePerson SelectPersonById(int personId)
        {
            return SelectChildById(personId);
        }

        public PeoplePerson SelectPersonByUsername(string username)
        {
            return SelectChildByFieldValue(ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.Username), username);
        }

        public PeoplePerson SelectPersonByEmail(string email)
        {
            return SelectChildByFieldValue(ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.Email), email);
        }

        public PeoplePerson SelectPersonByMobileNo(string mobileNo)
        {
            // Only the mobile number is lowercased before the lookup; the other lookups pass the
            // value as given.
            return SelectChildByFieldValue(ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.MobileNo), mobileNo.ToLower());
        }

        public PeoplePerson SelectPersonByUsernameEmailMobile(string value)
        {
            var returnEntity = SelectPersonByUsername(value);
            if (returnEntity == null) returnEntity = SelectPersonByEmail(value);
            if (returnEntity == null) returnEntity = SelectPersonByMobileNo(value);

            return returnEntity;
        }

        public PeoplePerson SelectPersonBySessionGuid(string sessionGuid)
        {
            return SelectChildByFieldValue(ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.SessionGUID), sessionGuid);
        }

        public PeoplePerson SelectPersonByRfid(string rfidNo)
        {
            return SelectChildByFieldValue(ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.RFID), rfidNo);
        }

        /// <summary>
        /// An empty or null filter falls back to every person registered on this site's domain. The
        /// method returns Parent rather than the select call's result, so it relies on the
        /// selection being stored there.
        /// </summary>
        public People SelectPeopleByFilter(string filterExpressions)
        {
            if (!String.IsNullOrEmpty(filterExpressions))
            {
                SelectChildrenByFilterExpressions(filterExpressions);
            }
            else
            {
                SelectPeopleByWebsite();
            }

            return Parent;
        }

        public People SelectPeopleByWebsite()
        {
            // Matches RegisteredWebsite against the Domain_Name setting, the same value
            // UpdateDefaults stamps on new people.
            return SelectChildrenByElementValue(ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.RegisteredWebsite), ConfigurationManager.AppSettings["Domain_Name"]);
        }

        #endregion

        #region Confirm Unique
        /// <summary>
        /// Every check runs even after one fails, so Message lists each clash on its own line.
        /// Message becomes empty when the person is unique.
        /// </summary>
        public override bool IsUnique(PeoplePerson personToCheck)
        {
            var returnMessage = new StringBuilder();
            var messages = new EmUserMessages();
            var returnValue = true;

            if (UsernameInUse(personToCheck.ID, personToCheck.Username))
            {
                returnMessage.AppendLine(messages.SelectMessageByKey("UsernameInUse"));
                returnValue = false;
            }

            if (EmailInUse(personToCheck.ID, personToCheck.Email))
            {
                returnMessage.AppendLine(messages.SelectMessageByKey("EmailInUse"));
                returnValue = false;
            }

            if (MobileNoInUse(personToCheck.ID, personToCheck.MobileNo))
            {
                returnMessage.AppendLine(messages.SelectMessageByKey("MobileNoInUse"));
                returnValue = false;
            }

            Message = returnMessage.ToString();

            return returnValue;
        }

        public bool EmailInUse(int id, string email)
        {
            return ChildExistsByFieldValue(id, ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.Email), email);
        }

        public bool UsernameInUse(int id, string username)
        {
            return ChildExistsByFieldValue(id, ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.Username), username);
        }

        public bool MobileNoInUse(int id, string mobileNo)
        {
            return ChildExistsByFieldValue(id, ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.MobileNo), mobileNo);
        }

        /// <summary>
        /// With an id of zero or less no lookup is made and false is returned. Message is written
        /// only when the RFID is found in use.
        /// </summary>
        public bool RfidInUse(int id, string rfId)
        {
            var returnValue = false;

            if (id > 0)
            {
                if (ChildExistsByFieldValue(id, ReflectionUtility.GetPropertyName<PeoplePerson, string>(i => i.RFID), rfId))
                {
                    returnValue = true;

                    Message = "RFID is already in use.";
                }
            }
            return returnValue;
        }

        #endregion

        #region Update Defaults

        public override void UpdateDefaults()
        {
            var roles = ConfigurationManager.AppSettings["Person_default_roles"];
            // A new record ID is taken only for an unsaved person (ID 0); an existing ID is kept.
            if (Child.ID == 0) Child.ID = GetNewRecordId();

            Child.Roles = roles;
            Child.RegisteredWebsite = ConfigurationManager.AppSettings["Domain_Name"];
            Child.RegisteredDateTime = DateTime.UtcNow;
            Child.LastLoginDateTime = DateTime.UtcNow;
            Child.LastUpdatedDateTime = DateTime.UtcNow;
            Child.AccountBalance = 0.0M;
            // A new person starts inactive, with zero balance and zero logins.
            Child.Active = false;
            Child.DirectDebitSetup = false;
            Child.UserChangedDetails = true;
            Child.NoTimesLoggedIn = 0;
            Child.PersonRef = 0;

            // A fresh seed is prepended to every password and PIN before hashing. A hash made
            // under an earlier seed will not match after this.
            Child.Seed = Security.GetPasswordSeed();

            // Outside a web request the IP fields are left unset instead of failing.
            if (HttpContext.Current == null) return;
            Child.RegisteredIP = HttpContext.Current.Request.UserHostAddress;
            Child.LastUpdatedIP = HttpContext.Current.Request.UserHostAddress;
        }

        /// <summary>
        /// Adds one and saves through the override, so the uniqueness checks apply. For example, 41
        /// becomes 42. The incremented value is returned whatever Update returns.
        /// </summary>
        public long GetNewPersonRef()
        {
            Child.PersonRef = Child.PersonRef + 1;
            Update(Child);
            return Child.PersonRef;
        }

        #endregion

        #region Policy Confirm Password

        public bool SetPasswordCheckOld(string oldPassword, string password)
        {
            var setPassword = false;
            // The entered old password is hashed the same way as a stored one, Seed + text, so the
            // two hashes can be compared directly.
            var hashedEnteredPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(Child.Seed + oldPassword, ConfigurationManager.AppSettings["Hash_Algorithm"]);

            if (hashedEnteredPassword == Child.Password)
            {
                setPassword = SetPassword(password);
            }
            else
            {
                Message = "Old password does not match.";
            }

            return setPassword;
        }

        public bool SetPassword(string password)
        {
            var returnValue = false;

            if (!String.IsNullOrEmpty(password))
            {
                // The comparison with the username is an exact, case-sensitive string match.
                if (password != Child.Username)
                {
                    Child.Password = FormsAuthentication.HashPasswordForStoringInConfigFile(Child.Seed + password, ConfigurationManager.AppSettings["Hash_Algorithm"]);
                    // Setting a password clears any pending reset flag.
                    Child.ResetPassword = false;
                   
                    // base.Update is used, skipping this class's uniqueness check and the update
                    // time and IP stamping.
                    if (base.Update(Child) > 0)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        Message = "Update failed.";
                    }
                }
                else
                {
                    Message = "Password cannot be the same as username.";
                }
            }
            else
            {
                Message = "Password is null.";
            }

            return returnValue;
        }
        #endregion

        #region Policy Confirm Pin

        public bool SetPinCheckOld(string oldPin, string newPin)
        {
            var returnValue = false;
            var hashedEnteredPin = FormsAuthentication.HashPasswordForStoringInConfigFile(Child.Seed + oldPin, ConfigurationManager.AppSettings["Hash_Algorithm"]);

            if (hashedEnteredPin == Child.PIN)
            {
                returnValue = SetPin(newPin);
            }
            else
            {
                Message = "Old PIN does not match.";
            }

            return returnValue;
        }

        public bool SetPin(string newPin)
        {
            // Starts as true and is cleared only on an empty PIN or a failed save.
            var returnValue = true;

            if (!String.IsNullOrEmpty(newPin))
            {
                var hashedPin = FormsAuthentication.HashPasswordForStoringInConfigFile(Child.Seed + newPin, ConfigurationManager.AppSettings["Hash_Algorithm"]);
                var tempPin = Child.PIN;

                Child.PIN = hashedPin;
                if (base.Update(Child) <= 0)
                {
                    // The previous PIN hash is restored on a failed save, so Child still matches
                    // the stored record.
                    Child.PIN = tempPin;
                    Message = "Update failed.";
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
                Message = "PIN is null.";
            }

            return returnValue;
        }
        #endregion

        public void IncrementNoTimesLoggedIn()
        {
            Child.NoTimesLoggedIn = Child.NoTimesLoggedIn + 1;
            // The save result is ignored, so a failed save still leaves the count raised on Child.
            base.Update(Child);
        }
    }
}
