// Stand-in for the missing rest of the control library: the namespace Infragistics.Win.DataSource, which the program imports (ControlWizardUpgrade.cs, ControlWizardWelcome.cs) and takes no type from.
namespace Infragistics.Win.DataSource
{
}
