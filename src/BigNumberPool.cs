/// <summary>
/// 运算用的临时大数：轮流复用固定的几个（缓冲区为 MAX 位）
/// </summary>
public static class BigNumberPool
{
    private const int SIZE = 8;
    private static readonly BigNumber[] pool = new BigNumber[SIZE];
    private static int next = 0;

    private static BigNumber Next()
    {
        next = (next + 1) % SIZE;
        if (pool[next] == null)
        {
            BigNumber bigNumber = new BigNumber("0");
            bigNumber.bUsePool = true;
            bigNumber.InitFromPool(new char[BigNumber.MAX]);
            pool[next] = bigNumber;
        }
        return pool[next];
    }

    public static BigNumber New(bool usePool, string num)
    {
        BigNumber bigNumber = Next();
        bigNumber.SetValue(num);
        return bigNumber;
    }

    /// <summary>
    /// A deep copy: the caller may change it without touching the original.
    /// </summary>
    public static BigNumber Copy(bool usePool, BigNumber value)
    {
        BigNumber bigNumber = Next();
        bigNumber.SetValue(value);
        return bigNumber;
    }
}
