using System;
using FCEngine.VisualComponents.Resources;
using _VisualComponents = FCEngine.VisualComponents;

namespace FCEngine.VisualComponents {
    /// <summary>
    /// Represents verification object descriptor.
    /// </summary>
    internal abstract class VerificationDescriptor : DisposableObject {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="verificationGroup"><see cref="IVerificationGroup">Verification group</see> that owns descriptsor.</param>
        /// <param name="engine"><see cref="IEngine"/> to process verification.</param>
        /// <exception cref="System.ArgumentNullException"><pram>verificationGroup</pram> is <c>null</c>.</exception>
        public VerificationDescriptor(IVerificationGroup verificationGroup, IEngine engine) {
            // Arguments are checked in order, so when both are null the exception is about
            // verificationGroup.
            if (verificationGroup == null) {
                throw new ArgumentNullException(String.Format(Localizer.Error_ArgumentNullException, "verificationGroup", "ctor.VerificationDescriptor"));
            }
            if (engine == null) {
                throw new ArgumentNullException(String.Format(Localizer.Error_ArgumentNullException, "engine", "ctor.VerificationDescriptor"));
            }

            // Assigned through the property, so later assignments keep the same non-null rule as
            // the constructor.
            this.Engine = engine;
            _verificationGroup = verificationGroup;
            // Each descriptor gets its own empty collection. Blocks has no setter, so only derived
            // types can replace it, through the protected field.
            _blocks = new _VisualComponents.BlockCollectionBase();
        }

        /// <summary>
        /// Gets or sets <see cref="IEngine"/> to process verification.
        /// Can not be <c>null</c>.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"><paramref name="value"/> is <c>null</c>.</exception>
        public IEngine Engine {
            get {
                return _engine;
            }
            set {
                if (value == null) {
                    // The property name is passed as the parameter name of the exception.
                    throw new ArgumentNullException("Engine");
                }
                _engine = value;
            }
        }

        /// <summary>
        /// Gets bounded blocks with the current descriptor.
        /// </summary>
        public _VisualComponents.BlockCollectionBase Blocks {
            get {
                return _blocks;
            }
        }

        /// <summary>
        /// Confirms descriptor.
        /// </summary>
        public abstract void Confirm();

        /// <summary>
        /// Postpones descriptor.
        /// </summary>
        public abstract void Postpone();

        // ------------------------------------------------------------------------------------------------
        // Protected methods.
        // ------------------------------------------------------------------------------------------------

        /// <summary>
        /// Adds bounded blocks.
        /// </summary>
        protected abstract void AddBlocks();

        // ------------------------------------------------------------------------------------------------
        // Public properties.
        // ------------------------------------------------------------------------------------------------

        /// <summary>
        /// Gets <see cref="IVerificationGroup">verification group</see> that own descriptor.
        /// </summary>
        public IVerificationGroup VerificationGroup {
            get {
                return _verificationGroup;
            }
            private set {
                if (!Object.ReferenceEquals(_verificationGroup, value)) {
                    _verificationGroup = value;
                }
            }
        }

        // ------------------------------------------------------------------------------------------------
        // Protected fields.
        // ------------------------------------------------------------------------------------------------

        protected _VisualComponents.BlockCollectionBase _blocks;
        /// <summary>
        /// Derived types that write these fields directly bypass the null checks in the constructor
        /// and the Engine setter.
        /// </summary>
        protected IVerificationGroup _verificationGroup;
        protected IEngine _engine;
    }
}
