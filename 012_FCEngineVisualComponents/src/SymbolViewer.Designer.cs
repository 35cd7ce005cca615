namespace FCEngine.VisualComponents
{
    using System.ComponentModel;
    using System.Windows.Forms;
    
    internal partial class SymbolViewer
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    if (_symbol != null)
                    {
                        _symbol.ValueChanged -= this.symbolValueChanged;
                        _symbol.IsSuspiciousChanged -= this.symbolIsSuspiciousChanged;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Метод необходимый для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SymbolViewer
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Tag = "";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
