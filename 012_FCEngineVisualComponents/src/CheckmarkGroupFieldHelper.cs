/*
 * Static helpers for a field whose child fields' values can appear among its selected choices.
 * GetSelectedFields keeps the children whose value objects are in SelectedChoices. GetFieldValues
 * gathers the values of visible fields into an engine-created collection, and
 * SetBoolValueForEachCheckmark sets such values to one boolean. The name lookups scan linearly and
 * compare names exactly.
 */
using System.Collections.Generic;

namespace FCEngine.VisualComponents
{
    internal static class CheckmarkGroupFieldHelper
    {
        /// <summary>
        /// The result keeps the children's order. A child counts as selected only if its value is
        /// the very object found in SelectedChoices, because containsValue compares interface
        /// references with ==.
        /// </summary>
        public static IField[] GetSelectedFields(IField checkMarkField)
        {
            IFieldValuesCollection checkedValues = checkMarkField.Value.AsChoice.SelectedChoices;
            List<IField> checkedFields = new List<IField>();

            IFields childFields = checkMarkField.Children;
            for (int i = 0; i < childFields.Count; i++)
            {
                if (containsValue(checkedValues, childFields.Item(i).Value))
                    checkedFields.Add(childFields.Item(i));
            }

            return checkedFields.ToArray();
        }

        /// <summary>
        /// Invisible fields are skipped, so the collection can be shorter than fields and its
        /// indexes need not line up with the field indexes.
        /// </summary>
        public static IFieldValuesCollection GetFieldValues(IFields fields, IEngine engine)
        {
            IFieldValuesCollection values = engine.CreateFieldValuesCollection();

            for (int i = 0; i < fields.Count; i++)
            {
                IField field = fields[i];

                if (field.FieldDefinition.IsVisible == false)
                    continue;

                values.Add(field.Value);
            }

            return values;
        }

        /// <summary>
        /// Same as the IFields overload, but for an array such as the one GetSelectedFields
        /// returns.
        /// </summary>
        public static IFieldValuesCollection GetFieldValues(IField[] fields, IEngine engine)
        {
            IFieldValuesCollection values = engine.CreateFieldValuesCollection();

            for (int i = 0; i < fields.Length; i++)
            {
                IField field = fields[i];

                if (field.FieldDefinition.IsVisible == false)
                    continue;

                values.Add(field.Value);
            }

            return values;
        }

        /// <summary>
        /// Writes only the values that differ, so values already equal to boolValue are left
        /// untouched.
        /// </summary>
        public static void SetBoolValueForEachCheckmark(IFieldValuesCollection values, bool boolValue)
        {
            for (int i = 0; i < values.Count; i++)
            {
                if (values[i].AsBoolean != boolValue)
                    values[i].AsBoolean = boolValue;
            }
        }

        public static bool ContainsName(IFields fields, string fieldName)
        {
            for (int i = 0; i < fields.Count; i++)
                if (fields[i].Name == fieldName)
                    return true;

            return false;
        }

        /// <summary>
        /// Returns the first field with that name, or null when none matches.
        /// </summary>
        public static IField GetFieldByName(IFields fields, string name)
        {
            for (int i = 0; i < fields.Count; i++)
                if (fields[i].Name == name)
                    return fields[i];

            return null;
        }

        private static bool containsValue(IFieldValuesCollection values, IFieldValue value)
        {
            for (int i = 0; i < values.Count; i++)
            {
                if (values[i] == value)
                    return true;
            }

            return false;
        }
    }
}
