using System.Windows.Forms;
using FCEngine;

namespace Sample
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Components that are not controls, such as the ToolTip and Timer fields, are not children
        /// of the form, so disposing the control tree does not release them. This container exists
        /// so Dispose can release them in one call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel imageViewPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem templateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportFcdotMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAflMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllImagesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartWizardMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel wizardNameAndLanguagePanel;
        private System.Windows.Forms.Label promptLanguageLabel2;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Panel wizardCreateReferencesPanel;
        private System.Windows.Forms.Label promptReferenceLabel2;
        private System.Windows.Forms.Panel wizardCreateFieldsPanel;
        private System.Windows.Forms.Label promptFieldsLabel2;
        private System.Windows.Forms.Panel wizardVerifyLayoutPanel;
        private System.Windows.Forms.LinkLabel checkMatchTipLabel;
        private System.Windows.Forms.Label promptVerifyLayoutLabel2;
        private System.Windows.Forms.Panel fillPanel;
        private System.Windows.Forms.ToolStripMenuItem showBWImageMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem showThumbnailsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel buttonsPanel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.ContainerControl lightContainerControl;
        private System.Windows.Forms.Panel wizardPanel;
        private System.Windows.Forms.ContainerControl leftLightPanel;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private System.Windows.Forms.Panel wizardStartPanel;
        private System.Windows.Forms.TextBox sourceImagesPathTextBox;
        private System.Windows.Forms.Button selectFolderButton;
        private System.Windows.Forms.RadioButton tutorialRadioButton;
        private System.Windows.Forms.RadioButton createCustomTemplateRadioButton;
        private System.Windows.Forms.Panel customImageFolderPanel;
        private System.Windows.Forms.ComboBox tutorialComboBox;
        private System.Windows.Forms.Panel fieldsListPanel;
        private System.Windows.Forms.TableLayoutPanel fieldsTableLayoutPanel;
        private System.Windows.Forms.Panel referencesListPanel;
        private System.Windows.Forms.TableLayoutPanel referencesTableLayoutPanel;
        private System.Windows.Forms.Panel fieldsListPanel2;
        private System.Windows.Forms.TableLayoutPanel fieldsTableLayoutPanel2;
        private System.Windows.Forms.LinkLabel languageTipLabel;
        private System.Windows.Forms.LinkLabel fieldTipLabel;
        private System.Windows.Forms.LinkLabel referenceTipLabel;
        private System.Windows.Forms.Label promptFieldsLabel;
        private System.Windows.Forms.Label promptLanguageLabel;
        private System.Windows.Forms.Label promptReferenceLabel;
        private System.Windows.Forms.Label promptVerifyLayoutLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem zoomMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitWidthMenuItem;
        private System.Windows.Forms.Label trainingImagesFolderLabel;
        private System.Windows.Forms.RadioButton continuePreviousSessionRadioButton;
        private System.Windows.Forms.RadioButton startNewSessionRadioButton;
        private System.Windows.Forms.ToolStripMenuItem modifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoom50MenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoom100MenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoom25MenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpifiedMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem skipMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Label promptStartLabel;
        private System.Windows.Forms.Label statisticsLabel;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private System.Windows.Forms.ComboBox verifySetDefinitionComboBox;
        private System.Windows.Forms.ToolStripMenuItem addNewMenuItem;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Panel referencesListPanel2;
        private System.Windows.Forms.TableLayoutPanel referencesTableLayoutPanel2;
        private System.Windows.Forms.ToolStripMenuItem reviseTemplateImagesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reviseAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToMenuItem;
        private System.Windows.Forms.PictureBox classificationWarningPictureBox;
        private System.Windows.Forms.Panel wizardReadyToExportPanel;
        private System.Windows.Forms.Label promptFinishedLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.RadioButton startTestingRadioButton;
        private System.Windows.Forms.Label wizardFinishPanel2;
        private System.Windows.Forms.RadioButton exportRadioButton;
        private System.Windows.Forms.ToolStripMenuItem exportAllMenuItem;
        private System.Windows.Forms.ToolTip warningToolTipAuto;
        private System.Windows.Forms.ToolTip warningToolTip;
        private System.Windows.Forms.Timer toolTipTimer;
        private System.Windows.Forms.ToolStripMenuItem runTestMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.TextBox testImagesPathTextBox;
        private System.Windows.Forms.Button selectTestImagesPathButton;
        private System.Windows.Forms.ToolStripMenuItem addImagesMenuItem;
        private System.Windows.Forms.PictureBox statisticsPictureBox;
        private System.Windows.Forms.ToolStripMenuItem exportCflMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button selectExportPathButton;
        private System.Windows.Forms.TextBox exportPathTextBox;
        private System.Windows.Forms.Panel statisticsPanel;
        private System.Windows.Forms.FlowLayoutPanel templatesPanel;
        private System.Windows.Forms.ToolStripMenuItem exportFlexiLayoutStudioProjectMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem exportFlexiLayoutStudioClassifierProjectMenuItem;

        /// <summary>
        /// This is null until it is assigned elsewhere. Being an array, its length is fixed once
        /// created, so adding images means building a new array.
        /// </summary>
        private ImageFileEntry[] imageFiles;
        private PictureBoxOverlay pictureBoxOverlay;


        /// <summary>
        /// These engine objects are not created in the constructor and start as null. Code that
        /// reads them must allow for a form where they were never assigned.
        /// </summary>
        private FCEngine.IEngineLoader engineLoader; 
        private FCEngine.IEngine engine;
        private FCEngine.ITrainingBatch trainingBatch;
        private FCEngine.ITrainingPage currentPage;
        private FCEngine.ITrainingDefinition currentDefinition;
        private FCEngine.ITrainingField currentField;
        private int warningTime;
		private bool mouseWheel;

        /// <summary>
        /// Every designer field stays null until InitializeComponent returns. Nothing that reads a
        /// control, its size or its items may run earlier in this constructor.
        /// </summary>
        public MainForm()
		{
			
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
		}

        /// <summary>
        /// This releases only the designer container and the base form. The engine, batch and image
        /// fields below are not touched here.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed objects are touched only when disposing is true. On the finalizer path,
            // disposing is false and those objects may already have been finalized. The container
            // is null when the designer registered no components, so the check keeps a form
            // without any from throwing here.
            if( disposing && components != null ) {
                components.Dispose();
            }
            // This must run on both the disposing and finalizer paths. It releases the window
            // handle and the child controls, so it runs after the container is disposed and is
            // never skipped when disposing is false.
            base.Dispose( disposing );
        }
		
	}
}
