/*
 * Field modifiers, plus a factory interface that builds a field value for a given modifier.
 */
namespace sluaAux.proto
{
    /// <summary>
    /// 字段的修饰词
    /// </summary>
    public enum EFieldModifier
    {
        /// <summary>
        /// none is zero, so a default or unset modifier reads as none.
        /// </summary>
        none,
        required,
        optional,
        repeated
    }
    /// <summary>
    /// 创建具体的字段声明类
    /// </summary>
    interface IValueFactory
    {
        IFieldValue createValue(EFieldModifier modifier);
    }
}
