namespace GGMplusExtractor
{
    /// <summary>
    /// The order of the bytes in a value that Form1.ReadBytes and Form1.ReadInt32 read.
    /// </summary>
    public enum ByteOrder
    {
        LittleEndian,
        BigEndian
    }
}
