/*
 * Lays out a table row's cells side by side in a report composition. Measure first works out a
 * target height from the row's Height kind. It then runs a state machine kept in the inherited
 * _state field: Start or FreshBreak picks either an offset check or Create, and Create splits the
 * scene width between fixed-width cells and the others. Layout or Flush then measures each cell,
 * gives all the row's areas one height and advances composition.ActiveHeight. Returning
 * BreakBefore or ContentBreak leaves the state at FreshBreak, so the next call retries without the
 * offset check. Stretch can later extend the row's trailing areas, and Reset clears cells and
 * height.
 */
using System;

namespace Infragistics.Documents.Report.Table
{
	internal class TableRow : Element, ITableRow
	{
		/// <summary>
		/// Owning table, whose Pattern styles each cell that AddCell creates.
		/// </summary>
		protected Table _table;

		protected Height _height;

		protected VerticalMargins _margins;

		protected TableCellCollection _cells;

		protected bool _keepSolid;

		protected bool _keepWithNext;

		/// <summary>
		/// Sum of the maximum bounds of fixed-width cells, recomputed in the Create state.
		/// </summary>
		protected float _fw;

		/// <summary>
		/// Scene width left after the fixed-width cells, clamped at zero; it is shared out among
		/// the other cells.
		/// </summary>
		protected float _dw;

		/// <summary>
		/// Sum of the maximum bounds of the non-fixed cells; it is the divisor for their
		/// proportional widths.
		/// </summary>
		protected float _sw;

		/// <summary>
		/// Height given to the row's areas by the last Layout or Flush, excluding the row's
		/// margins; Reset sets it back to zero.
		/// </summary>
		protected float _activeHeight;

		/// <summary>
		/// Shared fallback for MarginsResolved, so reading margins during layout never allocates.
		/// The public Margins getter instead creates a row-owned instance.
		/// </summary>
		private static VerticalMargins DefaultMargins = new VerticalMargins();

		/// <summary>
		/// Set only through InitializeParent; it is kept apart from _table.
		/// </summary>
		private ITable parent;

		public float ActiveHeight
		{
			get
			{
				return this._activeHeight;
			}
		}

		public TableCellCollection Cells
		{
			get
			{
				return this._cells;
			}
		}

		public Height Height
		{
			get
			{
				return this._height;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this._height = value;
			}
		}

		public bool KeepSolid
		{
			get
			{
				return this._keepSolid;
			}
			set
			{
				this._keepSolid = value;
			}
		}

		public bool KeepWithNext
		{
			get
			{
				return this._keepWithNext;
			}
			set
			{
				this._keepWithNext = value;
			}
		}

		public ITable Parent
		{
			get
			{
				return this.parent;
			}
		}

		public VerticalMargins Margins
		{
			get
			{
				if (this._margins == null)
				{
					this._margins = new VerticalMargins();
				}
				return this._margins;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this._margins = value;
			}
		}

		internal VerticalMargins MarginsResolved
		{
			get
			{
				if (this._margins == null)
				{
					return TableRow.DefaultMargins;
				}
				return this._margins;
			}
		}

		public Table Table
		{
			get
			{
				return this._table;
			}
		}

		public TableRow(Report report, Table table) : base(report)
		{
			this._table = table;
			// Auto height means the row takes the height of its tallest non-empty cell area.
			this._height = AutoHeight.Instance;
			this._cells = new TableCellCollection();
		}

		public ITableCell AddCell()
		{
			TableCell tableCell = new TableCell(this._report, this);
			// The pattern is applied before the cell joins the collection.
			this.ApplyPattern(tableCell);
			this._cells.Add(tableCell);
			tableCell.InitializeParent(this);
			return tableCell;
		}

		public override Bounds GetBounds(Infragistics.Documents.Report.Projection.Composition composition, Infragistics.Documents.Graphics.IGraphics graphics)
		{
			// Minimums and maximums are summed because cells sit side by side, e.g. cells bounded
			// (10,40) and (20,30) give the row (30,70).
			float min = 0f;
			float max = 0f;
			foreach (TableCell tableCell in this._cells)
			{
				Bounds bounds = tableCell.GetBounds(composition, graphics);
				min = min + bounds.Min;
				max = max + bounds.Max;
			}
			return new Bounds(min, max);
		}

		public void InitializeParent(ITable parent)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}
			this.parent = parent;
		}

		public override Infragistics.Documents.Report.MeasureResult Measure(Infragistics.Documents.Report.Projection.Composition composition, Infragistics.Documents.Graphics.IGraphics graphics, MeasureMode mode)
		{
			// Auto height leaves this at zero. For Relative, a residual of 200 with margins 5 and
			// 5 at value 50 gives (200-10)*0.5 = 95 before any constraint.
			float solidHeight = 0f;
			switch (this._height.Type)
			{
				case HeightType.Fixed:
				{
					FixedHeight value = (FixedHeight)this._height;
					solidHeight = value.Value;
					break;
				}
				case HeightType.Relative:
				{
					RelativeHeight relativeHeight = (RelativeHeight)this._height;
					solidHeight = composition.ResidualHeight - this.MarginsResolved.Top - this.MarginsResolved.Bottom;
					solidHeight = solidHeight * (relativeHeight.Value / 100f);
					if (relativeHeight.Constraint != null)
					{
						solidHeight = relativeHeight.Constraint.Apply(solidHeight);
					}
					break;
				}
				case HeightType.Max:
				{
					solidHeight = composition.ResidualHeight - this.MarginsResolved.Top - this.MarginsResolved.Bottom;
					break;
				}
			}
			// The residual can be smaller than the margins, which would give a negative height.
			if (solidHeight < 0f)
			{
				solidHeight = 0f;
			}
			// Each continue moves to the state just set; each return leaves _state set so the next
			// call resumes from there.
			while (true)
			{
				switch (this._state)
				{
					case MeasureState.Start:
					{
						// Start clears _freshBreak so that the offset check can push the row to a
						// later region. FreshBreak sets it, so a row that has already been pushed
						// is not pushed again.
						this._freshBreak = false;
						switch (mode)
						{
							case MeasureMode.Normal:
								this._state = MeasureState.CheckOffset;
								continue;
							case MeasureMode.Flush:
							case MeasureMode.MasterFlush:
								this._state = MeasureState.Create;
								continue;
							default:
								continue;
						}
					}
					case MeasureState.FreshBreak:
					{
						this._freshBreak = true;
						switch (mode)
						{
							case MeasureMode.Normal:
								this._state = MeasureState.CheckOffset;
								continue;
							case MeasureMode.Flush:
							case MeasureMode.MasterFlush:
								this._state = MeasureState.Create;
								continue;
							default:
								continue;
						}
					}
					case MeasureState.CheckOffset:
					{
						// An auto row only needs room for its margins here; other kinds also need
						// their resolved height before any cell is measured.
						float offset = this.MarginsResolved.Top + this.MarginsResolved.Bottom;
						if (this._height.Type != HeightType.Auto)
						{
							offset = offset + solidHeight;
						}
						if (!this._freshBreak && composition.ResidualHeight < offset)
						{
							this._state = MeasureState.FreshBreak;
							return Infragistics.Documents.Report.MeasureResult.BreakBefore;
						}
						this._state = MeasureState.Create;
						continue;
					}
					case MeasureState.Create:
					{
						// The saved scene is restored at the end of Layout or Flush. Meanwhile the
						// scene starts below the content already placed, inside the row's margins.
						composition.SaveScene();
						composition.Scene.Top = composition.Scene.Top + composition.ActiveHeight + this.MarginsResolved.Top;
						composition.Scene.Height = (composition.ResidualHeight - this.MarginsResolved.Top) - this.MarginsResolved.Bottom;
						this._fw = 0f;
						this._sw = 0f;
						foreach (TableCell cell in this._cells)
						{
							switch (cell.Width.Type)
							{
								case WidthType.Fixed:
								{
									this._fw = this._fw + cell.GetBounds(composition, graphics).Max;
									break;
								}
								case WidthType.Relative:
								case WidthType.Max:
								case WidthType.Auto:
								{
									this._sw = this._sw + cell.GetBounds(composition, graphics).Max;
									break;
								}
							}
						}
						// For example, a scene width of 500 with fixed cells totalling 120 gives
						// 380. Non-fixed cells with maximum bounds 100 and 300 (sum 400) then get
						// 95 and 285, less their own side margins.
						this._dw = composition.Scene.Width - this._fw;
						if (this._dw < 0f)
						{
							this._dw = 0f;
						}
						// Only an auto-height row in Normal mode takes the Layout path, which can
						// give up and break. Every other case goes to Flush, which always places
						// the row.
						if (mode != MeasureMode.Normal || this._height.Type != HeightType.Auto)
						{
							this._state = MeasureState.Flush;
							continue;
						}
						else
						{
							this._state = MeasureState.Layout;
							continue;
						}
					}
					case MeasureState.Layout:
					{
						// Index of the first area this row adds, so that those areas can be
						// removed or resized as a group.
						int start = composition.Content.Count;
						bool cut = false;
						bool contentBreak = false;
						float rowHeight = 0f;
						bool empty = true;
						int index = 0;
						int end = this._cells.Count;
						while (!cut && index < end)
						{
							TableCell cell = this._cells[index];
							// A cell already marked Measured gets an empty placeholder area with
							// its borders and background, so later cells still line up with their
							// columns.
							if (!cell.Measured)
							{
								switch (cell.Width.Type)
								{
									case WidthType.Fixed:
									{
										cell.ActiveWidth = ((FixedWidth)cell.Width).Value;
										break;
									}
									case WidthType.Relative:
									case WidthType.Max:
									case WidthType.Auto:
									{
										if (this._sw > 0f)
										{
											cell.ActiveWidth = cell.GetBounds(composition, graphics).Max * this._dw / this._sw - cell.MarginsResolved.Left - cell.MarginsResolved.Right;
										}
										break;
									}
								}
								// A BreakBefore from any cell stops the loop, while a ContentBreak
								// means that cell will continue in a later region.
								switch (cell.Measure(composition, graphics, MeasureMode.Normal))
								{
									case Infragistics.Documents.Report.MeasureResult.BreakBefore:
									{
										cut = true;
										break;
									}
									case Infragistics.Documents.Report.MeasureResult.ContentBreak:
									{
										contentBreak = true;
										break;
									}
								}
								if (!cut)
								{
									// The last area in the content is taken to be the one the cell
									// just added, and its height feeds the running maximum.
									Infragistics.Documents.Report.Projection.Area lastArea = composition.Content[composition.Content.Count - 1];
									if (!lastArea.Empty)
									{
										float areaHeight = lastArea.Height;
										if (rowHeight < areaHeight)
										{
											rowHeight = areaHeight;
										}
										empty = false;
									}
								}
							}
							else
							{
								Infragistics.Documents.Report.Projection.Area area = new Infragistics.Documents.Report.Projection.Area();
								area.Left = composition.Scene.Left + cell.MarginsResolved.Left;
								area.Top = composition.Scene.Top;
								area.Width = cell.ActiveWidth;
								area.Borders = cell.BordersResolved;
								if (cell.MarginsResolved.Left > 0f || cell.MarginsResolved.Right > 0f)
								{
									area.Margins = new Infragistics.Documents.Report.Projection.Margins(cell.MarginsResolved.Left, cell.MarginsResolved.Right, 0f, 0f);
								}
								area.Paddings = cell.Paddings;
								area.Background = cell.Background;
								composition.Content.Add(area);
								area.Parent = composition;
							}
							composition.Scene.Left = composition.Scene.Left + (cell.ActiveWidth + cell.MarginsResolved.Left + cell.MarginsResolved.Right);
							index++;
						}
						// With KeepSolid set, a row that a cell would split is moved whole to the
						// next region unless it has already been moved once.
						if (!this._freshBreak && this._keepSolid && contentBreak)
						{
							cut = true;
						}
						// Cutting undoes everything this call added. On the first try the row asks
						// for a break. After a fresh break it re-enters the scene and goes to
						// Flush, so the row is placed even if it does not fit.
						if (cut)
						{
							this.Reset();
							composition.Content.RemoveRange(start, composition.Content.Count - start);
							composition.RestoreScene();
							if (!this._freshBreak)
							{
								this._state = MeasureState.FreshBreak;
								return Infragistics.Documents.Report.MeasureResult.BreakBefore;
							}
							else
							{
								composition.SaveScene();
								composition.Scene.Top = composition.Scene.Top + composition.ActiveHeight + this.MarginsResolved.Top;
								composition.Scene.Height = (composition.ResidualHeight - this.MarginsResolved.Top) - this.MarginsResolved.Bottom;
								this._state = MeasureState.Flush;
								continue;
							}
						}
						else
						{
							if (!empty)
							{
								// Area index minus start maps back to the cell, which relies on
								// exactly one area per cell. Every area gets the tallest height,
								// and cell compositions are realigned to it.
								index = start;
								end = composition.Content.Count;
								while (index < end)
								{
									TableCell cell = this._cells[index - start];
									Infragistics.Documents.Report.Projection.Area area = composition.Content[index];
									area.Height = rowHeight;
									if (area is Infragistics.Documents.Report.Projection.Composition)
									{
										area.ResetScene();
										Infragistics.Documents.Report.Projection.Composition cellComposition = (Infragistics.Documents.Report.Projection.Composition)area;
										Infragistics.Documents.Report.Projection.Composition.AlignHorizontal(cellComposition, cell.AlignmentResolved, Layout.Vertical);
										Infragistics.Documents.Report.Projection.Composition.AlignVertical(cellComposition, cell.AlignmentResolved, Layout.Vertical);
									}
									index++;
								}
								composition.ActiveHeight = (composition.ActiveHeight + rowHeight) + this.MarginsResolved.Top + this.MarginsResolved.Bottom;
							}
							else
							{
								// When every cell came out empty the row adds nothing and
								// ActiveHeight does not change.
								composition.Content.RemoveRange(start, composition.Content.Count - start);
							}
							this._activeHeight = rowHeight;
							composition.RestoreScene();
							// After a content break the state becomes FreshBreak, so the next call
							// continues the row without the offset check.
							if (!contentBreak)
							{
								this._state = MeasureState.End;
								continue;
							}
							else
							{
								this._state = MeasureState.FreshBreak;
								return Infragistics.Documents.Report.MeasureResult.ContentBreak;
							}
						}
					}
					case MeasureState.Flush:
					{
						int start = composition.Content.Count;
						float rowHeight = 0f;
						bool empty = true;
						int index = 0;
						int end = this._cells.Count;
						while (index < end)
						{
							TableCell cell = this._cells[index];
							// Cells are measured in MasterFlush mode, which is not expected to
							// break. A placeholder is added only when the cell added no area of
							// its own.
							bool addPlaceholder = true;
							if (!cell.Measured)
							{
								switch (cell.Width.Type)
								{
									case WidthType.Fixed:
									{
										cell.ActiveWidth = ((FixedWidth)cell.Width).Value;
										break;
									}
									case WidthType.Relative:
									case WidthType.Max:
									case WidthType.Auto:
									{
										if (this._sw > 0f)
										{
											cell.ActiveWidth = cell.GetBounds(composition, graphics).Max * this._dw / this._sw - cell.MarginsResolved.Left - cell.MarginsResolved.Right;
										}
										break;
									}
								}
								int countBefore = composition.Content.Count;
								cell.Measure(composition, graphics, MeasureMode.MasterFlush);
								int countAfter = composition.Content.Count;
								if (countBefore < countAfter)
								{
									Infragistics.Documents.Report.Projection.Area lastArea = composition.Content[composition.Content.Count - 1];
									if (!lastArea.Empty)
									{
										float areaHeight = lastArea.Height;
										if (rowHeight < areaHeight)
										{
											rowHeight = areaHeight;
										}
										empty = false;
									}
									addPlaceholder = false;
								}
							}
							if (addPlaceholder)
							{
								Infragistics.Documents.Report.Projection.Area area = new Infragistics.Documents.Report.Projection.Area();
								area.Left = composition.Scene.Left + cell.MarginsResolved.Left;
								area.Top = composition.Scene.Top;
								area.Width = cell.ActiveWidth;
								area.Borders = cell.BordersResolved;
								if (cell.MarginsResolved.Left > 0f || cell.MarginsResolved.Right > 0f)
								{
									area.Margins = new Infragistics.Documents.Report.Projection.Margins(cell.MarginsResolved.Left, cell.MarginsResolved.Right, 0f, 0f);
								}
								area.Paddings = cell.Paddings;
								area.Background = cell.Background;
								composition.Content.Add(area);
								area.Parent = composition;
							}
							composition.Scene.Left = composition.Scene.Left + (cell.ActiveWidth + cell.MarginsResolved.Left + cell.MarginsResolved.Right);
							index++;
						}
						if (empty)
						{
							composition.Content.RemoveRange(start, composition.Content.Count - start);
						}
						else
						{
							// A fixed, relative or max height overrides the tallest cell height.
							if (this._height.Type != HeightType.Auto)
							{
								rowHeight = solidHeight;
							}
							index = start;
							end = composition.Content.Count;
							while (index < end)
							{
								TableCell cell = this._cells[index - start];
								Infragistics.Documents.Report.Projection.Area area = composition.Content[index];
								area.Height = rowHeight;
								if (area is Infragistics.Documents.Report.Projection.Composition)
								{
									area.ResetScene();
									Infragistics.Documents.Report.Projection.Composition cellComposition = (Infragistics.Documents.Report.Projection.Composition)area;
									Infragistics.Documents.Report.Projection.Composition.AlignHorizontal(cellComposition, cell.AlignmentResolved, Layout.Vertical);
									Infragistics.Documents.Report.Projection.Composition.AlignVertical(cellComposition, cell.AlignmentResolved, Layout.Vertical);
								}
								index++;
							}
							composition.ActiveHeight = (composition.ActiveHeight + rowHeight) + this.MarginsResolved.Top + this.MarginsResolved.Bottom;
						}
						this._activeHeight = rowHeight;
						composition.RestoreScene();
						this._state = MeasureState.End;
						continue;
					}
					case MeasureState.End:
					{
						return Infragistics.Documents.Report.MeasureResult.Ok;
					}
				}
			}
		}

		/// <summary>
		/// Virtual, so a subclass can style new cells another way; without a table pattern, cells
		/// keep their defaults.
		/// </summary>
		protected virtual void ApplyPattern(ITableCell cell)
		{
			if (this._table.Pattern != null)
			{
				this._table.Pattern.Row.Cell.Apply(cell);
			}
		}

		/// <summary>
		/// The visitor sees the row, then each cell in collection order, then the row's exit.
		/// </summary>
		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			foreach (TableCell cell in this._cells)
			{
				cell.Process(visitor);
			}
			visitor.Exit(this);
		}

		public void Stretch(Infragistics.Documents.Report.Projection.Composition composition)
		{
			// Assumes the last Cells.Count areas in the content are this row's. Each area is
			// extended to the scene bottom, e.g. top 100 and height 300 give bottom 400, so an
			// area at 350 gets height 50.
			float bottom = composition.Scene.Top + composition.Scene.Height;
			int index = composition.Content.Count - this._cells.Count;
			foreach (TableCell cell in this._cells)
			{
				Infragistics.Documents.Report.Projection.Area area = composition.Content[index];
				area.Height = bottom - area.Top;
				if (area is Infragistics.Documents.Report.Projection.Composition)
				{
					area.ResetScene();
					Infragistics.Documents.Report.Projection.Composition cellComposition = (Infragistics.Documents.Report.Projection.Composition)area;
					Infragistics.Documents.Report.Projection.Composition.AlignHorizontal(cellComposition, cell.AlignmentResolved, Layout.Vertical);
					Infragistics.Documents.Report.Projection.Composition.AlignVertical(cellComposition, cell.AlignmentResolved, Layout.Vertical);
				}
				index++;
			}
		}

		public override void Reset()
		{
			// Cells are reset before the row's own height and base state.
			foreach (TableCell cell in this._cells)
			{
				cell.Reset();
			}
			this._activeHeight = 0f;
			base.Reset();
		}

		public override ElementType Type
		{
			get
			{
				return ElementType.TableRow;
			}
		}
	}
}
