// The program's value list item renderers namespace: the contact editor imports it but takes no names from it.
namespace Pribedex.Applications.Selmezo.GUI_Layer.ValueListItemRenderers
{
}
