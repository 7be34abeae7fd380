/*
 * Reads form validation entries keyed by their Field name and checks that a set of key constants
 * all resolve to usable rules. The constructor sets up the inherited lookup. CheckKeys builds its
 * own instance, looks up each public field value of the given type, and throws at the first key
 * that is missing or incomplete.
 */
using System;
using FenviTec.Common.System.Reflection;
using FenviTec.Publisher.Data.DataEntities;

namespace FenviTec.Publisher.Data.DataManagers
{
    public class EmFormValidations : EmBase<FormValidations, FormValidationsFormValidation>
    {
        public EmFormValidations()
        {
            this.KeyFieldName = ReflectionUtility.
                GetPropertyName<FormValidationsFormValidation, string>(i => i.Field);

            this.TextFieldNames = ReflectionUtility.
                GetPropertyName<FormValidationsFormValidation, string>(i => i.Message);

            // Ordering uses the same Field property as the key.
            this.OrdinalFieldName = this.KeyFieldName;
        }

        public static void CheckKeys(Type type)
        {
            EmFormValidations em = new EmFormValidations();

            foreach (System.Reflection.FieldInfo field in type.GetFields())
            {
                // The field's value is turned into a string key, so a field holding null throws
                // before any lookup happens.
                FormValidationsFormValidation formValidation = em.SelectChildByKey(field.GetValue(field).ToString());

                if (formValidation == null)
                {
                    throw new Exception(
                        string.Format("Form Validation '{0}' is null.", field.GetValue(field))
                        );
                }

                if (string.IsNullOrEmpty(formValidation.ValidationExpression) || string.IsNullOrEmpty(formValidation.Message))
                {
                    throw new Exception(
                        string.Format("Form Validation '{0}' expression or message is null or empty.", field.GetValue(field))
                        );
                }
            }
        }
    }
}
