using System.Collections.Generic;
using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Represents the table of PageControl.
    /// PageControl is organized by rows. 
    /// If PageControl on display place in one row you can't glue their locations in table.
    /// </summary>
    internal class PageControlTable
    {
        #region ' Fields '

        /// <summary>
        /// Returned when a control is in no row. (-1,-1) can never be a real row and column index.
        /// </summary>
        public static readonly Point NotFoundLocation = new Point(-1, -1);

        private List<List<PageControl>> pageControlsTable;
        private DocumentControl _documentControl;

        #endregion
        #region ' Properties '

        public int RowsCount
        {
            get
            {
                return pageControlsTable.Count;
            }
        }

        #endregion
        #region ' Costructors '

        /// <summary>
        /// The table is built once, from the controls' positions at construction. If the controls
        /// are moved or re-laid out later, the table is stale until a new instance is created.
        /// </summary>
        public PageControlTable(DocumentControl documentControl)
        {
            _documentControl = documentControl;
            createDocumentControlTable(documentControl);
        }

        #endregion
        #region ' Methods '

        /// <summary>
        /// Returns PageControl on display at current row.
        /// </summary>
        /// <param name="row">index of row</param>
        /// <returns>PageControls collection at current row</returns>
        public PageControl[] GetPageControlsAtRow(int row)
        {
            // Returns a copy of the row, so changing the array does not alter the table. A row
            // index out of range gives null instead of throwing.
            if (pageControlsTable.Count > row && row >= 0)
            {
                return pageControlsTable[row].ToArray();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the location of pageControl in table
        /// </summary>
        /// <param name="pageControl">searching PageControl</param>
        /// <returns>the location of pageControl in table</returns>
        public Point GetPageControlLocation(PageControl pageControl)
        {
            for (int i = 0; i < pageControlsTable.Count; i++)
            {
                List<PageControl> rowPageControls = pageControlsTable[i];

                for (int j = 0; j < rowPageControls.Count; j++)
                {
                    if (pageControl == rowPageControls[j])
                    {
                        // X holds the row index and Y the column index, not screen coordinates.
                        return new Point(i, j);
                    }
                }
            }
            return NotFoundLocation;
        }

        private void createDocumentControlTable(DocumentControl documentControl)
        {
            int rowIndex = 0;
            PageControl lastPageControl = null;

            pageControlsTable = new List<List<PageControl>>();

            if (documentControl.Pages.Count > 0)
            {
                // Adding first row
                pageControlsTable.Add(new List<PageControl>());

                for (int i = 0; i < documentControl.Pages.Count; i++)
                {
                    PageControl pageControl = documentControl.Pages[i];
                    // We define PageControl as belonging to the next row when top border of PageControl is below the bottom border of previous PageControl 
                    if (lastPageControl != null && lastPageControl.Bottom < pageControl.Top)
                    {
                        pageControlsTable.Add(new List<PageControl>());
                        rowIndex++;
                    }
                    pageControlsTable[rowIndex].Add(pageControl);
                    lastPageControl = pageControl;
                }
            }
        }

        #endregion
    }
}
