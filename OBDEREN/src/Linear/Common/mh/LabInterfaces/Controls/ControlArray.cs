/*
 * Lays out controls, each wrapped in a ControlManager, in a grid of at most 10 by 10 cells. Each
 * column is as wide as its widest cell and each row as tall as its tallest cell. Callers construct
 * it with the grid size, place managers with AddControl, then call InitializeComponent once; after
 * that, AddControl throws. The column widths and row heights are kept in arrays shared by
 * InitializeComponent, LocalSizeChanged and ResizeManagers. A manager's SizeChanged event can
 * widen its column or heighten its row, which moves every cell and resets the client size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.Controls
{
	public class ControlArray : System.Windows.Forms.UserControl
	{
        public const int MaximunNumberOfRows = 10;
        public const int MaximunNumberOfColumns = 10;

        /// <summary>
        /// Indexed [column,row]. Empty cells are skipped by every loop, but they still advance the
        /// running x and y, so they take up their column's width and their row's height.
        /// </summary>
        ControlManager[,] managers;
        /// <summary>
        /// Stays true until InitializeComponent runs; it guards both AddControl and a second
        /// InitializeComponent call.
        /// </summary>
        bool okToAddControls;
        int numberOfColumns;
        int numberOfRows;
        /// <summary>
        /// Widths start at zero and are only ever raised, to the largest RequiredWidth reported in
        /// that column.
        /// </summary>
        int[] columnWidths;
        int[] rowHeights;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components=null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlArray(int numberOfColumns,int numberOfRows)
		{
            okToAddControls=true;

            // Both dimensions must lie in 1 to 10 inclusive; any other value throws before any
            // array is allocated.
            if(numberOfColumns < 1)
            {
                throw new ApplicationException("numberOfColumns must be greater then zero");
            }

            if(numberOfRows < 1)
            {
                throw new ApplicationException("numberOfRows must be greater then one");
            }

            if(numberOfColumns > MaximunNumberOfColumns)
            {
                throw new ApplicationException("numberOfColumns must be less then or equal to " + MaximunNumberOfColumns);
            }

            if(numberOfRows > MaximunNumberOfRows)
            {
                throw new ApplicationException("numberOfColumns must be less then or equal to " + MaximunNumberOfRows);
            }
            
            this.numberOfRows=numberOfRows;
            this.numberOfColumns=numberOfColumns;

            managers = new ControlManager[numberOfColumns,numberOfRows];
            columnWidths = new int[numberOfColumns];
            rowHeights = new int[numberOfRows];
		}


        /// <summary>
        /// Runs four passes in row-major order. The first calls PreSuspendLayout on each manager.
        /// The second initializes each control, raises its column and row sizes and adds the
        /// control. The third places each cell at the running sums of widths and heights. The
        /// fourth calls PreResumeLayout. Positions need every size first, so the third pass cannot
        /// be merged into the second. Example: column widths 50 and 80 with row heights 20 and 30
        /// put cell (1,1) at (50,20) and give a client size of 130x50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeComponent()
        {
            int x,y;

            if(okToAddControls == false)
            {
                throw new ApplicationException("Controls may only be added once.");
            }

            okToAddControls=false;
            
            components = new System.ComponentModel.Container();

            for(int i=0;i<numberOfRows;++i)
            {
                for(int j=0;j<numberOfColumns;++j)
                {
                    if(managers[j,i] != null)
                    {
                        managers[j,i].PreSuspendLayout(this,components);
                    }
                }
            }

            // 
            // ControlArray
            //
            this.SuspendLayout();
            for(int i=0;i<numberOfRows;++i)
            {
                for(int j=0;j<numberOfColumns;++j)
                {
                    if(managers[j,i] != null)
                    {
                        managers[j,i].ControlInitializeComponent(this,components);

                        if(columnWidths[j] < managers[j,i].RequiredWidth)
                            columnWidths[j]=managers[j,i].RequiredWidth;

                        if(rowHeights[i] < managers[j,i].RequiredHeight)
                            rowHeights[i]=managers[j,i].RequiredHeight;

                        if(managers[j,i].Control != null)
                        {
                            this.Controls.Add(managers[j,i].Control);
                        }
                    }
                }
            }
            x=0;
            y=0;
            for(int i=0;i<numberOfRows;++i)
            {
                x=0;
                for(int j=0;j<numberOfColumns;++j)
                {
                    if(managers[j,i] != null)
                    { 
                        System.Drawing.Point point = new System.Drawing.Point(x, y);
                        
                        managers[j,i].Location=point;
                        managers[j,i].ResizeControl();
                    }
                    x+=columnWidths[j];
                }
                y+=rowHeights[i];
            }
            this.ClientSize=new Size(x,y);

            for(int i=0;i<numberOfRows;++i)
            {
                for(int j=0;j<numberOfColumns;++j)
                {
                    if(managers[j,i] != null)
                    {
                        managers[j,i].PreResumeLayout(this,components);
                    }
                }
            }
            this.ResumeLayout(false);
            this.PerformLayout();	
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddControl(Controls.ControlManager controlManager,int x,int y)
        {
            if(okToAddControls == false)
            {
                throw new ApplicationException("The contol has already been initialized, no additional controls may be added");
            }

            // x is the column and y the row, matching the [column,row] order of managers.
            if(x<0 || x >= numberOfColumns)
            {
                throw new ArgumentOutOfRangeException("x","x must be between zero and " + (numberOfColumns-1));
            }

            if(y<0 || y>=numberOfRows)
            {
                throw new ArgumentOutOfRangeException("y","y must be between zero and " + (numberOfRows-1));
            }
            // Placing a second manager in an occupied cell replaces the stored one.
            managers[x,y]=controlManager;

            controlManager.AssignedColumn=x;
            controlManager.AssignedRow=y;
            
            // This subscription lets a cell that grows after layout widen its column or row later.
            controlManager.SizeChanged += new EventHandler(LocalSizeChanged);
            // Tab order is row-major from 1. In a 3-column grid, cell (2,1) gets 1 + 1*3 + 2 = 6.
            controlManager.Control.TabIndex = 1 + y * numberOfColumns + x;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResizeManagers()
        {
            int x,y;
            
            y=0;
            x=0;
            for(int i=0;i<numberOfRows;++i)
            {
                x=0;
                for(int j=0;j<numberOfColumns;++j)
                {
                    if(managers[j,i] != null)
                    {
                        // Every cell gets its full column width and row height as its minimum
                        // size, so the cells in a column line up.
                        System.Drawing.Size size = new Size(columnWidths[j],rowHeights[i]);
                        System.Drawing.Point point = new System.Drawing.Point(x, y);
                        
                        managers[j,i].MinimumSize=size;
                        managers[j,i].Location=point;
                        managers[j,i].ResizeControl();
                    }
                    x+=columnWidths[j];
                }
                y+=rowHeights[i];
            }
            // After the loops, x and y hold the sums of all column widths and all row heights.
            this.ClientSize=new Size(x,y);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LocalSizeChanged(object sender,EventArgs e)
        {
            ControlManager controlManager;
            bool needToResize;
            
            needToResize=false;
            // AssignedColumn and AssignedRow were set by AddControl and locate the cell's entries
            // in the size arrays.
            controlManager = (ControlManager)sender;

    
            if(columnWidths[controlManager.AssignedColumn] < controlManager.RequiredWidth)
            {
                needToResize=true;
                columnWidths[controlManager.AssignedColumn]=controlManager.RequiredWidth;
            }
        
            if(rowHeights[controlManager.AssignedRow] < controlManager.RequiredHeight)
            {
                needToResize=true;
                rowHeights[controlManager.AssignedRow]=controlManager.RequiredHeight;
            }
            
            // A relayout happens only when a size grew; a smaller RequiredWidth or RequiredHeight
            // never shrinks a column or row.
            if(needToResize)
            {
                this.ResizeManagers();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
