using FCEngine;

namespace Sample
{
    /// <summary>
    /// How a field is to be recognized: its value type and, for text, "letterSet regExp". Only the
    /// two are stored (FieldParams.lst), so the rest is taken from them.
    /// </summary>
    public class FieldParams
    {
        public FieldParams(FieldValueTypeEnum type, string parameters)
        {
            Type = type;
            Params = parameters;
            // The regular expression follows the letter set after the first space.
            int space = parameters.IndexOf(' ');
            if (space >= 0)
            {
                RegExp = parameters.Substring(space + 1);
            }
        }

        public FieldValueTypeEnum Type { get; private set; }

        public string Params { get; private set; }

        /// <summary>
        /// null when Params holds no regular expression.
        /// </summary>
        public string RegExp { get; private set; }

        public TextTypeEnum TextType { get; private set; }

        public CaseRecognitionModeEnum CaseType { get; private set; }
    }
}
