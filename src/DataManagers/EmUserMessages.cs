/*
 * Looks up user messages by name and turns either their text or a template file into personalised
 * content. Both paths go through ReplaceValues, which fills organisation, website and person
 * placeholders from application settings and the given person. FullyQualifyResources then rewrites
 * relative links in HTML content. Update merges the non-empty fields of an incoming entity into
 * the stored entity with the same ID, and CheckKeys validates a set of message names.
 */
using System;
using System.Linq;
using System.Text;
using System.Configuration;
using FenviTec.Common.System.Reflection;
using FenviTec.Publisher.Data.DataEntities;
using System.IO;
using FenviTec.Common.Web;

namespace FenviTec.Publisher.Data.DataManagers
{
    public class EmUserMessages : EmBase<UserMessages, UserMessagesUserMessage>
    {
        public EmUserMessages()
        {
            KeyFieldName = ReflectionUtility.GetPropertyName<UserMessagesUserMessage, string>(i => i.UserMessageName);
            // Message is neither the key nor the text field; both settings name UserMessageName.
            TextFieldNames = ReflectionUtility.GetPropertyName<UserMessagesUserMessage, string>(i => i.UserMessageName);
        }

        /// <summary>
        /// Returns the raw Message with no placeholders filled in, or null when no entry has that
        /// key.
        /// </summary>
        public string SelectMessageByKey(string keyValue)
        {
            string message = null;

            UserMessagesUserMessage userMessage = this.SelectChildByKey(keyValue);
            if (userMessage != null)
            {
                message = userMessage.Message;
            }

            return message;
        }

        public string SelectPersonalisedMessageByKey(string keyValue,PeoplePerson person)
        {
            string message = null;

            UserMessagesUserMessage userMessage = this.SelectChildByKey(keyValue);
            // An entry with an empty Message yields null rather than being personalised.
            if (userMessage != null
                && !string.IsNullOrEmpty(userMessage.Message))
            {
                message = ReplaceValues(userMessage.Message, person);
            }

            return message;
        }

        /// <summary>
        /// A missing template file returns an explanatory text rather than null, so callers cannot
        /// detect that case by null. Null still comes back for an unknown key or an entry without
        /// TemplateFilename.
        /// </summary>
        public string SelectPersonalisedTemplateMessageByKey(string keyValue, PeoplePerson person)
        {
            string message = null;

            UserMessagesUserMessage userMessage = this.SelectChildByKey(keyValue);
            if (userMessage != null
                && !string.IsNullOrEmpty(userMessage.TemplateFilename))
            {
                string templatePath = Path.Combine(ConfigurationManager.AppSettings["Template_Path"], userMessage.TemplateFilename);
                templatePath = HttpServerUtilityHelper.MapPath(ConfigurationManager.AppSettings["App_Path"], templatePath);

                if (File.Exists(templatePath))
                {
                    FileStream stream = new FileStream(templatePath, FileMode.Open, FileAccess.Read);
                    StreamReader reader = new StreamReader(stream);
                    string contents = reader.ReadToEnd();
                    reader.Dispose();
                    stream.Dispose();

                    message = ReplaceValues(contents, person);
                }
                else
                {
                    message = "Template file " + userMessage.TemplateFilename + " does not exist.";

                }
            }

            return message;
        }

        /// <summary>
        /// Requires a non-null person and a Domain_Name setting, because both are dereferenced;
        /// empty input returns null. A placeholder whose setting or person value is null is
        /// removed, because StringBuilder.Replace drops matches when the new value is null.
        /// </summary>
        public static string ReplaceValues(string messageContents, PeoplePerson person)
        {
            if (string.IsNullOrEmpty(messageContents))
            {
                return null;
            }

            StringBuilder builder = new StringBuilder(messageContents);

            string organisationName = ConfigurationManager.AppSettings["Organisation_Name"];
            string websiteName = ConfigurationManager.AppSettings["Domain_Name"];
            string websiteSafeName = websiteName;
            // For example, a Domain_Name of "shop.test" gives a safe name of "shop_test".
            if (websiteSafeName.Contains("."))
            {
                websiteSafeName = websiteSafeName.Replace('.', '_');
            }
            
            string websiteEmail = ConfigurationManager.AppSettings["Email_From"];
            
            builder.Replace("{Organisation.Name}", organisationName);
            builder.Replace("{Website.Name}", websiteName);
            builder.Replace("{Website.SafeName}", websiteSafeName);
            builder.Replace("{Website.Email}", websiteEmail);
            builder.Replace("{Person.Title}", person.Title);
            builder.Replace("{Person.Name}", person.Name);
            builder.Replace("{Person.Surname}", person.Surname);
            builder.Replace("{Person.Email}", person.Email);
            builder.Replace("{Person.Username}", person.Username);

            return FullyQualifyResources(builder.ToString());
        }

        /// <summary>
        /// Only content containing "&lt;html" (case-sensitive) is changed. The ASP.NET page
        /// directive is stripped, and every "~/" becomes the Domain_URL setting plus "/". For
        /// example, "~/img/a.png" with Domain_URL D becomes "D/img/a.png".
        /// </summary>
        private static string FullyQualifyResources(string emailMessage)
        {
            if (emailMessage.Contains("<html"))
            {
                string websiteUrl = ConfigurationManager.AppSettings["Domain_URL"];
                emailMessage = emailMessage.Replace(@"<%@ Page Language=""C#"" Inherits=""System.Web.UI.Page"" %>", string.Empty);
                emailMessage = emailMessage.Replace("~/", websiteUrl + "/");
            }

            return emailMessage;
        }

        public override int Update(UserMessagesUserMessage newEntity)
        {
            UserMessagesUserMessage messages = UpdateEntity(newEntity);

            // When no stored entity has newEntity.ID, null is passed on and the base update returns 0.
            return base.Update(messages);
        }

        /// <summary>
        /// Each public field value of the given type is used as a message name. The method throws
        /// at the first name that has no entry, an empty UserMessageName, or neither Message nor
        /// TemplateFilename, so an entry with only a template passes.
        /// </summary>
        public static void CheckKeys(Type type)
        {
            EmUserMessages em = new EmUserMessages();

            UserMessagesUserMessage userMessage;
            foreach (System.Reflection.FieldInfo field in type.GetFields())
            {
                userMessage = em.SelectChildByKey(field.GetValue(field).ToString());

                if (userMessage != null)
                {
                    if (string.IsNullOrEmpty(userMessage.UserMessageName)
                        || (string.IsNullOrEmpty(userMessage.Message)
                        && string.IsNullOrEmpty(userMessage.TemplateFilename)))
                    {
                        throw new Exception("User Message " + field.GetValue(field).ToString() + " name or message is null or empty.");
                    }
                }
                else
                {
                    throw new Exception("User Message " + field.GetValue(field).ToString() + " is null.");
                }
            }
        }

        /// <summary>
        /// Copies Group, UserMessageName and Message onto the entity that SelectChildById returns
        /// for newEntity.ID, each only when the new value is non-empty and different. These fields
        /// therefore cannot be cleared, and TemplateFilename is never changed. Returns null when no
        /// ID matches.
        /// </summary>
        private UserMessagesUserMessage UpdateEntity(UserMessagesUserMessage newEntity)
        {
            UserMessagesUserMessage entity = this.SelectChildById(newEntity.ID);

            if (entity != null)
            {
                if (!string.IsNullOrEmpty(newEntity.Group) && newEntity.Group != entity.Group)
                {
                    entity.Group = newEntity.Group;
                }

                if (!string.IsNullOrEmpty(newEntity.UserMessageName) && newEntity.UserMessageName != entity.UserMessageName)
                {
                    entity.UserMessageName = newEntity.UserMessageName;
                }

                if (!string.IsNullOrEmpty(newEntity.Message) && newEntity.Message != entity.Message)
                {
                    entity.Message = newEntity.Message;
                }
            }

            return entity;
        }
    }
}
