/*
 * Declares an empty value type that has no fields or members.
 */
namespace XLuaTest {
    public struct MyStruct
    {
    }
}
