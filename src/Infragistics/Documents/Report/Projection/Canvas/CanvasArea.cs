/*
 * Renders a report canvas by replaying a recorded byte stream of drawing commands onto an
 * IGraphics target. Draw finds the area's view position, clips to the borders and paints the
 * background. It then moves the origin to the scene's client corner and hands the canvas stream
 * and its report to Playback, and draws the borders last so they sit over the replayed content.
 * Playback reads one command id byte at a time and dispatches on it, reading that command's
 * operands in a fixed order. Fonts, brushes, pens and images travel as integer indexes into the
 * report's lists rather than as the objects themselves.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Projection.Canvas
{
    internal class CanvasArea : Area
    {
        /// <summary>
        /// Supplies both the recorded command Stream and the Report whose Fonts, Brushes, Pens,
        /// Images and targets the commands refer to by index or name.
        /// </summary>
        private Infragistics.Documents.Report.Canvas _canvas;

        public CanvasArea(Infragistics.Documents.Report.Canvas canvas)
        {
            // The canvas is only stored here; its stream is not read until Draw calls Playback.
            _canvas = canvas;
        }

        public override void Draw(Graphics.IGraphics graphics)
        {
            // A zero or negative size draws nothing; the return comes before any SaveState, so no
            // graphics state is left unbalanced.
            if (_width <= 0 || _height <= 0)
            {
                return;
            }

            // The outer save pairs with the final RestoreState, so the clip set by ClipBounds
            // applies only while this area draws.
            graphics.SaveState();

            // View coordinates.
            Graphics.Point p = this.ClientToView(0, 0);

            float x = p.X;
            float y = p.Y;

            // Apply the clipping area, based on the borders.
            ClipBounds(graphics, x, y, _width, _height, _borders);

            // Draw the background.
            DrawBackground(graphics, x, y, _width, _height, _background);

            // Client coordinates.
            float cx = x + _scene.Left;
            // The client origin is the view origin moved by the scene's left and top; e.g. a view
            // point of (100, 200) with a scene left of 5 and top of 10 gives a client origin of
            // (105, 210).
            float cy = y + _scene.Top;

            // Set the client coordinate system.
            graphics.SaveState();
            // The inner save scopes this translation, and any transform or state the replayed
            // commands change, so that both are undone before DrawBorders works in view
            // coordinates again.
            graphics.Translate(cx, cy);

            // Playback all the drawing commands.
            Playback(graphics, _canvas.Stream, _canvas.Report);

            // Restore client coordinates.
            graphics.RestoreState();

            // Draw the borders.
            DrawBorders(graphics, x, y, _width, _height, _borders);
            
            // Restore the view coordinate system.
            graphics.RestoreState();
        }

        /// <summary>
        /// Each command is an id byte followed by its operands, in the order the matching case
        /// reads them. An id with no case is skipped without reading any operands, so any new
        /// command needs a case here that reads exactly what the writer wrote, or every later
        /// command is read from the wrong bytes.
        /// </summary>
        private static void Playback(Documents.Graphics.IGraphics graphics, System.IO.Stream stream, Report report)
        {
            Infragistics.Documents.Report.Canvas.Reader reader = new Infragistics.Documents.Report.Canvas.Reader(stream);

            // Rewinding makes each Draw replay from the start. Reading moves the position forward,
            // so a second Draw without this would begin at the end and draw nothing.
            reader.Stream.Position = 0;

            while (true)
            {
                // The loop ends only when ReadByte gives -1, the end-of-stream value, so the whole
                // stream is always replayed.
                int id = reader.ReadByte();

                if (id == -1)
                {
                    break;
                }

                switch (id)
                {
                    case 1: // SetFont
                        {
                            int index = reader.ReadInt();
                            // The font is looked up in the report's shared list by the recorded
                            // integer index, so the same index must mean the same font when
                            // recording and replaying.
                            graphics.Font = report.Fonts[index];
                            break;
                        }
                    case 2: // StopFont
                        {
                            // The Stop commands clear the current resource to null instead of
                            // restoring an earlier one.
                            graphics.Font = null;
                            break;
                        }
                    case 3: // SetBrush
                        {
                            int index = reader.ReadInt();
                            graphics.Brush = report.Brushes[index];
                            break;
                        }
                    case 4: // StopBrush
                        {
                            graphics.Brush = null;
                            break;
                        }
                    case 5: // SetPen
                        {
                            int index = reader.ReadInt();
                            graphics.Pen = report.Pens[index];
                            break;
                        }
                    case 6: // StopPen
                        {
                            graphics.Pen = null;
                            break;
                        }
                    case 7: // SetTextPosition
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            // Sets where the next text output starts; the QuickText code below
                            // sets TextPosition the same way before calling DrawSpacing.
                            graphics.TextPosition = new Graphics.Point(x, y);
                            break;
                        }
                    case 8: // SetCharSpacing
                        {
                            float spacing = reader.ReadFloat();
                            graphics.CharSpacing = spacing;
                            break;
                        }
                    case 9: // SetAlternateFill
                        {
                            bool alternate = reader.ReadBoolean();
                            graphics.AlternateFill = alternate;
                            break;
                        }
                    case 10: // SaveClip
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            // Each SaveClip in the stream is expected to pair with a later
                            // RestoreClip (id 11).
                            graphics.SaveClip(x, y, width, height);
                            break;
                        }
                    case 11: // RestoreClip
                        {
                            graphics.RestoreClip();
                            break;
                        }
                    case 12: // SaveState
                        {
                            // SaveState and RestoreState from the stream nest inside the inner
                            // save made in Draw, so any state they leave behind is dropped when
                            // Draw restores.
                            graphics.SaveState();
                            break;
                        }
                    case 13: // RestoreState
                        {
                            graphics.RestoreState();
                            break;
                        }
                    case 14: // ApplyTransform
                        {
                            float m11 = reader.ReadFloat();
                            float m12 = reader.ReadFloat();
                            float m21 = reader.ReadFloat();
                            float m22 = reader.ReadFloat();
                            float m31 = reader.ReadFloat();
                            float m32 = reader.ReadFloat();
                            // The six values are read in the order m11, m12, m21, m22, m31, m32
                            // and passed to the Matrix constructor in that same order.
                            graphics.Transform(new Documents.Graphics.Matrix(m11, m12, m21, m22, m31, m32));
                            break;
                        }
                    case 15: // StartHyperlink(string)
                        {
                            string link = reader.ReadString();
                            // A link that starts with '#' points inside the document; anything
                            // else goes to graphics as an external link string.
                            if (link[0] == '#')
                            {
                                link = link.Substring(1);
                                // "Page:" links give a one-based page number and optional
                                // coordinates after the prefix; the five characters of "Page:" are
                                // cut off before splitting.
                                if (link.StartsWith("Page:"))
                                {
                                    string[] s = Utils.Converter.Split(link.Substring(5));
                                    int page = 1;
                                    float x = 0;
                                    float y = 0;
                                    // One part sets only the page, two parts set page and y, three
                                    // set page, x and y. Any other count keeps page 1 at (0, 0).
                                    // E.g. parts ["3"] give StartHyperlink(2, 0, 0).
                                    switch (s.Length)
                                    {
                                        case 1:
                                            page = Utils.Converter.ToInt(s[0]);
                                            break;
                                        case 2:
                                            page = Utils.Converter.ToInt(s[0]);
                                            y = Utils.Converter.ToPoints(s[1]);
                                            break;
                                        case 3:
                                            page = Utils.Converter.ToInt(s[0]);
                                            x = Utils.Converter.ToPoints(s[1]);
                                            y = Utils.Converter.ToPoints(s[2]);
                                            break;
                                    }
                                    // The page number from the link is one-based, so it is made
                                    // zero-based here.
                                    graphics.StartHyperlink(page - 1, x, y);
                                }
                                else
                                {
                                    // Any other internal link is looked up as a named target in
                                    // the report; one name may yield several targets, and a
                                    // hyperlink is started for each.
                                    List<Targets.ReportTarget> list = report.GetTarget(link);
                                    if (list == null)
                                    {
                                        // This break leaves only the switch, not the while loop,
                                        // so an unknown target name starts no hyperlink and
                                        // playback goes on with the next command.
                                        break;
                                    }
                                    for (int i = 0; i < list.Count; i++)
                                    {
                                        Targets.ReportTarget target = list[i];
                                        // The target's AbsoluteIndex is passed as is, with no
                                        // minus-one step like the one in the "Page:" form.
                                        graphics.StartHyperlink(target.Destination.Page.AbsoluteIndex, target.Destination.X, target.Destination.Y);
                                    }
                                }
                            }
                            else
                            {
                                graphics.StartHyperlink(link);
                            }
                            break;
                        }
                    case 16: // StartHyperlink(int, float, float)
                        {
                            int index = reader.ReadInt();
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            // This form carries a page index that is already resolved, so it is
                            // passed without any change.
                            graphics.StartHyperlink(index, x, y);
                            break;
                        }
                    case 17: // PauseHyperlink
                        {
                            // Pause, Resume and End act on the hyperlink started by an earlier
                            // StartHyperlink command.
                            graphics.PauseHyperlink();
                            break;
                        }
                    case 18: // ResumeHyperlink
                        {
                            graphics.ResumeHyperlink();
                            break;
                        }
                    case 19: // EndHyperlink
                        {
                            graphics.EndHyperlink();
                            break;
                        }
                    case 20: // AddHyperlinkArea
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            // Adds a rectangle to the clickable region of the current hyperlink.
                            graphics.AddHyperlinkArea(x, y, width, height);
                            break;
                        }
                    case 21: // DrawString
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            string text = reader.ReadString();
                            graphics.DrawString(x, y, text);
                            break;
                        }
                    case 22: // DrawSpacing
                        {
                            float width = reader.ReadFloat();
                            // Only a width is recorded; the position comes from state set by
                            // earlier commands.
                            graphics.DrawSpacing(width);
                            break;
                        }
                    case 23: // DrawRectangle
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            // The paint mode is one byte that follows the geometry, and it is cast
                            // to the PaintMode enum. The same pattern recurs in every filled-shape
                            // case below.
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.DrawRectangle(x, y, width, height, paintMode);
                            break;
                        }
                    case 24: // DrawRoundedRect
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            float offsetW = reader.ReadFloat();
                            float offsetH = reader.ReadFloat();
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.DrawRoundedRect(x, y, width, height, offsetW, offsetH, paintMode);
                            break;
                        }
                    case 25: // DrawLine
                        {
                            float x1 = reader.ReadFloat();
                            float y1 = reader.ReadFloat();
                            float x2 = reader.ReadFloat();
                            float y2 = reader.ReadFloat();
                            graphics.DrawLine(x1, y1, x2, y2);
                            break;
                        }
                    case 26: // DrawLines
                        {
                            // ReadPoints reads a whole point array, in the format the canvas
                            // Reader defines.
                            Documents.Graphics.Point[] points = reader.ReadPoints();
                            graphics.DrawLines(points);
                            break;
                        }
                    case 27: // DrawPolygon
                        {
                            Documents.Graphics.Point[] p = reader.ReadPoints();
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.DrawPolygon(p, paintMode);
                            break;
                        }
                    case 28: // DrawEllipse
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.DrawEllipse(x, y, width, height, paintMode);
                            break;
                        }
                    case 29: // DrawArc
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            float angle1 = reader.ReadFloat();
                            float angle2 = reader.ReadFloat();
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.DrawArc(x, y, width, height, angle1, angle2, paintMode);
                            break;
                        }
                    case 30: // DrawPie
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            float angle1 = reader.ReadFloat();
                            float angle2 = reader.ReadFloat();
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.DrawPie(x, y, width, height, angle1, angle2, paintMode);
                            break;
                        }
                    case 31: // DrawChord
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            float angle1 = reader.ReadFloat();
                            float angle2 = reader.ReadFloat();
                            // Chord, arc and pie share the same operand layout: a bounding box,
                            // two angles, then the paint mode byte.
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte(); 
                            graphics.DrawChord(x, y, width, height, angle1, angle2, paintMode);
                            break;
                        }
                    case 32: // DrawCurve
                        {
                            Documents.Graphics.Point[] p = reader.ReadPoints();
                            // The tension is read after the points, so the writer must emit the
                            // points first.
                            float tension = reader.ReadFloat();
                            graphics.DrawCurve(p, tension);
                            break;
                        }
                    case 33: // DrawClosedCurve
                        {
                            Documents.Graphics.Point[] p = reader.ReadPoints();
                            float tension = reader.ReadFloat();
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.DrawClosedCurve(p, tension, paintMode);
                            break;
                        }
                    case 34: // DrawBezier
                        {
                            float x1 = reader.ReadFloat();
                            float y1 = reader.ReadFloat();
                            float x2 = reader.ReadFloat();
                            float y2 = reader.ReadFloat();
                            float x3 = reader.ReadFloat();
                            float y3 = reader.ReadFloat();
                            float x4 = reader.ReadFloat();
                            float y4 = reader.ReadFloat();
                            graphics.DrawBezier(x1, y1, x2, y2, x3, y3, x4, y4);
                            break;
                        }
                    case 35: // DrawBeziers
                        {
                            Documents.Graphics.Point[] p = reader.ReadPoints();
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.DrawBeziers(p, paintMode);
                            break;
                        }
                    case 36: // StartShape
                        {
                            // StartShape opens a path that MoveTo, LineTo, CurveTo and ClosePath
                            // build, and EndShape finishes it with the paint mode given here.
                            Documents.Graphics.PaintMode paintMode = (Documents.Graphics.PaintMode)(byte)reader.ReadByte();
                            graphics.StartShape(paintMode);
                            break;
                        }
                    case 37: // MoveTo
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            graphics.MoveTo(x, y);
                            break;
                        }
                    case 38: // LineTo
                        {
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            graphics.LineTo(x, y);
                            break;
                        }
                    case 39: // CurveTo
                        {
                            float x1 = reader.ReadFloat();
                            float y1 = reader.ReadFloat();
                            float x2 = reader.ReadFloat();
                            float y2 = reader.ReadFloat();
                            float x3 = reader.ReadFloat();
                            float y3 = reader.ReadFloat();
                            graphics.CurveTo(x1, y1, x2, y2, x3, y3);
                            break;
                        }
                    case 40: // ClosePath
                        {
                            graphics.ClosePath();
                            break;
                        }
                    case 41: // EndShape
                        {
                            graphics.EndShape();
                            break;
                        }
                    case 42: // DrawImage
                        {
                            // The image index is read before the geometry, as an index into the
                            // report's image list.
                            Documents.Graphics.Image image = report.Images[reader.ReadInt()];
                            float x = reader.ReadFloat();
                            float y = reader.ReadFloat();
                            float width = reader.ReadFloat();
                            float height = reader.ReadFloat();
                            Documents.Graphics.Color transparent = null;
                            // The transparent color is optional. A boolean flag comes first, and
                            // when it is false no color is read and transparent stays null. The
                            // opacity is always read last.
                            if (reader.ReadBoolean())
                            {
                                transparent = reader.ReadColor();
                            }
                            float opacity = reader.ReadFloat();
                            graphics.DrawImage(image, x, y, width, height, transparent, opacity);
                            break;
                        }
                }
            }
        }
    }
}
