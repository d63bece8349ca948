// The program's logic namespace: the contact editor imports it but takes no names from it.
namespace Pribedex.Applications.Selmezo.ProgramLogic
{
}
