/*
 * Declares callback types for events that carry a bool, a string, a byte array, an int or nothing.
 */
using ServiceSolaris.Mapeamento;

namespace ServiceSolaris
{
    public delegate void EventBool(bool status);
    public delegate void EventString(string valor);
    public delegate void EventNull();
    public delegate void EventByte(byte[] dados);
    public delegate void EventInt(int valor);
}
