namespace sluaAux.proto
{
    /// <summary>
    /// 字段的值（由 IValueFactory 按修饰词创建）
    /// </summary>
    interface IFieldValue
    {
    }
}
