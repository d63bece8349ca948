/*
 * Lays out a horizontal rule, a line as tall as its pen's width with optional space above and
 * below, inside a report composition. Measure runs a loop over the _state field that moves through
 * start, fit check, area creation and layout, and returns only at End or when it asks for a page
 * break. Because _state persists, a call that returns BreakBefore resumes at FreshBreak on the
 * next call. Create builds a RuleArea, and Layout adds it to the composition's content and, for a
 * rule outside a panel, advances ActiveHeight.
 */
using System;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Projection;
using Infragistics.Documents.Report.Projection.Rule;

namespace Infragistics.Documents.Report
{
	/// <summary>
	/// A horizontal line element measured with a resumable state machine kept in _state across
	/// calls.
	/// </summary>
	internal class Rule : Element, IRule
	{
		/// <summary>
		/// The pen's width is used as the drawn height of the rule; the constructor sets it to
		/// black.
		/// </summary>
		private Pen				_pen;
		/// <summary>
		/// Space above and below the line; the property setter rejects null, so the constructor's
		/// instance is replaced only by another non-null one.
		/// </summary>
		private VerticalMargins	_margins;
		
		public Rule(Report report) : base(report)
		{
			_pen		= Pens.Black;
			_margins	= new VerticalMargins();
		}

		#region Public properties
		
		public Pen Pen
		{
			get { return _pen; }
			set 
			{
				// Rejecting null here matters because Measure reads _pen.Width without checking.
				if (value == null)
					throw new ArgumentNullException();

				_pen = value; 
			}
		}
		
		public VerticalMargins Margins
		{
			get { return _margins; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException();
				
				_margins = value; 
			}
		}

		#endregion

		#region Public methods

		public override MeasureResult Measure(Composition composition, Graphics.IGraphics graphics, MeasureMode mode)
		{
            // Set in Create and read in Layout during the same call, since Create moves straight
            // on to Layout without returning.
            RuleArea ra = null;

            while (true)
            {
                switch (_state)
                {
                    case MeasureState.Start:

                        // _freshBreak records whether this measure follows a break this rule asked
                        // for.
                        _freshBreak = false;

                        switch (mode)
                        {
                            case MeasureMode.Normal:
                                _state = MeasureState.CheckOffset;
                                break;

                            case MeasureMode.Flush:
                                // In a flush, a rule is placed only while space remains; otherwise
                                // it ends without output.
                                if (composition.ResidualHeight > 0)
                                {
                                    _state = MeasureState.Create;
                                }
                                else
                                {
                                    _state = MeasureState.End;
                                }
                                break;

                            // A master flush skips both the residual-height test and the fit
                            // check, so the rule is created even when no space remains.
                            case MeasureMode.MasterFlush:
                                _state = MeasureState.Create;
                                break;
                        }
                        break;

                    // Same mode handling as Start, but setting _freshBreak keeps CheckOffset from
                    // asking for a second break, so a rule that can never fit is placed anyway
                    // instead of breaking on every page.
                    case MeasureState.FreshBreak:

                        _freshBreak = true;

                        switch (mode)
                        {
                            case MeasureMode.Normal:
                                _state = MeasureState.CheckOffset;
                                break;

                            case MeasureMode.Flush:
                                if (composition.ResidualHeight > 0)
                                {
                                    _state = MeasureState.Create;
                                }
                                else
                                {
                                    _state = MeasureState.End;
                                }
                                break;

                            case MeasureMode.MasterFlush:
                                _state = MeasureState.Create;
                                break;
                        }
                        break;

                    case MeasureState.CheckOffset:

                        // Total vertical need: with pen 1 and margins 4 and 6 this is 11, so a
                        // residual height of 10 triggers a break.
                        float height = _pen.Width;

                        if (_margins != null)
                        {
                            height += _margins.Top + _margins.Bottom;
                        }

                        // If the line plus its margins does not fit and no break was just taken, the
                        // rule requests a break and resumes at FreshBreak on the next page.
                        if (composition.ResidualHeight < height && !_freshBreak)
                        {
                            _state = MeasureState.FreshBreak;
                            return MeasureResult.BreakBefore;
                        }

                        _state = MeasureState.Create;
                        break;

                    case MeasureState.Create:

                        ra = new RuleArea(this);
                        ra.Parent = composition;

                        // The area spans the full scene width, and its height is the pen width
                        // alone; the margins are carried separately below.
                        ra.Left = composition.Scene.Left;
                        ra.Top = composition.Scene.Top;
                        ra.Width = composition.Scene.Width;
                        ra.Height = _pen.Width;

                        if (_margins != null)
                        {
                            // A Margins object is attached only when at least one vertical margin
                            // is positive.
                            if (_margins.Top > 0 || _margins.Bottom > 0)
                            {
                                ra.Margins = new Margins(0, 0, _margins.Top, _margins.Bottom);
                            }
                        }

                        // Outside a panel the rule stacks below existing content; inside a panel
                        // its position comes from the panel's attached Left, Top and Angle values.
                        if (_panel == null)
                        {
                            // With scene top 0, ActiveHeight 50 and top margin 4, the line is
                            // placed at 54.
                            ra.Top += composition.ActiveHeight;
                            
                            if (_margins != null)
                            {
                                ra.Top += _margins.Top;
                            }
                        }
                        else
                        {
                            PropertyCollection pc = _panel.AttachedProperties[this];
                            ra.Left += pc.GetValue("Left", (float)0);
                            ra.Top += pc.GetValue("Top", (float)0);
                            ra.RotationAngle = pc.GetValue("Angle", (float)0);
                        }

                        // Called only after the position, size, margins and rotation have all been
                        // set.
                        ra.ResetScene();

                        _state = MeasureState.Layout;
                        break;

                    case MeasureState.Layout:

                        composition.Content.Add(ra);

                        // Only flowed rules use vertical space; e.g. pen 1 with margins 4 and 6
                        // advances ActiveHeight by 11.
                        if (_panel == null)
                        {
                            composition.ActiveHeight += _pen.Width + _margins.Top + _margins.Bottom;
                        }

                        _state = MeasureState.End;
                        break;

                    // In a flush with no residual height, the machine reaches this point without
                    // adding any area. _state is not reset here.
                    case MeasureState.End:
                        return MeasureResult.Ok;
                }
            }
		}
		
		/// <summary>
		/// A rule has no children, so the visitor's Exit follows Process directly.
		/// </summary>
		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
		
		#endregion

		#region Public properties

		/// <summary>
		/// Reports this element's kind as Rule.
		/// </summary>
		public override ElementType Type
		{
			get
			{
				return ElementType.Rule;
			}
		}

		#endregion
	}
}
