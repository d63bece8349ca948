/*
 * Measures and places one table row inside a body composition owned by QuickTable, as a state
 * machine whose _state survives between calls. Measure first derives a line height from the row's
 * Height (Fixed, Relative or Max; Auto leaves it at zero). It then runs Start or FreshBreak,
 * CheckOffset and Create, and ends in Layout for an Auto row in Normal mode or in Flush otherwise.
 * Layout measures cells in Normal mode and may return BreakBefore or ContentBreak, while Flush
 * forces every cell in with MasterFlush. Both append one area per cell to Content, equalize their
 * heights and advance ActiveHeight. Cells already Measured on an earlier page get placeholder
 * areas, and QuickTable later calls Stretch on the last row it placed.
 */
using System;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Projection;

namespace Infragistics.Documents.Report.QuickTable
{
    /// <summary>
    /// A single row: cells take consecutive column widths according to ColSpan, and every cell in
    /// the row is set to the height of its tallest cell, margins included.
    /// </summary>
    internal class QuickTableRow : 
        Element, 
        IQuickTableRow
    {
        #region ctor

        /// <summary>
        /// The table reference is kept because Measure reads the column widths from it on every
        /// call, so the widths in force at measure time are the ones used.
        /// </summary>
        public QuickTableRow( Report report, QuickTable table )
            : base( report )
        {
            this._table = table;
            // With the default Auto height, the row height comes from its tallest cell, and Normal
            // mode goes through Layout, which can break.
            this._height = AutoHeight.Instance;
            this._cells = new QuickTableCellCollection();
        }

        #endregion //ctor

        #region Protected Data Members

        protected QuickTable _table;
        protected Height _height;
        protected QuickTableCellCollection _cells;
        /// <summary>
        /// When set, a row that returns ContentBreak on a page that is not fresh is cut whole and
        /// moved to the next page instead of being split.
        /// </summary>
        protected bool _keepSolid;
        /// <summary>
        /// Read by QuickTable to start or extend a run of rows that is rolled back together when a
        /// break falls inside it.
        /// </summary>
        protected bool _keepWithNext;
        /// <summary>
        /// Holds the height given to the row by the last Layout or Flush, margins included, or zero
        /// when every cell was empty. Reset sets it back to zero.
        /// </summary>
        protected float _activeHeight;

        #endregion // Protected Data Members

        #region Public Properties

        public float ActiveHeight
        {
            get 
            {
                return this._activeHeight;
            }
        }

        public QuickTableCellCollection Cells
        {
            get { return this._cells; }
        }

        public Height Height
        {
            get { return this._height; }
            set 
            {
                // Null is rejected because Measure reads _height.Type on every call without a
                // check.
                if( value == null )
                {
                    throw new ArgumentNullException();
                }
                this._height = value; 
            }
        }

        public bool KeepSolid
        {
            get { return this._keepSolid; }
            set { this._keepSolid = value; }
        }

        public bool KeepWithNext
        {
            get { return this._keepWithNext; }
            set { this._keepWithNext = value; }
        }

        /// <summary>
        /// Returns the same object as Table, typed as the interface.
        /// </summary>
        public IQuickTable Parent
        {
            get { return this.Table; }
        }

        public QuickTable Table
        {
            get { return this._table; }
        }

        #endregion //Public Properties
        #region Interface IQuickTableRow Members

        /// <summary>
        /// Each AddCell overload appends, so the order of the calls decides which columns each cell
        /// takes. The cell is added to the collection before InitializeParent links it to this row.
        /// </summary>
        public IContainerCell AddCell()
        {
            ContainerCell cell = new ContainerCell( this._report );
            this._cells.Add( (QuickTableCell)cell );
            cell.InitializeParent( this );
            return cell;
        }

        public ITextCell AddCell( string text )
        {
            // The null check comes before the cell is created, so a failed call leaves the
            // collection unchanged.
            if( text == null )
            {
                throw new ArgumentNullException( "text" );
            }
            TextCell cell = new TextCell( this._report, text );
            this._cells.Add( (QuickTableCell)cell );
            cell.InitializeParent( this );
            return cell;
        }

        public IImageCell AddCell( Image image )
        {
            if( image == null )
            {
                throw new ArgumentNullException( "image" );
            }
            ImageCell cell = new ImageCell( this._report, image );
            this._cells.Add( (QuickTableCell)cell );
            cell.InitializeParent( this );
            return cell;
        }

        #endregion // Interface IQuickTableRow Members

        /// <summary>
        /// Assumes that the last _cells.Count areas in the composition belong to this row. Each of
        /// them is extended to the bottom of the scene, less its bottom margin. This relies on the
        /// row being the last one added.
        /// </summary>
        public void Stretch( Composition composition )
        {
            // The bottom of the scene is the limit every area is stretched to. For example, a
            // scene with Top 100 and Height 200 gives 300, so an area at Top 120 with a bottom
            // margin of 4 becomes 176 high.
            float bottom =
                composition.Scene.Top + composition.Scene.Height;
            // The index of the first area of this row. With 7 areas in Content and 3 cells, it
            // starts at 4, and the three cells map to areas 4, 5 and 6 in order.
            int fake =
                composition.Content.Count - this._cells.Count;
            foreach( QuickTableCell cell in this._cells )
            {
                Area area = composition.Content[ fake ];
                area.Height = bottom - area.Top - area.MarginsResolved.Bottom;
                area.ResetScene();
                // Align runs after ResetScene so the cell can position its content inside the
                // taller area.
                cell.Align( area );
                fake ++;
            }
        }

        public override MeasureResult Measure( Composition composition, IGraphics graphics, MeasureMode mode )
        {
            // Stays zero for an Auto row. It is only used by CheckOffset and Flush when the height
            // is not Auto.
            float linehight = 0f;
            HeightType type = this._height.Type;
            switch( type )
            {
                case HeightType.Fixed:
                {
                    linehight = ( (FixedHeight)this._height ).Value;
                    break;
                }
                case HeightType.Relative:
                {
                    RelativeHeight height = (RelativeHeight)this._height;
                    // For example, 50 percent of a residual height of 300 gives 150, and the
                    // Constraint is applied to that. Negative results are clamped to zero below.
                    linehight =
                        composition.ResidualHeight * height.Value / 100f;
                    // Without a Constraint the percentage result is used as it is.
                    if( height.Constraint != null )
                    {
                        linehight = height.Constraint.Apply( linehight );
                    }
                    break;
                }
                case HeightType.Max:
                {
                    // A Max row takes all of the residual height, so it fills whatever is left of
                    // the body.
                    linehight =
                        composition.ResidualHeight;
                    break;
                }
            }
            // The clamp matters mostly for Relative heights, where a Constraint or a negative
            // residual height could give a value below zero.
            if( linehight < 0f )
            {
                linehight = 0f;
            }
            while( true )
            {
                MeasureState state = this._state;
                switch( state )
                {
                    case MeasureState.End:
                    {
                        // Once the row is finished, further calls return Ok and add nothing until
                        // the state is reset.
                        return MeasureResult.Ok;
                    }
                    case MeasureState.Start:
                    {
                        // A Start means the row is not on a page it was pushed to, so a failed fit
                        // may still return BreakBefore.
                        this._freshBreak = false;
                        switch( mode )
                        {
                            case MeasureMode.Normal:
                            {
                                this._state = MeasureState.CheckOffset;
                                break;
                            }
                            // Unlike the table, the row does not check the residual height when
                            // flushing. It always goes on to create its areas.
                            case MeasureMode.Flush:
                            case MeasureMode.MasterFlush:
                            {
                                this._state = MeasureState.Create;
                                break;
                            }
                        }
                        break;
                    }
                    case MeasureState.FreshBreak:
                    {
                        // A FreshBreak state means the row was pushed to a new page, so
                        // CheckOffset will not push it again and a cut in Layout forces the row
                        // in.
                        this._freshBreak = true;
                        switch( mode )
                        {
                            case MeasureMode.Normal:
                            {
                                this._state = MeasureState.CheckOffset;
                                break;
                            }
                            case MeasureMode.Flush:
                            case MeasureMode.MasterFlush:
                            {
                                this._state = MeasureState.Create;
                                break;
                            }
                        }
                        break;
                    }
                    case MeasureState.CheckOffset:
                    {
                        float offset = 0f;
                        // Only rows with a non-Auto height can be known to overflow before they
                        // are measured. An Auto row gets its height from its cells.
                        if( this._height.Type != HeightType.Auto )
                        {
                            offset +=
                                linehight;
                        }
                        // For example, a fixed row of 50 with 30 left returns BreakBefore on a
                        // page that is not fresh. On a fresh page it goes ahead and is placed even
                        // though it overflows.
                        if( !this._freshBreak && composition.ResidualHeight < offset )
                        {
                            this._state = MeasureState.FreshBreak;
                            return MeasureResult.BreakBefore;
                        }
                        this._state = MeasureState.Create;
                        break;
                    }
                    case MeasureState.Create:
                    {
                        // Scene is moved down to the current row and later restored, so the
                        // enclosing composition's scene is left unchanged whatever the outcome.
                        composition.SaveScene();
                        composition.Scene.Top += composition.ActiveHeight;
                        composition.Scene.Height = composition.ResidualHeight;
                        // Rows with a non-Auto height, and every flush, go straight to Flush,
                        // which places the cells without checking for breaks.
                        if( mode == MeasureMode.Normal && this._height.Type == HeightType.Auto )
                        {
                            this._state = MeasureState.Layout;
                        }
                        else
                        {
                            this._state = MeasureState.Flush;
                        }
                        break;
                    }
                    case MeasureState.Layout:
                    {
                        // Everything this row appends lies from start onward, so it can be removed
                        // or resized as one range.
                        int start = composition.Content.Count;
                        bool cut = false;
                        bool solid = false;
                        float max = 0f;
                        bool empty = true;
                        // bound is the index of the next free column. It advances for measured
                        // cells too, so later cells keep their column positions.
                        int bound = 0;
                        int columnCount = this._table.Columns.Count;
                        int index = 0;
                        // The loop stops at the first cut, so cells after a BreakBefore are not
                        // measured at all.
                        for( int cellCount = this._cells.Count; !cut && index < cellCount; index++ )
                        {
                            QuickTableCell cell = this._cells[ index ];
                            // A cell that was already measured, meaning it finished on an earlier
                            // page, still takes its columns and gets an empty placeholder area, so
                            // the remaining cells keep their column positions.
                            if( !cell.Measured )
                            {
                                float width = 0f;
                                int span = 0;
                                // The span stops at the last column. A ColSpan that runs past the
                                // column count is therefore truncated, not an error.
                                for( int colSpan = cell.ColSpan; ( span < colSpan ) && ( bound < columnCount ); span++ )
                                {
                                    width += this._table.Columns[ bound ];
                                    bound++;
                                }
                                cell.ActiveWidth = width;
                                // Ok changes neither flag. The cell's area is still collected
                                // below.
                                switch( cell.Measure( composition, graphics, MeasureMode.Normal ) )
                                {
                                    case MeasureResult.BreakBefore:
                                    {
                                        cut = true;
                                        break;
                                    }
                                    case MeasureResult.ContentBreak:
                                    {
                                        // ContentBreak marks the row as split, but the loop goes
                                        // on so the other cells are still measured on this page.
                                        solid = true;
                                        break;
                                    }
                                }
                                // Relies on the cell's measured area being the last item in
                                // Content.
                                if( !cut )
                                {
                                    Area area =
                                        composition.Content[ composition.Content.Count - 1 ];
                                    if( !area.Empty )
                                    {
                                        float height =
                                            area.Height + area.MarginsResolved.Top + area.MarginsResolved.Bottom;
                                        if( max < height )
                                        {
                                            max = height;
                                        }
                                        empty = false;
                                    }
                                }
                            }
                            else
                            {
                                // The placeholder reuses the ActiveWidth from the earlier measure
                                // and gets no height yet. Its height is set to max below, together
                                // with the areas of the other cells.
                                bound += cell.ColSpan;
                                Area area = new Area();
                                area.Left = composition.Scene.Left + cell.MarginsResolved.Left;
                                area.Top = composition.Scene.Top + cell.MarginsResolved.Top;
                                area.Width = cell.ActiveWidth - cell.MarginsResolved.Left - cell.MarginsResolved.Right;
                                area.Borders = cell.BordersResolved;
                                area.Margins = cell.MarginsResolved;
                                area.Paddings = cell.Paddings;
                                area.Background = cell.Background;
                                composition.Content.Add( area );
                                area.Parent = composition;
                            }
                            // Each cell moves the scene's left edge right by its own width.
                            // RestoreScene undoes this along with the top shift.
                            composition.Scene.Left += cell.ActiveWidth;
                        }
                        // A KeepSolid row that split across a page that is not fresh is treated as
                        // not fitting, so the whole row moves to the next page.
                        if( ( !this._freshBreak && this._keepSolid ) && solid )
                        {
                            cut = true;
                        }
                        // On a cut everything this row added is removed, so nothing remains partly
                        // placed. On a fresh page the row is then forced through Flush.
                        if( cut )
                        {
                            // Resetting the cells clears their Measured state, so the whole row is
                            // redone wherever it is placed next.
                            this.Reset();
                            composition.Content.RemoveRange( start, composition.Content.Count - start );
                            composition.RestoreScene();
                            if( !this._freshBreak )
                            {
                                this._state = MeasureState.FreshBreak;
                                return MeasureResult.BreakBefore;
                            }
                            // The scene is saved and shifted again because RestoreScene just undid
                            // the earlier shift. The next loop iteration then runs Flush from a
                            // clean start.
                            composition.SaveScene();
                            composition.Scene.Top += composition.ActiveHeight;
                            composition.Scene.Height = composition.ResidualHeight;
                            this._state = MeasureState.Flush;
                        }
                        else
                        {
                            if( !empty )
                            {
                                int position = start;
                                int end = composition.Content.Count;
                                for( ; position < end; position++ )
                                {
                                    // Maps each area back to a cell by its offset from start. This
                                    // requires exactly one area per cell.
                                    QuickTableCell cell = this._cells[ position - start ];
                                    Area area = composition.Content[ position ];
                                    // For example, with max 40 and top and bottom margins of 2 and
                                    // 3, the area gets a height of 35, so every cell in the row
                                    // ends at the same line.
                                    area.Height = max - area.MarginsResolved.Top - area.MarginsResolved.Bottom;
                                    area.ResetScene();
                                    cell.Align( area );
                                }
                                // The composition advances by the full height including margins,
                                // so the next row starts below this one.
                                composition.ActiveHeight += max;
                            }
                            else
                            {
                                // A row whose cells are all empty contributes no areas and no
                                // height.
                                composition.Content.RemoveRange( start, composition.Content.Count - start );
                            }
                            this._activeHeight = max;
                            composition.RestoreScene();
                            if( solid )
                            {
                                // The state is left at FreshBreak, so on the next page only the
                                // cells not yet Measured are laid out again.
                                this._state = MeasureState.FreshBreak;
                                return MeasureResult.ContentBreak;
                            }
                            this._state = MeasureState.End;
                        }
                        break;
                    }
                    case MeasureState.Flush:
                    {
                        // Flush places every cell in one pass and never returns a break, which
                        // guarantees progress on a page where the row does not fit.
                        int start = composition.Content.Count;
                        float max = 0f;
                        bool empty = true;
                        int bound = 0;
                        int columnCount = this._table.Columns.Count;
                        int index = 0;
                        int cellCount = this._cells.Count;
                        for( ; index < cellCount; index++ )
                        {
                            QuickTableCell cell = this._cells[ index ];
                            // A placeholder area is created when the cell had been measured
                            // already or when Measure added nothing, so that the areas stay
                            // aligned with the cells.
                            bool addPlaceholder = true;
                            if( !cell.Measured )
                            {
                                float width = 0f;
                                int span = 0;
                                int colSpan = cell.ColSpan;
                                for( ; ( span < colSpan ) && ( bound < columnCount ); span++ )
                                {
                                    width += this._table.Columns[ bound ];
                                    bound++;
                                }
                                cell.ActiveWidth = width;
                                int before = composition.Content.Count;
                                // The result is ignored. Only the change in the Content count
                                // shows whether the cell added an area.
                                cell.Measure( composition, graphics, MeasureMode.MasterFlush );
                                int after = composition.Content.Count;
                                // When the cell added no area, a placeholder is created instead,
                                // which keeps the one-area-per-cell mapping used below.
                                if( before < after )
                                {
                                    Area lastArea = composition.Content[ composition.Content.Count - 1 ];
                                    if( !lastArea.Empty )
                                    {
                                        float height = lastArea.Height + lastArea.MarginsResolved.Top + lastArea.MarginsResolved.Bottom;
                                        if( max < height )
                                        {
                                            max = height;
                                        }
                                        empty = false;
                                    }
                                    addPlaceholder = false;
                                }
                            }
                            else
                            {
                                // A measured cell takes its ColSpan columns without any width
                                // being recomputed. Its placeholder uses the stored ActiveWidth.
                                bound += cell.ColSpan;
                            }
                            if( addPlaceholder )
                            {
                                Area area = new Area();
                                area.Left = composition.Scene.Left + cell.MarginsResolved.Left;
                                area.Top = composition.Scene.Top + cell.MarginsResolved.Top;
                                area.Width = cell.ActiveWidth - cell.MarginsResolved.Left - cell.MarginsResolved.Right;
                                area.Borders = cell.BordersResolved;
                                area.Margins = cell.MarginsResolved;
                                area.Paddings = cell.Paddings;
                                area.Background = cell.Background;
                                composition.Content.Add( area );
                                area.Parent = composition;
                            }
                            composition.Scene.Left += cell.ActiveWidth;
                        }
                        if( empty )
                        {
                            // When every cell is empty, no areas remain and ActiveHeight is not
                            // advanced, but _activeHeight is still set to zero below.
                            composition.Content.RemoveRange( start, composition.Content.Count - start );
                        }
                        else
                        {
                            // A row with a non-Auto height uses its computed line height in place
                            // of the tallest cell.
                            if( this._height.Type != HeightType.Auto )
                            {
                                // For example, a fixed height of 30 with cell margins of 2 and 2
                                // gives areas 26 high, whether the content is taller or shorter.
                                max = linehight;
                            }
                            index = start;
                            cellCount = composition.Content.Count;
                            for( ; index < cellCount; index++ )
                            {
                                QuickTableCell cell = this._cells[ index - start ];
                                Area area2 = composition.Content[ index ];
                                area2.Height = max - area2.MarginsResolved.Top - area2.MarginsResolved.Bottom;
                                area2.ResetScene();
                                cell.Align( area2 );
                            }
                            composition.ActiveHeight += max;
                        }
                        this._activeHeight = max;
                        // The enclosing scene is restored, so only ActiveHeight records the space
                        // this row used.
                        composition.RestoreScene();
                        this._state = MeasureState.End;
                        break;
                    }
                }
            }
        }

        public override void Process( Visitor visitor )
        {
            // The row is visited before its cells, in the order they were added, and Exit is
            // called after the last cell.
            visitor.Process( this );
            foreach( QuickTableCell cell in this._cells )
            {
                cell.Process( visitor );
            }
            visitor.Exit( this );
        }

        public override void Reset()
        {
            // Resetting the cells clears their Measured state, so the next Measure lays out every
            // cell from the first column again.
            foreach( QuickTableCell cell in this._cells )
            {
                cell.Reset();
            }
            this._activeHeight = 0f;
            base.Reset();
        }

        public override ElementType Type
        {
            get { return ElementType.QuickTableRow; }
        }
    }
}
