namespace FCEngine.VisualComponents {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;
    using FCEngine.VisualComponents.Resources;

    /// <summary>
    /// Реализует <see cref="INameCreationService" />
    /// </summary>
    internal class NameCreationService : INameCreationService {
        #region Members
        private IDesignerHost _designerHost;
        /// <summary>
        /// Starts at 1, so the first name generated is, for example, "button1". It is never reset
        /// and is shared by all types, so after "button3" exists a later request for a label starts
        /// at "label3".
        /// </summary>
        private Int32 _lastCreatedIndex = 1;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="NameCreationService"/> class.
        /// </summary>
        /// <param name="host">Хост-дизайнер.</param>
        public NameCreationService(IDesignerHost host) {
            if (host == null) {
                throw new ArgumentNullException("host");
            }

            _designerHost = host;
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Создать отображаемое имя для компонента.
        /// </summary>
        /// <param name="container">Контейнер, в котором он уже размещен.</param>
        /// <param name="dataType">Тип компонента.</param>
        /// <returns>
        /// Отображаемое имя компонента.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">Invalid type of argument
        ///  - container.</exception>
        /// <exception cref="System.ArgumentNullException">Invalid type of argument
        /// - dataType.</exception>
        public String CreateName(IContainer container, Type dataType) {
            if (container == null) {
                throw new ArgumentNullException("container");
            }
            if (dataType == null) {
                throw new ArgumentNullException("dataType");
            }

            // Lowercases only the first character: type "TextBox" gives "textBox". A type with an
            // empty Name would throw here.
            String retVal = char.ToLower(dataType.Name[0]) + dataType.Name.Substring(1);

            // Raises the index until no component in the container has that name, so the returned
            // name is free at the moment of the call.
            while (container.Components[retVal + _lastCreatedIndex.ToString()] != null) {
                _lastCreatedIndex++;
            }

            return retVal + _lastCreatedIndex.ToString();
        }

        /// <summary>
        /// Обеспечивает, если предложенного имени отображения может быть использован.
        /// </summary>
        /// <param name="name">Отображаемое имя.</param>
        /// <returns>
        ///   <c>true</c> если это имя может быть использовано; в противном случае, <c>false</c>.
        /// </returns>
        public Boolean IsValidName(String name) {
            // Null and empty names are rejected before any character check.
            if (name == null || name.Length == 0) {
                return false;
            }

            // Only letters, digits and underscore are allowed; spaces and punctuation make the
            // name invalid. A leading digit is still accepted.
            foreach (char c in name) {
                if (!char.IsLetterOrDigit(c) && c != '_') {
                    return false;
                }
            }

            // The host container must be a DesignComponentContainer, otherwise this cast throws
            // InvalidCastException; a name already in use is rejected.
            if (((DesignComponentContainer)_designerHost.Container).ContainsName(name)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Проверяет, является ли данный отображает имя значение для использования
        /// во время создания компонента.
        /// </summary>
        /// <param name="name">Отображаемое имя.</param>
        /// <exception cref="System.ArgumentException">Invalid display name
        /// - occurs when the provided name is not valid or is currently
        /// used by another component.</exception>
        public void ValidateName(String name) {
            // Same rules as IsValidName; the exception carries only a localized message, not the
            // offending name.
            if (!IsValidName(name)) {
                throw new ArgumentException(Localizer.InvalidName);
            }
        }
        #endregion
    }
}
