/*
 * Kinds of USB device events: creation, deletion, or Unknow at zero.
 */
namespace ixleRex
{
    public enum USBEventType
    {
        Unknow = 0,
        CreationEvent = 1,
        DeletionEvent = 2
    }
}
