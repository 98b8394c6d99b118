namespace PSI.cAPI.NativeTypes
{
    /// <summary>
    /// Named by a using alias in Gdi.cs, which uses no member of it.
    /// </summary>
    public class Signature
    {
    }
}
