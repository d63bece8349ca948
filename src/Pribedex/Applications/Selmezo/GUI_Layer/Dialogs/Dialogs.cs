// The program's dialogs namespace: the contact editor imports it but takes no names from it.
namespace Pribedex.Applications.Selmezo.GUI_Layer.Dialogs
{
}
