/*
 * Records how far layout of a text has got: the next unit to place and how many lines came before
 * it. Text.Measure works on a copy and writes it back only after a body is placed, so a break
 * leaves this position untouched.
 */
namespace Infragistics.Documents.Report.Text
{
    internal class Marker
    {
        #region Member Variables

        private int _unitIndex;
        private int _lineIndex;

        #endregion // Member Variables

        #region Constructors

        public Marker()
        {
        }

        public Marker(int unitIndex, int lineIndex)
        {
            _unitIndex = unitIndex;
            _lineIndex = lineIndex;
        }

        #endregion // Constructors

        #region Properties

        public int LineIndex
        {
            get
            {
                return _lineIndex;
            }
            set
            {
                _lineIndex = value;
            }
        }

        public int UnitIndex
        {
            get
            {
                return _unitIndex;
            }
            set
            {
                _unitIndex = value;
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Text.Reset calls this so that a later job lays out from the first unit again.
        /// </summary>
        public void Reset()
        {
            _unitIndex = 0;
            _lineIndex = 0;
        }

        #endregion // Methods
    }
}
