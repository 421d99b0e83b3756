// Stand-in for IronRuby's Ruby string.
namespace IronRuby.Builtins;

public class MutableString(string text)
{
    public override string ToString() => text;
}
