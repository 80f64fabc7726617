using System;
using System.Runtime.InteropServices;

/// <summary>
/// WAVEFORMATEX 構造体
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct tWAVEFORMATEX
{
    public ushort wFormatTag;
    public ushort nChannels;
    public uint nSamplesPerSec;
    public uint nAvgBytesPerSec;
    public ushort nBlockAlign;
    public ushort wBitsPerSample;
    public ushort cbSize;
}

/// <summary>
/// C ランタイムの FILE
/// </summary>
public struct _iobuf
{
}

/// <summary>
/// C ランタイムの関数
/// </summary>
public static unsafe class Module1
{
    [DllImport("libc", EntryPoint = "fclose")]
    public static extern int fclose(_iobuf* fp);

    /// <summary>
    /// アンマネージドメモリの構造体を解放する
    /// </summary>
    public static void delete(tWAVEFORMATEX* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }
}
