/*
 * Message object carrying a busy flag and the text to show while busy, both set at construction.
 */
namespace Northwind.Common
{
  public class SetAppIsBusyStatusEvent
  {
    public string BusyContent { get; set; }
    public bool IsBusy { get; set; }

    public SetAppIsBusyStatusEvent(string busyContent, bool isBusy)
    {
      this.BusyContent = busyContent;
      this.IsBusy = isBusy;
    }
  }
}
