namespace ManageabilityDirectorTool.Properties
{
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;
}
