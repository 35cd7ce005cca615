/*
 * Flattens a tree of engine fields into one list and filters fields by definition ID. Each
 * GetAllFields overload lists a field, then its children's subtrees, then its instances' subtrees,
 * using GetFieldsArray to turn engine collections into arrays.
 */
using System.Collections.Generic;

namespace FCEngine.VisualComponents
{
    internal class FormViewHelper
    {
        public static IField[] GetFieldsById(IEnumerable<IField> fields, int id)
        {
            var retVal = new List<IField>();
            foreach (IField field in fields)
            {
                if (field.FieldDefinition.ID == id)
                    retVal.Add(field);
            }
            return retVal.ToArray();
        }

        /// <summary>
        /// Depth-first walk: for field A with child B, B's child C and instance D, the result is A,
        /// B, C, D; nothing is deduplicated.
        /// </summary>
        public static IEnumerable<IField> GetAllFields(IField startField)
        {
            List<IField> retVal = new List<IField>();
            retVal.Add(startField);
            retVal.AddRange(GetAllFields((IEnumerable<IField>)GetFieldsArray(startField.Children)));
            retVal.AddRange(GetAllFields((IEnumerable<IField>)GetFieldsArray(startField.Instances)));

            return retVal;
        }

        public static IEnumerable<IField> GetAllFields(IEnumerable<IField> fields)
        {
            List<IField> retVal = new List<IField>();
            // A null collection yields an empty list; GetFieldsArray returns null for missing
            // Children or Instances, so recursion stops here.
            if (fields != null)
            {
                foreach (IField field in fields)
                {
                    retVal.Add(field);
                    retVal.AddRange(GetAllFields((IEnumerable<IField>)GetFieldsArray(field.Children)));
                    retVal.AddRange(GetAllFields((IEnumerable<IField>)GetFieldsArray(field.Instances)));
                }
            }
            return retVal;
        }

        public static IField[] GetFieldsArray(IFields fields)
        {
            // Returns null rather than an empty array; the enumerable GetAllFields overload treats
            // that as no fields.
            if (fields == null)
                return null;

            var retVal = new List<IField>();
            for (int i = 0; i < fields.Count; i++)
            {
                retVal.Add(fields[i]);
            }
            return retVal.ToArray();
        }

        public static IField[] GetFieldsArray(IFieldInstances instances)
        {
            if (instances == null)
                return null;

            var retVal = new List<IField>();
            for (int i = 0; i < instances.Count; i++)
            {
                retVal.Add(instances[i]);
            }
            return retVal.ToArray();
        }
    }
}
