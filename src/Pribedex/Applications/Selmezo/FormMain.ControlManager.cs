namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's <see cref="Selmezo.ControlManager"/>, which the editors ask before they
    /// send an item themselves.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>The hand-over point for items.</summary>
        private readonly ControlManager m_controlManager = new ControlManager();

        /// <summary>
        /// Gets the hand-over point that the editors ask before they send an item themselves.
        /// </summary>
        public ControlManager ControlManager
        {
            get { return m_controlManager; }
        }
    }
}
