/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace Pribedex.Applications.Selmezo
{
  public class MySqlDatabase
  {
    public MySqlDatabase ()
    {
    }
  }
}
