/*
 * Static helpers over engine IText objects that read per-character parameters through ICharParams
 * instances made by the engine. CreateNewCopyFrom builds a text with the same string, then uses
 * GetArrayOfCharParams to copy each character's parameters across. The two checks read only the
 * NeedsVerification flag.
 */
namespace FCEngine.VisualComponents {
    using System.Collections.Generic;

    internal class TextFieldHelper {
        #region Members
        /// <summary>
        /// Passed unchanged as the last argument of every SetCharParams call in CreateNewCopyFrom.
        /// </summary>
        private static int ALL_CHAR_PARAMS = 1534;
        #endregion

        #region Public Methods
        public static IText CreateNewCopyFrom(IText sourceText, IEngine engine) {
            IText targetText = engine.CreateText(sourceText.Text, null);
            ICharParams[] arrOfCharParams = GetArrayOfCharParams(sourceText, engine);
            for (int i = 0; i < arrOfCharParams.Length; i++) {
                // One character per call: for a three-character source this runs with (0,1), (1,1)
                // and (2,1).
                targetText.SetCharParams(i, 1, arrOfCharParams[i], ALL_CHAR_PARAMS);
            }

            return targetText;
        }

        public static bool TextHasUnverifiedCharacters(IText text, IEngine engine) {
            for (int i = 0; i < text.Length; i++) {
                // Stops at the first flagged character; an empty text returns false.
                ICharParams charParams = engine.CreateCharParams();
                text.GetCharParams(i, charParams);

                if (charParams.NeedsVerification) {
                    return true;
                }
            }

            return false;
        }

        public static bool TextObjectsAreSame(IText text1, IText text2, IEngine engine) {
            if (text1.Length != text2.Length) {
                return false;
            }

            // One ICharParams object is reused for both texts; this works because each helper call
            // returns the flag before the next call refills the object.
            ICharParams charParams = engine.CreateCharParams();
            for (int i = 0; i < text1.Length; i++) {
                // Characters are compared first, so the flags are read only when the characters
                // match.
                if (text1.Text[i] != text2.Text[i] ||
                    characterNeedsVerification(text1, i, charParams) !=
                    characterNeedsVerification(text2, i, charParams)) {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Gets the array of char params.
        /// </summary>
        /// <param name="text">The source text.</param>
        /// <param name="engine">The engine.</param>
        /// <returns>ICharParams[].</returns>
        public static ICharParams[] GetArrayOfCharParams(IText text, IEngine engine) {
            List<ICharParams> sourceCharParams = new List<ICharParams>();
            for (int i = 0; i < text.Length; i++) {
                // A new object per character keeps the array entries separate.
                ICharParams tempCharParams = engine.CreateCharParams();
                text.GetCharParams(i, tempCharParams);
                sourceCharParams.Add(tempCharParams);
            }

            return sourceCharParams.ToArray();
        }
        #endregion

        #region Private Methods
        private static bool characterNeedsVerification(IText text, int characterNumber,
                                                       ICharParams charParams) {
            text.GetCharParams(characterNumber, charParams);
            return charParams.NeedsVerification;
        }
        #endregion
    }
}
