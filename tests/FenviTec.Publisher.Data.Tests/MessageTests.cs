/*
 * Tests the user-message and form-validation managers on the stores that take their settings from
 * the site's Web.config. It covers filling in placeholders, reading template files, merging
 * updates, refusing duplicate names and the CheckKeys checks. The texts already stored under names
 * such as EmailInUse (ID 2, group Registration) are needed here. The nested static classes give
 * CheckKeys lists of const keys whose values are the names it looks up.
 */
using System;
using System.IO;
using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataManagers;
using Xunit;

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// User messages and form validations, read with the settings of the site's Web.config.
    /// </summary>
    public class MessageTests
    {
        /// <summary>
        /// The same person is used for every personalised message, and the expected texts are built
        /// from these fields.
        /// </summary>
        private static readonly PeoplePerson Jo = new PeoplePerson { Title = "Ms", Name = "Jo", Surname = "Smith", Username = "jo", Email = "jo@example.org" };

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void PersonalisedMessagesHaveEveryPlaceholderReplaced(string store)
        {
            Stores.Run(store, () =>
            {
                var messages = new EmUserMessages();
                messages.Insert(new UserMessagesUserMessage { UserMessageName = "Welcome", Message = "<html>Dear {Person.Title} {Person.Name} {Person.Surname} ({Person.Username}, {Person.Email}): {Website.Name} {Website.SafeName} {Organisation.Name} {Website.Email} <img src=\"~/logo.png\"/></html>" });
                messages.Insert(new UserMessagesUserMessage { UserMessageName = "Plain", Message = "Hello {Person.Name}, see ~/help" });

                // EmailInUse is not inserted by this test, so its text must already be in the
                // store.
                Assert.Equal("This email address is already in use.", messages.SelectMessageByKey("EmailInUse"));
                Assert.Equal(
                    "<html>Dear Ms Jo Smith (jo, jo@example.org): example.org example_org Example Ltd hello@example.org <img src=\"http://www.example.org/logo.png\"/></html>",
                    messages.SelectPersonalisedMessageByKey("Welcome", Jo));
                // In this message the ~/help text stays as it is.
                Assert.Equal("Hello Jo, see ~/help", messages.SelectPersonalisedMessageByKey("Plain", Jo));
                // An unknown name gives null.
                Assert.Null(messages.SelectPersonalisedMessageByKey("Nothing", Jo));
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void TemplateMessagesAreReadFromTheTemplateFolder(string store)
        {
            Stores.Run(store, () =>
            {
                // The template is written under the Templates folder of the test's base directory,
                // and the manager is expected to read it from there.
                var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "Welcome.htm"), "Welcome to {Website.Name}, {Person.Name}.");
                var messages = new EmUserMessages();
                messages.Insert(new UserMessagesUserMessage { UserMessageName = "WelcomeMail", TemplateFilename = "Welcome.htm" });
                messages.Insert(new UserMessagesUserMessage { UserMessageName = "LostMail", TemplateFilename = "Lost.htm" });

                Assert.Equal("Welcome to example.org, Jo.", messages.SelectPersonalisedTemplateMessageByKey("WelcomeMail", Jo));
                // A missing file does not throw or give null. It gives an error text that names
                // the file.
                Assert.Equal("Template file Lost.htm does not exist.", messages.SelectPersonalisedTemplateMessageByKey("LostMail", Jo));
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void UpdateChangesOnlyTheGivenTexts(string store)
        {
            Stores.Run(store, () =>
            {
                var messages = new EmUserMessages();

                // ID 2 must be the stored EmailInUse message. A new manager reads the change back,
                // and Group keeps its stored value because it is not set in the update.
                Assert.Equal(1, messages.Update(new UserMessagesUserMessage { ID = 2, Message = "That email address is taken." }));
                var stored = new EmUserMessages().SelectChildByKey("EmailInUse");
                Assert.Equal("That email address is taken.", stored.Message);
                Assert.Equal("Registration", stored.Group);
                // An unknown ID changes no rows and returns 0.
                Assert.Equal(0, messages.Update(new UserMessagesUserMessage { ID = 999, Message = "x" }));
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void ASecondMessageWithAStoredNameIsRefused(string store)
        {
            Stores.Run(store, () =>
            {
                var messages = new EmUserMessages();
                var duplicate = new UserMessagesUserMessage { UserMessageName = "EmailInUse", Message = "Taken." };

                // IsUnique fails because the name EmailInUse is already stored. Insert then
                // returns 0, and the stored text stays as it was.
                Assert.False(messages.IsUnique(duplicate));
                Assert.Equal(0, messages.Insert(duplicate));
                Assert.Equal("This email address is already in use.", new EmUserMessages().SelectMessageByKey("EmailInUse"));
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void CheckKeysNeedsAStoredTextForEveryKey(string store)
        {
            Stores.Run(store, () =>
            {
                // Every const in RegistrationMessageKeys has a stored message, so this call does
                // not throw.
                EmUserMessages.CheckKeys(typeof(RegistrationMessageKeys));

                var missing = Assert.Throws<Exception>(() => EmUserMessages.CheckKeys(typeof(MissingMessageKeys)));
                // EmailInUse passes and PasswordTooShort has no record at all, so the error names
                // that key.
                Assert.Equal("User Message PasswordTooShort is null.", missing.Message);

                // The new record has a name but no Message, which turns the error below into the
                // empty-text one.
                new EmUserMessages().Insert(new UserMessagesUserMessage { UserMessageName = "PasswordTooShort", Group = "Registration" });
                var empty = Assert.Throws<Exception>(() => EmUserMessages.CheckKeys(typeof(MissingMessageKeys)));
                Assert.Equal("User Message PasswordTooShort name or message is null or empty.", empty.Message);
            });
        }

        [Theory]
        [InlineData("WebXml")]
        [InlineData("WebSql")]
        public void FormValidationCheckKeysNeedsAnExpressionAndAMessageForEveryKey(string store)
        {
            Stores.Run(store, () =>
            {
                var validations = new EmFormValidations();
                validations.Insert(new FormValidationsFormValidation { Field = "Email", ValidationExpression = @"^\S+@\S+$", Message = "Enter an email address." });
                validations.Insert(new FormValidationsFormValidation { Field = "Phone", Message = "Enter a phone number." });

                // Email has both an expression and a message, so this passes. AddressFields also
                // holds Email, and it fails on Postcode, which has no record.
                EmFormValidations.CheckKeys(typeof(EmailFields));
                var missing = Assert.Throws<Exception>(() => EmFormValidations.CheckKeys(typeof(AddressFields)));
                Assert.Equal("Form Validation 'Postcode' is null.", missing.Message);
                var incomplete = Assert.Throws<Exception>(() => EmFormValidations.CheckKeys(typeof(PhoneFields)));
                // Phone is stored but has no ValidationExpression, so it counts as incomplete.
                Assert.Equal("Form Validation 'Phone' expression or message is null or empty.", incomplete.Message);
            });
        }

        /// <summary>
        /// Keys that all have stored messages. Each const's value is the message name that gets
        /// checked.
        /// </summary>
        public static class RegistrationMessageKeys
        {
            public const string UsernameInUse = "UsernameInUse";
            public const string EmailInUse = "EmailInUse";
            public const string MobileNoInUse = "MobileNoInUse";
        }

        /// <summary>
        /// EmailInUse is stored but PasswordTooShort is not, until the test inserts it.
        /// </summary>
        public static class MissingMessageKeys
        {
            public const string EmailInUse = "EmailInUse";
            public const string PasswordTooShort = "PasswordTooShort";
        }

        /// <summary>
        /// The one field whose validation is complete.
        /// </summary>
        public static class EmailFields
        {
            public const string Email = "Email";
        }

        /// <summary>
        /// Email passes, but there is no validation stored for Postcode.
        /// </summary>
        public static class AddressFields
        {
            public const string Email = "Email";
            public const string Postcode = "Postcode";
        }

        /// <summary>
        /// A field whose stored validation has a message but no expression.
        /// </summary>
        public static class PhoneFields
        {
            public const string Phone = "Phone";
        }
    }
}
