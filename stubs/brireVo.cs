// Stand-in for brireVo, Produire's plug-in library.
using System;

namespace brireVo.Remote;

public class 種類Attribute(string name) : Attribute { public string Name = name; }
public class 手順Attribute(string name) : Attribute { public string Name = name; }
public class 自分Attribute(string name) : Attribute { public string Name = name; }
public class をAttribute : Attribute;
public class としてAttribute : Attribute;
public interface IProduireStaticClass;
public interface IProduireClass;
