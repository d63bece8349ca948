/*
 * Renders a block of text that has already been split into lines and floating frames, and can move
 * those lines out of memory into a file buffer. Draw clips to the area and paints the background,
 * then draws the frames. A first pass over the lines paints only highlight rectangles. A second
 * pass draws line numbers, words, separators, leaders and inline images, and opens hyperlink
 * regions as units change. Attach writes the lines through SaveLine into a file buffer and drops
 * the in-memory collection, after which GetLines rebuilds them through LoadLine on each call. Both
 * methods read and write fields in the same order and use style, hyperlink and image indexes.
 */
namespace Infragistics.Documents.Report.Projection.Text
{
	using System;

	using Graphics;
	using Infragistics.Documents.Report.Text;
	using Infragistics.Documents.Report.Text.Blocks;
	using Infragistics.Documents.Report.Targets;
	using Image = Infragistics.Documents.Report.Text.Blocks.Image;

	/// <summary>
	/// Pairs a Text with its laid-out lines and frames; the inherited _width, _height, _scene,
	/// _borders, _paddings and _background supply the geometry Draw works in.
	/// </summary>
	internal class TextComposition : Composition
	{
		private Infragistics.Documents.Report.Text.Text _text;

		/// <summary>
		/// Holds lines only until Attach sets it to null, so code that reads lines must go through
		/// GetLines once _marker is set.
		/// </summary>
		private LineCollection _lines;

		private FrameCollection _frames;

		/// <summary>
		/// Added to numbering.First and the line's position when line numbers are drawn; with First
		/// 1 and this value 10, the third line (i0 = 2) shows 13.
		/// </summary>
		private int _firstLineIndex;

		/// <summary>
		/// Vertical shift added to the scene top before frames and lines are placed.
		/// </summary>
		private float _offsetY;

		/// <summary>
		/// Line count cached by Attach so Empty can answer without reading the buffer back.
		/// </summary>
		private int _linesCount;
		/// <summary>
		/// Images met while saving, kept in memory; LoadLine resolves image units by their position
		/// here, so it must be the same collection Attach filled.
		/// </summary>
		private ImageCollection _images;

		/// <summary>
		/// Null until Attach runs; afterwards it locates the written lines in the file buffer and
		/// switches GetLines and Empty to the saved data.
		/// </summary>
		private Utils.IMarker _marker;

		/// <summary>
		/// Starts with empty line and frame collections, which are then filled through Lines and
		/// Frames.
		/// </summary>
		public TextComposition(Infragistics.Documents.Report.Text.Text text)
		{
			_text = text;
			_lines = new LineCollection();
			_frames = new FrameCollection();
		}

		public int FirstLineIndex { get { return _firstLineIndex; } set { _firstLineIndex = value; } }

		public FrameCollection Frames { get { return _frames; } }

		/// <summary>
		/// After Attach every read builds a new collection from the buffer, so changes made to the
		/// returned lines are not kept.
		/// </summary>
		public LineCollection Lines { get { return GetLines(); } }

		public float OffsetY { get { return _offsetY; } set { _offsetY = value; } }

		public override void Draw(IGraphics graphics)
		{
			// A zero or negative size draws nothing, not even background or borders.
			if (_width <= 0 || _height <= 0) return;

			graphics.SaveState();

			// The outer box in view coordinates is used for clipping, background and borders,
			// while content is offset from it by the scene's left and top.
			Point point = ClientToView(0, 0);
			float _x = point.X;
			float _y = point.Y;

			Area.ClipBounds(graphics, _x, _y, _width, _height, _borders);

			Area.DrawBackground(graphics, _x, _y, _width, _height, _background);

			// Both hold the last values applied to the graphics, so a hyperlink is restarted and
			// font, brush and spacing are reset only when the reference changes.
			Infragistics.Documents.Report.Text.Hyperlink hyperlink = null;
			Style style = null;

			float x =  _x + _scene.Left;
			float y = _y + _scene.Top + _offsetY;

			foreach (Frame frame in _frames)
			{
				if (!object.ReferenceEquals(hyperlink, frame.Hyperlink))
				{
					hyperlink = frame.Hyperlink;

					if (graphics.HyperlinkStarted) graphics.EndHyperlink();
					if (hyperlink != null)
					{
						// A leading '#' marks an internal link; "Page:" is followed by one to
						// three fields giving page, then y, or x and y, and any other name is
						// looked up as a report target.
						if (hyperlink.Reference[0] == '#')
						{
							string r = hyperlink.Reference.Substring(1);

							if (r.StartsWith("Page:"))
							{
								string[] a = Utils.Converter.Split(r.Substring(5));

								int pageIndex = 1;
								float x1 = 0;
								float y1 = 0;

								switch (a.Length)
								{
									case 1:
										pageIndex = Utils.Converter.ToInt(a[0]);
										break;
									case 2:
										pageIndex = Utils.Converter.ToInt(a[0]);
										y1 = Utils.Converter.ToPoints(a[1]);
										break;
									case 3:
										pageIndex = Utils.Converter.ToInt(a[0]);
										x1 = Utils.Converter.ToPoints(a[1]);
										y1 = Utils.Converter.ToPoints(a[2]);
										break;
								}

								// The page number in the reference is 1-based; with no fields or
								// more than three, the defaults give page index 0 at (0, 0).
								graphics.StartHyperlink(pageIndex - 1, x1, y1);
							}
							else
							{
								// Every target registered under the name starts a hyperlink at its
								// destination page and coordinates.
								System.Collections.Generic.List<ReportTarget> targets = _text.Report.GetTarget(r);
								if (targets != null)
								{
									for (int i = 0; i < targets.Count; i++)
									{
										ReportTarget target = targets[i];
										
										graphics.StartHyperlink(target.Destination.Page.AbsoluteIndex, target.Destination.X, target.Destination.Y);
									}
								}
							}
						}
						else
							graphics.StartHyperlink(hyperlink.Reference);
					}
				}

				// Char frames are placed only by their indents and the text's left indent, while
				// image frames below also add their own Y.
				if (((IFrame)frame).Type == FrameType.Char)
				{
					CharFrame _frame = (CharFrame)frame;

					float _x1 = x + _frame.Indents.Left + _text.IndentsResolved.Left;
					float _y1 = y + _frame.Indents.Top;
					float _width = _frame.Width - _frame.Indents.Left - _frame.Indents.Right;
					float _height = _frame.Height - _frame.Indents.Top - _frame.Indents.Bottom;

					if (!object.ReferenceEquals(style, _frame.Style))
					{
						style = _frame.Style;

						graphics.Font = style.GetFont();
						graphics.Brush = style.Brush;
						graphics.CharSpacing = style.CharSpacing;
					}
					// The highlight fills the char box and the brush is set back to the style
					// brush so the string draws in the text colour.
					if (style.Highlight != null)
					{
						graphics.Brush = style.Highlight;
						graphics.FillRectangle(_x1, _y1, _width, _height);
						graphics.Brush = style.Brush;
					}
					graphics.DrawString(_x1, _y1, _frame.Value.ToString());
				}
				else
				{
					ImageFrame _frame = (ImageFrame)frame;

					float _x1 = x + _frame.Indents.Left;
					float _y1 = y + _frame.Y + _frame.Indents.Top;
					float _width = _frame.Width - _frame.Indents.Left - _frame.Indents.Right;
					float _height = _frame.Height - _frame.Indents.Top - _frame.Indents.Bottom;

					// Left-aligned image frames follow the left indent; others are pushed to the
					// right edge, e.g. scene width 200, frame width 50, right indent 10 puts the
					// box 140 past x plus its left indent.
					if (_frame.Alignment == FrameAlignment.Left) _x1 += _text.IndentsResolved.Left;
					else _x1 = _x1 + _scene.Width - _frame.Width - _text.IndentsResolved.Right;
					graphics.DrawImage(_frame.Value, _x1, _y1, _width, _height);

					// With a hyperlink open, the drawn image box becomes its clickable area.
					if (graphics.HyperlinkStarted) graphics.AddHyperlinkArea(_x1, _y1, _width, _height);
				}
			}


			// First pass paints every highlight before any text is drawn, so a later unit's
			// highlight rectangle cannot cover text drawn earlier.
			float _lx = x;
			float _ly = y;

			LineCollection _lines = GetLines();

			int i0 = 0;
			int last = _lines.Count - 1;

			foreach (Line line in _lines)
			{
				// Line ascent is the baseline offset inside the line; each unit's box top is that
				// baseline minus the unit's own ascent.
				float ascent = line.Ascent;

				_lx += line.Indent;

				int i1 = 0;

				foreach (Unit unit in line.Units)
				{
					switch (unit.Type)
					{
						case UnitType.Word:
							Word word = (Word)unit;

							if (word.Style.Highlight != null)
							{
								float _x1 = _lx;
								float _y1 = _ly + ascent;

								graphics.Brush = word.Style.Highlight;
								graphics.FillRectangle(_x1, _y1 - word.Ascent, word.Width + word.ExtraWidth, word.Height);
							}
							break;
						case UnitType.MixedWord:
							MixedWord mixedWord = (MixedWord)unit;

							float _lx1 = _lx;
							float _ly1 = _ly + ascent;

							// Counts down so that only the last brick (i2 == 0) widens its
							// highlight by the word's extra width.
							int i2 = mixedWord.Bricks.Count;

							foreach (MixedWord.Brick brick in mixedWord.Bricks)
							{
								i2--;

								if (brick.Style.Highlight != null)
								{
									graphics.Brush = brick.Style.Highlight;
									if (i2 == 0) graphics.FillRectangle(_lx1, _ly1 - mixedWord.Ascent, brick.Width + mixedWord.ExtraWidth, mixedWord.Height);
									else graphics.FillRectangle(_lx1, _ly1 - mixedWord.Ascent, brick.Width, mixedWord.Height);
								}

								_lx1 += brick.Width;
							}
							break;
						case UnitType.Separator:
							Separator separator = (Separator)unit;

							// Units at or past ActiveCount are not highlighted, so separators at
							// the end of the line stay blank.
							if (i1 < line.ActiveCount && separator.Style.Highlight != null)
							{
								float _x1 = _lx;
								float _y1 = _ly + ascent - separator.Ascent;

								graphics.Brush = separator.Style.Highlight;
								graphics.FillRectangle(_x1, _y1, separator.Width + separator.ExtraWidth, separator.Height);
							}
							break;
						case UnitType.Leader:
							Leader leader = (Leader)unit;

							if (leader.Width > 0 && leader.Style.Highlight != null)
							{
								float _x1 = _lx;
								float _y1 = _ly + ascent - leader.Ascent;

								graphics.Brush = leader.Style.Highlight;
								graphics.FillRectangle(_x1, _y1, leader.Width, leader.Height);
							}
							break;
					}

					// The cursor advances by width plus extra width for every unit, highlighted or
					// not, so both passes give the same positions.
					_lx += unit.Width + unit.ExtraWidth;

					i1++;
				}

				// Resets x and moves down by the line height plus the interval only between lines;
				// three lines of height 12 with interval 2 start at 0, 14 and 28.
				_lx = x;
				_ly += line.Height;

				if (i0 < last) _ly += _text.Interval;

				i0++;
			}

			// Second pass starts from the same origin; style is cleared so the first unit forces
			// the font, brush and spacing to be set.
			style = null;

			_lx = x;
			_ly = y;

			i0 = 0;

			foreach (Line line in _lines)
			{
				float ascent = line.Ascent;

				TextLineNumbering numbering = _text.LineNumbering;
				if (numbering != null)
				{
					// Any open link is ended so the number is not part of it; clearing hyperlink
					// makes the next unit restart its own link.
					if (graphics.HyperlinkStarted)
					{
						graphics.EndHyperlink();
						hyperlink = null;
					}
					if (!object.ReferenceEquals(style, numbering.Style))
					{
						style = numbering.Style;

						graphics.Brush = style.Brush;
						graphics.CharSpacing = style.CharSpacing;
					}
					// The number is drawn with style.Font, then the font is set to this style's
					// GetFont result, so a following unit that shares the style and skips the
					// reset draws with that font.
					graphics.Font = style.Font;

					float padding = (_paddings == null ? 0 : _paddings.Left);

					// Places the number left of the content: with _lx 100, OffsetX -20, left
					// padding 5 and a left pen width 2, x1 ends at 74.
					float x1 = _lx + numbering.OffsetX - padding;
					// Aligns the number's baseline with the line's baseline, then shifts it by
					// OffsetY.
					float y1 = _ly + ascent - graphics.FontMetrics.Ascent + numbering.OffsetY;

					if (_borders.HasLeft && _borders.Left.Pen != null) x1 -= _borders.Left.Pen.Width / 2;

					int n = numbering.First + i0 + _firstLineIndex;

					graphics.DrawString(x1, y1, n.ToString());

					graphics.Font = style.GetFont();
				}

				_lx += line.Indent;

				int i1 = 0;

				foreach (Unit unit in line.Units)
				{
					if (!object.ReferenceEquals(hyperlink, unit.Hyperlink))
					{
						hyperlink = unit.Hyperlink;

						if (graphics.HyperlinkStarted) graphics.EndHyperlink();
						if (hyperlink != null)
						{
							if (hyperlink.Reference[0] == '#')
							{
								string r = hyperlink.Reference.Substring(1);

								if (r.StartsWith("Page:"))
								{
									string[] a = Utils.Converter.Split(r.Substring(5));

									int pageIndex = 1;
									float x1 = 0;
									float y1 = 0;

									switch (a.Length)
									{
										case 1:
											pageIndex = Utils.Converter.ToInt(a[0]);
											break;
										case 2:
											pageIndex = Utils.Converter.ToInt(a[0]);
											y1 = Utils.Converter.ToPoints(a[1]);
											break;
										case 3:
											pageIndex = Utils.Converter.ToInt(a[0]);
											x1 = Utils.Converter.ToPoints(a[1]);
											y1 = Utils.Converter.ToPoints(a[2]);
											break;
									}

									graphics.StartHyperlink(pageIndex - 1, x1, y1);
								}
								else
								{
									System.Collections.Generic.List<ReportTarget> targets = _text.Report.GetTarget(r);
									if (targets != null)
									{
										for (int i = 0; i < targets.Count; i++)
										{
											ReportTarget target = targets[i];

											graphics.StartHyperlink(target.Destination.Page.AbsoluteIndex, target.Destination.X, target.Destination.Y);
										}
									}
								}
							} 
							else
								graphics.StartHyperlink(hyperlink.Reference);
						}
					}

					if (!object.ReferenceEquals(style, unit.Style))
					{
						style = unit.Style;

						graphics.Font = style.GetFont();
						graphics.Brush = style.Brush;
						graphics.CharSpacing = style.CharSpacing;
					}

					switch (unit.Type)
					{
						case UnitType.Word:
							Word word = (Word)unit;

							float _x1 = _lx;
							float _y1 = _ly + ascent;

							graphics.DrawString(_x1, _y1 - word.Ascent, word.Text.ToString());

							// Extra width after a word is drawn as spacing at the word's top and
							// joins the hyperlink area only for units before ActiveCount.
							if (word.ExtraWidth > 0)
							{
								_x1 += word.Width;
								_y1 -= word.Ascent;

								graphics.TextPosition = new Point(_x1, _y1);
								graphics.DrawSpacing(word.ExtraWidth);

								if (graphics.HyperlinkStarted && i1 < line.ActiveCount) graphics.AddHyperlinkArea(_x1, _y1, word.ExtraWidth, word.Height);
							}
							break;
						case UnitType.MixedWord:
							MixedWord mixedWord = ((MixedWord)unit);

							_x1 = _lx;
							_y1 = _ly + ascent;

							// Each brick can carry its own hyperlink and style, so the link and
							// the font can change in the middle of a mixed word.
							int i2 = mixedWord.Bricks.Count;

							foreach (MixedWord.Brick brick in mixedWord.Bricks)
							{
								i2--;

								if (!object.ReferenceEquals(hyperlink, brick.Hyperlink))
								{
									hyperlink = brick.Hyperlink;

									if (graphics.HyperlinkStarted) graphics.EndHyperlink();
									if (hyperlink != null)
									{
										if (hyperlink.Reference[0] == '#')
										{
											string r = hyperlink.Reference.Substring(1);

											if (r.StartsWith("Page:"))
											{
												string[] a = Utils.Converter.Split(r.Substring(5));

												int pageIndex = 1;
												float x1 = 0;
												float y1 = 0;

												switch (a.Length)
												{
													case 1:
														pageIndex = Utils.Converter.ToInt(a[0]);
														break;
													case 2:
														pageIndex = Utils.Converter.ToInt(a[0]);
														y1 = Utils.Converter.ToPoints(a[1]);
														break;
													case 3:
														pageIndex = Utils.Converter.ToInt(a[0]);
														x1 = Utils.Converter.ToPoints(a[1]);
														y1 = Utils.Converter.ToPoints(a[2]);
														break;
												}

												graphics.StartHyperlink(pageIndex - 1, x1, y1);
											}
											else
											{
												System.Collections.Generic.List<ReportTarget> targets = _text.Report.GetTarget(r);
												if (targets != null)
												{
													for (int i = 0; i < targets.Count; i++)
													{
														ReportTarget target = targets[i];

														graphics.StartHyperlink(target.Destination.Page.AbsoluteIndex, target.Destination.X, target.Destination.Y);
													}
												}
											}
										}
										else
											graphics.StartHyperlink(hyperlink.Reference);
									}
								}

								if (!object.ReferenceEquals(style, brick.Style))
								{
									style = brick.Style;

									graphics.Font = style.GetFont();
									graphics.Brush = style.Brush;
									graphics.CharSpacing = style.CharSpacing;
								}

								graphics.DrawString(_x1, _y1 - brick.Ascent, brick.Text.ToString());

								_x1 += brick.Width;

								// Only after the last brick is the mixed word's extra width drawn
								// as spacing and added to the link area.
								if (i2 == 0 && mixedWord.ExtraWidth > 0)
								{
									_y1 -= brick.Ascent;

									graphics.TextPosition = new Point(_x1, _y1);
									graphics.DrawSpacing(mixedWord.ExtraWidth);

									if (graphics.HyperlinkStarted && i1 < line.ActiveCount) graphics.AddHyperlinkArea(_x1, _y1, mixedWord.ExtraWidth, brick.Height);
								}
							}					
							break;
						case UnitType.Separator:
							Separator separator = (Separator)unit;

							if (((ISeparator)separator).Type == SeparatorType.Tab)
							{
								TabSeparator tab = (TabSeparator)separator;

								if (tab.Width > 0)
								{
									Utils.CharBuffer b = new Utils.CharBuffer();

									char ch = ' ';
									// Formats other than dots, dashes and lines fill the tab with
									// spaces.
									switch (tab.Leader)
									{
										case LeaderFormat.Dots:
											ch = '.';
											break;
										case LeaderFormat.Dashes:
											ch = '-';
											break;
										case LeaderFormat.Lines:
											ch = '_';
											break;
									}
									float i = graphics.GetCharWidth(ch);
									float width = i;

									// Counts how many leader chars fit and then draws the leftover
									// as spacing first, so the run ends flush with the tab; tab 20
									// and char width 3 give six chars, spacing 2.
									while (width <= tab.Width)
									{
										b.Add(ch);
										width += i;
									}

									_x1 = _lx;
									_y1 = _ly + ascent - tab.Ascent;

									graphics.TextPosition = new Point(_x1, _y1);
									graphics.DrawSpacing(tab.Width - width + i);
									graphics.DrawString(b.ToString());
								}
							}
							else
							{
								// Non-tab separators are drawn as spacing only before ActiveCount.
								if (i1 < line.ActiveCount)
								{
									_x1 = _lx;
									_y1 = _ly + ascent - separator.Ascent;

									graphics.TextPosition = new Point(_x1, _y1);
									graphics.DrawSpacing(separator.Width + separator.ExtraWidth);

									if (graphics.HyperlinkStarted) graphics.AddHyperlinkArea(_x1, _y1, separator.Width + separator.ExtraWidth, separator.Height);
								}
							}
							break;
						case UnitType.Image:
							Image image = (Image)unit;

							_x1 = _lx + image.Indents.Left;
							// Image top is the line top plus the image's own ascent and top
							// indent, not the line's baseline.
							_y1 = _ly + image.Ascent + image.Indents.Top;

							float _width = image.Width - image.Indents.Left - image.Indents.Right;
							float _height = image.Height - image.Indents.Top - image.Indents.Bottom;

							graphics.DrawImage(image.Value, _x1, _y1, _width, _height);

							if (graphics.HyperlinkStarted) graphics.AddHyperlinkArea(_x1, _y1, _width, _height);
							break;
						case UnitType.Leader:
							Leader leader = (Leader)unit;

							// Counts characters as for tabs but draws from the leader's left edge
							// with no leading spacing; width 10 and char width 4 give two chars.
							if (leader.Width > 0)
							{
								Utils.CharBuffer b = new Utils.CharBuffer();

								char ch = leader.Char;
								float i = leader.CharWidth;

								float width = i;

								while (width <= leader.Width)
								{
									b.Add(ch);
									width += i;
								}

								_x1 = _lx;
								_y1 = _ly + ascent - leader.Ascent;

								graphics.DrawString(_x1, _y1, b.ToString());
							}
							break;
					}

					_lx += unit.Width + unit.ExtraWidth;

					i1++;
				}

				_lx = x;
				_ly += line.Height;

				if (i0 < last) _ly += _text.Interval;

				i0++;
			}

			// Ends any link still open after the last unit, before the borders are drawn.
			if (graphics.HyperlinkStarted) graphics.EndHyperlink();

			Area.DrawBorders(graphics, _x, _y, _width, _height, _borders);

			graphics.RestoreState();
		}

		public override bool Empty
		{
			get
			{
				// Before Attach the count is refreshed from the live lines; afterwards the cached
				// count stands in for the dropped collection.
				if (_marker == null) _linesCount = _lines.Count;

				// True when the flag is set, or when there are neither lines nor frames.
				if (_empty || (_linesCount == 0 && _frames.Count == 0)) return true;
				return false;
			}

			set { _empty = value; }
		}

		public void Attach(Utils.FileBuffer fb)
		{
			// Works only once; later calls find _marker set and do nothing.
			if (_marker == null)
			{
				Utils.IWriter writer = fb.GetWriter();

				_images = new ImageCollection();

				_linesCount = _lines.Count;

				// The count is written first because GetLines reads it to know how many lines
				// follow.
				writer.WriteInt(_linesCount);

				foreach (Line line in _lines) SaveLine(_text.Report, line, _images, writer);

				_lines = null;

				// The marker returned by Close is what GetLines later uses to get a reader
				// positioned at these lines.
				_marker = writer.Close();
			}
		}

		private LineCollection GetLines()
		{
			if (_marker != null)
			{
				// Reads the count, then builds each line in order, in the layout SaveLine wrote.
				Utils.IReader reader = _marker.FileBuffer.GetReader(_marker);

				LineCollection lines = new LineCollection();

				int count = reader.ReadInt();
				for (int i = 0; i < count; i++)
				{
					Line line = new Line();

					LoadLine(_text.Report, line, _images, reader);

					lines.Add(line);
				}

				return lines;
			}

			return _lines;
		}

		/// <summary>
		/// Reads the line header, then per unit: type, a style flag and index, a hyperlink flag and
		/// index, type-specific data, and finally the four shared metrics.
		/// </summary>
		private static void LoadLine(Report report, Line line, ImageCollection images, Utils.IReader reader)
		{
			line.Width = reader.ReadFloat();
			line.Height = reader.ReadFloat();
			line.Ascent = reader.ReadFloat();
			line.Indent = reader.ReadFloat();
			line.Wrapped = reader.ReadBoolean();
			line.ActiveWidth = reader.ReadFloat();
			line.ActiveCount = reader.ReadInt();
			line.LastTabIndex = reader.ReadInt();

			int count = reader.ReadInt();
			for (int i = 0; i < count; i++)
			{
				UnitType type = (UnitType)reader.ReadInt();

				Unit unit = null;

				Style style = null;
				// Indexes refer to report.Styles and report.Hyperlinks, which SaveLine extended
				// when it first met each object.
				if (reader.ReadBoolean()) style = report.Styles[reader.ReadInt()];

				Hyperlink hyperlink = null;
				if (reader.ReadBoolean()) hyperlink = report.Hyperlinks[reader.ReadInt()];

				switch (type)
				{
					case UnitType.Word:
						Word word = new Word(style, hyperlink);

						for (int j = reader.ReadInt(), i1 = 0; i1 < j; i1++)  word.Text.Add(reader.ReadChar());

						unit = word;

						break;
					case UnitType.MixedWord:
						MixedWord mixedWord = new MixedWord(style, hyperlink);

						int length = reader.ReadInt();
						for (int v = 0; v < length; v++)
						{
							// Brick style and hyperlink reuse the locals; the unit's own values
							// were already passed to the MixedWord.
							style = null;
							if (reader.ReadBoolean()) style = report.Styles[reader.ReadInt()];

							hyperlink = null;
							if (reader.ReadBoolean()) hyperlink = report.Hyperlinks[reader.ReadInt()];

							MixedWord.Brick brick = new MixedWord.Brick(style, hyperlink);
							brick.Width = reader.ReadFloat();
							brick.Height = reader.ReadFloat();
							brick.Ascent = reader.ReadFloat();

							for (int j = reader.ReadInt(), i1 = 0; i1 < j; i1++)
							{
								char ch = reader.ReadChar();

								brick.Text.Add(ch);
								// Each char goes into both the brick and the word, so the word's
								// text is its bricks' texts joined in order.
								mixedWord.Text.Add(ch);
							}

							mixedWord.Bricks.Add(brick);
						}
						unit = mixedWord;
						break;
					case UnitType.Separator:
						switch ((SeparatorType)reader.ReadInt())
						{
							case SeparatorType.Space:
								unit = new SpaceSeparator(style, hyperlink);
								break;
							case SeparatorType.Tab:
								TabSeparator tab = new TabSeparator(style, hyperlink);
								tab.Leader = (LeaderFormat)reader.ReadInt();
								unit = tab;
								break;
							case SeparatorType.EOL:
								unit = new EOLSeparator(style, hyperlink);
								break;
						}
						break;
					case UnitType.Leader:
						char c = reader.ReadChar();
						// SaveLine writes CharWidth in this slot, so the constructor's width
						// argument receives the leader's char width.
						float width = reader.ReadFloat();
						
						Leader leader = new Leader(style, hyperlink, c, width);
						leader.FixedWidth = reader.ReadFloat();

						unit = leader;
						break;
					case UnitType.Image:
						// The image unit is the very object SaveLine stored; its metrics are then
						// overwritten from the shared fields.
						unit = images[reader.ReadInt()];
						break;
				}

				unit.Width = reader.ReadFloat();
				unit.Height = reader.ReadFloat();
				unit.Ascent = reader.ReadFloat();
				unit.ExtraWidth = reader.ReadFloat();

				line.Units.Add(unit);
			}
		}

		/// <summary>
		/// Writes what LoadLine reads, in the same order; changing either method's field order
		/// breaks reading the other's data.
		/// </summary>
		private static void SaveLine(Report report, Line line, ImageCollection images, Utils.IWriter writer)
		{
			writer.WriteFloat(line.Width);
			writer.WriteFloat(line.Height);
			writer.WriteFloat(line.Ascent);
			writer.WriteFloat(line.Indent);
			writer.WriteBoolean(line.Wrapped);
			writer.WriteFloat(line.ActiveWidth);
			writer.WriteInt(line.ActiveCount);
			writer.WriteInt(line.LastTabIndex);

			writer.WriteInt(line.Units.Count);
			foreach (Unit unit in line.Units)
			{
				writer.WriteInt((int)unit.Type);

				if (unit.Style != null)
				{
					writer.WriteBoolean(true);
					
					if (report.StyleIndexes.ContainsKey(unit.Style)) writer.WriteInt(report.StyleIndexes[unit.Style]);
					else
					{
						// A style not yet known takes the current count as its index and is added
						// to both the map and the list, so list position and index match; with two
						// known styles the new one gets 2.
						int index = report.StyleIndexes.Count;
						report.StyleIndexes.Add(unit.Style, index);
						report.Styles.Add(unit.Style);
						writer.WriteInt(index);
					}
				}
				else writer.WriteBoolean(false);

				if (unit.Hyperlink != null)
				{
					writer.WriteBoolean(true);

					if (report.HyperlinkIndexes.ContainsKey(unit.Hyperlink)) writer.WriteInt(report.HyperlinkIndexes[unit.Hyperlink]);
					else
					{
						// Hyperlinks get indexes the same way as styles, by current count on first
						// sight.
						int index = report.HyperlinkIndexes.Count;
						report.HyperlinkIndexes.Add(unit.Hyperlink, index);
						report.Hyperlinks.Add(unit.Hyperlink);
						writer.WriteInt(index);
					}
				}
				else writer.WriteBoolean(false);

				switch (unit.Type)
				{
					case UnitType.Word:
						Word word = (Word)unit;

						writer.WriteInt(word.Text.Count);
						foreach (char ch in word.Text) writer.WriteChar(ch);

						break;
					case UnitType.MixedWord:
						MixedWord mixedWord = (MixedWord)unit;

						writer.WriteInt(mixedWord.Bricks.Count);
						foreach (MixedWord.Brick brick in mixedWord.Bricks)
						{
							if (brick.Style != null)
							{
								writer.WriteBoolean(true);

								if (report.StyleIndexes.ContainsKey(brick.Style)) writer.WriteInt(report.StyleIndexes[brick.Style]);
								else
								{
									int index = report.StyleIndexes.Count;
									report.StyleIndexes.Add(brick.Style, index);
									report.Styles.Add(brick.Style);
									writer.WriteInt(index);
								}
							}
							else writer.WriteBoolean(false);

							if (brick.Hyperlink != null)
							{
								writer.WriteBoolean(true);

								if (report.HyperlinkIndexes.ContainsKey(brick.Hyperlink)) writer.WriteInt(report.HyperlinkIndexes[brick.Hyperlink]);
								else
								{
									int index = report.HyperlinkIndexes.Count;
									report.HyperlinkIndexes.Add(brick.Hyperlink, index);
									report.Hyperlinks.Add(brick.Hyperlink);
									writer.WriteInt(index);
								}
							}
							else writer.WriteBoolean(false);

							writer.WriteFloat(brick.Width);
							writer.WriteFloat(brick.Height);
							writer.WriteFloat(brick.Ascent);

							writer.WriteInt(brick.Text.Count);
							foreach (char ch in brick.Text) writer.WriteChar(ch);
						}
						break;
					case UnitType.Separator:
						Separator separator = (Separator)unit;

						SeparatorType type = ((ISeparator)separator).Type;
						writer.WriteInt((int)type);

						if (type == SeparatorType.Tab)
						{
							TabSeparator _tab = (TabSeparator)separator;
							writer.WriteInt((int)_tab.Leader);
						}
						break;
					case UnitType.Leader:
						Leader leader = (Leader)unit;
						
						writer.WriteChar(leader.Char);
						writer.WriteFloat(leader.CharWidth);
						writer.WriteFloat(leader.FixedWidth);

						break;
					case UnitType.Image:
						Image image = (Image)unit;

						// The image's index is the collection count before it is added.
						writer.WriteInt(images.Count);
						images.Add(image);

						break;
				}

				// These four metrics follow the type-specific data for every unit type.
				writer.WriteFloat(unit.Width);
				writer.WriteFloat(unit.Height);
				writer.WriteFloat(unit.Ascent);
				writer.WriteFloat(unit.ExtraWidth);
			}
		}
	}
}
