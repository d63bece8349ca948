namespace Pribedex.Applications.Selmezo
{
  public class GoogleContacts
  {
    /// <summary>
    /// Direction of contact synchronisation between the app and the service.
    /// </summary>
    public enum SyncDirectionType { TwoWay, OneWayToSelmeZo, OneWayToGoogle }
  }
}
