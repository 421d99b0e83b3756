/*
 * Runs Python and Ruby source text from Produire through DLR script engines and returns each
 * script's result. The Ruby class keeps one engine and one scope per instance, so values from
 * SetVariable and variables defined by earlier code remain visible to later Execute calls. The
 * Python class passes no scope.
 */
using brireVo;
using brireVo.Remote;

using Microsoft.Scripting.Hosting;

namespace Produire.Interop
{
    [種類("ニシキヘビ")]
    public class PythonInterop : IProduireStaticClass, IProduireClass
    {
        ScriptEngine engine = IronPython.Hosting.Python.CreateEngine();

        [手順("食わせる")]
        [自分("に")]
        public object Execute([を] string code)
        {
            return engine.Execute(code);
        }
    }

    [種類("紅玉")]
    public class RubyInterop : IProduireStaticClass, IProduireClass
    {
        private ScriptEngine _engine;
        /// <summary>
        /// Created once in the constructor and shared by Execute and SetVariable, which is what
        /// lets state carry across calls.
        /// </summary>
        private ScriptScope _scope;

        public RubyInterop()
        {
            _engine = IronRuby.Ruby.CreateEngine();
            _scope = _engine.CreateScope();
        }

        [手順("実行")]
        [自分("が")]
        public object Execute([を] string code)
        {
            object result = _engine.Execute(code, _scope);
            // Ruby strings become .NET strings, so callers get a plain string rather than the Ruby
            // string type.
            if (result is IronRuby.Builtins.MutableString)
                return result.ToString();

            return result;
        }

        [自分("へ")]
        [手順("設定")]
        public void SetVariable([として] string name, [を] object value)
        {
            _scope.SetVariable(name, value);
        }
    }

    [種類("ルビー")]
    public class AnotherRubyInterop : RubyInterop
    {
        [自分("に")]
        [手順("映す")]
        public new object Execute([を] string code)
        {
            return base.Execute(code);
        }
    }
}
