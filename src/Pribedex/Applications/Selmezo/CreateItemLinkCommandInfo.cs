/*
 * Carries the parameters of a create-and-link item command: the item type to create plus either an
 * item type to link or an array of existing items, depending on which constructor was used.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.AppStyling;
using Infragistics.Shared.Serialization;
using ProtoBuf;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
  public class CreateItemLinkCommandInfo
  {
    public ItemType TypeToLink;
    public ItemType TypeToCreate;
    public object[] ExistingItems;

    /// <summary>
    /// Sets only the two types; ExistingItems stays null.
    /// </summary>
    public CreateItemLinkCommandInfo( ItemType typeToCreate, ItemType typeToLink )
    {
      this.TypeToCreate = typeToCreate;
      this.TypeToLink = typeToLink;
    }
    /// <summary>
    /// Pairs the type to create with existing items; TypeToLink keeps its default value.
    /// </summary>
    public CreateItemLinkCommandInfo( ItemType typeToCreate, object[] existingItems )
    {
      this.TypeToCreate = typeToCreate;
      this.ExistingItems = existingItems;
    }
  }
}
