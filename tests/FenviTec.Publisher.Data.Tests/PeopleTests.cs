/*
 * Tests the EmPeople account jobs against both web-hosted stores, the XML one and the SQL one.
 * Each body runs through Stores.Run in a freshly emptied store, so the first insert gets ID 1 and
 * each later insert gets the next number. A test writes people built by NewPerson, then reads them
 * back through a new EmPeople so that only stored values are checked. Password and PIN hashes are
 * checked by recomputing them with Hash from the stored seed. Message is read from the same
 * EmPeople instance that made the refused call.
 */
using System.Configuration;
using System.Linq;
using System.Web.Security;
using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataManagers;
using Xunit;

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// The account jobs of EmPeople, each run inside a request of an ASP.NET application.
    /// </summary>
    public class PeopleTests
    {
        /// <summary>
        /// Username, email and mobile vary per person, and SessionGUID and RFID are built from the
        /// username, so every person gets distinct keys; for example, "sam" gives "guid-sam" and
        /// "rfid-sam".
        /// </summary>
        private static PeoplePerson NewPerson(string username, string email, string mobileNo)
        {
            return new PeoplePerson { Title = "Ms", Name = "Jo", Surname = "Smith", Username = username, Email = email, MobileNo = mobileNo, SessionGUID = "guid-" + username, RFID = "rfid-" + username };
        }

        /// <summary>
        /// Builds the hash the tests expect EmPeople to store: the person's Seed joined in front of
        /// the secret, hashed with the algorithm named by the Hash_Algorithm app setting. Pass a
        /// person read back from the store, because Seed is filled in by the insert.
        /// </summary>
        private static string Hash(PeoplePerson person, string secret)
        {
            // For example, a seed "x" and a secret "s3cret" give the hash of "xs3cret".
            return FormsAuthentication.HashPasswordForStoringInConfigFile(person.Seed + secret, ConfigurationManager.AppSettings["Hash_Algorithm"]);
        }

        /// <summary>
        /// Each theory runs once in each web store, so both stores must give the same IDs, messages
        /// and hashes.
        /// </summary>
        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void InsertPersonSetsTheDefaultsAndStoresThePasswordHashed(string store)
        {
            // The body captures no variables, so it can be sent into the store's domain and run
            // there inside a request.
            Stores.Run(store, () =>
            {
                var id = new EmPeople().InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");

                var stored = new EmPeople().SelectPersonById(id);
                // NewPerson sets none of Roles, RegisteredWebsite or RegisteredIP, so the insert
                // must fill in these values itself.
                Assert.Equal(1, id);
                Assert.Equal("member", stored.Roles);
                Assert.Equal("example.org", stored.RegisteredWebsite);
                Assert.Equal("127.0.0.1", stored.RegisteredIP);
                Assert.False(string.IsNullOrEmpty(stored.Seed));
                Assert.Equal(Hash(stored, "s3cret"), stored.Password);
                // The failed comparison with another secret shows that the stored hash depends on
                // the secret and is not a fixed value.
                Assert.NotEqual(Hash(stored, "other"), stored.Password);
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void ASecondPersonWithTheSameDetailsIsRefusedWithTheStoredMessages(string store)
        {
            Stores.Run(store, () =>
            {
                new EmPeople().InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");
                // A second instance is used so that Message holds only the refusals from its own
                // calls.
                var people = new EmPeople();

                // All three keys clash, and Message contains all three texts, so the insert checks
                // every key before refusing instead of stopping at the first clash.
                Assert.Equal(-1, people.InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "other"));
                Assert.Contains("This username is already in use.", people.Message);
                Assert.Contains("This email address is already in use.", people.Message);
                Assert.Contains("This mobile number is already in use.", people.Message);
                // The refused insert used up no ID, so the next person gets 2.
                Assert.Equal(2, people.InsertPerson(NewPerson("sam", "sam@example.org", "07700900002"), "s3cret"));
                // A person with no email or mobile number is accepted: the missing values do not
                // clash with the stored ones.
                Assert.Equal(3, people.InsertPerson(new PeoplePerson { Username = "cy", Name = "Cy" }, "pw123"));
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void UpdatePersonChangesThePasswordOnlyWhenOneIsGiven(string store)
        {
            Stores.Run(store, () =>
            {
                var id = new EmPeople().InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");
                var people = new EmPeople();
                var person = people.SelectPersonById(id);

                person.Surname = "Jones";
                // A null password means "keep the old one", and a successful update returns the
                // person's ID.
                Assert.Equal(id, people.UpdatePerson(person, null));
                var stored = new EmPeople().SelectPersonById(id);
                Assert.Equal("Jones", stored.Surname);
                Assert.Equal("127.0.0.1", stored.LastUpdatedIP);
                Assert.Equal(Hash(stored, "s3cret"), stored.Password);

                // The stored person, which carries the old hash, gets the new password. Hash
                // reuses stored.Seed, so the test expects the update to keep the seed unchanged.
                Assert.Equal(id, people.UpdatePerson(stored, "n3w"));
                Assert.Equal(Hash(stored, "n3w"), new EmPeople().SelectPersonById(id).Password);
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void FlippingActiveStampsTheChangeTimeOnlyThen(string store)
        {
            Stores.Run(store, () =>
            {
                var people = new EmPeople();
                var id = people.InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");
                var person = people.SelectPersonById(id);
                // The timestamp is taken before any change to Active, so the later comparison
                // shows that the update set it.
                var unset = person.ActiveChangeDateTime;

                person.Active = !person.Active;
                Assert.Equal(id, people.UpdatePerson(person, null));
                var stored = new EmPeople().SelectPersonById(id);
                Assert.Equal(person.Active, stored.Active);
                Assert.NotEqual(unset, stored.ActiveChangeDateTime);

                // This update changes only Surname. Active is unchanged, so the timestamp read
                // back must be the same as before.
                stored.Surname = "Jones";
                Assert.Equal(id, people.UpdatePerson(stored, null));
                Assert.Equal(stored.ActiveChangeDateTime, new EmPeople().SelectPersonById(id).ActiveChangeDateTime);
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void SetPasswordCheckOldKeepsThePasswordPolicy(string store)
        {
            Stores.Run(store, () =>
            {
                // The same instance inserts and then changes the password, so SetPasswordCheckOld
                // acts on the person this instance holds after InsertPerson, with no select
                // needed.
                var people = new EmPeople();
                people.InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");

                // The checks run in the order shown: the old password first, then a clash with the
                // username, then an empty password. Each refusal replaces Message instead of
                // adding to it.
                Assert.False(people.SetPasswordCheckOld("wrong", "n3w"));
                Assert.Equal("Old password does not match.", people.Message);
                Assert.False(people.SetPasswordCheckOld("s3cret", "jo"));
                Assert.Equal("Password cannot be the same as username.", people.Message);
                Assert.False(people.SetPasswordCheckOld("s3cret", ""));
                Assert.Equal("Password is null.", people.Message);
                Assert.True(people.SetPasswordCheckOld("s3cret", "n3w"));

                var stored = new EmPeople().SelectPersonByUsername("jo");
                Assert.Equal(Hash(stored, "n3w"), stored.Password);
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void PinsAreSetThenChangedAgainstTheOldPin(string store)
        {
            Stores.Run(store, () =>
            {
                var people = new EmPeople();
                var id = people.InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");

                // A null old PIN is accepted while no PIN is set yet.
                Assert.Equal(id, people.UpdatePersonPin(people.SelectPersonById(id), null, "1234"));
                // people.Person is the person held after the call, and its Seed matches the stored
                // one.
                Assert.Equal(Hash(people.Person, "1234"), new EmPeople().SelectPersonById(id).PIN);

                Assert.Equal(id, people.UpdatePersonPin(people.SelectPersonById(id), "1234", "5678"));
                Assert.Equal(Hash(people.Person, "5678"), new EmPeople().SelectPersonById(id).PIN);

                Assert.False(people.SetPinCheckOld("0000", "9999"));
                Assert.Equal("Old PIN does not match.", people.Message);
                // SetPin skips the old-PIN check, but it still refuses an empty PIN.
                Assert.False(people.SetPin(""));
                Assert.Equal("PIN is null.", people.Message);
                Assert.True(people.SetPin("4321"));
                Assert.Equal(Hash(people.Person, "4321"), new EmPeople().SelectPersonById(id).PIN);

                // A refused PIN or a refused update gives -1, not the person's ID.
                Assert.Equal(-1, new EmPeople().UpdatePersonPin(new EmPeople().SelectPersonById(id), "0000", "9999"));
                // A second person is renamed to the taken username "jo". The update is refused,
                // and the PIN is not written either.
                var otherId = new EmPeople().InsertPerson(NewPerson("al", "al@example.org", "07700900002"), "s3cret");
                var other = new EmPeople().SelectPersonById(otherId);
                other.Username = "jo";
                Assert.Equal(-1, new EmPeople().UpdatePersonPin(other, null, "1111"));
                Assert.Null(new EmPeople().SelectPersonById(otherId).PIN);
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void PeopleAreFoundByEachOfTheirKeys(string store)
        {
            Stores.Run(store, () =>
            {
                var people = new EmPeople();
                people.InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");
                people.InsertPerson(NewPerson("sam", "sam@example.org", "07700900002"), "s3cret");

                Assert.Equal(2, people.SelectPersonByUsername("sam").ID);
                Assert.Equal(1, people.SelectPersonByEmail("jo@example.org").ID);
                Assert.Equal(2, people.SelectPersonByMobileNo("07700900002").ID);
                // The combined lookup matches the value against the username, the email and the
                // mobile number in turn, and it returns null when none of them match.
                Assert.Equal(1, people.SelectPersonByUsernameEmailMobile("jo").ID);
                Assert.Equal(2, people.SelectPersonByUsernameEmailMobile("sam@example.org").ID);
                Assert.Equal(1, people.SelectPersonByUsernameEmailMobile("07700900001").ID);
                Assert.Null(people.SelectPersonByUsernameEmailMobile("nobody"));
                Assert.Equal(2, people.SelectPersonBySessionGuid("guid-sam").ID);
                Assert.Equal(1, people.SelectPersonByRfid("rfid-jo").ID);

                // RfidInUse reports true only when a person with a different ID holds the RFID. An
                // ID of 0 also gives false here.
                Assert.True(people.RfidInUse(2, "rfid-jo"));
                Assert.Equal("RFID is already in use.", people.Message);
                Assert.False(people.RfidInUse(1, "rfid-jo"));
                Assert.False(people.RfidInUse(0, "rfid-jo"));
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void SelectPeopleByFilterFallsBackToThePeopleOfTheWebsite(string store)
        {
            Stores.Run(store, () =>
            {
                var people = new EmPeople();
                people.InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");
                var sam = NewPerson("sam", "sam@example.org", "07700900002");
                sam.Surname = "Brown";
                people.InsertPerson(sam, "s3cret");

                // A filter takes the form "Field=Value". A null filter returns every person of the
                // website; the result is sorted because the stores do not promise an order.
                Assert.Equal(new[] { "sam" }, people.SelectPeopleByFilter("Surname=Brown").Items.Select(p => p.Username));
                Assert.Equal(new[] { "jo", "sam" }, people.SelectPeopleByFilter(null).Items.Select(p => p.Username).OrderBy(u => u));
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void LoginsAndPersonRefsCountUp(string store)
        {
            Stores.Run(store, () =>
            {
                var people = new EmPeople();
                var id = people.InsertPerson(NewPerson("jo", "jo@example.org", "07700900001"), "s3cret");

                // Both counters act on the person held after the insert. GetNewPersonRef returns 1
                // and then 2, and stores the last value as that person's PersonRef.
                people.IncrementNoTimesLoggedIn();
                people.IncrementNoTimesLoggedIn();
                Assert.Equal(1L, people.GetNewPersonRef());
                Assert.Equal(2L, people.GetNewPersonRef());

                var stored = new EmPeople().SelectPersonById(id);
                Assert.Equal(2, stored.NoTimesLoggedIn);
                Assert.Equal(2L, stored.PersonRef);
            });
        }
    }
}
