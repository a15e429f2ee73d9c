using System.Runtime.InteropServices;

/// <summary>The host's quantity calculator (016's CQuantityCalc) in a given mode.</summary>
static unsafe class QuantityCalculator
{
    [DllImport("libc")] static extern void* mmap(void* addr, nuint length, int prot, int flags, int fd, nint offset);
    [DllImport("libc")] static extern int munmap(void* addr, nuint length);

    /// <summary>The quantity multiplier of a calculator in the given mode; its 32-bit code keeps the calculator's address in an int, so the calculator sits below 2 GB.</summary>
    public static int Multiplier(int mode)
    {
        byte* calculator = (byte*)mmap(null, 4096, 3, 0x22 | 0x40, -1, 0);
        try
        {
            *(int*)(calculator + 232) = mode;
            return FXTBackEnd.Module1.QuantityMultiplier((WTLControls.NumberEditors.CQuantityCalc*)calculator);
        }
        finally
        {
            munmap(calculator, 4096);
        }
    }
}
