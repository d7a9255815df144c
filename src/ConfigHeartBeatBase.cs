/*
 * Declares a config data category and whether resource requests run ordinarily or asynchronously.
 */
using UnityEngine;

public enum ConfigDataType
{
    ModelElementConfig = 0
}

public enum ResourceRequestType
{
    Ordinary = 0,   //普通
    Async = 1,      //异步
}
