/*
 * Two enums whose unset fields default to their first members, Tcpip and Block50.
 */
namespace ModelInsideData
{
    public enum ConnectType { Tcpip, Internet, Modem }
    public enum SizeOfNegBlock { Block50, Block100, Block200, Block400 , Block800 }
}
