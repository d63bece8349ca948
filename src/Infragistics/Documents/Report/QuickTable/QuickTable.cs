/*
 * Lays out a table of rows, with an optional header, footer and divider, across as many
 * compositions as its rows need. Measure is a state machine kept in _state. A call builds a frame
 * and measures the header, footer and divider in fake compositions only to learn their heights. It
 * then places rows from _marker into a body until the rows end or one does not fit. When it stops
 * early it stores the next row index in _marker, sets FreshBreak and returns a break result, so
 * the caller calls Measure again on a new composition to go on. Reset rewinds the rows and
 * counters.
 */
using System;
using System.Collections.Generic;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Projection;

namespace Infragistics.Documents.Report.QuickTable
{
    internal class QuickTable : DecoratedBlock, IQuickTable
    {
        #region Ctor

        /// <summary>
        /// Header, footer and divider are created once with a back-reference to this table. Columns
        /// and rows start empty.
        /// </summary>
        public QuickTable( Report report )
            : base( report )
        {
            this._header = new QuickTableHeader( this._report, this );
            this._footer = new QuickTableFooter( this._report, this );
            this._divider = new QuickTableDivider( this._report, this );
            this._columns = new List< float >();
            this._rows = new QuickTableRowCollection();
        }

        #endregion // Ctor

        #region Fields

        private QuickTableHeader _header;
        private QuickTableFooter _footer;
        private QuickTableDivider _divider;
        /// <summary>
        /// Column widths in the order they were added. GetBounds sums them into the table's width.
        /// </summary>
        private List< float > _columns;
        private QuickTableRowCollection _rows;
        private bool _keepSolid;
        private bool _stretch;
        /// <summary>
        /// Counts the frames emitted so far. Create measures a non-repeating header only while this
        /// is zero, so such a header appears in the first frame only.
        /// </summary>
        private int _bodyCounter;       // for header
        /// <summary>
        /// Index of the first row not yet fully placed. Each Layout or Flush pass starts from it
        /// and stores where it stopped, and Reset sets it back to 0.
        /// </summary>
        private int _marker;
        /// <summary>
        /// Null until InitializeParent is called.
        /// </summary>
        private object parent;

        #endregion // Fields

        #region Interface IQuickTable: Properties

        /// <summary>
        /// Collection of column widths.
        /// </summary>
        public List< float > Columns
        {
            get { return this._columns; }
        }

        public IQuickTableDivider Divider
        {
            get { return this._divider; }
        }

        public IQuickTableFooter Footer
        {
            get { return this._footer; }
        }

        public IQuickTableHeader Header
        {
            get { return this._header; }
        }

        public bool KeepSolid
        {
            get { return this._keepSolid; }
            set { this._keepSolid = value; }
        }

        public object Parent
        {
            get { return this.parent; }
        }

        public bool Stretch
        {
            get { return this._stretch; }
            set { this._stretch = value; }
        }

        #endregion // Interface IQuickTable: Properties

        #region Interface IQuickTable: Methods

        /// <summary>
        /// The width is appended without checks. Each call adds one column to the sum in GetBounds.
        /// </summary>
        public void AddColumn( float width )
        {
            this._columns.Add( width );
        }

        /// <summary>
        /// Rows are measured in the order they are added here, and each new row is given this table
        /// as its owner.
        /// </summary>
        public IQuickTableRow AddRow()
        {
            QuickTableRow row = new QuickTableRow( this._report, this );
            this._rows.Add( row );
            return row;
        }

        /// <summary>
        /// A null argument throws, and a later call replaces the stored parent.
        /// </summary>
        public void InitializeParent( object parent )
        {
            if( parent == null )
            {
                throw new ArgumentNullException( "parent" );
            }
            this.parent = parent;
        }

        #endregion // Interface IQuickTable: Methods

        /// <summary>
        /// The width is the sum of horizontal margins, horizontal paddings, every column width and
        /// half of each resolved side border pen. It is returned as both bounds, and Create reads
        /// Max. Example: margins 10 and 10, columns 100 and 50, and a left pen of width 2 give 20 +
        /// 150 + 1 = 171.
        /// </summary>
        public override Bounds GetBounds( Composition composition, IGraphics graphics )
        {
            float min =
                ( this._margins != null ?
                    this._margins.Left + this._margins.Right :
                    0f );
            if( this._paddings != null )
            {
                min +=
                    this._paddings.Left + this._paddings.Right;
            }
            foreach( float column in this._columns )
            {
                min += column;
            }
            if( this.BordersResolved.HasLeft && this.BordersResolved.Left.Pen != null )
            {
                min += this.BordersResolved.Left.Pen.Width / 2f;
            }
            if( this.BordersResolved.HasRight && this.BordersResolved.Right.Pen != null )
            {
                min += this.BordersResolved.Right.Pen.Width / 2f;
            }
            
            return new Bounds( min, min );
        }

        /// <summary>
        /// The locals start null on every call. They are set only in Create. Layout and Flush are
        /// reached only through Create within the same call, because every return leaves _state at
        /// End or FreshBreak.
        /// </summary>
        public override MeasureResult Measure( Composition composition, IGraphics graphics, MeasureMode mode )
        {
            Composition frame = null;
            Composition heading = null;
            Composition footing = null;
            Composition divider = null;
            Composition body = null;

            while( true )
            {
                MeasureState state = this._state;
                switch( state )
                {
                    // Once the table is done, further calls report Ok without adding anything.
                    case MeasureState.End:
                    {
                        return MeasureResult.Ok;
                    }
                    // A first entry clears _freshBreak. Normal checks the margins first. Flush
                    // builds a frame only if the composition has height left, and otherwise ends
                    // with nothing emitted. MasterFlush always builds one.
                    case MeasureState.Start:
                    {
                        this._freshBreak = false;
                        switch( mode )
                        {
                            case MeasureMode.Normal:
                            {
                                this._state = MeasureState.CheckOffset;
                                break;
                            }
                            case MeasureMode.Flush:
                            {
                                if( composition.ResidualHeight > 0f )
                                {
                                    this._state = MeasureState.Create;
                                }
                                else
                                {
                                    this._state = MeasureState.End;
                                }
                                break;
                            }
                            case MeasureMode.MasterFlush:
                            {
                                this._state = MeasureState.Create;
                                break;
                            }
                        }
                        break;
                    }
                    // Same routing as Start, but it records that this composition follows a break.
                    // Layout uses that flag to force or cut a row instead of breaking again.
                    case MeasureState.FreshBreak:
                    {
                        this._freshBreak = true;
                        switch( mode )
                        {
                            case MeasureMode.Normal:
                            {
                                this._state = MeasureState.CheckOffset;
                                break;
                            }
                            case MeasureMode.Flush:
                            {
                                if( composition.ResidualHeight > 0f )
                                {
                                    this._state = MeasureState.Create;
                                }
                                else
                                {
                                    this._state = MeasureState.End;
                                }
                                break;
                            }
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
                        // Example: margins Top 5 and Bottom 5 with 8 left in the composition gives
                        // a break before the table, and no frame is created.
                        float offset = ( this._margins != null ? this._margins.Top + this._margins.Bottom : 0f );
                        if( composition.ResidualHeight < offset )
                        {
                            this._state = MeasureState.FreshBreak;
                            return MeasureResult.BreakBefore;
                        }
                        this._state = MeasureState.Create;
                        break;
                    }
                    case MeasureState.Create:
                    {
                        // The frame sits below what the composition already holds, inset by the
                        // margins. It takes all remaining height and is trimmed to its content
                        // later.
                        frame = new Composition();
                        frame.Parent = composition;
                        if( this._margins != null )
                        {
                            frame.Left = composition.Scene.Left + this._margins.Left;
                            frame.Top = composition.Scene.Top + composition.ActiveHeight + this._margins.Top;
                            // Example: GetBounds gives 171 and margins are 10 and 10, so the frame
                            // width is 151.
                            frame.Width = this.GetBounds( composition, graphics ).Max - this._margins.Left - this._margins.Right;
                            frame.Height = composition.ResidualHeight - this._margins.Top - this._margins.Bottom;
                        }
                        else
                        {
                            frame.Left = composition.Scene.Left;
                            frame.Top = composition.Scene.Top + composition.ActiveHeight;
                            frame.Width = this.GetBounds( composition, graphics ).Max;
                            frame.Height = composition.ResidualHeight;
                        }
                        frame.Borders = this.BordersResolved;
                        frame.Margins = this._margins;
                        frame.Paddings = this._paddings;
                        frame.Background = this._background;
                        frame.ResetScene();
                        
                        // body holds the rows. Its height starts as the whole scene, and the
                        // height of the header, the footer and the divider is taken off below, so
                        // rows are measured only against the space that remains.
                        body = new Composition();
                        body.Parent = frame;
                        body.Left = frame.Scene.Left;
                        body.Top = frame.Scene.Top;
                        body.Width = frame.Scene.Width;
                        body.Height = frame.Scene.Height;
                        
                        // Only Normal mode can cut the table. Flush and MasterFlush go to the
                        // Flush state, which places every remaining row without breaking.
                        if( mode == MeasureMode.Normal )
                        {
                            this._state = MeasureState.Layout;
                        }
                        else
                        {
                            this._state = MeasureState.Flush;
                        }
                        // Header, footer and divider are measured in Fake compositions with
                        // MasterFlush only to obtain their heights. They are attached to frame
                        // later, and only if a body is emitted.
                        if( this._header.Cells.Count > 0 )
                        {
                            // A header is reserved when it repeats on every frame, or when no
                            // frame has been emitted yet.
                            if( this._header.Repeat || this._bodyCounter == 0 )
                            {
                                heading = new Composition();
                                heading.Parent = frame;
                                heading.Fake = true;
                                heading.Left = frame.Scene.Left;
                                heading.Top = frame.Scene.Top;
                                heading.Width = frame.Scene.Width;
                                heading.Height = frame.Scene.Height;
                                heading.ResetScene();
                                this._header.Reset();
                                this._header.Measure( heading, graphics, MeasureMode.MasterFlush );
                                heading.Height = this._header.ActiveHeight;
                                body.Height -= heading.Height;
                            }
                        }
                        if( this._footer.Cells.Count > 0 )
                        {
                            // A repeating footer is reserved on every frame, and any footer is
                            // reserved when flushing. A non-repeating footer in Layout is reserved
                            // only when the last row is reached.
                            if( this._footer.Repeat || this._state == MeasureState.Flush )
                            {
                                footing = new Composition();
                                footing.Parent = frame;
                                footing.Fake = true;
                                footing.Left = frame.Scene.Left;
                                footing.Top = frame.Scene.Top;
                                footing.Width = frame.Scene.Width;
                                footing.Height = frame.Scene.Height;
                                footing.ResetScene();
                                this._footer.Reset();
                                this._footer.Measure( footing, graphics, MeasureMode.MasterFlush );
                                footing.Height = this._footer.ActiveHeight;
                                body.Height -= footing.Height;
                            }
                        }
                        if( this._divider.Cells.Count > 0 )
                        {
                            // The divider marks a cut, and only Layout can cut, so Flush never
                            // reserves it.
                            if( this._state == MeasureState.Layout )
                            {
                                divider = new Composition();
                                divider.Parent = frame;
                                divider.Fake = true;
                                divider.Left = frame.Scene.Left;
                                divider.Top = frame.Scene.Top;
                                divider.Width = frame.Scene.Width;
                                divider.Height = frame.Scene.Height;
                                divider.ResetScene();
                                this._divider.Reset();
                                this._divider.Measure( divider, graphics, MeasureMode.MasterFlush );
                                divider.Height = this._divider.ActiveHeight;
                                body.Height -= divider.Height;
                            }
                        }

                        // The body's scene is reset only after the header, footer and divider
                        // heights are taken off.
                        body.ResetScene();
                        break;
                    }
                    case MeasureState.Layout:
                    {
                        // cut becomes true when rows remain for a later composition. lastPlacedRow
                        // is the row Stretch is applied to.
                        bool cut = false;
                        QuickTableRow lastPlacedRow = null;
                        int position = this._marker;
                        int count = this._rows.Count;
                        // KeepSolid tries to keep the remaining rows together. On a first break in
                        // a composition that is not fresh, every row measured so far is reset and
                        // the whole table moves on. A fresh composition cannot move it again, so
                        // the table is cut there.
                        if( this._keepSolid )
                        {
                            while( !cut && position < count )
                            {
                                QuickTableRow row = this._rows[ position ];
                                // The last row gets the non-repeating footer reserved just before
                                // it is measured, so the footer can share its frame. Both Height
                                // and Scene.Height are reduced because the body's scene was
                                // already reset in Create, and both are clamped at zero.
                                if( position == count - 1 && this._footer.Cells.Count > 0 && !this._footer.Repeat )
                                {
                                    footing = new Composition();
                                    footing.Parent = frame;
                                    footing.Fake = true;
                                    footing.Left = frame.Scene.Left;
                                    footing.Top = frame.Scene.Top;
                                    footing.Width = frame.Scene.Width;
                                    footing.Height = frame.Scene.Height;
                                    footing.ResetScene();
                                    this._footer.Reset();
                                    this._footer.Measure( footing, graphics, MeasureMode.MasterFlush );
                                    footing.Height = this._footer.ActiveHeight;
                                    body.Height -= footing.Height;
                                    body.Scene.Height -= footing.Height;
                                    if( body.Height < 0f )
                                    {
                                        body.Height = 0f;
                                    }
                                    if (body.Scene.Height < 0f) 
                                    {
                                        body.Scene.Height = 0f;
                                    }
                                }
                                // A ContentBreak counts as a row that has been placed (lastPlacedRow), but
                                // in this branch it also ends the page.
                                MeasureResult result = row.Measure( body, graphics, MeasureMode.Normal );
                                // A row that could not start at all is not counted as placed.
                                if( result != MeasureResult.BreakBefore )
                                {
                                    lastPlacedRow = row;
                                }
                                if( result == MeasureResult.BreakBefore || result == MeasureResult.ContentBreak )
                                {
                                    if( !this._freshBreak )
                                    {
                                        // Rows from _marker through this one are reset so they are
                                        // measured anew on the next composition. The frame built
                                        // in this call is dropped, because the return comes before
                                        // it is added.
                                        for( int index = this._marker; index <= position; index++ )
                                        {
                                            row = this._rows[ index ];
                                            row.Reset();
                                        }
                                        this._state = MeasureState.FreshBreak;
                                        return MeasureResult.BreakBefore;
                                    }
                                    else
                                    {
                                        // On a fresh composition the rows already placed stay.
                                        // Only a first row that cannot start at all breaks again.
                                        if( this._marker == position && result == MeasureResult.BreakBefore )
                                        {
                                            this._state = MeasureState.FreshBreak;
                                            return MeasureResult.BreakBefore;
                                        }
                                        cut = true;
                                    }
                                }
                                else if( result == MeasureResult.Ok )
                                {
                                    // On a ContentBreak position is not advanced, so the split row
                                    // continues at the start of the next frame.
                                    position++;
                                }
                            }
                        }
                        else
                        {
                            // solid is the first row of a run of KeepWithNext rows.
                            // body.Mark() is called there, so that a break inside the run can
                            // roll the whole run back to the next page. On a fresh page no run is
                            // tracked, which stops the rollback from looping forever.
                            bool fresh = this._freshBreak;
                            // -1 means no KeepWithNext run is open.
                            int solid = -1;
                            while( !cut && position < count )
                            {
                                QuickTableRow row = this._rows[ position ];
                                if( position == count - 1 && this._footer.Cells.Count > 0 && !this._footer.Repeat )
                                {
                                    footing = new Composition();
                                    footing.Parent = frame;
                                    footing.Fake = true;
                                    footing.Left = frame.Scene.Left;
                                    footing.Top = frame.Scene.Top;
                                    footing.Width = frame.Scene.Width;
                                    footing.Height = frame.Scene.Height;
                                    footing.ResetScene();
                                    this._footer.Reset();
                                    this._footer.Measure( footing, graphics, MeasureMode.MasterFlush );
                                    footing.Height = this._footer.ActiveHeight;
                                    body.Height -= footing.Height;
                                    body.Scene.Height -= footing.Height;
                                    if( body.Height < 0f )
                                    {
                                        body.Height = 0f;
                                    }
                                    if( body.Scene.Height < 0f )
                                    {
                                        body.Scene.Height = 0f;
                                    }
                                }
                                // A run opens at the first KeepWithNext row, and body.Mark records
                                // the point to roll back to.
                                if (!fresh && row.KeepWithNext && solid == -1)
                                {
                                    solid = position;
                                    body.Mark();
                                }
                                MeasureResult result = row.Measure( body, graphics, MeasureMode.Normal );
                                if( result != MeasureResult.BreakBefore )
                                {
                                    lastPlacedRow = row;
                                }
                                if( result == MeasureResult.Ok )
                                {
                                    position++;
                                    // After one row fits, the composition is no longer treated as
                                    // fresh for the rest of this pass.
                                    fresh = false;
                                }
                                else
                                {
                                    // A row that cannot start even at the top of a fresh
                                    // composition is forced in with Flush, so the table always
                                    // makes progress. Its run is dropped. The table is cut only if
                                    // rows remain after it.
                                    if( fresh && result == MeasureResult.BreakBefore )
                                    {
                                        row.Measure( body, graphics, MeasureMode.Flush );
                                        solid = -1;
                                        position++;
                                        if (position < count) 
                                        {
                                            cut = true;
                                        }
                                    }
                                    else
                                    {
                                        // In a composition that is not fresh, if the very first
                                        // row cannot start, the table moves on whole and no frame
                                        // is emitted.
                                        if( this._marker == position && result == MeasureResult.BreakBefore )
                                        {
                                            this._state = MeasureState.FreshBreak;
                                            return MeasureResult.BreakBefore;
                                        }
                                        if( result == MeasureResult.BreakBefore || result == MeasureResult.ContentBreak )
                                        {
                                            // The rollback happens only when a run is open and the
                                            // break fell within it: either the row is
                                            // KeepWithNext, or it could not start at all. After
                                            // the rollback, lastPlacedRow becomes the row just before the
                                            // run, or null when the run began at row 0.
                                            if( solid >= 0 && ( row.KeepWithNext || result == MeasureResult.BreakBefore ) )
                                            {
                                                // Example: rows 3 and 4 are KeepWithNext and row 5
                                                // is not. The run opens at 3. If row 5 cannot start,
                                                // the body returns to its mark, rows 3 to 5 are
                                                // reset, position becomes 3 and lastPlacedRow
                                                // becomes row 2.
                                                body.Rollback();
                                                for( int index = solid; index <= position; index++ )
                                                {
                                                    row = this._rows[ index ];
                                                    row.Reset();
                                                }
                                                position = solid;
                                                solid = -1;
                                                if( position > 0 )
                                                {
                                                    lastPlacedRow = this._rows[ position - 1 ];
                                                }
                                                else
                                                {
                                                    lastPlacedRow = null;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Any other result closes the open run without a
                                            // rollback, and the table is still cut.
                                            solid = -1;
                                        }
                                        cut = true;
                                    }
                                }
                                // The check runs after the row is measured, so the first row
                                // without KeepWithNext still belongs to the run that precedes it
                                // and is rolled back with it.
                                if( !row.KeepWithNext )
                                {
                                    solid = -1;
                                }
                            }
                        }
                        // A frame is emitted only if the body received rows. Otherwise nothing is
                        // added, and the break or end result below is all the caller sees.
                        if( body.Content.Count != 0 )
                        {
                            composition.Content.Add( frame );
                            this._bodyCounter++;
                            if( heading != null )
                            {
                                frame.Content.Add( heading );
                                heading.Parent = frame;
                                heading.Top = frame.Scene.Top + frame.ActiveHeight;
                                frame.ActiveHeight += heading.Height;
                            }
                            frame.Content.Add( body );
                            body.Parent = frame;
                            // Without Stretch the body shrinks to its rows. With Stretch the last
                            // placed row is stretched to fill the body.
                            if( !this._stretch )
                            {
                                if( body.ResidualHeight > 0f )
                                {
                                    body.Height -= body.ResidualHeight;
                                }
                            }
                            else
                            {
                                if( lastPlacedRow != null )
                                {
                                    if( divider != null && !cut )
                                    {
                                        // The divider's height was taken off the body in Create.
                                        // When there is no cut the divider is not drawn, so the
                                        // stretched row gets that height back.
                                        body.Height += divider.Height;
                                        body.Scene.Height += divider.Height;
                                    }
                                    lastPlacedRow.Stretch( body );
                                }
                            }
                            // Parts stack in this order: header, body, the divider if Inner, the
                            // footer, then the divider if not Inner. Each part's Top is the
                            // frame's active height so far.
                            body.Top = frame.Scene.Top + frame.ActiveHeight;
                            frame.ActiveHeight += body.Height;
                            body.ResetScene();
                            // A divider is drawn only when the table continues on another
                            // composition.
                            if( this._divider.Inner && divider != null & cut )
                            {
                                frame.Content.Add( divider );
                                divider.Parent = frame;
                                divider.Top = frame.Scene.Top + frame.ActiveHeight;
                                frame.ActiveHeight += divider.Height;
                            }
                            if( footing != null )
                            {
                                // A non-repeating footer is withheld when the table is cut, for
                                // example when the last row splits. The next frame reserves it
                                // again.
                                if( this._footer.Repeat || !cut )
                                {
                                    frame.Content.Add( footing );
                                    footing.Parent = frame;
                                    footing.Top = frame.Scene.Top + frame.ActiveHeight;
                                    frame.ActiveHeight += footing.Height;
                                }
                            }
                            if( !this._divider.Inner && divider != null & cut )
                            {
                                frame.Content.Add( divider );
                                divider.Parent = frame;
                                divider.Top = frame.Scene.Top + frame.ActiveHeight;
                                frame.ActiveHeight += divider.Height;
                            }
                            if( frame.ResidualHeight > 0f )
                            {
                                // The frame is trimmed to the height its parts used.
                                frame.Height -= frame.ResidualHeight;
                            }
                            // With no _panel the composition's active height grows by the frame
                            // height plus the vertical margins, so the next block starts below the
                            // table.
                            if( this._panel == null )
                            {
                                composition.ActiveHeight += frame.Height;
                                if( this._margins != null )
                                {
                                    composition.ActiveHeight += this._margins.Top + this._margins.Bottom;
                                }
                            }
                        }
                        // The next call resumes from _marker. On a cut it enters FreshBreak, so
                        // rows that do not fit on the new composition are forced or cut rather
                        // than moved again.
                        this._marker = position;
                        if( cut )
                        {
                            this._state = MeasureState.FreshBreak;
                            return MeasureResult.ContentBreak;
                        }
                        this._state = MeasureState.End;
                        break;
                    }
                    case MeasureState.Flush:
                    {
                        int position = this._marker;
                        int count = this._rows.Count;
                        // Every remaining row is measured with MasterFlush into one body, with no
                        // break checks.
                        for( ; position < count; position++ )
                        {
                            this._rows[ position ].Measure( body, graphics, MeasureMode.MasterFlush );
                        }
                        composition.Content.Add( frame );
                        this._bodyCounter++;
                        if( heading != null )
                        {
                            frame.Content.Add( heading );
                            heading.Parent = frame;
                            heading.Top = frame.Scene.Top + frame.ActiveHeight;
                            frame.ActiveHeight += heading.Height;
                        }
                        // With an Auto height the body shrinks to its content. Otherwise the body
                        // fills whatever frame has left after the footer.
                        if( this._height.Type == HeightType.Auto )
                        {
                            if( body.ResidualHeight > 0f )
                            {
                                body.Height -= body.ResidualHeight;
                            }
                        }
                        else
                        {
                            if( footing != null )
                            {
                                body.Height = frame.ResidualHeight - footing.Height;
                            }
                            else
                            {
                                body.Height = frame.ResidualHeight;
                            }
                        }
                        // A body with no positive height is left out, but the header and footer
                        // are still added.
                        if( body.Height > 0f )
                        {
                            frame.Content.Add( body );
                            body.Parent = frame;
                            body.Top = frame.Scene.Top + frame.ActiveHeight;
                            frame.ActiveHeight += body.Height;
                            body.ResetScene();
                        }
                        if( footing != null )
                        {
                            frame.Content.Add( footing );
                            footing.Parent = frame;
                            footing.Top = frame.Scene.Top + frame.ActiveHeight;
                            frame.ActiveHeight += footing.Height;
                        }
                        // Only an Auto height trims the frame. Otherwise the frame keeps the full
                        // residual height it was given in Create.
                        if( this._height.Type == HeightType.Auto && frame.ResidualHeight > 0f )
                        {
                            frame.Height -= frame.ResidualHeight;
                        }
                        if( this._panel == null )
                        {
                            composition.ActiveHeight += frame.Height;
                            if( this._margins != null )
                            {
                                composition.ActiveHeight += this._margins.Top + this._margins.Bottom;
                            }
                        }
                        // position now equals the row count, so nothing is left to place.
                        this._marker = position;
                        this._state = MeasureState.End;
                        break;
                    }
                }
            }
        }

        public override void Process( Visitor visitor )
        {
            // The visitor sees the table first, then header, footer, divider and rows in order,
            // and Exit comes last.
            visitor.Process (this);
            this._header.Process (visitor);
            this._footer.Process (visitor);
            this._divider.Process (visitor);
            foreach( QuickTableRow row in this._rows )
            {
                row.Process (visitor);
            }
            visitor.Exit (this);
        }

        public override void Reset()
        {
            // Rows are reset and both counters are zeroed, so a non-repeating header shows again
            // and layout restarts at the first row. The rest of the reset is left to the base
            // class.
            foreach( QuickTableRow row in this._rows )
            {
                row.Reset ();
            }
            this._bodyCounter = 0;
            this._marker = 0;
            base.Reset ();
        }

        public override ElementType Type
        {
            get { return ElementType.QuickTable; }
        }
    }
}
