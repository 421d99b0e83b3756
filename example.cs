#:project src/PDlr
#:property PublishAot=false
// Does Produire's part: hands code to ニシキヘビ and ルビー.
using Produire.Interop;

var ruby = new AnotherRubyInterop();
// Three arguments are required; fewer throw IndexOutOfRangeException at this line.
ruby.SetVariable("x", args[2]);
Console.WriteLine(new PythonInterop().Execute(args[0]));
Console.WriteLine(ruby.Execute(args[1]));
