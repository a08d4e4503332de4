/*
 * Serializable data for a table graphic. It holds the row and column counts and one GTableUnit per
 * row and per column, each with an index and a size. It also has flags for equal heights, equal
 * widths and inner row and column lines, plus three border styles and a fill. The constructor
 * builds both unit arrays from the default 2 by 2 counts, with every size at zero. Row and Col are
 * plain fields, and changing them does not resize TableRows or TableCols, which are set
 * separately.
 */
using System;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Graphic;
using Hmi.Project.Units.Style;

namespace Hmi.Units.Component.GraphicTable
{
    /// <summary>
    /// 表格图元：行列数、各行各列的大小、外框与内框线、填充
    /// </summary>
    [Serializable]
    public class GTable : MoveableDisplayUnit
    {
        /// <summary>
        /// Defaults to 2, and the constructor reads this value to size tableRows.
        /// </summary>
        private int row = 2;
        public int Row
        {
            get { return row; }
            set { row = value; }
        }

        private int col = 2;
        public int Col
        {
            get { return col; }
            set { col = value; }
        }

        private GTableUnit[] tableRows;
        public GTableUnit[] TableRows
        {
            get { return tableRows; }
            set { tableRows = value; }
        }

        private GTableUnit[] tableCols;
        public GTableUnit[] TableCols
        {
            get { return tableCols; }
            set { tableCols = value; }
        }

        private bool equalHeight = true;
        public bool EqualHeight
        {
            get { return equalHeight; }
            set { equalHeight = value; }
        }

        private bool equalWidth = true;
        public bool EqualWidth
        {
            get { return equalWidth; }
            set { equalWidth = value; }
        }

        private bool haveRowBorder = true;
        public bool HaveRowBorder
        {
            get { return haveRowBorder; }
            set { haveRowBorder = value; }
        }

        private bool haveColBorder = true;
        public bool HaveColBorder
        {
            get { return haveColBorder; }
            set { haveColBorder = value; }
        }

        private BorderStyles outerBorder = new BorderStyles();
        public BorderStyles OuterBorder
        {
            get { return outerBorder; }
            set { outerBorder = value; }
        }

        private BorderStyles innerBorderRow = new BorderStyles();
        public BorderStyles InnerBorderRow
        {
            get { return innerBorderRow; }
            set { innerBorderRow = value; }
        }

        private BorderStyles innerBorderCol = new BorderStyles();
        public BorderStyles InnerBorderCol
        {
            get { return innerBorderCol; }
            set { innerBorderCol = value; }
        }

        private BaseFillin fill = new BaseFillin();
        public BaseFillin Fill
        {
            get { return fill; }
            set { fill = value; }
        }

        public GTable()
        {
            // Units get indexes 0 to row-1 and zero width and height, so the defaults produce two
            // row units and two column units.
            tableRows = new GTableUnit[row];
            for (int i = 0; i < row; i++)
                tableRows[i] = new GTableUnit(i, 0, 0);
            tableCols = new GTableUnit[col];
            for (int i = 0; i < col; i++)
                tableCols[i] = new GTableUnit(i, 0, 0);
        }
    }

    /// <summary>
    /// 表格的一行或一列：序号与大小
    /// </summary>
    [Serializable]
    public class GTableUnit
    {
        /// <summary>
        /// Public fields rather than properties. Each unit stores both a width and a height,
        /// whether it stands for a row or a column.
        /// </summary>
        public int Index;
        public int Width;
        public int Height;

        public GTableUnit(int index, int width, int height)
        {
            Index = index;
            Width = width;
            Height = height;
        }
    }
}
