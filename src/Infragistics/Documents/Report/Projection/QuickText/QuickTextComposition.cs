/*
 * Draws a block of laid-out text lines made of words and spaces, using one font and brush, with an
 * optional bullet or list number in front. Attach can move the lines out of memory into a
 * FileBuffer. After that _lines is null, and each call to Lines or Draw reads a fresh copy through
 * GetLines and LoadLine, so SaveLine and LoadLine must keep the same field order. Draw moves x
 * along each line by every unit's width plus extra width, and moves y by the line height plus the
 * interval between lines. ResetScene narrows the scene by OffsetX.
 */
using System;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.QuickText;
using Infragistics.Documents.Utils;

namespace Infragistics.Documents.Report.Projection.QuickText
{
    internal class QuickTextComposition : Composition
    {
        private Font _font;
        private Brush _brush;
        /// <summary>
        /// Holds the lines in memory until Attach runs, and is null after that.
        /// </summary>
        private LineCollection _lines;

        private float _offsetX;
        private float _offsetY;

        /// <summary>
        /// A negative number shows the filled-circle bullet; zero or more shows the number followed
        /// by a period.
        /// </summary>
        private int _number;

        private bool _showBullet;

        /// <summary>
        /// Caches the line count, because Empty cannot count _lines once Attach has set it to null.
        /// </summary>
        private int _linesCount;
        /// <summary>
        /// Non-null once the lines have been written to a FileBuffer; from then on GetLines and
        /// Empty read from the buffer or the cached count.
        /// </summary>
        private IMarker _marker;

        private bool _first;
        private bool _last;
        private float _interval;
        private float _lineHeight;

        public QuickTextComposition(Font font, Brush brush)
        {
            // Starts at -1, so a bullet shows the circle unless Number is set.
            _number = -1;
            _font = font;
            _brush = brush;
            _lines = new LineCollection();
        }

        public bool Last
        {
            get { return _last; }
            set { _last = value; }
        }

        public float Interval
        {
            get { return _interval; }
            set { _interval = value; }
        }

        public bool First
        {
            get { return _first; }
            set { _first = value; }
        }

        public float LineHeight
        {
            get { return _lineHeight; }
            set { _lineHeight = value; }
        }

        public LineCollection Lines
        {
            // Once Attach has run, each get builds a new collection from the buffer, so changes
            // made to the returned lines are not kept.
            get { return this.GetLines(); }
        }

        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public float OffsetX
        {
            get { return _offsetX; }
            set { _offsetX = value; }
        }

        public float OffsetY
        {
            get { return _offsetY; }
            set { _offsetY = value; }
        }

        public bool ShowBullet
        {
            get { return _showBullet; }
            set { _showBullet = value; }
        }

        public override void Draw(IGraphics graphics)
        {
            if (_width <= 0 || _height <= 0)
            {
                return;
            }

            // View coordinates.
            Graphics.Point p = this.ClientToView(0, 0);

            float x = p.X;
            float y = p.Y;

            // When the composition is marked fake, the state save, clipping, background and
            // borders are skipped and only the text is drawn.
            if (!_fake)
            {
                graphics.SaveState();
                // Apply the clipping area, based on the borders.
                ClipBounds(graphics, x, y, _width, _height, _borders);

                // Draw the background.
                DrawBackground(graphics, x, y, _width, _height, _background);
            }

            // Client coordinates.
            float cx = x + _scene.Left;
            // OffsetY moves the text, and the bullet too, down inside the client area.
            float cy = y + _scene.Top + _offsetY;

            // Do the drawing in item coordinates.
            float xx = cx;
            float yy = cy;

            // Draw the hierarchical bullet.
            graphics.Font = _font;
            graphics.Brush = _brush;
            graphics.CharSpacing = 0;
            
            if (_showBullet)
            {
                // The bullet uses the view x rather than the client x, so it falls in the strip
                // that ResetScene opens with OffsetX. E.g. a line height of 12 puts it at x + 6.
                float bx = x + _lineHeight / 2;
                float by = y + _scene.Top + _offsetY;

                if (_number < 0)
                {
                    graphics.DrawString(bx, by, '\u25CF'.ToString());
                }
                else
                {
                    // Number 3 is drawn as "3.".
                    graphics.DrawString(bx, by, String.Format("{0}.", _number.ToString()));
                }
            }

            int row;
            int max;
            LineCollection lines = this.GetLines();

            row = 0;
            max = lines.Count - 1;

            foreach (Line line in lines)
            {
                // Each line's indent is added to the client x, and xx is reset to cx after the
                // line, so indents never add up across lines.
                xx += line.Indent;

                int id = 0;

                foreach (Unit unit in line.Units)
                {
                    switch (unit.Type)
                    {
                        case UnitType.Word:
                            {
                                Word word = (Word)unit;
                                graphics.DrawString(xx, yy, word.Text.ToString());
                                if (word.ExtraWidth > 0)
                                {
                                    // Extra width on a word is drawn as spacing that starts right
                                    // after the word's own width.
                                    graphics.TextPosition = new Point(xx + word.Width, yy);
                                    graphics.DrawSpacing(word.ExtraWidth);
                                }
                                break;
                            }
                        case UnitType.Space:
                            {
                                // id counts every unit, words included. Spaces at or past
                                // ActiveCount still move xx forward but are not drawn.
                                if (id < line.ActiveCount)
                                {
                                    graphics.TextPosition = new Point(xx, yy);
                                    graphics.DrawSpacing(unit.Width + unit.ExtraWidth);
                                }
                                break;
                            }
                    }

                    xx += unit.Width + unit.ExtraWidth;
                    id++;
                }
                xx = cx;
                yy += _lineHeight;
                // The interval goes only between lines. E.g. three lines with height 12 and
                // interval 2 start at y offsets 0, 14 and 28.
                if (row < max)
                {
                    yy += _interval;
                }
                row++;
            }
            if (!_fake)
            {
                // Draw the borders and restore the state.
                DrawBorders(graphics, x, y, _width, _height, _borders);

                graphics.RestoreState();
            }
        }

        public override bool Empty
        {
            get
            {
                // Before Attach the count is read from the live lines; after it, the count cached
                // by Attach is used.
                if (_marker == null)
                {
                    _linesCount = _lines.Count;
                }
                if (_empty || _linesCount == 0) 
                {
                    return true;
                }
                return false;
            }
            set
            {
                _empty = value;
            }
        }

        public override void ResetScene()
        {
            base.ResetScene();

            // Moves the left edge right by OffsetX and shrinks the width by the same amount, so
            // the right edge stays where it was.
            _scene.Left += _offsetX;
            _scene.Width -= _offsetX;
        }

        public void Attach(FileBuffer fb)
        {
            // A non-null marker shows the lines were already written, so calling Attach again does
            // nothing.
            if (_marker == null)
            {
                IWriter writer = fb.GetWriter();

                _linesCount = _lines.Count;
                // The line count is written first, and GetLines reads it back first to know how
                // many lines to load.
                writer.WriteInt(_linesCount);
                foreach (Line line in _lines)
                {
                    SaveLine(line, writer);
                }

                // The in-memory lines are dropped, so from here on only the buffer copy exists.
                _lines = null;
                _marker = writer.Close();
            }
        }

        private LineCollection GetLines()
        {
            if (_marker != null)
            {
                IReader reader = _marker.FileBuffer.GetReader(_marker);

                LineCollection lines = new LineCollection();

                int linesCount = reader.ReadInt();

                for (int li = 0; li < linesCount; li++)
                {
                    Line line = new Line();
                    LoadLine(line, reader);
                    lines.Add(line);
                }

                return lines;
            }

            return _lines;
        }

        private static void LoadLine(Line line, IReader reader)
        {
            line.Indent = reader.ReadFloat();
            line.Wrapped = reader.ReadBoolean();
            line.ActiveWidth = reader.ReadFloat();
            line.ActiveCount = reader.ReadInt();

            int unitsCount = reader.ReadInt();

            for (int ui = 0; ui < unitsCount; ui++)
            {
                // The unit type is stored as an int. Only words carry extra data before the two
                // widths, and spaces and EOL units carry none.
                UnitType type = (UnitType)reader.ReadInt();

                Unit u = null;

                switch (type)
                {
                    case UnitType.Word:
                        Word word = new Word();
                        int textCount = reader.ReadInt();

                        for (int ti = 0; ti < textCount; ti++)
                        {
                            word.Text.Add(reader.ReadChar());
                        }
                        u = word;
                        break;
                    case UnitType.Space:
                        u = new Space();
                        break;
                    case UnitType.EOL:
                        u = new EOL();
                        break;
                }

                // Every unit ends with its width and extra width, in the order SaveLine writes
                // them.
                u.Width = reader.ReadFloat();
                u.ExtraWidth = reader.ReadFloat();

                line.Units.Add(u);
            }

        }

        private static void SaveLine(Line line, IWriter writer)
        {
            writer.WriteFloat(line.Indent);
            writer.WriteBoolean(line.Wrapped);
            writer.WriteFloat(line.ActiveWidth);
            writer.WriteInt(line.ActiveCount);

            writer.WriteInt(line.Units.Count);

            foreach (Unit u in line.Units)
            {
                writer.WriteInt((int)u.Type);

                // Only words write their text, as a character count followed by the characters one
                // by one.
                if (u.Type == UnitType.Word)
                {
                    Word word = (Word)u;
                    writer.WriteInt(word.Text.Count);
                    foreach (char c in word.Text)
                    {
                        writer.WriteChar(c);
                    }
                }

                writer.WriteFloat(u.Width);
                writer.WriteFloat(u.ExtraWidth);
            }
        }
    }
}
