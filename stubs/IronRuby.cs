// Stand-in for IronRuby: a DLR language whose code runs in Debian's ruby.
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.Json;
using IronRuby.Builtins;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;
using Microsoft.Scripting.Runtime;

namespace IronRuby;

public static class Ruby
{
    public static ScriptEngine CreateEngine() => new ScriptRuntime(new ScriptRuntimeSetup
    {
        LanguageSetups = { new LanguageSetup(typeof(RubyContext).AssemblyQualifiedName, "Ruby", ["ruby"], []) }
    }).GetEngine("ruby");
}

public class RubyContext : LanguageContext
{
    public RubyContext(ScriptDomainManager manager, IDictionary<string, object> options) : base(manager) { }

    public override ScriptCode CompileSourceCode(SourceUnit sourceUnit, CompilerOptions options, ErrorSink errorSink) => new RubyCode(sourceUnit);
}

public class RubyCode(SourceUnit sourceUnit) : ScriptCode(sourceUnit)
{
    public override object Run(Scope scope)
    {
        // Unlike IronRuby, which runs code in-process, this stub starts a ruby process and returns
        // only the printed eval result, as a string.
        using var ruby = Process.Start(new ProcessStartInfo("ruby", ["-rjson", "-e", "binding.tap { |b| JSON.parse(gets).each { |v| b.local_variable_set(v['Key'], v['Value']) }; $stdout = $stderr; STDOUT.print b.eval($stdin.read) }"]) { RedirectStandardInput = true, RedirectStandardOutput = true });
        ruby.StandardInput.Write(JsonSerializer.Serialize(((ScopeStorage)scope.Storage).GetItems()) + "\n" + SourceUnit.GetCode());
        ruby.StandardInput.Close();
        return new MutableString(ruby.StandardOutput.ReadToEnd());
    }
}
