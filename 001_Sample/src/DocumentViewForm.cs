using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FCEngine;

namespace Sample
{
    /// <summary>
    /// The test run of the trained types (Run Test): not written yet, see issue 14.
    /// </summary>
    public class DocumentViewForm : Form
    {
        public class StatisticsRecord
        {
            public int Succeeded;
            public int Processed;
        }

        public DocumentViewForm(IEngine engine, IDocumentDefinition[] definitions, string classifierPath, string testFolder, string trainingFolder)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<string> SelectedImages
        {
            get { throw new NotImplementedException(); }
        }

        public StatisticsRecord Statistics
        {
            get { throw new NotImplementedException(); }
        }
    }
}
