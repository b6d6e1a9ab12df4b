// Stand-in for Sysato.AspNetCore.
using Microsoft.AspNetCore.Mvc;

namespace Sysato.AspNetCore;

public class SysatoApiAttribute(string template) : RouteAttribute(template);
public class ResourceAttribute(string path) : Attribute;
