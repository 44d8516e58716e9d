/*
 * The three token kinds the template engine distinguishes.
 */
namespace XLua.TemplateEngine
{
    public enum TokenType
    {
        Code = 0,
        Eval = 1,
        Text = 2
    }
}
