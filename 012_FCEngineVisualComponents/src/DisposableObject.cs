using System;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Base of the disposable helpers: subclasses free their resources in Dispose(bool) while
    /// IsDisposed is still false, then call the base, which marks the object disposed.
    /// </summary>
    internal abstract class DisposableObject : IDisposable
    {
        private bool _isDisposed;

        ~DisposableObject()
        {
            Dispose(false);
        }

        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _isDisposed = true;
        }
    }
}
