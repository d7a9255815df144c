/*
 * Picks how pool capacity grows: by one at a time, or by doubling the current size.
 */
using UnityEngine;
using SG;

namespace SG
{
    //-------------------------------------------------------------------
    public enum PoolInflationType
    {
        INCREMENT, // 递增式增长对象池容量, 每次增加一个
        DOUBLE // 加倍式增长对象池容量, 每次增加为当前的一倍
    }
}
