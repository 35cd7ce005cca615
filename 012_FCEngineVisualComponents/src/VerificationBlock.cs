/*
 * Base for a verifiable fragment of a page. It keeps the fragment's image, page rectangle and
 * selected and current flags in UndoRedo wrappers, together with the Symbol being verified. The
 * parameterless constructor creates a default Symbol and subscribes to the two flag wrappers.
 * Their ValueChanged notifications are raised again as SelectedChanged and CurrentChanged, with
 * the block as sender. Derived classes can replace the symbol through the protected field, and
 * disposal releases both the image and the symbol held at that time.
 */
namespace FCEngine.VisualComponents
{
    using FCEngine.VisualComponents.UndoRedoFramework;
    using System;
    using System.Drawing;

    /// <summary>
    /// Базовый класс для описания элемента визуализации верификации.
    /// </summary>
    internal abstract class VerificationBlock : DisposableObject
    {
        /// <summary>
        /// Owned by the block: Dispose disposes whichever symbol this field refers to at that
        /// moment.
        /// </summary>
        protected Symbol _symbol;

        /// <summary>
        /// Событие, возникающее при изменении свойства "IsSelected".
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// Событие, возникающее при изменении свойства "IsCurrent".
        /// </summary>
        public event EventHandler CurrentChanged;

        /// <summary>
        /// Изображение верифицируемого кусочка.
        /// </summary>
        protected readonly UndoRedo<Image> _image = new UndoRedo<Image>();

        /// <summary>
        /// Признак выбранности фрагмента.
        /// </summary>
        protected readonly UndoRedo<bool> _isSelected = new UndoRedo<bool>(false);

        /// <summary>
        /// Признак текущего фрагмента.
        /// </summary>
        protected readonly UndoRedo<bool> _isCurrent = new UndoRedo<bool>(false);

        /// <summary>
        /// Координаты фрагмента изображения на странице документа.
        /// </summary>
        protected readonly UndoRedo<Rectangle> _rectangle = new UndoRedo<Rectangle>();

        protected VerificationBlock()
        {
            // Both constructors shown run this one, so the flag subscriptions exist before any
            // derived constructor body runs.
            _symbol = new Symbol();
            _isSelected.ValueChanged += new EventHandler(isSelected_ValueChanged);
            _isCurrent.ValueChanged += new EventHandler(isCurrent_ValueChanged);
        }

        protected VerificationBlock(Rectangle rectangle) : this() 
        {
            _rectangle.Value = rectangle;
        }

        /// <summary>
        /// Свойство изображения верифицируемого кусочка.
        /// </summary>
        public Image Image
        {
            get { return _image.Value; }
            set { _image.Value = value; }
        }

        /// <summary>
        /// Свойство признака выбранности фрагмента.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected.Value; }
            set { _isSelected.Value = value; }
        }

        /// <summary>
        /// Свойство признака текущего фрагмента.
        /// </summary>
        public bool IsCurrent
        {
            get { return _isCurrent.Value; }
            set { _isCurrent.Value = value; }
        }
        
        /// <summary>
        /// Свойство координат фрагмента изображения на странице документа.
        /// </summary>
        public Rectangle Rectangle
        {
            get { return _rectangle.Value; }
            set
            {
                // Assigns only when the rectangle differs, so an equal value never reaches the
                // wrapper.
                if (_rectangle.Value != value)
                {
                    _rectangle.Value = value;
                }
            }
        }

        public Symbol Symbol
        {
            get
            {
                return _symbol;
            }
        }

        public override string ToString()
        {
            // Example: a selected, non-current block with symbol 'a' gives "a, IsSelected: True,
            // IsCurrent: False"; a null symbol leaves the first part empty.
            return string.Format("{0}, IsSelected: {1}, IsCurrent: {2}",
                (this.Symbol != null) ? this.Symbol.Value.ToString() : string.Empty,
                this.IsSelected, this.IsCurrent);
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check makes a second call do nothing. The image and symbol are
            // released only when disposing is true, and the base is called in both cases.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    if (_image.Value != null)
                    {
                        _image.Value.Dispose();
                    }
                    if (_symbol != null)
                    {
                        _symbol.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
        }

        private void isSelected_ValueChanged(object sender, EventArgs e)
        {
            // The wrapper's event args are passed on unchanged, but the sender becomes this block
            // instead of the wrapper.
            if (SelectedChanged != null)
            {
                SelectedChanged(this, e);
            }
        }

        private void isCurrent_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentChanged != null)
            {
                CurrentChanged(this, e);
            }
        }
    }
}
